/*
 * Moves hd files between client and server and checks them. Upload and download each open a modal
 * dialog owned by the main application window and turn its result into a Retinfo. The MD5 and
 * delete methods either call the AppUserAndAdmin web service or hash a local file. Each web
 * service call builds a new proxy, points it at the URL that ModuleLaunch returns for that proxy
 * type, and attaches a copy of the current user credentials. ClientFileMD5 returns an empty string
 * both when the file is missing and when it cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using GarleRo.SYBEDOR.ALL.PST.ABase;

using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;

using Retinfo = GarleRo.SYBEDOR.ALL.ABase.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon
{
    public class AppCSHdIoOperate : IAppCSHdIoOperate
    {
        public AppCSHdIoOperate(IModuleLaunch moduleLaunch)
        {
            ModuleLaunch = moduleLaunch;
        }
        public IModuleLaunch ModuleLaunch { get; set; }
        //hd文件下载
        public Retinfo FilesDownload(List<FileUriAndFilePath> filesList, BatchOperateExisted existed)
        {
            Retinfo retinfo = new Retinfo();
            retinfo.IsRight = false;
            //import
            ServerHdFilesDownload serverHdFilesDownload = new ServerHdFilesDownload(this,filesList,existed);
            // Only DialogResult.Yes counts as success; any other result, such as closing the
            // dialog, leaves IsRight false, but the dialog's ExeMessage is still passed back.
            if (serverHdFilesDownload.ShowDialog(ModuleLaunch.AppMain.AsShowUI) == DialogResult.Yes)
            {
                retinfo.IsRight = true;
            }
            else
            {
                retinfo.IsRight = false;
            }
            retinfo.Message = serverHdFilesDownload.ExeMessage;
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // after its message has been read.
            serverHdFilesDownload.Dispose();
            return retinfo;
        }
        //hd文件上传
        public Retinfo FilesUpload(List<FileUriAndFilePath> filesList, BatchOperateExisted existed)
        {
            Retinfo retinfo = new Retinfo();
            retinfo.IsRight = false;
            //Export
            ServerHdFilesUpload serverHdFilesUpload = new ServerHdFilesUpload(this,filesList,existed);
            if (serverHdFilesUpload.ShowDialog(ModuleLaunch.AppMain.AsShowUI) == DialogResult.Yes)
            {
                retinfo.IsRight = true;
            }
            else
            {
                retinfo.IsRight = false;
            }
            retinfo.Message = serverHdFilesUpload.ExeMessage;
            serverHdFilesUpload.Dispose();
            return retinfo;
        }
        //获取server中hd文件的md5
        public string ServiceFileMD5(string fileURI)
        {
            //第一：得到hd的服务端实例
            AppUserAndAdmin wsUAADal = new AppUserAndAdmin();
            wsUAADal.Url = this.ModuleLaunch.WebServiceURL(wsUAADal.GetType());
            // The application's credentials are copied into the proxy's own UserCredentials type
            // before the call, so the web service receives the current user.
            wsUAADal.UserCredentialsValue = new CredentialsCopy<UserCredentials>().
                UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);
            //第二：获取hd文件的md5
            return wsUAADal.ServerAndClientHdioFileMD5(fileURI);
        }
        //获取client中hd文件的md5
        public string ClientFileMD5(string filePath)
        {
            string retString = "";
            // A missing file yields an empty string rather than an exception.
            if (!File.Exists(filePath))
            {
                //不存在此hd文件
                retString = "";
                return retString;
            }
            FileStream theFileStream = null;
            try
            {
                // Sharing Read, Write and Delete lets the hash be taken even while other processes
                // have the file open for writing or deletion.
                theFileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open,
                    FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
                // The whole file is loaded into a single buffer and hashed in one call; any
                // exception while opening or reading is swallowed, which leaves retString empty.
                Byte[] fileContent = new byte[theFileStream.Length];
                theFileStream.Read(fileContent, 0, (Int32)theFileStream.Length);
                retString = new EncryptDecrypt().MD5ComputeHash(fileContent);
            }
            catch { }
            finally
            {
                try
                {
                    // If opening failed, theFileStream is still null and Close throws; the inner
                    // catch absorbs that.
                    theFileStream.Close();
                    theFileStream.Dispose();
                }
                catch { }
            }
            return retString;
        }
        //删除server中客户hd文件
        //fileURI为客户hd文件的uri
        //范例：fileURI= global::SYBEDOR.ALL.PST.ABase.HzGlobalConstant.RootSYBEDORPath +"/客户/客户1/客户预约/客户预约1/Img/预约设计图" +"/iShare1.jpg";
        public Retinfo ServiceFileDelete(string fileURI)
        {
            //第一：得到hd的服务端实例
            AppUserAndAdmin wsUAADal = new AppUserAndAdmin();
            wsUAADal.Url = this.ModuleLaunch.WebServiceURL(wsUAADal.GetType());
            wsUAADal.UserCredentialsValue = new CredentialsCopy<UserCredentials>().
                UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);
            //第二：删除hd文件
            GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo retinfo = wsUAADal.ServerAndClientHdioFileDelete(fileURI);
            // Only Message and IsRight are copied from the web service's Retinfo type into the
            // application's own Retinfo.
            return new Retinfo() {Message = retinfo.Message, IsRight = retinfo.IsRight };
        }
    }
}
