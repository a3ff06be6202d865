namespace BPM.DataEntity.MA
{
    /// <summary>
    /// 模型共享
    /// </summary>
    public class ModelShareEntity
    {
        /// <summary>
        /// 共享来源：基础模型、项目模型
        /// </summary>
        public enum ModelType
        {
            AnalyseBase = 20,
            AnalyseItem = 21
        }
    }

    /// <summary>
    /// 模型共享查询条件
    /// </summary>
    public class ModelShareFilter
    {
        public string Relactioncode { get; set; }
        public int Source { get; set; }
    }
}
