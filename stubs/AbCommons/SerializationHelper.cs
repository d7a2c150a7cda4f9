// Stand-in for the maker's common library (AbCommons.Serialization): XML serialization of an
// object to and from a file.
using System;
using System.IO;
using System.Xml.Serialization;

namespace AbCommons.Serialization
{
	public static class SerializationHelper
	{
		/// <summary>Reads an object of the type from the XML file; null when that fails.</summary>
		public static object Deserialize(Type type, string path)
		{
			try
			{
				using (FileStream stream = File.OpenRead(path))
					return new XmlSerializer(type).Deserialize(stream);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>Writes the object to the XML file; false when that fails.</summary>
		public static bool Serialize(object value, string path)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				using (FileStream stream = File.Create(path))
					new XmlSerializer(value.GetType()).Serialize(stream, value);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
