/*
 * Reads and writes objects as XML files, either as plain text or as a single password-protected
 * zip entry. Category item subtypes are found by scanning linked assemblies, and containers of
 * item collections are registered, so that each serializer is built with overrides listing every
 * subtype as an allowed array item. Serializers are cached per root type, and the cache is emptied
 * whenever an assembly or container is linked, so linking before reading or writing avoids
 * rebuilding. Failures other than thread aborts are swallowed: writes return false and reads
 * return null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using WinOpta.Classes.Base;

namespace WinOpta.Classes
{
    public static class WinOptaXml
    {
        /// <summary>
        /// Assemblies already scanned; Link checks this list so that a repeated call does nothing.
        /// </summary>
        internal static List<Assembly> m_LinkedAssemblies = new List<Assembly>();
        /// <summary>
        /// Zip password shared by SerializeBin and DeserializeBin; a file reads back only with the
        /// same value it was written with.
        /// </summary>
        private static string EncryptionPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Types whose immediate base type is WinOptaCategoryItem; each one becomes an array item
        /// entry in every serializer built afterwards.
        /// </summary>
        internal static List<Type> m_LinkedCategoryItemTypes = new List<Type>();

        //KeyValuePair key=type of container, value=name of property (can be null)
        internal static List<KeyValuePair<Type, string>> m_LinkedWinOptaCategoryItemCollectionTypeContainers = 
            new List<KeyValuePair<Type, string>>();

        /// <summary>
        /// One serializer per root type, guarded by locking the dictionary itself.
        /// </summary>
        private static Dictionary<Type, XmlSerializer> m_SerializerCache = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// Runs before any member is used, so the base assembly and the default container are
        /// registered before the first serializer is built.
        /// </summary>
        static WinOptaXml()
        {
            //link all the standard types defined in this assembly first
            Link(Assembly.GetAssembly(typeof (WinOptaCategoryItem)));
            // A null property name makes the overrides apply to the WinOptaCategoryItemCollection
            // type itself rather than to one of its members.
            LinkCategoryItemCollectionTypeContainer(typeof(WinOptaCategoryItemCollection), null);
        }

        public static void Link(Assembly assembly)
        {
            if (m_LinkedAssemblies.Contains(assembly)) return;

            Type[] CategoryItemTypes = assembly.GetTypes();
            foreach (Type type in CategoryItemTypes)
            {
                // Only direct subclasses match; a class that derives from a subclass of
                // WinOptaCategoryItem is not added.
                if (type.BaseType == typeof(WinOptaCategoryItem))
                {
                    if (!m_LinkedCategoryItemTypes.Contains(type))
                        m_LinkedCategoryItemTypes.Add(type);
                }
            }
            m_LinkedAssemblies.Add(assembly);
            // Serializers cached so far were built without the new types, so they are dropped and
            // rebuilt on next use.
            lock (m_SerializerCache) m_SerializerCache.Clear();
        }

        public static void LinkCategoryItemCollectionTypeContainer(Type type, string propertyName)
        {
            KeyValuePair<Type, string> pair = new KeyValuePair<Type, string>(type, propertyName);
            m_LinkedWinOptaCategoryItemCollectionTypeContainers.Add(pair);
            // Cached serializers lack the new container's overrides, so they are dropped as well.
            lock (m_SerializerCache) m_SerializerCache.Clear();
        }

        /// <summary>
        /// Builds a serializer per type, cached until more types or containers are linked, adding
        /// one array item entry per linked item type to each registered container.
        /// </summary>
        static XmlSerializer XmlSerializer(Type type)
        {
            XmlSerializer cached;
            lock (m_SerializerCache)
            {
                if (m_SerializerCache.TryGetValue(type, out cached)) return cached;
            }
            // The serializer is built outside the lock, so two threads asking for the same type
            // may each build one, and the last stored wins.
            if (m_LinkedWinOptaCategoryItemCollectionTypeContainers.Count > 0)
            {
                XmlAttributes attrs = new XmlAttributes();
                XmlArrayItemAttribute itemAttr;

                // One shared XmlAttributes carries an array item per subtype; with two linked
                // subtypes A and B, every container array accepts elements named A and B.
                foreach (Type categoryType in m_LinkedCategoryItemTypes)
                {
                    itemAttr = new XmlArrayItemAttribute(categoryType);
                    attrs.XmlArrayItems.Add(itemAttr);
                }

                XmlAttributeOverrides overrides = new XmlAttributeOverrides();
                foreach (KeyValuePair<Type, string> typeValue in m_LinkedWinOptaCategoryItemCollectionTypeContainers)
                {
                    // With a property name the attributes go on that member of the container;
                    // without one they go on the container type.
                    if (typeValue.Value != null)
                        overrides.Add(typeValue.Key, typeValue.Value, attrs);
                    else
                        overrides.Add(typeValue.Key, attrs);
                }
                // The XmlSerializer(Type) constructor is cached by .NET itself, but the overrides
                // constructor builds a new serialization assembly on each call, so its result is
                // stored here.
                cached = new XmlSerializer(type, overrides);
                lock (m_SerializerCache) m_SerializerCache[type] = cached;
                return cached;
            }
            else
                return new XmlSerializer(type);
        }

        public static bool Serialize(object obj, string fileName)
        {
            // A null object returns false without creating or touching the file.
            if (obj == null) return false;
            bool success = false;
            TextWriter write = null;
            try
            {
                XmlSerializer xml = XmlSerializer(obj.GetType());
                // StreamWriter creates the file or overwrites an existing one, writing UTF-8.
                write = new StreamWriter(fileName);
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps the xsi and xsd
                // declarations off the root element.
                ns.Add("", "");
                xml.Serialize(write, obj, ns);
                success = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Thread aborts are rethrown; any other exception is swallowed and leaves success
                // false.
                throw;
            }

            catch (Exception)
            {
            }
            // No using or finally wraps the writer, so it is closed here on both the success and
            // the failure path, if it was created.
            if(write != null)
                write.Close();
            WinOptaLogic.OptimizeMemory();
            return success;
        }

        /// <summary>
        /// The same as Serialize(obj, fileName), with the file name first.
        /// </summary>
        public static bool Serialize(string fileName, object obj)
        {
            return Serialize(obj, fileName);
        }

        public static bool SerializeBin(object obj, string file)
        {
            if (obj == null) return false;
            bool success = false;
            try
            {
                using (ZipOutputStream s = new ZipOutputStream(File.Create(file)))
                {
                    // Level 0 stores the XML without compression.
                    s.SetLevel(0);
                    // The password is set before PutNextEntry so the entry that follows is
                    // encrypted.
                    s.Password = EncryptionPassword;
                    // The entry is named after the file without its extension, e.g.
                    // C:\cfg\net.setting gives the entry net; DeserializeBin reads the first entry
                    // whatever its name.
                    ZipEntry entry = new ZipEntry(Path.GetFileNameWithoutExtension(file));
                    s.PutNextEntry(entry);
           
                    XmlSerializer xml = XmlSerializer(obj.GetType());
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    ns.Add("", "");
                    // Writes straight into the zip stream; disposing the ZipOutputStream at the
                    // end of the using block finishes the archive and closes the file.
                    xml.Serialize(s, obj, ns);
                    
                }

                // Set only after the using block, so an error while the archive is being finished
                // still returns false.
                success = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
            }
            WinOptaLogic.OptimizeMemory();
            return success;
        }

        public static object Deserialize(Type type, string fileName)
        {
            // A missing file gives null before any serializer is built.
            if (!File.Exists(fileName))
                return null;

            TextReader read = null;
            object obj = null;
            try
            {
                XmlSerializer xml = XmlSerializer(type);
                read = new StreamReader(fileName);
                // The result is an object that the caller casts to type; a failure leaves it null.
                obj = xml.Deserialize(read);
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
            }
            if(read != null)
                read.Close();
            WinOptaLogic.OptimizeMemory();
            return obj;
        }

        public static string PathToBinFile(string file)
        {
            string path = Path.GetDirectoryName(file);
            string name = Path.GetFileNameWithoutExtension(file);
            // Keeps the directory and swaps the extension, e.g. C:\data\net.xml becomes
            // C:\data\net.setting.
            string bin_path = path + "\\" + name + ".setting";

            return bin_path;
        }

        public static object DeserializeBin(Type type, string file)
        {
            if (!File.Exists(file))
                return null;

            object obj = null;
            try
            {
                using (ZipInputStream stream = new ZipInputStream(File.OpenRead(file)))
                {
                    // The password has to be set before GetNextEntry so the entry can be
                    // decrypted, and it has to match the one SerializeBin used.
                    stream.Password = EncryptionPassword;
                    // Only the first entry is read; an archive with no entries leaves obj null.
                    ZipEntry entry = stream.GetNextEntry();
                    if (entry != null)
                    {
                        XmlSerializer xml = XmlSerializer(type);
                        obj = xml.Deserialize(stream);
                    }
                }
            }
            catch (BadImageFormatException)
            {
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
            }
            WinOptaLogic.OptimizeMemory();
            return obj;
        }
    }
}
