// Stand-in for the framework's System.Management (WMI client): the searcher, its result collection
// and the result objects, with the members the code calls. HostWmi answers the queries.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
	public class ManagementObjectSearcher
	{
		private readonly string m_Query;

		/// <summary>The scope is not needed: every class name the code asks for is unique.</summary>
		public ManagementObjectSearcher(string scope, string queryString)
		{
			m_Query = queryString;
		}

		public ManagementObjectSearcher(string queryString) : this(@"root\cimv2", queryString) { }

		public ManagementObjectCollection Get()
		{
			return new ManagementObjectCollection(HostWmi.Query(m_Query));
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> m_Objects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			m_Objects = objects;
		}

		public ManagementObjectEnumerator GetEnumerator()
		{
			return new ManagementObjectEnumerator(m_Objects);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public class ManagementObjectEnumerator : IEnumerator
		{
			private readonly List<ManagementObject> m_Objects;
			private int m_Index = -1;

			internal ManagementObjectEnumerator(List<ManagementObject> objects)
			{
				m_Objects = objects;
			}

			public ManagementBaseObject Current { get { return m_Objects[m_Index]; } }

			object IEnumerator.Current { get { return Current; } }

			public bool MoveNext()
			{
				return ++m_Index < m_Objects.Count;
			}

			public void Reset()
			{
				m_Index = -1;
			}
		}
	}

	public class ManagementBaseObject
	{
		private readonly PropertyDataCollection m_Properties = new PropertyDataCollection();

		internal ManagementBaseObject() { }

		public PropertyDataCollection Properties { get { return m_Properties; } }

		public object this[string propertyName] { get { return GetPropertyValue(propertyName); } }

		/// <summary>A property the class does not have throws, as WMI does; one without a value is null.</summary>
		public object GetPropertyValue(string propertyName)
		{
			PropertyData property = m_Properties.Find(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase));
			if (property == null)
				throw new ManagementException("Not found");
			return property.Value;
		}
	}

	public class ManagementObject : ManagementBaseObject
	{
		internal ManagementObject() { }
	}

	public class PropertyData
	{
		internal PropertyData(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; private set; }

		public object Value { get; private set; }
	}

	public class PropertyDataCollection : List<PropertyData>
	{
		internal PropertyDataCollection() { }
	}

	public class ManagementException : Exception
	{
		internal ManagementException(string message) : base(message) { }
	}
}
