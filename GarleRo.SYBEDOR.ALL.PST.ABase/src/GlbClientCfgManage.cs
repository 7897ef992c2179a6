/*
 * Keeps string settings in a dictionary backed by GlbClientCfg.XML in the application's startup
 * folder. The constructor loads every GlbClientCfg/OperateNotes/Note element. Read and Write work
 * only on that in-memory copy, and Save rewrites the whole file from the dictionary. Both loading
 * and saving use UTF-16 text, and file errors are swallowed, so a missing or malformed file gives
 * an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using GarleRo.SYBEDOR.ALL.ABase;




namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public class GlbClientCfgManage : IDictionaryDataManage
    {
      
        public GlbClientCfgManage()
        {
            myOpen();
        }

        /// <summary>
        /// Keys are stored as they appear in the file, while Read and Write upper-case theirs, so
        /// Read can reach only keys the file spells in upper case.
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> _GlbClientCfgDict;

        private void myOpen()
        {

            _GlbClientCfgDict = new Dictionary<string, string>();

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities named in the
            // file.
            doc.XmlResolver = null;
            string fileName = System.IO.Path.Combine(Application.StartupPath, "GlbClientCfg.XML");
            if (File.Exists(fileName))
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(fileName, System.Text.Encoding.Unicode))
                {
                    try
                    {
                        string content = reader.ReadToEnd();
                        reader.Close();
                        reader.Dispose();
                        // If the file is absent or fails to parse, doc stays empty and the query
                        // below finds no nodes.
                        doc.LoadXml(content);
                    }
                    catch { }
                }

            }


            var listNotes = doc.SelectNodes("//GlbClientCfg/OperateNotes/Note");
            XmlNode nodeKey, nodeValue;
            String noteKey, noteValue;
            foreach (XmlNode node in listNotes)
            {
                // A Note without Key text gets an empty key and is dropped below; a Note without
                // Value text stores an empty string.
                nodeKey = node.SelectSingleNode("Key/text()");
                if (nodeKey != null) noteKey = nodeKey.Value; else noteKey = "";

                nodeValue = node.SelectSingleNode("Value/text()");
                if (nodeValue != null) noteValue = nodeValue.Value; else noteValue = "";

                // Duplicate keys overwrite each other, so the last Note in document order wins.
                if (!string.IsNullOrEmpty(noteKey)) _GlbClientCfgDict[noteKey] = noteValue;

            }


        }

        public string Read(string key)
        {
            if (_GlbClientCfgDict == null) myOpen();

            // A null key throws from ToUpper; an unknown key returns an empty string rather than
            // null.
            if (_GlbClientCfgDict.ContainsKey(key.ToUpper()))
            {
                return _GlbClientCfgDict[key.ToUpper()];
            }
            return "";
        }

        public void Write(string key, string value)
        {
            if (_GlbClientCfgDict == null) myOpen();
            // The change stays in memory until Save is called.
            _GlbClientCfgDict[key.ToUpper()] = value;

        }


        public void Save()
        {
            if (_GlbClientCfgDict == null) myOpen();

            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            string fileName = System.IO.Path.Combine(Application.StartupPath, "GlbClientCfg.XML");
            XmlElement xXmlCfg = xDoc.CreateElement("GlbClientCfg");
            xDoc.AppendChild(xXmlCfg);

            XmlNode xOperateNotes = xDoc.CreateElement("OperateNotes");
            xXmlCfg.AppendChild(xOperateNotes);

            XmlNode xNote, xKeyElem, xValueElem;
            foreach (KeyValuePair<string, string> pair in _GlbClientCfgDict)
            {
                xNote = xDoc.CreateElement("Note");

                xKeyElem = xDoc.CreateElement("Key");
                xKeyElem.AppendChild(xDoc.CreateTextNode(pair.Key));
                xValueElem = xDoc.CreateElement("Value");
                xValueElem.AppendChild(xDoc.CreateTextNode(pair.Value));

                xNote.AppendChild(xKeyElem);
                xNote.AppendChild(xValueElem);
                xOperateNotes.AppendChild(xNote);

            }

            // StringWriter is UTF-16, so the saved declaration says utf-16, which matches the
            // Unicode encoding used to write and read the file.
            System.IO.StringWriter writer = new System.IO.StringWriter();
            xDoc.Save(writer);

            // With append false, the file is replaced entirely, and write errors are ignored.
            using (StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.Unicode))
            {
                try
                {
                    sw.Write(writer.ToString());
                    sw.Close();
                    sw.Dispose();
                }
                catch { }
            }
        }

    }

}
