using System.Drawing;
using System.Windows.Forms;
using AbFlexTrans;
using Manager;

namespace WinOpta
{
    /// <summary>
    /// Lets the user enter a licence key, which the licence server checks.
    /// </summary>
    public class EnterKey : Form
    {
        private LanguageInfo m_Language;
        private LicenceManager m_Manager;
        private readonly TextBox m_Key = new TextBox { Location = new Point(12, 12), Width = 316 };

        public EnterKey()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(340, 80);
            Button ok = new Button { Location = new Point(243, 44), Size = new Size(85, 26), Text = "OK" };
            ok.Click += delegate { CheckKey(); };
            Controls.Add(m_Key);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public void initialize(LanguageInfo language, LicenceManager manager)
        {
            m_Language = language;
            m_Manager = manager;
            Text = language.GetEntry("WinOpta.Licence.EnterKey");
        }

        private void CheckKey()
        {
            if (m_Manager != null)
            {
                m_Manager.update();
                if (m_Manager.isRegistered())
                {
                    Close();
                    return;
                }
            }
            MessageBox.Show(m_Language.GetEntry("WinOpta.Licence.KeyRefused"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
