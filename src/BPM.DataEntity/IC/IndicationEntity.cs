/*
 * Defines base indicators and performance indicators, their query filters, and the
 * formula-parameter DataSet that both kinds use. Unlike most entities here, IndicationEntity and
 * PerformanceEntity leave their IndicationItemEntity property null, so a caller must create one
 * before adding parameter rows. Parameter rows are made with Newepm_performance_paraRow and
 * attached with Addepm_performance_paraRow, and both act on the same table.
 */
using System.Data;
using BPM.DataEntity.Common;

namespace BPM.DataEntity.IC
{
    /// <summary>
    /// 基础指标（指标模块维护）
    /// </summary>
    public class IndicationEntity
    {
        public string Ccode { get; set; } = "";
        public string MeasureCode { get; set; } = "";
        public string MeasureName { get; set; } = "";
        public string Calcformula { get; set; } = "";
        public string Remark { get; set; } = "";

        /// <summary>
        /// 公式参数
        /// </summary>
        public IndicationItemEntity IndicationItemEntity { get; set; }
    }

    /// <summary>
    /// 绩效指标（指标模块维护）
    /// </summary>
    public class PerformanceEntity
    {
        public string Ccode { get; set; } = "";
        public string Performancecode { get; set; } = "";
        public string Performancename { get; set; } = "";
        public string Calcformula { get; set; } = "";
        public string Remark { get; set; } = "";

        /// <summary>
        /// 公式参数
        /// </summary>
        public IndicationItemEntity IndicationItemEntity { get; set; }
    }

    /// <summary>
    /// Filter strings default to null, unlike the entity strings, which start as "".
    /// </summary>
    public class IndicationFilter
    {
        public string MeasureCode { get; set; }
        public string Ocode { get; set; }
    }

    public class PerformanceFilter
    {
        public string Performancecode { get; set; }
        public string Ocode { get; set; }
    }

    /// <summary>
    /// 指标明细：公式参数表 epm_performance_para
    /// </summary>
    public class IndicationItemEntity : DataSet
    {
        public IndicationItemEntity()
        {
            // The single table is added under the name that the accessor below looks up.
            Tables.Add(new epm_performance_paraDataTable());
        }

        public epm_performance_paraDataTable epm_performance_para
        {
            get { return (epm_performance_paraDataTable)Tables["epm_performance_para"]; }
        }

        /// <summary>
        /// 公式参数：公式中每个函数的每个参数一行
        /// </summary>
        public class epm_performance_paraDataTable : BPMTypedTable<epm_performance_paraRow>
        {
            /// <summary>
            /// Thirteen columns; the five marked ":int" (funcpos, isfixable, ismeasure, lineid and
            /// parapos) become Int32, and their row properties expose them as int.
            /// </summary>
            public epm_performance_paraDataTable() : base("epm_performance_para", "ccode", "code", "funcname", "funcpos:int", "isfixable:int", "ismeasure:int", "lineid:int", "moduletype", "paracode", "paradescript", "parapos:int", "paravalue", "pcode")
            {
            }

            public epm_performance_paraRow Newepm_performance_paraRow()
            {
                // Returns a detached row with every cell DBNull; the row joins the table only when
                // it is passed to Addepm_performance_paraRow.
                return NewTypedRow();
            }

            public void Addepm_performance_paraRow(epm_performance_paraRow row)
            {
                // Throws ArgumentException if the row already belongs to a table.
                Rows.Add(row);
            }
        }

        public class epm_performance_paraRow : DataRow
        {
            /// <summary>
            /// BPMTypedTable.NewRowFromBuilder calls this constructor by reflection, so it must
            /// keep its DataRowBuilder signature.
            /// </summary>
            public epm_performance_paraRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ccode { get { return this["ccode"].ToString(); } set { this["ccode"] = value; } }
            public string code { get { return this["code"].ToString(); } set { this["code"] = value; } }
            public string funcname { get { return this["funcname"].ToString(); } set { this["funcname"] = value; } }
            /// <summary>
            /// The getter casts the stored value directly, so it throws InvalidCastException until
            /// funcpos has been set on a new row; the same holds for the other int properties.
            /// </summary>
            public int funcpos { get { return (int)this["funcpos"]; } set { this["funcpos"] = value; } }
            public int isfixable { get { return (int)this["isfixable"]; } set { this["isfixable"] = value; } }
            public int ismeasure { get { return (int)this["ismeasure"]; } set { this["ismeasure"] = value; } }
            public int lineid { get { return (int)this["lineid"]; } set { this["lineid"] = value; } }
            public string moduletype { get { return this["moduletype"].ToString(); } set { this["moduletype"] = value; } }
            public string paracode { get { return this["paracode"].ToString(); } set { this["paracode"] = value; } }
            public string paradescript { get { return this["paradescript"].ToString(); } set { this["paradescript"] = value; } }
            public int parapos { get { return (int)this["parapos"]; } set { this["parapos"] = value; } }
            /// <summary>
            /// String getters return "" for a DBNull cell, because DBNull.ToString() is empty.
            /// </summary>
            public string paravalue { get { return this["paravalue"].ToString(); } set { this["paravalue"] = value; } }
            public string pcode { get { return this["pcode"].ToString(); } set { this["pcode"] = value; } }
        }
    }
}
