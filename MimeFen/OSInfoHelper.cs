/*
 * Builds a readable Windows release name from Environment.OSVersion by mapping the platform family
 * and version numbers to a label, then adding the "Windows " prefix and any service pack text. An
 * unrecognised platform or version leaves the label empty, which skips both additions, so callers
 * get either a full name or an empty string.
 */
using System;

namespace MimeFen
{
    public class OSInfoHelper
    {
        public const int MAXTITLE = 255;

        public static string getOSInfo()
        {
            System.OperatingSystem os = System.Environment.OSVersion;
            System.Version vs = os.Version;

            string operatingSystem = "";

            if (os.Platform == System.PlatformID.Win32Windows)
            {
                // Within the Win32Windows family only the minor number separates releases: 0 gives
                // "95", 10 gives "98" and 90 gives "Me"; any other minor leaves the name empty.
                switch (vs.Minor)
                {
                    case 0:
                        operatingSystem = "95";
                        break;
                    case 10:
                        if (vs.Revision.ToString() == "2222A")
                            operatingSystem = "98SE";
                        else
                            operatingSystem = "98";
                        break;
                    case 90:
                        operatingSystem = "Me";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (os.Platform == System.PlatformID.Win32NT)
                {
                    // For NT the major number picks the family and, for 5 and 6, the minor splits
                    // it; version 5.1 takes the else branch and yields "XP", while a major above 6
                    // hits default and stays empty.
                    switch (vs.Major)
                    {
                        case 3:
                            operatingSystem = "NT 3.51";
                            break;
                        case 4:
                            operatingSystem = "NT 4.0";
                            break;
                        case 5:
                            if (vs.Minor == 0)
                                operatingSystem = "2000";
                            else
                                operatingSystem = "XP";
                            break;
                        case 6:
                            if (vs.Minor == 0)
                                operatingSystem = "Vista";
                            else
                                operatingSystem = "7";
                            break;
                        default:
                            break;
                    }
                }
            }

            if (operatingSystem != "")
            {
                operatingSystem = "Windows " + operatingSystem;
                // Service pack text is appended only when non-empty, so 6.1 with "Service Pack 1"
                // becomes "Windows 7 Service Pack 1".
                if (os.ServicePack != "")
                {
                    operatingSystem += " " + os.ServicePack;
                }
            }

            return operatingSystem;
        }
    }
}
