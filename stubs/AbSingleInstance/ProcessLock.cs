// Stand-in for the maker's single-instance library (AbSingleInstance): the lock across processes
// is an exclusive lock on <name>.lock in the user's local application-data folder (a named mutex
// is not shared between processes under Mono). A second start asks the first to show itself by
// leaving <name>.activate beside it; the first instance's receiver looks for that file.
using System;
using System.Collections.Generic;
using System.IO;

namespace AbSingleInstance
{
	public class ProcessLock : IDisposable
	{
		// File locks do not exclude within one process, so the names held here are kept as well.
		private static readonly HashSet<string> s_Held = new HashSet<string>();
		private readonly string m_Name;
		private FileStream m_File;

		public ProcessLock(string name)
		{
			Name = m_Name = name;
			string path = PathFor(name, ".lock");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			lock (s_Held)
			{
				if (!s_Held.Add(name))
				{
					AlreadyExists = true;
					return;
				}
			}
			m_File = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			try
			{
				m_File.Lock(0, 1);
				// Nobody held the lock, so an activation request left behind is stale.
				File.Delete(PathFor(name, ".activate"));
			}
			catch (IOException)
			{
				AlreadyExists = true;
				Dispose();
			}
		}

		/// <summary>The name of the last lock made in this process; sender and receiver use it.</summary>
		internal static string Name { get; private set; }

		public bool AlreadyExists { get; private set; }

		internal static string PathFor(string name, string extension)
		{
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SingleInstance"), name + extension);
		}

		public void Dispose()
		{
			if (m_File == null)
				return;
			m_File.Dispose();
			m_File = null;
			lock (s_Held)
				s_Held.Remove(m_Name);
		}
	}
}
