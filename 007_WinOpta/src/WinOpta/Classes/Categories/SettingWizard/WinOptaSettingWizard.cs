using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Xml;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Services;

namespace WinOpta.Classes.Categories.SettingWizard
{
    /// <summary>
    /// The setting wizard's answers, one WinOptaAnswer per question, kept in WizardAnswers.xml as
    /// &lt;question name="..." answer="..."/&gt; elements. The question "Performance" (does the user
    /// want the fastest settings) gives SelectedPerformance, the entry index the performance items
    /// change to: Yes 0, Maybe 1, No 2 (0 while unanswered). Every other question is named after a
    /// service and asks whether the user needs it; its answer is the recommendation for that service
    /// (Yes: running, automatic; Maybe: stopped, manual; No: stopped, disabled), which the wizard
    /// hands to the notifier.
    /// </summary>
    public class WinOptaSettingWizard
    {
        public const string PerformanceQuestion = "Performance";

        private readonly WinOptaNotifier m_Notifier;
        private readonly string m_FileName;
        private Dictionary<string, WinOptaAnswer> m_Answers = new Dictionary<string, WinOptaAnswer>();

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
                        continue;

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
