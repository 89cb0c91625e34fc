namespace SpiderInterface
{
    /// <summary>
    /// Each download passes through IFileDownloader.ModifyDownloadFile first. Cancel is a plain
    /// public field, not a property, so it defaults to false until a hook sets it.
    /// </summary>
    public class DownloadFile
    {
        /// <summary>
        /// 设置为true使当前下载不下载。
        /// </summary>
        public bool Cancel = false;

        /// <summary>
        /// 入库ID
        /// </summary>
        public int ContentId { get; set; }

        /// <summary>
        /// 原始下载地址
        /// </summary>
        public string DownlaodUrl { get; set; }

        /// <summary>
        /// 最终下载地址
        /// </summary>
        public string FinalDownloadUrl { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 替换地址
        /// </summary>
        public string ReplaceUrl { get; set; }

        /// <summary>
        /// 标签名
        /// </summary>
        public string LabelName { get; set; }

        public string PageUrl { get; set; }
    }
}
