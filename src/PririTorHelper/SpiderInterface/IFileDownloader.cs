using System.Collections.Generic;


namespace SpiderInterface
{
    /// <summary>
    /// 文件下载器，实现这个接口的类可以通过GetPageHelper. FileDownladerList集合操作文件下载的注入，执行过程:ModifyDownloadFile>BeforeDownload>FileDownloader下载文件>AfterDownload
    /// </summary>
    public interface IFileDownloader
    {
        /// <summary>
        /// 文件状态改变
        /// </summary>
        /// <param name="downloadFile"></param>
        void ModifyDownloadFile(DownloadFile downloadFile);

        /// <summary>
        /// 文件开始下载
        /// </summary>
        /// <param name="request"></param>
        void BeforeDownload(RequestEntry request);
        /// <summary>
        /// 文件下载完成。
        /// </summary>
        /// <param name="jobId">任务ID</param>
        /// <param name="dataId">数据ID</param>
        /// <param name="allFields">数据属性值，全部用string表示</param>
        /// <param name="localFile">文件下载在本地的位置。</param>
        /// <param name="imageWaterFlag">是否图片水印。</param>
        void AfterDownload(string jobId, int dataId, List<string> allFields, string localFile,bool imageWaterFlag);
    }
}
