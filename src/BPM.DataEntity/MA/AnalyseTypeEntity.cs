/*
 * Describes a decision type and its filter; Attribute stores Fx as 0 and Yt as 1, and a new entity
 * starts as Fx.
 */
namespace BPM.DataEntity.MA
{
    /// <summary>
    /// 决策类型
    /// </summary>
    public class AnalyseTypeEntity
    {
        /// <summary>
        /// 类型属性
        /// </summary>
        public enum Eattribute
        {
            /// <summary>分析</summary>
            Fx,
            /// <summary>预测</summary>
            Yt
        }

        /// <summary>
        /// Entity strings start as "", so they are not null on a new entity.
        /// </summary>
        public string Ccode { get; set; } = "";
        public string Ocode { get; set; } = "";
        public string Typecode { get; set; } = "";
        public string Typename { get; set; } = "";
        public Eattribute Attribute { get; set; }
        public string Remark { get; set; } = "";
    }

    /// <summary>
    /// 决策类型查询条件：未赋值的字段不作条件
    /// </summary>
    public class AnalyseTypeFilter
    {
        public string Ccode { get; set; }
        public string Ocode { get; set; }
        public string Typecode { get; set; }
    }
}
