namespace Weighing.Entity
{
    /// <summary>
    /// 地磅文件实体类
    /// </summary>
    public class AlarmFileModel
    {
        /// <summary>
        /// Name 报警动原因
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 图片  播放声音
        /// </summary>
        public string ContentType { get; set; }

        /// <summary>
        /// 文件byte
        /// </summary>
        public byte[] FileBytes { get; set; }

        /// <summary>数据来源 and 重量 of the weighing the file belongs to (DownloadData.readPicName).</summary>
        public decimal dataSource { get; set; }
        public decimal weight { get; set; }
    }
}
