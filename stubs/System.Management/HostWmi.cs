// Stand-in for the WMI service of a Windows host: reads the WQL the code sends (SELECT props FROM
// class [WHERE prop = 'value'] and ASSOCIATORS OF {Class.Key="value"} [WHERE AssocClass = X
// ResultClass = Y]) and answers it from this Linux machine: /proc, /sys, /etc/os-release,
// DriveInfo, Environment. A class with no source here gives no instances; a property with no
// source is null.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
	internal static class HostWmi
	{
		private static readonly Dictionary<string, Func<List<ManagementObject>>> Classes =
			new Dictionary<string, Func<List<ManagementObject>>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Win32_OperatingSystem", OperatingSystem },
			{ "Win32_ComputerSystem", ComputerSystem },
			{ "Win32_TimeZone", TimeZone },
			{ "Win32_BIOS", Bios },
			{ "Win32_Processor", Processors },
			{ "Win32_PageFile", () => Swaps(false) },
			{ "Win32_PageFileUsage", () => Swaps(true) },
			{ "Win32_DiskDrive", DiskDrives },
			{ "Win32_DiskPartition", DiskPartitions },
			{ "Win32_DiskDriveToDiskPartition", DiskDriveToDiskPartition },
			{ "Win32_LogicalDisk", LogicalDisks },
			{ "Win32_LogicalDiskToPartition", LogicalDiskToPartition },
			{ "Win32_CDRomDrive", CdRomDrives },
			{ "Win32_Keyboard", () => InputDevices(true) },
			{ "Win32_PointingDevice", () => InputDevices(false) },
			{ "Win32_SoundDevice", SoundDevices },
			{ "Win32_VideoController", VideoControllers },
			{ "Win32_Printer", Printers },
			{ "Win32_Process", Processes },
			// DIMM data needs root (dmidecode), codecs are Windows files, SMART data needs a root ioctl.
			{ "Win32_PhysicalMemory", () => new List<ManagementObject>() },
			{ "Win32_CodecFile", () => new List<ManagementObject>() },
			{ "MSStorageDriver_FailurePredictData", () => new List<ManagementObject>() },
			{ "MSStorageDriver_FailurePredictThresholds", () => new List<ManagementObject>() },
		};

		/// <summary>
		/// Only one WHERE equality is tested, and any further condition ends up in the compared
		/// value. For example, WHERE Name = 'a' AND Caption = 'b' compares against a' AND Caption =
		/// 'b and finds nothing, where WMI would apply both conditions.
		/// </summary>
		private static readonly Regex SelectQuery = new Regex(
			@"^\s*SELECT\s+(?<props>.+?)\s+FROM\s+(?<cls>\w+)(\s+WHERE\s+(?<prop>\w+)\s*=\s*(?<q>['""]?)(?<value>.*?)\k<q>)?\s*$", RegexOptions.IgnoreCase);

		/// <summary>
		/// Only AssocClass and ResultClass are understood after WHERE. Another keyword such as
		/// ResultRole fails the match and throws Invalid query, where WMI would accept it.
		/// </summary>
		private static readonly Regex AssociatorsQuery = new Regex(
			@"^\s*ASSOCIATORS\s+OF\s+\{(?<cls>\w+)\.\w+=""(?<key>.*)""\}(\s+WHERE(\s+(?<name>AssocClass|ResultClass)\s*=\s*(?<value>\w+))+)?\s*$", RegexOptions.IgnoreCase);

		private static readonly Regex Reference = new Regex(@":(?<cls>\w+)\.DeviceID=""(?<key>.*)""$");

		internal static List<ManagementObject> Query(string wql)
		{
			Match m = SelectQuery.Match(wql);
			if (m.Success)
			{
				List<ManagementObject> rows = Instances(m.Groups["cls"].Value);
				if (m.Groups["prop"].Success)
					rows = rows.FindAll(o => string.Equals(Convert.ToString(o[m.Groups["prop"].Value], CultureInfo.InvariantCulture), m.Groups["value"].Value, StringComparison.OrdinalIgnoreCase));
				string[] props = m.Groups["props"].Value.Split(',').Select(p => p.Trim()).ToArray();
				if (props[0] != "*")
					rows.ForEach(o => o.Properties.RemoveAll(p => !props.Contains(p.Name, StringComparer.OrdinalIgnoreCase)));
				return rows;
			}
			m = AssociatorsQuery.Match(wql);
			if (!m.Success)
				throw new ManagementException("Invalid query");
			string assocClass = null, resultClass = null;
			for (int i = 0; i < m.Groups["name"].Captures.Count; i++)
			{
				if (m.Groups["name"].Captures[i].Value.Equals("AssocClass", StringComparison.OrdinalIgnoreCase))
					assocClass = m.Groups["value"].Captures[i].Value;
				else
					resultClass = m.Groups["value"].Captures[i].Value;
			}
			string cls = m.Groups["cls"].Value, key = Unescape(m.Groups["key"].Value);
			List<ManagementObject> found = new List<ManagementObject>();
			// Only these two association classes are walked. ASSOCIATORS OF an object linked by
			// any other association finds nothing here, where WMI follows every association of the
			// object.
			foreach (string link in new[] { "Win32_DiskDriveToDiskPartition", "Win32_LogicalDiskToPartition" })
			{
				if (assocClass != null && !link.Equals(assocClass, StringComparison.OrdinalIgnoreCase))
					continue;
				foreach (ManagementObject row in Instances(link))
				{
					Match a = Reference.Match((string)row["Antecedent"]), d = Reference.Match((string)row["Dependent"]);
					Match other = Points(a, cls, key) ? d : Points(d, cls, key) ? a : null;
					if (other == null || (resultClass != null && !other.Groups["cls"].Value.Equals(resultClass, StringComparison.OrdinalIgnoreCase)))
						continue;
					string otherKey = Unescape(other.Groups["key"].Value);
					found.AddRange(Instances(other.Groups["cls"].Value).FindAll(o => otherKey.Equals(o["DeviceID"])));
				}
			}
			return found;
		}

		private static List<ManagementObject> Instances(string cls)
		{
			Func<List<ManagementObject>> provider;
			if (!Classes.TryGetValue(cls, out provider))
				throw new ManagementException("Invalid class");
			return provider();
		}

		private static bool Points(Match reference, string cls, string key)
		{
			return reference.Success && reference.Groups["cls"].Value.Equals(cls, StringComparison.OrdinalIgnoreCase)
				&& Unescape(reference.Groups["key"].Value).Equals(key, StringComparison.OrdinalIgnoreCase);
		}

		private static string Unescape(string value)
		{
			return Regex.Replace(value, @"\\(.)", "$1");
		}

		/// <summary>A WMI object path, e.g. \\host\root\cimv2:Win32_DiskDrive.DeviceID="\\\\.\\PHYSICALDRIVE0".</summary>
		private static string Ref(string cls, string deviceId)
		{
			return string.Format(@"\\{0}\root\cimv2:{1}.DeviceID=""{2}""", Environment.MachineName, cls, deviceId.Replace(@"\", @"\\").Replace("\"", "\\\""));
		}

		private static ManagementObject Obj(params object[] pairs)
		{
			ManagementObject o = new ManagementObject();
			for (int i = 0; i < pairs.Length; i += 2)
				o.Properties.Add(new PropertyData((string)pairs[i], pairs[i + 1]));
			return o;
		}

		#region Sources

		private static string Read(string path)
		{
			try
			{
				return File.ReadAllText(path).Trim();
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>"name sep value" lines, e.g. /etc/os-release or /proc/meminfo; values lose their quotes.</summary>
		private static Dictionary<string, string> Fields(string text, char sep)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>();
			foreach (string line in (text ?? "").Split('\n'))
			{
				int i = line.IndexOf(sep);
				if (i > 0)
					fields[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim().Trim('"');
			}
			return fields;
		}

		private static string Field(Dictionary<string, string> fields, string name)
		{
			string value;
			return fields.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>A /proc/meminfo value in KB, or null.</summary>
		private static ulong? Kb(Dictionary<string, string> meminfo, string name)
		{
			string value = Field(meminfo, name);
			return value == null ? (ulong?)null : ulong.Parse(value.Split(' ')[0]);
		}

		private static ulong? Number(string text)
		{
			ulong n;
			return ulong.TryParse(text, out n) ? n : (ulong?)null;
		}

		/// <summary>Mount point to device from /proc/mounts.</summary>
		private static Dictionary<string, string> Mounts()
		{
			Dictionary<string, string> mounts = new Dictionary<string, string>();
			foreach (string line in (Read("/proc/mounts") ?? "").Split('\n'))
			{
				string[] f = line.Split(' ');
				if (f.Length > 1)
					mounts[f[1].Replace(@"\040", " ")] = f[0];
			}
			return mounts;
		}

		/// <summary>Physical disks (/sys/block entries with a device, CD drives left out) and their partitions.</summary>
		private static List<KeyValuePair<string, string[]>> Disks()
		{
			List<KeyValuePair<string, string[]>> disks = new List<KeyValuePair<string, string[]>>();
			if (!Directory.Exists("/sys/block"))
				return disks;
			foreach (string dir in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
			{
				if (Path.GetFileName(dir).StartsWith("sr") || !Directory.Exists(dir + "/device"))
					continue;
				string[] parts = Directory.GetDirectories(dir).Where(p => File.Exists(p + "/partition"))
					.OrderBy(p => int.Parse(Read(p + "/partition"))).ToArray();
				disks.Add(new KeyValuePair<string, string[]>(dir, parts));
			}
			return disks;
		}

		private static string PartitionId(int disk, int partition)
		{
			return string.Format("Disk #{0}, Partition #{1}", disk, partition);
		}

		#endregion

		#region Classes

		private static List<ManagementObject> OperatingSystem()
		{
			Dictionary<string, string> mem = Fields(Read("/proc/meminfo"), ':');
			ulong? total = Kb(mem, "MemTotal"), free = Kb(mem, "MemAvailable"), swap = Kb(mem, "SwapTotal"), swapFree = Kb(mem, "SwapFree");
			string root;
			// SystemDevice is the device mounted at /, such as /dev/sda2, where WMI gives a
			// Windows device path.
			Mounts().TryGetValue("/", out root);
			return new List<ManagementObject> { Obj(
				"Caption", Field(Fields(Read("/etc/os-release"), '='), "PRETTY_NAME"),
				"Version", Read("/proc/sys/kernel/osrelease"),
				"Locale", CultureInfo.CurrentCulture.LCID.ToString("X4"),
				"SystemDevice", root,
				"TotalVisibleMemorySize", total,
				"FreePhysicalMemory", free,
				"TotalVirtualMemorySize", total + swap,
				"FreeVirtualMemory", free + swapFree) };
		}

		private static List<ManagementObject> ComputerSystem()
		{
			string arch = Read("/proc/sys/kernel/arch");
			string type = arch == "x86_64" ? "x64-based PC" : arch == "aarch64" ? "ARM64-based PC" : arch == null ? null : arch + "-based PC";
			return new List<ManagementObject> { Obj(
				"Name", Environment.MachineName,
				"Caption", Environment.MachineName,
				"UserName", Environment.MachineName + @"\" + Environment.UserName,
				"Manufacturer", Read("/sys/class/dmi/id/sys_vendor"),
				"Model", Read("/sys/class/dmi/id/product_name"),
				"SystemType", type,
				"NumberOfLogicalProcessors", (uint)Environment.ProcessorCount) };
		}

		private static List<ManagementObject> TimeZone()
		{
			TimeZoneInfo zone = TimeZoneInfo.Local;
			return new List<ManagementObject> { Obj(
				"Caption", zone.DisplayName,
				"StandardName", zone.StandardName,
				"DaylightName", zone.DaylightName,
				"Bias", (int)zone.BaseUtcOffset.TotalMinutes) };
		}

		/// <summary>One firmware, whose fields come from DMI when the machine has it (bios_date is MM/dd/yyyy).</summary>
		private static List<ManagementObject> Bios()
		{
			DateTime date;
			string release = DateTime.TryParseExact(Read("/sys/class/dmi/id/bios_date"), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
				? date.ToString("yyyyMMdd") + "000000.000000+000" : null;
			return new List<ManagementObject> { Obj(
				"Manufacturer", Read("/sys/class/dmi/id/bios_vendor"),
				"SMBIOSBIOSVersion", Read("/sys/class/dmi/id/bios_version"),
				"ReleaseDate", release) };
		}

		/// <summary>One instance per physical package of /proc/cpuinfo's logical processors (topology from /sys).</summary>
		private static List<ManagementObject> Processors()
		{
			Dictionary<string, string> vendors = new Dictionary<string, string> { { "0x41", "ARM" }, { "0x48", "HiSilicon" }, { "0x4e", "NVIDIA" }, { "0x51", "Qualcomm" }, { "0x61", "Apple" }, { "0xc0", "Ampere" } };
			List<string> order = new List<string>();
			Dictionary<string, Dictionary<string, string>> first = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, HashSet<string>> cores = new Dictionary<string, HashSet<string>>();
			Dictionary<string, uint> logical = new Dictionary<string, uint>();
			foreach (string block in (Read("/proc/cpuinfo") ?? "").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				Dictionary<string, string> cpu = Fields(block, ':');
				string n = Field(cpu, "processor"), sys = "/sys/devices/system/cpu/cpu" + n + "/topology/";
				if (n == null)
					continue;
				string package = Read(sys + "physical_package_id") ?? Field(cpu, "physical id") ?? "0";
				if (!first.ContainsKey(package))
				{
					order.Add(package);
					first[package] = cpu;
					cores[package] = new HashSet<string>();
					logical[package] = 0;
					cpu["MHz"] = Read("/sys/devices/system/cpu/cpu" + n + "/cpufreq/scaling_cur_freq") is string khz ? (ulong.Parse(khz) / 1000).ToString() : Field(cpu, "cpu MHz");
				}
				cores[package].Add(Read(sys + "thread_siblings_list") ?? Field(cpu, "core id") ?? n);
				logical[package]++;
			}
			List<ManagementObject> processors = new List<ManagementObject>();
			foreach (string package in order)
			{
				Dictionary<string, string> cpu = first[package];
				string arch = Field(cpu, "CPU architecture"), part = Field(cpu, "CPU part");
				string caption = Field(cpu, "model name") ?? (arch == null || part == null ? null
					: string.Format("ARMv{0} Family {0} Model {1} Revision {2}{3:00}", arch, part.Substring(2).ToUpper(), Field(cpu, "CPU variant").Substring(2), int.Parse(Field(cpu, "CPU revision"))));
				string mhz = Field(cpu, "MHz");
				processors.Add(Obj(
					"DeviceID", "CPU" + processors.Count,
					"Caption", caption,
					"Name", caption,
					"Manufacturer", Field(cpu, "vendor_id") ?? Field(vendors, Field(cpu, "CPU implementer") ?? ""),
					"NumberOfCores", (uint)cores[package].Count,
					"NumberOfLogicalProcessors", logical[package],
					"CurrentClockSpeed", mhz == null ? null : (object)(uint)double.Parse(mhz, CultureInfo.InvariantCulture)));
			}
			return processors;
		}

		/// <summary>/proc/swaps; sizes there are in KB. Win32_PageFileUsage gives MB.</summary>
		private static List<ManagementObject> Swaps(bool usage)
		{
			List<ManagementObject> files = new List<ManagementObject>();
			foreach (string line in (Read("/proc/swaps") ?? "").Split('\n').Skip(1))
			{
				string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length < 4)
					continue;
				ulong size = ulong.Parse(f[2]), used = ulong.Parse(f[3]);
				files.Add(usage
					? Obj("Caption", f[0], "Name", f[0], "AllocatedBaseSize", (uint)(size / 1024), "CurrentUsage", (uint)(used / 1024))
					: Obj("Caption", f[0], "Name", f[0], "FileSize", size * 1024));
			}
			return files;
		}

		private static List<ManagementObject> DiskDrives()
		{
			List<ManagementObject> drives = new List<ManagementObject>();
			foreach (KeyValuePair<string, string[]> disk in Disks())
			{
				// InterfaceType is IDE only for the ATA vendor, so every other disk, USB ones
				// included, reports SCSI here, where WMI names USB disks USB.
				string dir = disk.Key, vendor = Read(dir + "/device/vendor"), model = Read(dir + "/device/model");
				// /size counts 512-byte sectors whatever the block size, so Size is the exact
				// capacity: 2097152 sectors give 1073741824 bytes. WMI instead multiplies out a
				// cylinder geometry and reports a little less.
				ulong sectors = Number(Read(dir + "/size")) ?? 0;
				uint bytesPerSector = (uint)(Number(Read(dir + "/queue/logical_block_size")) ?? 512);
				// Capabilities: 3 random access, 4 supports writing, 7 supports removable media.
				List<ushort> capabilities = new List<ushort> { 3 };
				if (Read(dir + "/ro") == "0")
					capabilities.Add(4);
				if (Read(dir + "/removable") == "1")
					capabilities.Add(7);
				drives.Add(Obj(
					"DeviceID", @"\\.\PHYSICALDRIVE" + drives.Count,
					"Index", (uint)drives.Count,
					"Caption", model,
					"Model", model,
					"Description", "Disk drive",
					// A numeric vendor (virtio gives the PCI id) is no maker's name.
					"Manufacturer", vendor != null && vendor.StartsWith("0x") ? null : vendor,
					"InterfaceType", vendor == "ATA" ? "IDE" : "SCSI",
					"Partitions", (uint)disk.Value.Length,
					"BytesPerSector", bytesPerSector,
					"Size", sectors * 512,
					"TotalSectors", sectors * 512 / bytesPerSector,
					"Capabilities", capabilities.ToArray()));
			}
			return drives;
		}

		private static List<ManagementObject> DiskPartitions()
		{
			List<ManagementObject> partitions = new List<ManagementObject>();
			List<KeyValuePair<string, string[]>> disks = Disks();
			for (int i = 0; i < disks.Count; i++)
			{
				for (int j = 0; j < disks[i].Value.Length; j++)
				{
					string dir = disks[i].Value[j], id = PartitionId(i, j);
					partitions.Add(Obj(
						"DeviceID", id,
						"Caption", id,
						"Name", id,
						"DiskIndex", (uint)i,
						"Index", (uint)j,
						"Size", (Number(Read(dir + "/size")) ?? 0) * 512,
						"StartingOffset", (Number(Read(dir + "/start")) ?? 0) * 512));
				}
			}
			return partitions;
		}

		private static List<ManagementObject> DiskDriveToDiskPartition()
		{
			List<ManagementObject> links = new List<ManagementObject>();
			List<KeyValuePair<string, string[]>> disks = Disks();
			for (int i = 0; i < disks.Count; i++)
				for (int j = 0; j < disks[i].Value.Length; j++)
					links.Add(Obj("Antecedent", Ref("Win32_DiskDrive", @"\\.\PHYSICALDRIVE" + i), "Dependent", Ref("Win32_DiskPartition", PartitionId(i, j))));
			return links;
		}

		/// <summary>The mounted volumes DriveInfo reports as fixed, removable, network or CD; DeviceID is the mount point.</summary>
		private static List<ManagementObject> LogicalDisks()
		{
			Dictionary<DriveType, string> descriptions = new Dictionary<DriveType, string>
			{
				{ DriveType.Removable, "Removable Disk" }, { DriveType.Fixed, "Local Fixed Disk" },
				{ DriveType.Network, "Network Connection" }, { DriveType.CDRom, "CD-ROM Disc" }
			};
			List<ManagementObject> disks = new List<ManagementObject>();
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (!descriptions.ContainsKey(drive.DriveType))
					continue;
				bool ready = drive.IsReady;
				disks.Add(Obj(
					"DeviceID", drive.Name,
					"Name", drive.Name,
					"Caption", drive.Name,
					"Description", descriptions[drive.DriveType],
					"DriveType", (uint)drive.DriveType,
					"FileSystem", ready ? drive.DriveFormat : null,
					"Size", ready ? (object)(ulong)drive.TotalSize : null,
					"FreeSpace", ready ? (object)(ulong)drive.TotalFreeSpace : null));
			}
			return disks;
		}

		/// <summary>Links a volume to the partition /proc/mounts names as its device.</summary>
		private static List<ManagementObject> LogicalDiskToPartition()
		{
			List<ManagementObject> links = new List<ManagementObject>();
			Dictionary<string, string> mounts = Mounts();
			List<KeyValuePair<string, string[]>> disks = Disks();
			foreach (ManagementObject volume in LogicalDisks())
			{
				string device, id = (string)volume["DeviceID"];
				if (!mounts.TryGetValue(id.Length > 1 ? id.TrimEnd('/') : id, out device))
					continue;
				for (int i = 0; i < disks.Count; i++)
					for (int j = 0; j < disks[i].Value.Length; j++)
						if (Path.GetFileName(disks[i].Value[j]) == Path.GetFileName(device))
							links.Add(Obj("Antecedent", Ref("Win32_DiskPartition", PartitionId(i, j)), "Dependent", Ref("Win32_LogicalDisk", id)));
			}
			return links;
		}

		private static List<ManagementObject> CdRomDrives()
		{
			List<ManagementObject> drives = new List<ManagementObject>();
			if (!Directory.Exists("/sys/block"))
				return drives;
			Dictionary<string, string> mounts = Mounts();
			foreach (string dir in Directory.GetDirectories("/sys/block", "sr*"))
			{
				// DeviceID is the kernel name such as sr0, and Drive is the disc's mount point or
				// null when nothing is mounted, where WMI gives a drive letter for Drive.
				string name = Path.GetFileName(dir), model = Read(dir + "/device/model");
				drives.Add(Obj(
					"DeviceID", name,
					"Caption", model,
					"Name", model,
					"Description", "CD-ROM Drive",
					"Manufacturer", Read(dir + "/device/vendor"),
					"Drive", mounts.Where(m => m.Value == "/dev/" + name).Select(m => m.Key).FirstOrDefault(),
					"MediaLoaded", Number(Read(dir + "/size")) > 0));
			}
			return drives;
		}

		/// <summary>/proc/bus/input/devices: keyboards are kbd handlers that repeat keys (EV_REP), pointers mouse handlers.</summary>
		private static List<ManagementObject> InputDevices(bool keyboards)
		{
			List<ManagementObject> devices = new List<ManagementObject>();
			// Layout is the XKB layout name read from the keyboard defaults, where WMI gives a
			// Windows keyboard layout identifier.
			string layout = Field(Fields(Read("/etc/default/keyboard"), '='), "XKBLAYOUT");
			foreach (string block in (Read("/proc/bus/input/devices") ?? "").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				Dictionary<string, string> info = new Dictionary<string, string>();
				foreach (string line in block.Split('\n'))
				{
					Match m = Regex.Match(line, @"^\w: (\w+)=(.*)$");
					if (m.Success)
						info[m.Groups[1].Value] = m.Groups[2].Value.Trim().Trim('"');
				}
				string name = Field(info, "Name"), handlers = Field(info, "Handlers") ?? "";
				if (keyboards && handlers.Contains("kbd") && Bit(Field(info, "EV"), 20))
					devices.Add(Obj("Name", name, "Caption", name, "Description", name, "Layout", layout));
				else if (!keyboards && handlers.Contains("mouse"))
					devices.Add(Obj("Name", name, "Caption", name, "HardwareType", name,
						"NumberOfButtons", (byte)Enumerable.Range(0x110, 8).Count(b => Bit(Field(info, "KEY"), b))));
			}
			return devices;
		}

		/// <summary>A bit of an input bitmap: hex words, most significant first, each as wide as the kernel's long.</summary>
		private static bool Bit(string bitmap, int bit)
		{
			if (bitmap == null)
				return false;
			string[] words = bitmap.Split(' ');
			int size = Environment.Is64BitOperatingSystem ? 64 : 32, i = words.Length - 1 - bit / size;
			return i >= 0 && ((Convert.ToUInt64(words[i], 16) >> (bit % size)) & 1) == 1;
		}

		private static List<ManagementObject> SoundDevices()
		{
			List<ManagementObject> devices = new List<ManagementObject>();
			foreach (Match m in Regex.Matches(Read("/proc/asound/cards") ?? "", @"^\s*\d+ \[.*\]: \S+ - (.*)$", RegexOptions.Multiline))
				devices.Add(Obj("Name", m.Groups[1].Value.Trim(), "Caption", m.Groups[1].Value.Trim(), "ProductName", m.Groups[1].Value.Trim()));
			return devices;
		}

		/// <summary>The running processes under /proc, named by the file name of the program they
		/// were started with, as Windows names a process by its image file.</summary>
		private static List<ManagementObject> Processes()
		{
			List<ManagementObject> processes = new List<ManagementObject>();
			foreach (string dir in Directory.GetDirectories("/proc").Where(d => Regex.IsMatch(Path.GetFileName(d), @"^\d+$")))
			{
				// A process whose cmdline is empty, such as a kernel thread, is left out, and its
				// name is whatever the first argument holds. WMI lists every process, named by its
				// image file.
				string name = Path.GetFileName((Read(dir + "/cmdline") ?? "").Split('\0')[0]);
				if (name.Length > 0)
					processes.Add(Obj("Name", name, "ProcessId", UInt32.Parse(Path.GetFileName(dir))));
			}
			return processes;
		}

		/// <summary>The DRM cards under /sys/class/drm, named by their kernel driver.</summary>
		private static List<ManagementObject> VideoControllers()
		{
			List<ManagementObject> controllers = new List<ManagementObject>();
			if (!Directory.Exists("/sys/class/drm"))
				return controllers;
			foreach (string dir in Directory.GetDirectories("/sys/class/drm").Where(d => Regex.IsMatch(Path.GetFileName(d), @"^card\d+$")).OrderBy(d => d))
			{
				// Name and Description are the kernel driver's name, where WMI gives the adapter's
				// product name.
				string driver = Field(Fields(Read(dir + "/device/uevent"), '='), "DRIVER");
				controllers.Add(Obj("DeviceID", "VideoController" + (controllers.Count + 1), "Name", driver, "Description", driver, "InstalledDisplayDrivers", driver));
			}
			return controllers;
		}

		/// <summary>The CUPS queues in /etc/cups/printers.conf, when it can be read.</summary>
		private static List<ManagementObject> Printers()
		{
			List<ManagementObject> printers = new List<ManagementObject>();
			foreach (Match m in Regex.Matches(Read("/etc/cups/printers.conf") ?? "", @"<(Default)?Printer (?<name>[^>]+)>(?<body>.*?)</(Default)?Printer>", RegexOptions.Singleline))
			{
				Dictionary<string, string> body = new Dictionary<string, string>();
				foreach (string line in m.Groups["body"].Value.Split('\n'))
				{
					int i = line.Trim().IndexOf(' ');
					if (i > 0)
						body[line.Trim().Substring(0, i)] = line.Trim().Substring(i + 1);
				}
				string name = m.Groups["name"].Value;
				printers.Add(Obj("Name", name, "Caption", name, "DeviceID", name, "DriverName", Field(body, "MakeModel"), "PortName", Field(body, "DeviceURI"), "Default", m.Groups[1].Success));
			}
			return printers;
		}

		#endregion
	}
}
