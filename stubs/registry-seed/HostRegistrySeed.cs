// Stand-in for the registry a Windows host is installed with: writes a seed file (host-registry.txt,
// one "HIVE\key path|value name|type|data" entry a line) into Mono's registry.
using System;
using System.IO;
using Microsoft.Win32;

namespace Stubs
{
	public static class HostRegistrySeed
	{
		/// <summary>Creates each key and sets each value of the file, and the folder a folder value names;
		/// existing values are overwritten.</summary>
		public static void Load(string seedFile)
		{
			foreach (string line in File.ReadAllLines(seedFile))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				string[] f = line.Split(new[] { '|' }, 4);
				int cut = f[0].IndexOf('\\');
				string hive = cut > 0 ? f[0].Substring(0, cut) : f[0];
				RegistryKey root = hive == "HKLM" ? Registry.LocalMachine : hive == "HKCU" ? Registry.CurrentUser : hive == "HKCR" ? Registry.ClassesRoot : null;
				if (root == null || cut < 0 || (f.Length != 1 && f.Length != 4))
					throw new FormatException("Bad seed line: " + line);
				using (RegistryKey key = root.CreateSubKey(f[0].Substring(cut + 1)))
				{
					if (f.Length == 1)
						continue;
					if (f[2] == "sz")
						key.SetValue(f[1], f[3], RegistryValueKind.String);
					else if (f[2] == "dword")
						key.SetValue(f[1], unchecked((int)uint.Parse(f[3])), RegistryValueKind.DWord);
					else if (f[2] == "folder")
					{
						key.SetValue(f[1], f[3], RegistryValueKind.ExpandString);
						Directory.CreateDirectory(Environment.ExpandEnvironmentVariables(f[3]));
					}
					else if (f[2] == "binary")
					{
						byte[] data = new byte[f[3].Length / 2];
						for (int i = 0; i < data.Length; i++)
							data[i] = Convert.ToByte(f[3].Substring(2 * i, 2), 16);
						key.SetValue(f[1], data, RegistryValueKind.Binary);
					}
					else
						throw new FormatException("Bad seed type: " + line);
				}
			}
		}
	}
}
