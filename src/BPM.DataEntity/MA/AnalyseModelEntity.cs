/*
 * Models a decision model: the header entity, its query filter, and the AnalyseModelDetail DataSet
 * that holds its item lines, variable lines and dimension selections. A new entity already owns an
 * empty detail DataSet. The three tables link back to a model only through their string modelcode
 * column, and no DataRelation or constraint is declared, so mismatched or duplicate lines are not
 * rejected by the DataSet.
 */
using System;
using System.Data;
using BPM.DataEntity.Common;

namespace BPM.DataEntity.MA
{
    /// <summary>
    /// 决策模型
    /// </summary>
    public class AnalyseModelEntity
    {
        /// <summary>
        /// 模型行的类型：名称即显示文字（同值多名时 ToString 取二分查找所中的名称，中文名称排在该处）
        /// </summary>
        public enum Eisindication
        {
            /// <summary>
            /// No, 决策项目 and Indication are 0; 基础指标 and Yes are 1; 绩效指标 and PerformanceView are 2;
            /// so an int such as 2 casts back to 绩效指标 or its alias.
            /// </summary>
            No,
            决策项目 = No,
            Indication = No,
            基础指标,
            Yes = 基础指标,
            绩效指标,
            PerformanceView = 绩效指标
        }

        /// <summary>
        /// 默认分析方法：名称即下拉框文字
        /// </summary>
        public enum Edefaultmethod
        {
            /// <summary>
            /// Values run from 0 to 5 in this order, and the position also indexes the flag list in
            /// Analysemethod, so reordering these members changes what stored flag strings mean;
            /// for example, "1,1,0,0,0,0" enables only 绝对数分析 and 对比分析.
            /// </summary>
            绝对数分析,
            对比分析,
            定基分析,
            结构分析,
            环比分析,
            趋势分析
        }

        public enum Eisoften
        {
            /// <summary>
            /// 否 is 0 and 是 is 1; Eislockreport below uses the same layout.
            /// </summary>
            否,
            是
        }

        public enum Eislockreport
        {
            否,
            是
        }

        public string Ccode { get; set; } = "";
        public string Ocode { get; set; } = "";
        public string ModelCode { get; set; } = "";
        public string ModelName { get; set; } = "";

        /// <summary>
        /// 决策类型代码
        /// </summary>
        public string Analysetype { get; set; } = "";

        /// <summary>
        /// 模型组 ccode，无组为"-1"
        /// </summary>
        public string Modelgroup { get; set; } = "";
        public string Fullpath { get; set; } = "";
        public string Itemfullpath { get; set; } = "";
        /// <summary>
        /// Enum properties start at their 0 member, so a new model is 否 for both Isoften and
        /// Islockreport.
        /// </summary>
        public Eisoften Isoften { get; set; }
        public Eislockreport Islockreport { get; set; }
        public string Remark { get; set; } = "";

        /// <summary>
        /// 建模人（登录名）
        /// </summary>
        public string Refreshman { get; set; } = "";
        /// <summary>
        /// DateTime.Today is read when the entity is constructed, giving that day at midnight local
        /// time, with no time of day.
        /// </summary>
        public DateTime Refreshdate { get; set; } = DateTime.Today;
        /// <summary>
        /// Defaults to 0, which is 绝对数分析; Defaultchart likewise starts at the first chart type.
        /// </summary>
        public Edefaultmethod Defaultmethod { get; set; }
        public ChatEntity.Edefaultchart Defaultchart { get; set; }

        /// <summary>
        /// 可用的分析方法，按 Edefaultmethod 顺序的"1,0,..."
        /// </summary>
        public string Analysemethod { get; set; } = "";
        /// <summary>
        /// Created with the entity, so lines can be added without a null check.
        /// </summary>
        public AnalyseModelDetail AnalyseModelDetail { get; set; } = new AnalyseModelDetail();
    }

    /// <summary>
    /// 决策模型查询条件：未赋值的字段不作条件
    /// </summary>
    public class AnalyseModelFilter
    {
        /// <summary>
        /// Strings here are null until set, and Source and ModelType are nullable ints, so an unset
        /// field can be told apart from "" or 0.
        /// </summary>
        public string Ccode { get; set; }
        public string Ocode { get; set; }
        public string ModelCode { get; set; }
        public string ModelName { get; set; }
        public string Analysetype { get; set; }

        /// <summary>
        /// 模型组全路径，按前缀匹配，"-1"为全部
        /// </summary>
        public string Fullpath { get; set; }

        /// <summary>
        /// 当前用户：取其本人的模型和共享给他的模型
        /// </summary>
        public string Refreshman { get; set; }
        public string Relactioncode { get; set; }
        public int? Source { get; set; }
        public int? ModelType { get; set; }
        public string WhereQueryStr { get; set; }
    }

    /// <summary>
    /// 决策模型明细：模型行、变元、维度
    /// </summary>
    public class AnalyseModelDetail : DataSet
    {
        public AnalyseModelDetail()
        {
            // The order of adding makes the item, var and dimension-select tables Tables[0], [1]
            // and [2], though each accessor finds its table by name.
            Tables.Add(new epm_analysemodel_itemDataTable());
            Tables.Add(new epm_analysemodel_varDataTable());
            Tables.Add(new epm_modeldimenselectDataTable());
        }

        public epm_analysemodel_itemDataTable epm_analysemodel_item { get { return (epm_analysemodel_itemDataTable)Tables["epm_analysemodel_item"]; } }
        public epm_analysemodel_varDataTable epm_analysemodel_var { get { return (epm_analysemodel_varDataTable)Tables["epm_analysemodel_var"]; } }
        public epm_modeldimenselectDataTable epm_modeldimenselect { get { return (epm_modeldimenselectDataTable)Tables["epm_modeldimenselect"]; } }

        public class epm_analysemodel_itemDataTable : BPMTypedTable<epm_analysemodel_itemRow>
        {
            /// <summary>
            /// lineid, isindication and isforecast are Int32 columns; modelcode and itemcode are
            /// strings.
            /// </summary>
            public epm_analysemodel_itemDataTable() : base("epm_analysemodel_item", "modelcode", "lineid:int", "itemcode", "isindication:int", "isforecast:int")
            {
            }

            /// <summary>
            /// Returns a detached row with DBNull cells; set the int fields before reading them,
            /// because their getters cast directly and throw on DBNull.
            /// </summary>
            public epm_analysemodel_itemRow Newepm_analysemodel_itemRow() { return NewTypedRow(); }
            /// <summary>
            /// Attaches the row to this table; Rows.Add throws if the row came from another table's
            /// New...Row.
            /// </summary>
            public void Addepm_analysemodel_itemRow(epm_analysemodel_itemRow row) { Rows.Add(row); }
        }

        public class epm_analysemodel_varDataTable : BPMTypedTable<epm_analysemodel_varRow>
        {
            /// <summary>
            /// Three columns, of which only lineid is Int32.
            /// </summary>
            public epm_analysemodel_varDataTable() : base("epm_analysemodel_var", "modelcode", "lineid:int", "varcode")
            {
            }

            public epm_analysemodel_varRow Newepm_analysemodel_varRow() { return NewTypedRow(); }
            public void Addepm_analysemodel_varRow(epm_analysemodel_varRow row) { Rows.Add(row); }
        }

        public class epm_modeldimenselectDataTable : BPMTypedTable<epm_modeldimenselectRow>
        {
            /// <summary>
            /// isselect and isdefault are Int32; modelcode, dimencode and ocode are strings.
            /// </summary>
            public epm_modeldimenselectDataTable() : base("epm_modeldimenselect", "modelcode", "dimencode", "isselect:int", "isdefault:int", "ocode")
            {
            }

            public epm_modeldimenselectRow Newepm_modeldimenselectRow() { return NewTypedRow(); }
            public void Addepm_modeldimenselectRow(epm_modeldimenselectRow row) { Rows.Add(row); }
        }

        public class epm_analysemodel_itemRow : DataRow
        {
            /// <summary>
            /// BPMTypedTable calls this DataRowBuilder constructor by reflection to build each row.
            /// </summary>
            public epm_analysemodel_itemRow(DataRowBuilder builder) : base(builder) { }
            public string modelcode { get { return this["modelcode"].ToString(); } set { this["modelcode"] = value; } }
            public int lineid { get { return (int)this["lineid"]; } set { this["lineid"] = value; } }
            public string itemcode { get { return this["itemcode"].ToString(); } set { this["itemcode"] = value; } }
            public int isindication { get { return (int)this["isindication"]; } set { this["isindication"] = value; } }
            public int isforecast { get { return (int)this["isforecast"]; } set { this["isforecast"] = value; } }
        }

        public class epm_analysemodel_varRow : DataRow
        {
            public epm_analysemodel_varRow(DataRowBuilder builder) : base(builder) { }
            public string modelcode { get { return this["modelcode"].ToString(); } set { this["modelcode"] = value; } }
            public int lineid { get { return (int)this["lineid"]; } set { this["lineid"] = value; } }
            public string varcode { get { return this["varcode"].ToString(); } set { this["varcode"] = value; } }
        }

        public class epm_modeldimenselectRow : DataRow
        {
            public epm_modeldimenselectRow(DataRowBuilder builder) : base(builder) { }
            public string modelcode { get { return this["modelcode"].ToString(); } set { this["modelcode"] = value; } }
            public string dimencode { get { return this["dimencode"].ToString(); } set { this["dimencode"] = value; } }
            /// <summary>
            /// Like every int getter here, this throws InvalidCastException while the cell is
            /// DBNull.
            /// </summary>
            public int isselect { get { return (int)this["isselect"]; } set { this["isselect"] = value; } }
            public int isdefault { get { return (int)this["isdefault"]; } set { this["isdefault"] = value; } }
            public string ocode { get { return this["ocode"].ToString(); } set { this["ocode"] = value; } }
        }
    }
}
