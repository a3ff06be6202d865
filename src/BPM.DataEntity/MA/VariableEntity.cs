/*
 * Describes a variable and the filter for querying variables. Each enum has two members stored as
 * 0 and 1, and a new entity starts at the first member of each: 数值, 公有 and 正常.
 */
namespace BPM.DataEntity.MA
{
    /// <summary>
    /// 变元
    /// </summary>
    public class VariableEntity
    {
        /// <summary>
        /// 变元类型
        /// </summary>
        public enum Evartype
        {
            数值,
            字符
        }

        /// <summary>
        /// 变元属性：公有变元各模型共用，私有变元属于一个模型
        /// </summary>
        public enum Evargenus
        {
            公有,
            私有
        }

        /// <summary>
        /// 变元状态：被模型使用后不能删除
        /// </summary>
        public enum Evarstatus
        {
            正常,
            已使用
        }

        /// <summary>
        /// Entity strings start as "", unlike the filter's strings, which start as null.
        /// </summary>
        public string Ccode { get; set; } = "";
        public string Ocode { get; set; } = "";
        public string Varcode { get; set; } = "";
        public string Varname { get; set; } = "";
        public string Varvalue { get; set; } = "";
        public Evartype Vartype { get; set; }
        public Evargenus Vargenus { get; set; }
        public Evarstatus Varstatus { get; set; }
    }

    /// <summary>
    /// 变元查询条件：未赋值的字段不作条件
    /// </summary>
    public class VariableFilter
    {
        public string Ccode { get; set; }
        public string Ocode { get; set; }
        public string Varcode { get; set; }
        public string Varname { get; set; }
        public string Varvalue { get; set; }
        /// <summary>
        /// These nullable ints hold the enum values as ints; for example, Vargenus =
        /// (int)Evargenus.私有 gives 1, and null leaves the field unset.
        /// </summary>
        public int? Vartype { get; set; }
        public int? Vargenus { get; set; }
        public int? Varstatus { get; set; }
    }
}
