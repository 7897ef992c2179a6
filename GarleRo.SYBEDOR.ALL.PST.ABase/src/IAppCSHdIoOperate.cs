/*
 * Declares client/service file operations: batch download and upload of URI/path pairs under a
 * BatchOperateExisted setting, MD5 lookups on each side, and deletion on the service.
 */
using System;
using System.Collections.Generic;
using GarleRo.SYBEDOR.ALL.ABase;

namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface IAppCSHdIoOperate
    {
        IModuleLaunch ModuleLaunch { get; set; }

        Retinfo FilesDownload(List<FileUriAndFilePath> filesList, BatchOperateExisted existed);

        Retinfo FilesUpload(List<FileUriAndFilePath> filesList, BatchOperateExisted existed);

        string ServiceFileMD5(String fileURI);

        string ClientFileMD5(string filePath);

        Retinfo ServiceFileDelete(string fileURI);

    }

  

}
