using System.Collections.Generic;
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 应用程序库
    /// </summary>
    public interface IAppZLib
    {
        /// <summary>
        /// Back reference to the application main object, so library helpers can reach the shared
        /// services without a separate handle.
        /// </summary>
        IAppMain AppMain { get; }
        /// <summary>
        /// 执行环境的主要部分:配置与初始化
        /// </summary>
        void EnvironmentInit();

        /// <summary>
        /// 工具或窗体图象对象
        /// </summary>
        IToolOrFormIMG ToolOrFormIMG { get; }

        /// <summary>
        /// 生成浏览器模式列表
        /// </summary>
        Dictionary<string, string> GenerateBrowserModeList();

        /// <summary>
        /// 通过模式生成不同浏览器的实体对象
        /// </summary>
        /// <param name="browserMode">浏览器模式</param>
        /// <param name="fileTitle">标题</param>
        /// <param name="dataGridView">数据表格</param>
        /// <returns>浏览器的实体对象</returns>
        IFormDialog GenerateBrowserEntity(string browserMode, string fileTitle, DataGridView dataGridView);

        /// <summary>
        /// 生成普通的HTML浏览器
        /// </summary>
        /// <param name="fileTitle">标题</param>
        /// <param name="fileContent">内容</param>
        /// <returns>HTML浏览器</returns>
        IFormDialog GenerateHtmlBrowser(string fileTitle, string fileContent);

        /// <summary>
        /// 生成HTML浏览器
        /// </summary>
        /// <param name="fileTitle">标题</param>
        /// <param name="dataGridView">数据表格</param>
        /// <returns>HTML浏览器</returns>
        IFormDialog GenerateHtmlBrowser(string fileTitle, DataGridView dataGridView);

        /// <summary>
        /// 生成电子表浏览器
        /// </summary>
        /// <param name="fileTitle">标题</param>
        /// <param name="dataGridView">数据表格</param>
        /// <returns>电子表浏览器</returns>
        IFormDialog GenerateExcelBrowser(string fileTitle, DataGridView dataGridView);
    }
}
