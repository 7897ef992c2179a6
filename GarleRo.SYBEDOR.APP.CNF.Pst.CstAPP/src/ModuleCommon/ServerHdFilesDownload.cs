/*
 * Downloads the listed server files to their local paths, block by block, using web service calls
 * authenticated with the current user's credentials. All the work runs synchronously inside
 * Form_Load, and DoEvents calls keep the window painting while two progress bars show the file
 * count and the current file's progress. For each file, a matching MD5 skips the download, an
 * existing local file is handled according to the BatchOperateExisted mode, and the file is then
 * preallocated to the server length and filled block by block. The outcome is returned as
 * DialogResult Yes or No, and ExeMessage holds any error text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.ALL.ABase;
using System.IO;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon
{
    /// <summary>
    /// 多文件客户端从服务端管理空间下载。
    /// </summary>
    public partial class ServerHdFilesDownload : Form
    {
        IAppCSHdIoOperate _AppCSHdIoOperate;
        List<FileUriAndFilePath> _FilesList;
        BatchOperateExisted _Existed;
        /// <summary>
        /// 多文件客户端从服务端管理空间下载。
        /// </summary>
        /// <param name="filesList">文件列表</param>
        public ServerHdFilesDownload(IAppCSHdIoOperate appCSHdIoOperate, List<FileUriAndFilePath> filesList,BatchOperateExisted existed)
        {
            this._AppCSHdIoOperate = appCSHdIoOperate;
            this._FilesList = filesList;
            this._Existed = existed;
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Show();
            // Lets the form paint before the blocking download starts.
            System.Windows.Forms.Application.DoEvents();
            
            // ExeMessage is reset here and only appended to afterwards, so it collects every error
            // from this run.
            this.ExeMessage = "";
            try
            {
                if (this.myExecute())
                {
                    // Yes means every file was either already identical or fully downloaded.
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                }
            }
            catch(Exception exception)
            {
                this.ExeMessage += exception.Message;
                this.DialogResult = DialogResult.No;
            }
        }
        /// <summary>
        /// 执行错误消息。
        /// </summary>
        public string ExeMessage { get; private set; }

        private bool myExecute()
        {
            // An empty list fails immediately instead of reporting success.
            if (_FilesList.Count == 0)
            {
                this.ExeMessage += "没有选择任务文件！";
                return false;
            }
            WebAppUserAndAdmin.AppUserAndAdmin appUserAndAdmin = new WebAppUserAndAdmin.AppUserAndAdmin();
            appUserAndAdmin.Url = _AppCSHdIoOperate.ModuleLaunch.WebServiceURL(appUserAndAdmin.GetType());
            appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(_AppCSHdIoOperate.ModuleLaunch.AppMain.UserCredentials);
            // Block size in bytes for each read; it must be positive, because it is used as a
            // divisor when the blocks are counted.
            int lengthBlock = _AppCSHdIoOperate.ModuleLaunch.AppMain.DataTransmitVelocity(_AppCSHdIoOperate.ModuleLaunch);
            // One stream variable is shared across files; it is set back to null after each file
            // and on every error path.
            FileStream fileStream = null;
            // Counts finished files, skipped ones included, and drives the overall progress bar.
            int zAllRead = 0;
            foreach (FileUriAndFilePath file in _FilesList)
            {
                //判断本地与服务端文件是否相同（开始）
                string clientFileMD5 = _AppCSHdIoOperate.ClientFileMD5(file.FilePath);
                string serverHdioFileMD5 = appUserAndAdmin.ServerAndClientHdioFileMD5(file.FileUri);
                // Equal hashes count the file as done and leave the local file untouched.
                if (clientFileMD5==serverHdioFileMD5)
                {
                    zAllRead++;
                    continue;
                }
                //判断本地与服务端文件是否相同（结束）

                //处理本地文件是否已经存在问题（开始）
                try
                {
                    if (System.IO.File.Exists(file.FilePath))
                    {
                        // Cancel deletes the existing file without asking, Confirm asks the user,
                        // and Take or any unknown value fails the whole run.
                        switch (this._Existed)
                        {
                            case BatchOperateExisted.Cancel:
                                System.IO.File.Delete(file.FilePath);
                                break;
                            case BatchOperateExisted.Confirm:
                                if (MessageBox.Show(this, "已经存在文件“" + file.FilePath + "”，是否覆盖？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    System.IO.File.Delete(file.FilePath);
                                }
                                else
                                {
                                    // If the user declines, the run stops without adding to
                                    // ExeMessage.
                                    return false;
                                }
                                break;
                            case BatchOperateExisted.Take:
                                this.ExeMessage += "已经存在文件“" + file.FilePath + "”！";
                                return false;
                            default:
                                this.ExeMessage += "未知的“" + this._Existed.GetType().ToString() + "”值！";
                                return false;
                        }
                    }
                    // CreateNew throws if a file is still at the path, so nothing is overwritten
                    // unless it was deleted above; FileShare.None blocks other access while
                    // writing.
                    fileStream = new System.IO.FileStream(file.FilePath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);
                }
                catch(Exception exception)
                {
                    this.ExeMessage += exception.Message;
                    try
                    {
                        // fileStream may still be null here; the empty catch swallows the
                        // resulting error, so cleanup cannot mask the original message.
                        fileStream.Close();
                        fileStream.Dispose();
                        fileStream = null;
                    }
                    catch
                    {
                    }
                    return false;
                }
                //处理本地文件是否已经存在问题（结束）

                //执行本文件分段下载操作（开始）
                //获取本次文件的分块数量（开始）
                long fileLength = 0;
                try
                {
                    fileLength = appUserAndAdmin.ServerAndClientHdioFileReadLength(file.FileUri);
                    // The local file is sized to the server length before any block is written.
                    fileStream.SetLength(fileLength);
                }
                catch (Exception exception)
                {
                    this.ExeMessage += exception.Message;
                    try
                    {
                        fileStream.Close();
                        fileStream.Dispose();
                        fileStream = null;
                    }
                    catch
                    {
                    }
                    return false;
                }
                // Ceiling division: 10 bytes with 4-byte blocks gives 2 + 1 = 3 blocks, and a
                // 0-byte file gives 0 blocks, leaving an empty file.
                long readBlockAllCount = fileLength / lengthBlock + (fileLength % lengthBlock == 0 ? 0 : 1);
                //获取本次文件的分块数量（结束）

                long zFileRead = 0;
                int currBlockSize;
                byte[] blockbyte;
                for (long i = 0; i < readBlockAllCount; i++)
                {
                    // With 10 bytes and 4-byte blocks, offsets 0 and 4 take full blocks, and
                    // offset 8 takes 10 - 8 = 2 bytes.
                    if ((zFileRead + lengthBlock) < fileLength)//预估中间段
                    {
                        currBlockSize = lengthBlock;
                    }
                    else if ((zFileRead + lengthBlock) == fileLength)
                    {
                        currBlockSize = lengthBlock;
                    }
                    else//预估最后段
                    {
                        currBlockSize = (int)(fileLength - zFileRead);
                    }

                    try
                    {
                        blockbyte = appUserAndAdmin.ServerAndClientHdioFileReadBlock(file.FileUri, zFileRead, currBlockSize);
                        // The stream is positioned at the block's offset, and exactly the bytes
                        // the server returned are written.
                        fileStream.Position = zFileRead;
                        fileStream.Write(blockbyte, 0, blockbyte.Length);
                    }
                    catch (Exception exception)
                    {
                        this.ExeMessage += exception.Message;
                        try
                        {
                            fileStream.Close();
                            fileStream.Dispose();
                            fileStream = null;
                        }
                        catch
                        {
                        }
                        return false;
                    }
                    //进度条
                    this.zmAllLabel.Text = "全部：" + zAllRead + "/" + _FilesList.Count;
                    // Uses i before the block is counted, so the last value shown for three blocks
                    // is 66.67%; the "##.00" format shows 0 as ".00".
                    this.zmNowLabel.Text = "当前：" + ((double)i / (double)readBlockAllCount * 100).ToString("##.00") + "%";
                    // zAllRead stays below the file count inside this loop, so the value remains
                    // within 0 to 100.
                    this.zmAllProgress.Value = (int)(((float)zAllRead / (float)_FilesList.Count) * 100);
                    this.zmNowProgress.Value = (int)(((float)i / (float)readBlockAllCount) * 100);
                    System.Windows.Forms.Application.DoEvents();
                    zFileRead = zFileRead + currBlockSize;
                }

                fileStream.Close();
                fileStream.Dispose();
                fileStream = null;
                //执行本文件分段下载操作（结束）
                zAllRead++;
            }
            // Reached only when every file was skipped or fully written.
            return true;
        }
    }
}
