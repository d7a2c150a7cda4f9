// Stand-in for the maker's task-scheduler library (AbScheduler) over the Windows Task Scheduler:
// logon tasks are kept in Tasks.xml in the user's application-data folder (AbScheduler\), one
// Task element each with its name, program and arguments. Nothing runs them here.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AbScheduler
{
	public class ScheduleTask
	{
		private readonly string m_ExePath;
		private readonly string m_Name;
		private readonly string m_Arguments;

		public ScheduleTask(string exePath, string name, string arguments)
		{
			m_ExePath = exePath;
			m_Name = name;
			m_Arguments = arguments;
		}

		private static string FileName
		{
			get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AbScheduler"), "Tasks.xml"); }
		}

		private static XDocument Load()
		{
			return File.Exists(FileName) ? XDocument.Load(FileName) : new XDocument(new XElement("Tasks"));
		}

		private static void Save(XDocument doc)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			doc.Save(FileName);
		}

		private static XElement Find(XDocument doc, string name)
		{
			return doc.Root.Elements("Task").FirstOrDefault(t => (string)t.Attribute("Name") == name);
		}

		/// <summary>Adds the task, run at the user's logon; a task of the same name is replaced.</summary>
		public void CreateLogonTask()
		{
			XDocument doc = Load();
			XElement old = Find(doc, m_Name);
			if (old != null)
				old.Remove();
			doc.Root.Add(new XElement("Task", new XAttribute("Name", m_Name), new XAttribute("Trigger", "Logon"),
				new XAttribute("Path", m_ExePath), new XAttribute("Arguments", m_Arguments)));
			Save(doc);
		}

		public static bool StaticJobIsScheduled(string name)
		{
			return Find(Load(), name) != null;
		}

		public static void RemoveJobFromScheduler(string name)
		{
			XDocument doc = Load();
			XElement task = Find(doc, name);
			if (task == null)
				return;
			task.Remove();
			Save(doc);
		}
	}
}
