/*
 * Builds a fixed-size dialog in code. Its title, question and both button captions are read from
 * the current language's entries, and each button closes the form with its own DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinOpta
{
    /// <summary>
    /// Asks whether Windows shall restart now so that the changes take effect; Yes returns
    /// DialogResult.Yes.
    /// </summary>
    public class RestartBox : DevExpress.XtraEditors.XtraForm
    {
        public RestartBox()
        {
            Text = WinOptaTray.Language.GetEntry("WinOpta.ApplicationName");
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(340, 110);
            Controls.Add(new Label { Location = new Point(12, 12), Size = new Size(316, 50), Text = WinOptaTray.Language.GetEntry("WinOpta.RestartBox.Question") });
            // The Yes and No captions reuse the keys under WinOpta.ExitBox.
            Button yes = new Button { Location = new Point(150, 72), Size = new Size(85, 28), Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.Yes"), DialogResult = DialogResult.Yes };
            Button no = new Button { Location = new Point(243, 72), Size = new Size(85, 28), Text = WinOptaTray.Language.GetEntry("WinOpta.ExitBox.No"), DialogResult = DialogResult.No };
            Controls.Add(yes);
            Controls.Add(no);
            // Enter picks Yes and Escape picks No, so a caller that compares ShowDialog's result
            // with DialogResult.Yes acts only on an explicit yes.
            AcceptButton = yes;
            CancelButton = no;
        }
    }
}
