namespace WinOpta.Classes.Categories.SystemInformation
{
    /// <summary>
    /// A single item for the first sound device only, not a list.
    /// </summary>
    public class WinOptaSystemInformationItem_SoundDevice : WinOptaSystemInformationItem
    {
        public const string ItemName = "Audio device";
        public const string Name = "Name";
        public const string Manufacturer = "Manufacturer";
        public const string Status = "Status";

        public readonly static string[] Items = {
                                                    Name,
                                                    Manufacturer,
                                                    Status
                                                };

        //See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wmisdk/wmi/win32_sounddevice.asp
        public override void Update()
        {
            WinOptaSystemInformationItem.WMIObjects objects = RequestObjects(Win32_SoundDevice);
            // With no sound device, each label is set to NotAvailable so that values from an
            // earlier update do not remain.
            if (objects == null || objects.Count == 0)
            {
                this[Name] = NotAvailable;
                this[Manufacturer] = NotAvailable;
                this[Status] = NotAvailable;
                return;
            }
            // Only the first device is shown. Any others are ignored.
            WinOptaSystemInformationItem.WMIObject s = objects[0];
            this[Name]         = GetString(s, Name);
            this[Manufacturer] = GetString(s, Manufacturer);
            this[Status]       = GetString(s, Status);
        }
    }
}
