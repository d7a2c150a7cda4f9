using System.Windows.Forms;
using AbFlexTrans;
using Manager;

namespace WinOpta
{
    /// <summary>
    /// Fetches the licence from the licence server when the program has none; tells the user
    /// when the server gives none.
    /// </summary>
    public static class DownloadLicenceForm
    {
        public static void ShowIfNecessary(LanguageInfo language, LicenceManager manager, bool expired)
        {
            if (manager != null)
            {
                manager.update();
                if (manager.isRegistered())
                    return;
            }
            MessageBox.Show(language.GetEntry(expired ? "WinOpta.Licence.Expired" : "WinOpta.Licence.NotDownloaded"),
                language.GetEntry("WinOpta.ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
