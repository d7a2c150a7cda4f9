using System.Drawing;
using System.Windows.Forms;
using AbFlexTrans;

namespace WinOpta
{
    /// <summary>
    /// Start window shown while the program loads. Show and close may come in any order and more
    /// than once; a close without a shown window does nothing.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen m_Form;

        private SplashScreen(LanguageInfo language)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 120);
            BackColor = Color.White;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 14),
                Text = language.GetEntry("WinOpta.ApplicationName")
            });
        }

        public static void ShowSplashScreen(LanguageInfo language)
        {
            if (m_Form == null)
            {
                m_Form = new SplashScreen(language);
                m_Form.Show();
            }
            Application.DoEvents();
        }

        public static void CloseForm()
        {
            if (m_Form != null)
            {
                m_Form.Close();
                m_Form.Dispose();
                m_Form = null;
            }
        }
    }
}
