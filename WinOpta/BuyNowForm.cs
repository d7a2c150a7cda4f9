using System;
using System.Drawing;
using System.Windows.Forms;
using AbCommons.Internet;
using AbFlexTrans;
using WinOpta.Classes;

namespace WinOpta
{
    /// <summary>
    /// Tells the user that the 30-day trial has run out and offers the buy link.
    /// </summary>
    public class BuyNowForm : Form
    {
        public const int TrialDays = 30;

        private BuyNowForm(LanguageInfo language)
        {
            Text = language.GetEntry("WinOpta.ApplicationName");
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(380, 130);
            Controls.Add(new Label { Location = new Point(12, 12), Size = new Size(356, 60), Text = language.GetEntry("WinOpta.BuyNow.TrialExpired") });
            Button buy = new Button { Location = new Point(180, 90), Size = new Size(90, 28), Text = language.GetEntry("WinOpta.VersionInfo.Buy") };
            buy.Click += delegate { InternetTools.OpenURL(Config.Item.BuyNowLite); };
            Button close = new Button { Location = new Point(278, 90), Size = new Size(90, 28), Text = language.GetEntry("WinOpta.VersionInfo.Close"), DialogResult = DialogResult.Cancel };
            Controls.Add(buy);
            Controls.Add(close);
            CancelButton = close;
        }

        /// <summary>
        /// Shows the form when more than the trial days have passed since the first start.
        /// </summary>
        public static bool ShowIfNecessary(TimeSpan elapsedSinceFirstStart, LanguageInfo language)
        {
            if (elapsedSinceFirstStart.TotalDays <= TrialDays)
                return false;
            using (BuyNowForm form = new BuyNowForm(language))
                form.ShowDialog();
            return true;
        }
    }
}
