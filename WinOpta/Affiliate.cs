/*
 * Resolves an affiliate name and caches it for the rest of the process, and builds a readable
 * Windows name from the running OS version. The affiliate lookup tries a settings value, then the
 * first line of affiliate.inf next to the executable, then a built-in default, stopping at the
 * first non-empty result. The OS helper keeps no state and reads only Environment.OSVersion.
 */
namespace WinOpta
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    internal static class AffiliateManager
    {
        private const string DefaultAffiliate = "PcFresh";
        /// <summary>
        /// Every path through GetAffiliateName stores a non-empty value here, so after the first
        /// call the settings and the file are never read again, even if they change.
        /// </summary>
        private static string _cachedAffiliateName;

        internal static string GetAffiliateName(AbSettingsKeeper.SettingsKeeper sk)
        {
            if (!string.IsNullOrEmpty(_cachedAffiliateName))
            {
                return _cachedAffiliateName;
            }

            // 1. Versuch: Affiliate aus den Settings lesen
            string affiliateFromDB = sk.GetValue("Affiliate", "");
            if (!string.IsNullOrEmpty(affiliateFromDB))
            {
                _cachedAffiliateName = affiliateFromDB;
                return _cachedAffiliateName;
            }

            // 2. Versuch: Affiliate aus affiliate.inf lesen
            string affiliateFromFile = LoadAffiliateFile();
            // A null result, which an empty affiliate.inf produces, also falls through to the
            // default here.
            if (!string.IsNullOrEmpty(affiliateFromFile))
            {
                _cachedAffiliateName = affiliateFromFile;
                return _cachedAffiliateName;
            }

            // 3. Fallback auf Default
            _cachedAffiliateName = DefaultAffiliate;
            return _cachedAffiliateName;
        }

        /// <summary>
        /// Returns the file's first line, or "" if the file is missing or reading throws. It
        /// returns null if the file is empty, because ReadLine returns null at end of stream.
        /// </summary>
        private static string LoadAffiliateFile()
        {
            string basePath = Application.StartupPath;
            string affPath = Path.Combine(basePath, "affiliate.inf");
            if (!File.Exists(affPath)) return "";
            try
            {
                using (var reader = new StreamReader(affPath))
                {
                    string affiliate = reader.ReadLine();
                    reader.Close();
                    return affiliate;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }

    internal class OSInfoHelper
    {
        public const int MAXTITLE = 255;
        /// <summary>
        /// Picks a name from the platform and the version numbers. For example, Win32NT 5.1 gives
        /// "XP" and then "Windows XP", plus a space and the service pack text if the OS reports
        /// one. Versions that match no case return "" with no prefix.
        /// </summary>
        public static string getOSInfo()
        {
            OperatingSystem os = System.Environment.OSVersion;
            Version vs = os.Version;
            string strResult = "";

            if (os.Platform == PlatformID.Win32Windows)
            {
                // On Win32Windows, the version is told apart by the minor number alone.
                switch (vs.Minor)
                {
                    case 0:
                        strResult = "95";
                        break;
                    case 10:
                        if (vs.Revision.ToString() == "2222A")
                            strResult = "98SE";
                        else
                            strResult = "98";
                        break;
                    case 90:
                        strResult = "Me";
                        break;
                    default:
                        break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                // On Win32NT, the major number picks the family and the minor number splits 5 and
                // 6.
                switch (vs.Major)
                {
                    case 3:
                        strResult = "NT 3.51";
                        break;
                    case 4:
                        strResult = "NT 4.0";
                        break;
                    case 5:
                        if (vs.Minor == 0)
                            strResult = "2000";
                        else
                            strResult = "XP";
                        break;
                    case 6:
                        if (vs.Minor == 0)
                            strResult = "Vista";
                        else
                            strResult = "7";
                        break;
                    default:
                        break;
                }
            }

            // The prefix and the service pack are added only when a known version was matched.
            if (strResult != "")
            {
                strResult = "Windows " + strResult;
                if (os.ServicePack != "")
                {
                    // Append servicepack
                    strResult = strResult + " " + os.ServicePack;
                }
            }
            return strResult;
        }
    }
}
