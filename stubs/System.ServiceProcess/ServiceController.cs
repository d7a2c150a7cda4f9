// Stand-in for the framework's System.ServiceProcess.ServiceController (the Windows Service Control
// Manager). The services are the keys under HKLM\SYSTEM\CurrentControlSet\Services of the registry
// (Mono's registry stores key names in lower case, so ServiceName is lower case when listed). A
// service whose Start value is 2 (automatic) begins Running, any other Stopped; the run state lives
// in this process only. Nothing is started or stopped on the machine.
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		StartPending = 2,
		StopPending = 3,
		Running = 4,
		ContinuePending = 5,
		PausePending = 6,
		Paused = 7
	}

	public enum ServiceStartMode
	{
		Boot = 0,
		System = 1,
		Automatic = 2,
		Manual = 3,
		Disabled = 4
	}

	public class ServiceController : Component
	{
		private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";

		private static readonly Dictionary<string, ServiceControllerStatus> States =
			new Dictionary<string, ServiceControllerStatus>(StringComparer.OrdinalIgnoreCase);

		private readonly string m_Name;

		public ServiceController(string name)
		{
			m_Name = name;
		}

		/// <summary>Win32 services only: keys with a Start value whose Type, when set, is not a driver's.</summary>
		public static ServiceController[] GetServices()
		{
			List<ServiceController> services = new List<ServiceController>();
			// Mono's registry can fail to open a listed key while another thread opens and closes
			// the same keys, so the stand-in reads the services one thread at a time.
			lock (States)
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey))
			{
				if (key == null)
					return services.ToArray();
				foreach (string name in key.GetSubKeyNames())
				{
					using (RegistryKey service = key.OpenSubKey(name))
					{
						object type = service.GetValue("Type");
						if (service.GetValue("Start") != null && (type == null || (Convert.ToInt32(type) & 0x30) != 0))
							services.Add(new ServiceController(name));
					}
				}
			}
			return services.ToArray();
		}

		public string ServiceName { get { return m_Name; } }

		public string DisplayName { get { return (string)Value("DisplayName") ?? m_Name; } }

		public ServiceControllerStatus Status
		{
			get
			{
				object start = Value("Start");
				lock (States)
				{
					ServiceControllerStatus status;
					if (!States.TryGetValue(m_Name, out status))
						States[m_Name] = status = Convert.ToInt32(start) == (int)ServiceStartMode.Automatic ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
					return status;
				}
			}
		}

		/// <summary>Refuses a disabled (Start 4) or running service with the errors Windows gives.</summary>
		public void Start()
		{
			if (Convert.ToInt32(Value("Start")) == (int)ServiceStartMode.Disabled)
				throw new InvalidOperationException("Cannot start service " + m_Name + " on computer '.'.",
					new Win32Exception(1058, "The service cannot be started, either because it is disabled or because it has no enabled devices associated with it."));
			Change(ServiceControllerStatus.Running, "Cannot start service " + m_Name + " on computer '.'.",
				new Win32Exception(1056, "An instance of the service is already running."));
		}

		public void Stop()
		{
			Change(ServiceControllerStatus.Stopped, "Cannot stop " + m_Name + " service on computer '.'.",
				new Win32Exception(1062, "The service has not been started."));
		}

		public void WaitForStatus(ServiceControllerStatus desiredStatus)
		{
			WaitForStatus(desiredStatus, TimeSpan.MaxValue);
		}

		/// <summary>Polls the shared state, which another controller or thread may change.</summary>
		public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (Status != desiredStatus)
			{
				if (watch.Elapsed >= timeout)
					throw new TimeoutException("Time out has expired and the operation has not been completed.");
				Thread.Sleep(250);
			}
		}

		private void Change(ServiceControllerStatus status, string error, Win32Exception reason)
		{
			if (Status == status)
				throw new InvalidOperationException(error, reason);
			lock (States)
				States[m_Name] = status;
		}

		/// <summary>A value of the service's key; a service with no key is not installed.</summary>
		private object Value(string name)
		{
			lock (States)
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + @"\" + m_Name))
			{
				if (key == null)
					throw new InvalidOperationException("Service " + m_Name + " was not found on computer '.'.",
						new Win32Exception(1060, "The specified service does not exist as an installed service."));
				return key.GetValue(name);
			}
		}
	}

	public class TimeoutException : SystemException
	{
		public TimeoutException(string message) : base(message) { }
	}
}
