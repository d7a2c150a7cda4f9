/*
 * Persists a list of ignored items, each a name plus an item type, as XML in one file. The file
 * constructor loads the list, and Add and Remove change it and rewrite the whole file after each
 * real change. CheckIgnoreStatus answers lookups. XmlSerializer writes and reads the public
 * IgnoreList property.
 */
using System;
using System.Collections.Generic;
using System.IO ;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace WinOpta.Classes.Categories.IgnoreLogic
{
    public class WinOptaIgnoreList
    {
        #region Member
        List<WinOptaIgnoreObject> ignoreList = null;
        /// <summary>
        /// Not serialized; instances built by the parameterless constructor, such as the one
        /// XmlSerializer creates, have no file name and never save.
        /// </summary>
        readonly string fileName;
        #endregion

        /// <summary>
        /// Needed by XmlSerializer, which requires a public parameterless constructor.
        /// </summary>
        public WinOptaIgnoreList()
        { 
            
        }
        public WinOptaIgnoreList(string file)
        {
            fileName = file;
            DeserializeObject();
            // A missing or unreadable file, or one without a list, leaves an empty list.
            if (ignoreList == null)
            {
                ignoreList = new List<WinOptaIgnoreObject>();
            }
        }

        #region Properties
        /// <summary>
        /// Gets/Sets the IgnoreList collection.
        /// </summary>
        public List<WinOptaIgnoreObject> IgnoreList
        {
            get { return ignoreList; }
            set { ignoreList = value; }
        }
        #endregion

        #region Methods
        public void Add(String name, Type type)
        {
            if (ignoreList == null)
            {
                ignoreList = new List<WinOptaIgnoreObject>();
            }
            else
            {
                // Check if item exists:
                if (ignoreList.Count > 0)
                {
                    // Matches on the exact, case-sensitive name and an equal Type; an existing
                    // entry makes Add a no-op that does not write the file.
                    if (ignoreList.Find(p => p.Name == name && p.ItemType == type) != null)
                        return;
                }
            }
            WinOptaIgnoreObject obj = new WinOptaIgnoreObject(name, type);
            ignoreList.Add(obj);
            SerializeObject();
        }
        public void Remove(String name, Type type)
        {
            if (ignoreList != null)
            {
                if (ignoreList.Count > 0)
                {
                    WinOptaIgnoreObject obj = ignoreList.Find(p => p.Name == name && p.ItemType == type);
                    if (obj != null)
                    {
                        ignoreList.Remove(obj);
                        // The file is rewritten only when an entry was actually removed.
                        SerializeObject();
                    }

                }
            }
        }
        public bool CheckIgnoreStatus(String name, Type type)
        {
            if (ignoreList != null)
            {
                if (ignoreList.Count > 0)
                {
                    if (ignoreList.Find(p => p.Name == name && p.ItemType == type) != null)
                        return true;
                }
            }
            return false;
        }

        #region Serialization

        public void SerializeObject()
        {
            if (!String.IsNullOrEmpty(fileName))
            {
                try
                {
                    // StreamWriter overwrites the file; serialization errors are swallowed and the
                    // writer is closed in finally.
                    TextWriter textWriter = new StreamWriter(fileName);
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(WinOptaIgnoreList));
                        serializer.Serialize(textWriter, this);
                    }
                    catch (Exception) { }
                    finally
                    {
                        textWriter.Close();
                    }

                }
                catch (Exception) { }

            }
        }

        public void DeserializeObject()
        {
            if (!String.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                try
                {
                    FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // DTDs are refused and no external resources are resolved while the file
                        // is read.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        XmlSerializer serializer = new XmlSerializer(typeof(WinOptaIgnoreList));
                        WinOptaIgnoreList wo = (WinOptaIgnoreList)serializer.Deserialize(XmlReader.Create(fs, settings));
                        // Replaces the whole in-memory list with the file's list; on any error the
                        // current list is kept.
                        IgnoreList = wo.IgnoreList;
                    }
                    catch (Exception) { }
                    finally
                    {
                        fs.Close();
                    }

                }
                catch (Exception) { }

            }
        }
        #endregion  
        #endregion
    }
}
