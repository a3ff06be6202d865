/*
 * Describes a decision item and the filter used to query items. Each enum is stored as its int
 * value starting at 0, and aliases share a value. The filter holds Status, Isshow, Itemgenus and
 * Itemmode as nullable ints, so null leaves a field unset, and a set value is the enum's int; for
 * example, Isshow = (int)Eisshow.禁用 gives 1.
 */
namespace BPM.DataEntity.MA
{
    /// <summary>
    /// 决策项目
    /// </summary>
    public class AnalyseItemEntity
    {
        /// <summary>
        /// 状态：被模型引用后不能删除
        /// </summary>
        public enum Estatus
        {
            noout,
            used
        }

        /// <summary>
        /// 启用
        /// </summary>
        public enum Eisshow
        {
            启用,
            禁用
        }

        /// <summary>
        /// 行列属性
        /// </summary>
        public enum EIsCol
        {
            /// <summary>
            /// RowData is another name for Row, so both are 0, and Col is 1.
            /// </summary>
            Row,
            RowData = Row,
            Col
        }

        /// <summary>
        /// 预测模式：无预测时不用预测函数
        /// </summary>
        public enum Eforecastmode
        {
            无预测,
            函数预测,
            参照预测
        }

        /// <summary>
        /// 项目类型：分析型用项目公式，预测型用预测函数和实际函数
        /// </summary>
        public enum Eitemmode
        {
            /// <summary>
            /// SimpleMode equals Measure (0); Forecast is 1.
            /// </summary>
            Measure,
            SimpleMode = Measure,
            Forecast
        }

        /// <summary>
        /// 项目级别：公共项目在决策项目中维护，私有项目属于一个模型；显示的名称排法同 AnalyseModelEntity.Eisindication
        /// </summary>
        public enum Eitemgenus
        {
            /// <summary>
            /// Public, Ic and 全国地区 are all 0; Self_define, 私有 and Sy are all 1.
            /// </summary>
            Public,
            Ic = Public,
            全国地区 = Public,
            Self_define,
            私有 = Self_define,
            Sy = Self_define
        }

        public string Ccode { get; set; } = "";
        public string Ocode { get; set; } = "";
        public string ItemCode { get; set; } = "";
        public string ItemName { get; set; } = "";

        /// <summary>
        /// 项目组 ccode，无组为"-1"
        /// </summary>
        public string Itemtype { get; set; } = "";
        public string Fullpath { get; set; } = "";
        public Eitemmode Itemmode { get; set; }
        public Eitemgenus Itemgenus { get; set; }
        public EIsCol Iscol { get; set; }
        public string Itemexpressions { get; set; } = "";
        /// <summary>
        /// A plain int that defaults to 0, unlike the string fields, which start as "".
        /// </summary>
        public int Consultvalue { get; set; }
        public Eforecastmode Forecastmode { get; set; }
        public string Forecastfunction { get; set; } = "";
        public string Factfunction { get; set; } = "";
        public Estatus Status { get; set; }
        public Eisshow Isshow { get; set; }
        public string Remark { get; set; } = "";
    }

    /// <summary>
    /// 决策项目查询条件：未赋值的字段不作条件；Fullpath 按前缀匹配，"-1"为不在组内的项目
    /// </summary>
    public class AnalyseItemFilter
    {
        public string Ccode { get; set; }
        public string Ocode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Itemtype { get; set; }
        public string Fullpath { get; set; }
        /// <summary>
        /// For example, (int)Estatus.used is 1, and null means no condition on status.
        /// </summary>
        public int? Status { get; set; }
        public int? Isshow { get; set; }
        public int? Itemgenus { get; set; }
        public int? Itemmode { get; set; }
    }
}
