/*
 * Uploads a list of local files to the server disk in fixed-size blocks through the
 * AppUserAndAdmin web service, showing overall and per-file progress. The work runs synchronously
 * inside Form_Load. For each entry it compares the client file's MD5, obtained through
 * IAppCSHdIoOperate, with the server's, and skips files that match. Otherwise it prepares the
 * server file with ServerAndClientHdioFileWriteBlank and sends blocks with
 * ServerAndClientHdioFileWriteBlock at increasing offsets. The first failure stops the whole
 * batch, and the outcome comes back as DialogResult Yes or No plus the text gathered in
 * ExeMessage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.ALL.ABase;
using System.IO;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon
{
    /// <summary>
    /// 服务器硬盘多文件分块上传
    /// 目前只 上传 （做“覆盖”的写入），暂无“下载”）
    /// </summary>
    public partial class ServerHdFilesUpload : Form
    {
        /// <summary>
        /// Supplies the module launcher (service URL, credentials, block size) and the client-side
        /// MD5 calculation.
        /// </summary>
        IAppCSHdIoOperate _ClientAndServerHdio;
        /// <summary>
        /// Each entry pairs a server FileUri with a local FilePath.
        /// </summary>
        List<FileUriAndFilePath> _FilesList;
        BatchOperateExisted _Existed;

        /// <param name="existed">“已存在文件”做的批量操作：忽略/覆盖</param>
        public ServerHdFilesUpload(
                    IAppCSHdIoOperate clientAndServerHdio
                    , List<FileUriAndFilePath> filesList
                    , BatchOperateExisted existed
                    )
        {
            this._ClientAndServerHdio = clientAndServerHdio;
            this._FilesList = filesList;
            this._Existed = existed;

            InitializeComponent();
        }


        private void Form_Load(object sender, EventArgs e)
        {
            // Showing the form and pumping messages first makes the progress window visible before
            // the blocking upload starts.
            this.Show();
            Application.DoEvents();

            // ExeMessage is reset here and only appended to afterwards, so it holds messages from
            // this run only.
            ExeMessage = "";

            //用户的操作
            try
            {
                if (myExecute())
                {
                    // The result goes back through DialogResult; when the form was opened with
                    // ShowDialog, setting it closes the dialog.
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                }
            }
            catch (Exception myExc)
            {
                // An exception from the web service, the MD5 calculation or stream access becomes
                // a No result, with the exception text appended.
                ExeMessage += myExc.Message;
                this.DialogResult = DialogResult.No;
            }
            
        }

        /// <summary>
        /// 执行时信息
        /// </summary>
        public string ExeMessage { get; private set; }


        private bool myExecute()
        {
            // An empty list counts as a failure, not as a successful run with nothing to do.
            if (_FilesList.Count == 0)
            {
                this.ExeMessage += "没有选择任务文件！";
                return false;
            }

            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin();
            appUserAndAdmin.Url = this._ClientAndServerHdio.ModuleLaunch.WebServiceURL(appUserAndAdmin.GetType());
            appUserAndAdmin.UserCredentialsValue
                = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this._ClientAndServerHdio.ModuleLaunch.AppMain.UserCredentials);

            // Number of bytes sent in each block call, taken from the main app for this module.
            int dataTransmitVelocity
                = this._ClientAndServerHdio.ModuleLaunch.AppMain.DataTransmitVelocity(this._ClientAndServerHdio.ModuleLaunch);

            {
                FileStream IO = null;
                int AllCount = 0;
                foreach (FileUriAndFilePath myItem in this._FilesList)
                {
                    #region 文件更新
                    string fileMD5 = null;
                    string pathMD5 = null;

                    fileMD5 = this._ClientAndServerHdio.ClientFileMD5(myItem.FilePath);

                    pathMD5 = appUserAndAdmin.ServerAndClientHdioFileMD5(myItem.FileUri);


                    //文件已存在
                    if (fileMD5 == pathMD5 && fileMD5 != "")
                    {
                        // Equal hashes that are not the empty string mean the server already holds
                        // this content, so the file is skipped and AllCount is not incremented for
                        // it.
                        continue;
                    }
                    //不存在
                    if (string.IsNullOrEmpty(fileMD5))//文件md5无效(不存在)
                    {
                        // A null or empty client hash is taken as an invalid local file and aborts
                        // the whole batch.
                        this.ExeMessage += "要上传的文件 无效！";
                        return false;
                    }

                    //打开文件
                    try
                    {
                        // FileShare.None keeps other processes from opening the file while its
                        // blocks are read.
                        IO = new FileStream(myItem.FilePath, FileMode.Open, FileAccess.Read, FileShare.None);
                    }
                    catch (Exception myExc)
                    {
                        this.ExeMessage += myExc.Message;
                        try
                        {
                            IO.Close();
                            IO.Dispose();
                            IO = null;
                        }
                        catch { }
                        return false;
                    }

                    //上传预先写入 文件
                    long len = IO.Length;
                    // The server file is prepared with the full length before any block is sent; a
                    // failure here aborts the batch.
                    Retinfo ri = appUserAndAdmin.ServerAndClientHdioFileWriteBlank(myItem.FileUri, len);
                    if (!ri.IsRight)
                    {
                        this.ExeMessage += ri.Message;
                        try
                        {
                            IO.Close();
                            IO.Dispose();
                            IO = null;
                        }
                        catch { }
                        return false;
                    }

                    //分块上传
                    long allCount = len / dataTransmitVelocity + ((len % dataTransmitVelocity == 0) ? 0 : 1);
                    // allCount is len divided by the block size, rounded up. With len 10 and block
                    // size 4 that is 2 + 1 = 3 blocks of 4, 4 and 2 bytes, and writeFlag goes 0,
                    // 4, 8, 10. A zero-length file gives 0 blocks, so only the blank write
                    // happens.
                    long writeFlag = 0;
                    int readOrWriteCount;//实际读取
                    for (long ii = 0; ii < allCount; ii++)
                    {
                        // Both of the first two branches take a full block; only the final partial
                        // block is shorter, as in 10 - 8 = 2 bytes in the example above.
                        if (writeFlag + dataTransmitVelocity < len)
                        {
                            readOrWriteCount = dataTransmitVelocity;
                        }
                        else if (writeFlag + dataTransmitVelocity == len)
                        {
                            readOrWriteCount = dataTransmitVelocity;
                        }
                        else
                        {
                            readOrWriteCount = (int)(len - writeFlag);
                        }

                        Byte[] blockData = new Byte[readOrWriteCount];
                        // Position is set explicitly so each read starts at the same offset that
                        // is sent to the server as writeFlag.
                        IO.Position = writeFlag;
                        IO.Read(blockData, 0, readOrWriteCount);

                        // Each block is sent with its start offset; a service error closes the
                        // local file and aborts the batch.
                        ri = appUserAndAdmin.ServerAndClientHdioFileWriteBlock(myItem.FileUri, writeFlag, blockData);
                        if (!ri.IsRight)
                        {
                            this.ExeMessage += ri.Message;
                            try
                            {
                                IO.Close();
                                IO.Dispose();
                                IO = null;
                            }
                            catch { }

                            return false;
                        }

                        //显示
                        this.zmAllLabel.Text = "全部：" + AllCount.ToString() + "/" + this._FilesList.Count.ToString();
                        // Percentages use the block index before the current block counts, so with
                        // 3 blocks the value goes 0, 33.33, 66.67 and never reaches 100. The
                        // overall bar likewise counts only earlier uploaded files, which keeps
                        // both bar values within 0 to 100.
                        this.zmNowLabel.Text = "当前：" + ((double)ii / (double)allCount * 100.0).ToString("##.00") + "%";

                        this.zmAllProgress.Value = (int)((float)AllCount / (float)this._FilesList.Count * 100.0);
                        this.zmNowProgress.Value = (int)((float)ii / (float)allCount * 100.0);
                        // The loop runs on the UI thread, so DoEvents is what repaints the labels
                        // and bars between blocks.
                        Application.DoEvents();

                        writeFlag += readOrWriteCount;
                    }

                    try
                    {
                        // The stream is closed after the last block so the next file can open a
                        // new one.
                        IO.Close();
                        IO.Dispose();
                        IO = null;
                    }
                    catch { }
                    #endregion
                    // Counts only files actually uploaded and feeds the overall progress display.
                    AllCount++;
                }
            }

            return true;
        }
    }
}
