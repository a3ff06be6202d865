/*
 * Carries dimension, parameter-registration and info-table definition data as plain entities,
 * matching filters and typed DataSets. Each entity that owns detail rows creates its DataSet when
 * constructed, so DimensionDetail and InfodefineDetail start as empty but usable tables rather
 * than null. Each detail DataSet adds one BPMTypedTable subclass, and that table's name is also
 * the key its typed accessor looks up. Entity strings start as "" while filter strings start as
 * null.
 */
using System.Data;
using BPM.DataEntity.Common;

namespace BPM.DataEntity.BD
{
    /// <summary>
    /// 维度（基础数据模块维护）
    /// </summary>
    public class DimensionEntity
    {
        /// <summary>
        /// 维度来源：上传的维度，成员表的代码列在前
        /// </summary>
        public enum ESource
        {
            /// <summary>
            /// System is 0 and UpLoad is 1, so a Source that was never set reads as System.
            /// </summary>
            System,
            UpLoad
        }

        public string Ccode { get; set; } = "";
        public string Dimencode { get; set; } = "";
        public string DimenName { get; set; } = "";
        public ESource Source { get; set; }
        public DimensionDetailEntity DimensionDetail { get; set; } = new DimensionDetailEntity();
    }

    /// <summary>
    /// 维度的属性列：charactertype 1 为代码列，isshow 0 为显示
    /// </summary>
    public class DimensionDetailEntity : DataSet
    {
        public DimensionDetailEntity()
        {
            // Adding the table here is what makes the epm_dimension_detail accessor work; without
            // it the name lookup finds nothing and the accessor returns null.
            Tables.Add(new epm_dimension_detailDataTable());
        }

        public epm_dimension_detailDataTable epm_dimension_detail { get { return (epm_dimension_detailDataTable)Tables["epm_dimension_detail"]; } }

        public class epm_dimension_detailDataTable : BPMTypedTable<epm_dimension_detailRow>
        {
            /// <summary>
            /// Specs ending in ":int" become Int32 columns and the rest become strings, so length
            /// is a string column; there are eleven columns in this order, so Columns[0] is ccode.
            /// </summary>
            public epm_dimension_detailDataTable() : base("epm_dimension_detail", "ccode", "dimenccode", "lineid:int", "charactername", "charactercode", "charactertype:int", "isdisplay:int", "datatype", "length", "remark", "isshow:int")
            {
            }
        }

        /// <summary>
        /// Only four of the eleven columns have properties; read the others, such as lineid or
        /// datatype, through the string indexer.
        /// </summary>
        public class epm_dimension_detailRow : DataRow
        {
            public epm_dimension_detailRow(DataRowBuilder builder) : base(builder) { }
            public string charactercode { get { return this["charactercode"].ToString(); } set { this["charactercode"] = value; } }
            /// <summary>
            /// Int getters cast the raw cell, so on a new row whose cell is still DBNull they throw
            /// InvalidCastException; string getters turn DBNull into "" instead.
            /// </summary>
            public int charactertype { get { return (int)this["charactertype"]; } set { this["charactertype"] = value; } }
            public int isdisplay { get { return (int)this["isdisplay"]; } set { this["isdisplay"] = value; } }
            public int isshow { get { return (int)this["isshow"]; } set { this["isshow"] = value; } }
        }
    }

    public class DimensionFilter
    {
        public string Ccode { get; set; }
        public string Dimencode { get; set; }
        public string Ocode { get; set; }
    }

    /// <summary>
    /// 参数注册：公式参数代码对应的维度
    /// </summary>
    public class ParaRegisterEntity
    {
        public string ParaCode { get; set; } = "";
        public string DimenCcode { get; set; } = "";
    }

    public class ParaRegisterFilter
    {
        public string ParaCode { get; set; }
        public string Ocode { get; set; }
    }

    /// <summary>
    /// 信息表定义
    /// </summary>
    public class InfodefineEntity
    {
        public string Ccode { get; set; } = "";
        public string Infocode { get; set; } = "";
        public InfodefineDetailEntity InfodefineDetail { get; set; } = new InfodefineDetailEntity();
    }

    public class InfodefineFilter
    {
        public string Infocode { get; set; }
        public string Ocode { get; set; }
    }

    /// <summary>
    /// 信息表字段：fieldproperty 0 为维度字段
    /// </summary>
    public class InfodefineDetailEntity : DataSet
    {
        public InfodefineDetailEntity()
        {
            Tables.Add(new epm_infodefine_detailDataTable());
        }

        public epm_infodefine_detailDataTable epm_infodefine_detail { get { return (epm_infodefine_detailDataTable)Tables["epm_infodefine_detail"]; } }

        public class epm_infodefine_detailDataTable : BPMTypedTable<epm_infodefine_detailRow>
        {
            /// <summary>
            /// Three columns only: fieldcode and fieldname as strings, and fieldproperty as Int32.
            /// </summary>
            public epm_infodefine_detailDataTable() : base("epm_infodefine_detail", "fieldcode", "fieldname", "fieldproperty:int")
            {
            }
        }

        public class epm_infodefine_detailRow : DataRow
        {
            public epm_infodefine_detailRow(DataRowBuilder builder) : base(builder) { }
            public string fieldcode { get { return this["fieldcode"].ToString(); } set { this["fieldcode"] = value; } }
            public string fieldname { get { return this["fieldname"].ToString(); } set { this["fieldname"] = value; } }
            public int fieldproperty { get { return (int)this["fieldproperty"]; } set { this["fieldproperty"] = value; } }
        }
    }
}
