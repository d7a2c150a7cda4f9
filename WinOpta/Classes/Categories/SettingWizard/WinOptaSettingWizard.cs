using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Xml;
using Microsoft.Win32;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Performance;
using WinOpta.Classes.Categories.Services;

namespace WinOpta.Classes.Categories.SettingWizard
{
    /// <summary>
    /// The setting wizard's answers, one WinOptaAnswer per question, kept in WizardAnswers.xml as
    /// &lt;question name="..." answer="..."/&gt; elements. The question "Performance" (does the user
    /// want the fastest settings) gives SelectedPerformance, the entry index the performance items
    /// change to: Yes 0, Maybe 1, No 2 (0 while unanswered). Every other question is named after a
    /// service and asks whether the user needs it; its answer is the recommendation for that service
    /// (Yes: running, automatic; Maybe: stopped, manual; No: stopped, disabled). A Yes to
    /// "Performance" also recommends the fastest setting of each performance tweak. The wizard hands
    /// these recommendations to the notifier.
    /// </summary>
    public class WinOptaSettingWizard
    {
        public const string PerformanceQuestion = "Performance";

        private readonly WinOptaNotifier m_Notifier;
        private readonly string m_FileName;
        private Dictionary<string, WinOptaAnswer> m_Answers = new Dictionary<string, WinOptaAnswer>();

        /// <summary>
        /// The fastest setting of each performance tweak, one line a tweak: its item type and name, the
        /// value it should have, then where the performance category keeps it (root key, path and
        /// value name of each registry value; the bit of a mask item). A complex tweak takes the entry
        /// marked recommended; one without such an entry has no line.
        /// </summary>
        private static readonly object[][] FastestPerformance =
        {
            new object[] { typeof(KomplexPerformanceItem), "WinOpta.Performance.Boot.KillFaster", 5000, Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control", "WaitToKillServiceTimeout" },
            new object[] { typeof(KomplexPerformanceItem), "WinOpta.Performance.System.CloseNoResponsing", 5000, Registry.CurrentUser, @"Control Panel\Desktop", "LowLevelHooksTimeout" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Boot.DefragBoot", "Y", Registry.LocalMachine, @"SOFTWARE\Microsoft\Dfrg\BootOptimizeFunction", "Enable" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Network.SearchingDisabled", 1, Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", "NoNetCrawling" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Network.SimultaneousDownloads", 128, Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings", "MaxConnectionsPerServer", Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Internet Settings", "MaxConnectionsPer1_0Server" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Network.OrphanShortcuts", 1, Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "LinkResolveIgnoreLinkInfo", Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "LinkResolveIgnoreLinkInfo" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Ntfs.AccessTime", 1, Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\FileSystem", "NtfsDisableLastAccessUpdate", Registry.LocalMachine, @"SYSTEM\ControlSet001\Control\FileSystem", "NtfsDisableLastAccessUpdate" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Ntfs.NoOrphanShortcutSearch", 1, Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoResolveSearch", Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoResolveTrack", Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer", "NoResolveTrack" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Ntfs.NameCreation", 1, Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\FileSystem", "NtfsDisable8dot3NameCreation" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Ram.SwapDisable", 1, Registry.LocalMachine, @"SYSTEM\ControlSet001\Control\Session Manager\Memory Management", "DisablePagingExecutive", Registry.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Session Manager\Memory Management", "DisablePagingExecutive" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Ram.DLLUnload", 1, Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer", "AlwaysUnloadDLL" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.System.EventLogging", 0, Registry.LocalMachine, @"SOFTWARE\Microsoft\WBEM\CIMOM", "EnableEvents", Registry.LocalMachine, @"SOFTWARE\Microsoft\WBEM\CIMOM", "Logging" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Visual.MinMaxAnimation", 0, Registry.CurrentUser, @"Control Panel\Desktop\WindowMetrics", "MinAnimate" },
            new object[] { typeof(MaskPerformanceItem), "WinOpta.Performance.Visual.MouseCursorShadow", false, 13 },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Visual.MovingContent", 0, Registry.CurrentUser, @"Control Panel\Desktop", "DragFullWindows" },
            new object[] { typeof(SimplePerformanceItem), "WinOpta.Performance.Problems.DisableShortcutArrows", "", Registry.ClassesRoot, @"lnkfile", "IsShortcut" },
        };

        /// <summary>
        /// Reads the answers of an earlier run; a missing or unreadable file gives none.
        /// </summary>
        public WinOptaSettingWizard(WinOptaNotifier notifier, string fileName)
        {
            m_Notifier = notifier;
            m_FileName = fileName;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                foreach (XmlElement question in doc.GetElementsByTagName("question"))
                {
                    m_Answers[question.GetAttribute("name")] = (WinOptaAnswer)Enum.Parse(typeof(WinOptaAnswer), question.GetAttribute("answer"));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Version of the questions; a stored SettingWizardVersion below it makes the tray show the
        /// wizard again.
        /// </summary>
        public int SettingWizardVersion
        {
            get { return 1; }
        }

        public Dictionary<string, WinOptaAnswer> Answers
        {
            get { return m_Answers; }
        }

        public int SelectedPerformance
        {
            get
            {
                WinOptaAnswer answer;
                return m_Answers.TryGetValue(PerformanceQuestion, out answer) ? (int)answer : 0;
            }
        }

        public WinOptaCategoryItemCollection Recommendations
        {
            get
            {
                WinOptaCategoryItemCollection items = new WinOptaCategoryItemCollection();
                foreach (KeyValuePair<string, WinOptaAnswer> answer in m_Answers)
                {
                    if (answer.Key == PerformanceQuestion)
                    {
                        if (answer.Value == WinOptaAnswer.Yes)
                            foreach (object[] tweak in FastestPerformance)
                                items.Add(PerformanceRecommendation(tweak));
                        continue;
                    }

                    WinOptaServiceItem service = new WinOptaServiceItem();
                    service.ServiceName = answer.Key;
                    service.Status = (answer.Value == WinOptaAnswer.Yes) ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
                    if (answer.Value == WinOptaAnswer.Yes)
                        service.ServiceStartMode = WinOptaServiceItem.StartMode.Auto;
                    else if (answer.Value == WinOptaAnswer.Maybe)
                        service.ServiceStartMode = WinOptaServiceItem.StartMode.Manual;
                    else
                        service.ServiceStartMode = WinOptaServiceItem.StartMode.Disabled;
                    items.Add(service);
                }
                return items;
            }
        }

        /// <summary>
        /// A performance item of one line of FastestPerformance, holding only what the category's
        /// SetRecommendation reads: the name, and the value on each registry value or the mask bit.
        /// </summary>
        private static PerformanceItem PerformanceRecommendation(object[] tweak)
        {
            PerformanceItem item = (PerformanceItem)Activator.CreateInstance((Type)tweak[0]);
            item.Name = (string)tweak[1];
            if (item is MaskPerformanceItem)
            {
                ((MaskPerformanceItem)item).Position = (int)tweak[3];
                ((MaskPerformanceItem)item).EnabledRecommendation = (bool)tweak[2];
                return item;
            }

            // MODIFY takes a key this machine lacks without throwing; the value kind is not read.
            List<RegKeyItem> keys = new List<RegKeyItem>();
            for (int i = 3; i < tweak.Length; i += 3)
                keys.Add(new RegKeyItem((RegistryKey)tweak[i], (string)tweak[i + 1], (string)tweak[i + 2], RegistryValueKind.Unknown, Performance.Operation.MODIFY, null, null, tweak[2]));
            if (item is SimplePerformanceItem)
                ((SimplePerformanceItem)item).Items = keys;
            else
                ((KomplexPerformanceItem)item).Items = keys;
            return item;
        }

        /// <summary>
        /// Hands the recommendations to the notifier, which passes them on to the categories.
        /// </summary>
        public void SetRecommendations()
        {
            m_Notifier.SetRecommendations(Recommendations);
        }

        /// <summary>
        /// Writes the answers, then sets the recommendations. False when the file cannot be written.
        /// </summary>
        public bool Save()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("answers");
                doc.AppendChild(root);
                foreach (KeyValuePair<string, WinOptaAnswer> answer in m_Answers)
                {
                    XmlElement question = doc.CreateElement("question");
                    question.SetAttribute("name", answer.Key);
                    question.SetAttribute("answer", answer.Value.ToString());
                    root.AppendChild(question);
                }
                doc.Save(m_FileName);
            }
            catch (Exception)
            {
                return false;
            }

            SetRecommendations();
            return true;
        }
    }
}
