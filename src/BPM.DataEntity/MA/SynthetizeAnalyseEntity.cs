/*
 * Declares the report category enum, with 主表 = 0 and 附表 = 1, and a report filter.
 */
namespace BPM.DataEntity.MA
{
    /// <summary>
    /// 报表（报表模块维护）
    /// </summary>
    public class SynthetizeAnalyseEntity
    {
        /// <summary>
        /// 报表类别
        /// </summary>
        public enum Eb_type
        {
            主表,
            附表
        }
    }

    /// <summary>
    /// 报表查询条件：未赋值的字段不作条件
    /// </summary>
    public class SynthetizeAnalyseFilter
    {
        /// <summary>
        /// ID and Mon are plain ints that default to 0, while the string fields default to null.
        /// </summary>
        public int ID { get; set; }
        public string G_code { get; set; }
        public int Mon { get; set; }
        public string T_code { get; set; }
        public string Ocode { get; set; }
    }
}
