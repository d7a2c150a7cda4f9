using AbCommons.Enums;

namespace WinOpta
{
    /// <summary>
    /// The licence types under the names the About box compares with.
    /// </summary>
    public static class Licence
    {
        public const LicenseTypeEnum Lite = LicenseTypeEnum.Lite;
    }
}
