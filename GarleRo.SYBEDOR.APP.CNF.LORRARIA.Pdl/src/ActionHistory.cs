/*
 * Records install steps in an XML file in the temp folder so that later installer phases (commit,
 * rollback, uninstall) can read them back. The constructor builds the file path from the
 * upgradecode parameter and, depending on the Action parameter, either deletes an old file or
 * loads it into _ActionList. AddRobj writes the whole list to the file and reloads it after each
 * addition. HasRobj, GetRobj and GetList query the in-memory list by type and keyword. When there
 * is no InstallContext, as with the parameterless constructor, the file is never read or written
 * and entries live only in memory.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Xml;

namespace GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl
{
    /// <summary>
    /// 动作过程历史类，用于安装和加载时的各种过程记录读取，主要用于回滚
    /// </summary>
    public class ActionHistory
    {
        /// <summary>
        /// One recorded step: a type, a keyword used for lookups, and five free-form text fields;
        /// equality compares all seven by value.
        /// </summary>
        public class ActionRobj
        {
            public ActionType ActionType { get; set; }
            public string keyword { get; set; }
            public string DataA { get; set; }
            public string DataB { get; set; }
            public string DataC { get; set; }
            public string DataD { get; set; }
            public string DataE { get; set; }

            /// <summary>
            /// Two null references are equal and one null against a non-null is unequal; anything
            /// else, including the same instance, falls through to the field-by-field comparison.
            /// </summary>
            public static bool operator ==(ActionRobj varL, ActionRobj varR)
            {
                //If both are null, return true.
                if (System.Object.ReferenceEquals(varL, varR) && System.Object.ReferenceEquals(varR, null))
                {
                    return true;
                }
                //If one is null, but not both, return false.
                if (System.Object.ReferenceEquals(varL, null) || System.Object.ReferenceEquals(varR, null))
                {
                    return false;
                }
                return (varL.ActionType == varR.ActionType
                    && varL.keyword == varR.keyword
                    && varL.DataA == varR.DataA
                    && varL.DataB == varR.DataB
                    && varL.DataC == varR.DataC
                    && varL.DataD == varR.DataD
                    && varL.DataE == varR.DataE
                    );

            }
            public static bool operator !=(ActionRobj varL, ActionRobj varR)
            {
                return !(varL == varR);
            }
            /// <summary>
            /// A non-ActionRobj argument makes the cast throw, and the catch turns that into false
            /// instead of an exception.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                try
                {
                    ActionRobj other = (ActionRobj)obj;
                    if ((object)other == null)
                        return false;
                    return this.Equals(other);
                }
                catch
                {
                    return false;
                }
            }
            public bool Equals(ActionRobj p)
            {
                if ((object)p == null)
                    return false;
                return (ActionType == p.ActionType)
                    && (keyword == p.keyword)
                    && (DataA == p.DataA)
                    && (DataB == p.DataB)
                    && (DataC == p.DataC)
                    && (DataD == p.DataD)
                    && (DataE == p.DataE)
                    ;
            }
            /// <summary>
            /// Combines all seven fields with XOR, so objects that Equals reports as equal get the
            /// same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return ActionType.GetHashCode()
                    ^ keyword.GetHashCode()
                    ^ DataA.GetHashCode()
                    ^ DataB.GetHashCode()
                    ^ DataC.GetHashCode()
                    ^ DataD.GetHashCode()
                    ^ DataE.GetHashCode()
                    ;
            }

            /// <summary>
            /// Nulls concatenate as empty text, e.g. InstallBackup with keyword "db", DataA "x" and
            /// the rest null gives "2,db,x,,,,".
            /// </summary>
            public override string ToString()
            {
                return ((int)ActionType).ToString() + "," + keyword + "," + DataA + "," + DataB + "," + DataC + "," + DataD + "," + DataE;
            }
        }
        public enum ActionType
        {
            //数据库操作
            InstallCreate = 1,
            InstallBackup = 2,
        }
        /// <summary>
        /// Stays empty under the parameterless constructor, which, together with the null context,
        /// makes reads and saves return false.
        /// </summary>
        private string _ActionDocFilePath = "";
        /// <summary>
        /// Replaced by freshly parsed objects on every successful read, so callers should not rely
        /// on holding the same instances they added.
        /// </summary>
        private List<ActionRobj> _ActionList = new List<ActionRobj>();
        private InstallContext _InstallNowContext;
        private IDictionary _InstallAllState;
        private PublicFunction _PublicFunction;

        public ActionHistory()
        {
        }
        public ActionHistory(InstallContext installNowContext, IDictionary installAllState,PublicFunction publicFunction)
        {
            _InstallNowContext = installNowContext;
            _InstallAllState = installAllState;
            _PublicFunction = publicFunction;
            // Each parameter is lowered and trimmed before comparison, so "Install" and " install
            // " both match the branches below.
            string Action = installNowContext.Parameters["Action"].ToLower().Trim();//回滚安装、提交安装、回滚卸载、提交卸载
            string productcode = installNowContext.Parameters["productcode"].ToLower().Trim();//发现的产品代码（大小写敏感）
            string upgradecode = installNowContext.Parameters["upgradecode"].ToLower().Trim();//所提供的安装程序的产品代码（大小写敏感）
            string previousversionsinstalled = installNowContext.Parameters["previousversionsinstalled"].ToLower().Trim();//排除已更新的早期安装程序（在升级情况下）（true或false）
            string upgradingproductcode = installNowContext.Parameters["upgradingproductcode"].ToLower().Trim();//升级主程序的产品代码（大小写敏感）
            // The path depends only on upgradecode, so every phase of the same product (install,
            // commit, rollback, uninstall) finds the same file.
            _ActionDocFilePath = Path.Combine(Path.GetTempPath(), "_InstallAction_" + upgradecode + "_.ZMIA");

            // A new install deletes any file left behind, so the history starts empty.
            if (Action == "install")
            {
                if (File.Exists(_ActionDocFilePath))
                {
                    File.Delete(_ActionDocFilePath);
                }
            }
            else if (Action == "uninstall")
            {
                // An empty upgradingproductcode means a plain uninstall, so the history is
                // discarded; otherwise the uninstall is part of an upgrade and the history is
                // loaded and noted.
                if (upgradingproductcode == "")
                {
                    if (File.Exists(_ActionDocFilePath))
                    {
                        File.Delete(_ActionDocFilePath);
                    }
                }
                else
                {
                    var f = _ActionDocRead();
                    // The stored value records whether the read succeeded (True/False) along with
                    // the action and the two product codes.
                    _PublicFunction.SetAppParameters("ZMSC_ActionDocRead", "升级安装_" + f.ToString() + "_" + Action + "_" + productcode + "_" + upgradingproductcode);
                }
            }
            else if (Action == "rollback")
            {
                // The history holds the steps of the install being rolled back, so it is kept
                // whatever previousversionsinstalled says; an upgrade also notes what it read.
                if (previousversionsinstalled != "")
                {
                    var f = _ActionDocRead();
                    _PublicFunction.SetAppParameters("ZMSC_ActionDocRead", "升级安装_" + f.ToString() + Action + "_" + productcode + "_" + upgradingproductcode);
                }
            }
            else if (Action == "commit")
            {
                _ActionDocRead();
            }
            else
            {
                // Any Action value other than the four handled above stops construction with an
                // exception.
                throw new Exception("未知的安装过程！");
            }

            // Loads the file once more for every branch; after a deletion it returns false and the
            // list stays empty.
            _ActionDocRead();
        }

        /// <summary>
        /// Saves the whole list after the append, then re-reads it, so the in-memory list always
        /// mirrors what was just written whenever a context is set.
        /// </summary>
        public void AddRobj(ActionRobj robj)
        {
            _ActionList.Add(robj);
            _ActionDocSave();
            _ActionDocRead();
        }
        public bool HasRobj(ActionType ActionType, string keyword)
        {
            // Match needs both type and keyword; a null keyword matches only entries whose keyword
            // is null.
            return _ActionList.Exists(robj => robj.ActionType == ActionType && robj.keyword == keyword);
        }
        /// <summary>
        /// Returns the first match in list order, or null when none exists.
        /// </summary>
        public ActionRobj GetRobj(ActionType ActionType, string keyword)
        {
            return _ActionList.Find(robj => robj.ActionType == ActionType && robj.keyword == keyword);
        }
        public List<ActionRobj> GetList(ActionType ActionType)
        {
            // Returns a new list, which is empty when no entries have this type.
            return _ActionList.FindAll(robj => robj.ActionType == ActionType);
        }

        private bool _ActionDocRead()
        {
            // When the file is missing the list is left as it was rather than cleared.
            if (_InstallNowContext == null || string.IsNullOrEmpty(_ActionDocFilePath) || !File.Exists(_ActionDocFilePath))
            {
                return false;
            }

            // Clearing happens before parsing, so a file that fails to load leaves the list empty
            // and the method returns false.
            this._ActionList.Clear();

            //开始读取文件
            string thisDocStr = "";
            StreamReader reader = new StreamReader(_ActionDocFilePath, System.Text.Encoding.UTF8);
            thisDocStr = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external entities or DTDs named in the file are not fetched while
            // loading.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(thisDocStr);
            }
            catch
            {
                return false;
            }
            XmlNodeList nodeList = xmlDoc.SelectNodes("//ActionList/ActionRobj");
            ActionRobj newActionRobj;
            XmlNode thisNode;
            foreach (XmlNode node in nodeList)
            {
                newActionRobj = new ActionRobj();
                // Reading the text() child means an element written with an empty string has no
                // text node, so that field comes back as null rather than "".
                thisNode = node.SelectSingleNode("ActionType/text()");
                if (thisNode != null)
                {
                    // Only LoadXml is guarded; a non-numeric ActionType throws out of this method.
                    // A missing ActionType leaves the default 0, which is not a declared member.
                    newActionRobj.ActionType = (ActionType)Convert.ToInt32(thisNode.Value);
                }
                thisNode = node.SelectSingleNode("keyword/text()");
                if (thisNode != null)
                {
                    newActionRobj.keyword = thisNode.Value;
                }
                thisNode = node.SelectSingleNode("DataA/text()");
                if (thisNode != null)
                {
                    newActionRobj.DataA = thisNode.Value;
                }
                thisNode = node.SelectSingleNode("DataB/text()");
                if (thisNode != null)
                {
                    newActionRobj.DataB = thisNode.Value;
                }
                thisNode = node.SelectSingleNode("DataC/text()");
                if (thisNode != null)
                {
                    newActionRobj.DataC = thisNode.Value;
                }
                thisNode = node.SelectSingleNode("DataD/text()");
                if (thisNode != null)
                {
                    newActionRobj.DataD = thisNode.Value;
                }
                thisNode = node.SelectSingleNode("DataE/text()");
                if (thisNode != null)
                {
                    newActionRobj.DataE = thisNode.Value;
                }
                _ActionList.Add(newActionRobj);
            }

            return true;
        }

        //XML配置信息
        public string ActionDocXML()
        {
            // Builds <ActionList> with one <ActionRobj> per entry, in list order, using the same
            // element names that _ActionDocRead queries.
            XmlDocument doc = new XmlDocument();
            XmlElement rootNode = doc.CreateElement("ActionList");
            doc.AppendChild(rootNode);

            XmlElement node;
            XmlElement newNode;
            foreach (ActionRobj robj in _ActionList)
            {
                node = doc.CreateElement("ActionRobj");

                newNode = doc.CreateElement("ActionType");
                // The type is stored as its number, e.g. InstallCreate as "1", matching the
                // Convert.ToInt32 cast on read.
                newNode.AppendChild(doc.CreateTextNode(((int)robj.ActionType).ToString()));
                node.AppendChild(newNode);
                newNode = doc.CreateElement("keyword");
                newNode.AppendChild(doc.CreateTextNode(robj.keyword));
                node.AppendChild(newNode);
                newNode = doc.CreateElement("DataA");
                newNode.AppendChild(doc.CreateTextNode(robj.DataA));
                node.AppendChild(newNode);
                newNode = doc.CreateElement("DataB");
                newNode.AppendChild(doc.CreateTextNode(robj.DataB));
                node.AppendChild(newNode);
                newNode = doc.CreateElement("DataC");
                newNode.AppendChild(doc.CreateTextNode(robj.DataC));
                node.AppendChild(newNode);
                newNode = doc.CreateElement("DataD");
                newNode.AppendChild(doc.CreateTextNode(robj.DataD));
                node.AppendChild(newNode);
                newNode = doc.CreateElement("DataE");
                newNode.AppendChild(doc.CreateTextNode(robj.DataE));
                node.AppendChild(newNode);

                rootNode.AppendChild(node);
            }
            using (StringWriter sw = new StringWriter())
            {
                // Saving to a StringWriter yields the serialized text instead of writing to disk;
                // _ActionDocSave does the file write.
                doc.Save(sw);
                string outStr = sw.ToString();
                return outStr;
            }
        }
        /// <summary>
        /// Returns false without writing when there is no context or no path.
        /// </summary>
        private bool _ActionDocSave()
        {
            if (_InstallNowContext == null || string.IsNullOrEmpty(_ActionDocFilePath))
            {
                return false;
            }

            string outStr = ActionDocXML();
            // FileMode.Create truncates any existing file, so each save replaces the entire
            // history rather than appending to it.
            FileStream fs = new FileStream(_ActionDocFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
            // Written as UTF-8 to match the encoding that _ActionDocRead opens the file with.
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
            sw.Write(outStr);
            sw.Close();
            sw.Dispose();
            fs.Close();
            fs.Dispose();
            return true;
        }
    }
}
