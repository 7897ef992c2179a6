/*
 * Keeps staff setting key/value pairs in memory, loading them from a web service as XML and saving
 * them back to it. The constructor fetches a byte array and parses it as a D root holding N
 * elements with K and V children. It fills two dictionaries with identical copies of those pairs.
 * Read and Write work only on the running copy. Save compares the running copy with the loaded
 * snapshot and sends back just the new or changed pairs in the same XML shape, using the URL and
 * credentials supplied by the module launcher.
 */
using System.Collections.Generic;
using System.IO;

using System.Xml;

using GarleRo.SYBEDOR.ALL.PST.ABase;

using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain
{
    public class StaffSettingDataManage : IDictionaryDataManage
    {
        //模块启动器
        private IModuleLaunch ModuleLaunch;

        /// <summary>
        /// Snapshot of the values as loaded; it is not changed after myOpen, so Save can tell which
        /// running values differ.
        /// </summary>
        private Dictionary<string, string> _DictForOld;
        /// <summary>
        /// Working copy that Read and Write use, and the source of what Save sends.
        /// </summary>
        private Dictionary<string, string> _DictForRun;

        /// <summary>
        /// Loading happens only here, so the service is read once per instance.
        /// </summary>
        public StaffSettingDataManage(IModuleLaunch moduleLaunch)
        {
            //参数处理
            this.ModuleLaunch = moduleLaunch;

            //打开
            this.myOpen();
            return;
        }

        #region 操作

        private void myOpen()
        {
            //新建字典对象
            this._DictForOld = new Dictionary<string, string>();
            // Both dictionaries exist before the service is called, so a failed parse below still
            // leaves them empty but usable.
            this._DictForRun = new Dictionary<string, string>();

            //打开Web服务
            GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin Ws = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin();
            //URL
            Ws.Url = this.ModuleLaunch.WebServiceURL(Ws.GetType());
            //用户身份验证
            Ws.UserCredentialsValue = new GarleRo.SYBEDOR.ALL.ABase.CredentialsCopy<GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

            //读取Web服务
            byte[] r_Data;
            r_Data = Ws.CorpStaffSettingDataGetData();

            //字节数组 读取为内存流对象
            System.IO.MemoryStream my_MS = new System.IO.MemoryStream(r_Data);
            //新建XML文档
            System.Xml.XmlDocument my_doc = new System.Xml.XmlDocument();
            // With no resolver set, Load does not fetch external DTDs or entities referenced by
            // the data.
            my_doc.XmlResolver = null;
            //加载XML文档
            try
            {
                // On malformed data the stream is released and loading stops with both
                // dictionaries empty; Read then returns an empty string for every key.
                my_doc.Load(my_MS);
            }
            catch
            {
                //关闭内存流
                my_MS.Close();
                my_MS.Dispose();

                //中断
                return;
            }
            //关闭内存流
            my_MS.Close();
            my_MS.Dispose();


            //定位节点
            XmlNodeList my_NL = my_doc.SelectNodes("//D/N");

            //初始化读取
            XmlNode my_xnode;
            string my_xK;
            string my_xV;

            //遍历
            foreach (XmlNode my_x in my_NL)
            {
                //读取信息
                my_xnode = my_x.SelectSingleNode("K/text()");
                // A node lacking K or V text yields an empty string here and is skipped by the
                // check below.
                if (my_xnode != null) my_xK = my_xnode.Value; else my_xK = "";

                my_xnode = my_x.SelectSingleNode("V/text()");
                if (my_xnode != null) my_xV = my_xnode.Value; else my_xV = "";

                //检查
                if (string.IsNullOrEmpty(my_xK) || string.IsNullOrEmpty(my_xV))
                {
                    continue;
                }

                //添加记录
                this._DictForOld.Add(my_xK, my_xV);
                // Dictionary.Add throws on a key already present, so data that repeats a key ends
                // construction with an exception.
                this._DictForRun.Add(my_xK, my_xV);
            }
            return;
        }

        /// <summary>
        /// Returns an empty string for a key that was never loaded or written.
        /// </summary>
        public string Read(string key)
        {
            if (this._DictForRun == null || !this._DictForRun.ContainsKey(key))
            {
                return "";
            }
            return this._DictForRun[key];
        }

        /// <summary>
        /// Adds or replaces the running value; an empty value is stored, but Save will not send it.
        /// </summary>
        public void Write(string key, string value)
        {
            //检查
            if (this._DictForRun == null)
            {
                return;
            }

            this._DictForRun[key] = value;
            return;
        }

        /// <summary>
        /// Example: loaded {a:1, b:2}, then Write(b,3) and Write(c,4); Save sends N nodes for b=3
        /// and c=4 only, since a is unchanged. If nothing changed, the payload is an empty D root.
        /// </summary>
        public void Save()
        {
            if (this._DictForOld == null || this._DictForRun == null)
            {
                return;
            }

            //新建XML文档对象
            System.Xml.XmlDocument my_doc = new System.Xml.XmlDocument();
            //添加根节点
            System.Xml.XmlElement my_e0 = my_doc.CreateElement("D");
            my_doc.AppendChild(my_e0);

            //遍历 运行列表
            System.Xml.XmlNode my_x0;
            System.Xml.XmlNode my_xk;
            System.Xml.XmlNode my_xv;

            foreach (var my_x in this._DictForRun)
            {
                //检查
                if (string.IsNullOrEmpty(my_x.Key) || string.IsNullOrEmpty(my_x.Value))
                {
                    continue;
                }

                //比较列表
                if (this._DictForOld.ContainsKey(my_x.Key))
                {
                    // Unchanged values are left out; a key missing from the snapshot counts as
                    // new.
                    if (this._DictForOld[my_x.Key] == my_x.Value)
                    {
                        continue;
                    }
                }

                //创建节点
                my_x0 = my_doc.CreateElement("N");
                // Each entry becomes an N element holding K then V, the layout myOpen parses.
                my_xk = my_doc.CreateElement("K");
                my_xk.AppendChild(my_doc.CreateTextNode(my_x.Key));
                my_xv = my_doc.CreateElement("V");
                my_xv.AppendChild(my_doc.CreateTextNode(my_x.Value));
                my_x0.AppendChild(my_xk);
                my_x0.AppendChild(my_xv);
                my_e0.AppendChild(my_x0);
            }

            //序列化XML文档
            //取文本内容
            System.IO.StringWriter my_SW = new System.IO.StringWriter();
            my_doc.Save(my_SW);
            //重新加载XML内容
            my_doc.Load(new System.IO.StringReader(my_SW.ToString()));

            byte[] r_1;
            //取字节数组
            System.IO.MemoryStream my_MS = new System.IO.MemoryStream();
            my_doc.Save(my_MS);
            // ToArray copies the written bytes, so the array stays valid after the stream is
            // disposed.
            r_1 = my_MS.ToArray();
            //关闭内存流
            my_MS.Close();
            my_MS.Dispose();

            //调用Web服务
            GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin Ws = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin();

            //打开Web服务
            //URL
            Ws.Url = this.ModuleLaunch.WebServiceURL(Ws.GetType());
            //用户身份验证
            Ws.UserCredentialsValue = new GarleRo.SYBEDOR.ALL.ABase.CredentialsCopy<GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

            //写入Web服务（等待写完：程序随后可能立即退出；失败不报告）
            try { Ws.CorpStaffSettingDataSetData(r_1); }
            catch { }
        }

        #endregion
    }
}
