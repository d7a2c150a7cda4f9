/*
 * Exposes three application-scoped string settings through the shared Default instance. Each
 * property reads its value by name from the settings base class, which falls back to the empty
 * default when the configuration has none.
 */
namespace WinOpta.Properties
{
    /// <summary>
    /// Application settings the start reads for the Demo and Pro licence types.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once with the type, so every reader shares this instance.
        /// </summary>
        public static Settings Default { get; } = new Settings();

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string OverrideAffiliate { get { return (string)this["OverrideAffiliate"]; } }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string RegisterName { get { return (string)this["RegisterName"]; } }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string Modules { get { return (string)this["Modules"]; } }
    }
}
