/*
 * Holds a user's focus records, and the rows shown for them, in one DataSet of two typed tables,
 * epm_myfocus and epm_myfocusbind. A caller gets a detached row from a table's New...Row method,
 * fills it, then passes it to the matching Add...Row method, which appends it to that same table.
 * The two tables share a logid column, but no relation or constraint is declared between them.
 */
using System.Data;

namespace i6.PBS.Interfaces
{
}

namespace BPM.DataEntity.Common
{
    /// <summary>
    /// 我的关注：用户关注的对象
    /// </summary>
    public class MyFocusEntity
    {
        /// <summary>
        /// 关注类型：名称即显示文字
        /// </summary>
        public enum EnumFocusType
        {
            /// <summary>
            /// The focustype column is an int, so an entry for this value is stored as 21.
            /// </summary>
            我的分析模型 = 21,
            我的分项分析模型 = 22
        }

        /// <summary>
        /// Created with the entity, so MyFocusDetail starts non-null.
        /// </summary>
        public MyFocusDetail MyFocusDetail { get; set; } = new MyFocusDetail();
    }

    /// <summary>
    /// 关注明细：epm_myfocus 为关注记录，epm_myfocusbind 为显示用的关注对象
    /// </summary>
    public class MyFocusDetail : DataSet
    {
        public MyFocusDetail()
        {
            Tables.Add(new epm_myfocusDataTable());
            // The order of adding makes epm_myfocus Tables[0] and epm_myfocusbind Tables[1],
            // though the accessors look the tables up by name.
            Tables.Add(new epm_myfocusbindDataTable());
        }

        public epm_myfocusDataTable epm_myfocus { get { return (epm_myfocusDataTable)Tables["epm_myfocus"]; } }
        public epm_myfocusbindDataTable epm_myfocusbind { get { return (epm_myfocusbindDataTable)Tables["epm_myfocusbind"]; } }

        public class epm_myfocusDataTable : BPMTypedTable<epm_myfocusRow>
        {
            public epm_myfocusDataTable() : base("epm_myfocus", "focustype:int", "relationccode", "logid")
            {
            }

            /// <summary>
            /// NewRow leaves every cell DBNull, so set focustype before reading it through its int
            /// getter.
            /// </summary>
            public epm_myfocusRow Newepm_myfocusRow() { return NewTypedRow(); }
            /// <summary>
            /// Rows.Add throws if the row came from a different table or has already been added.
            /// </summary>
            public void Addepm_myfocusRow(epm_myfocusRow row) { Rows.Add(row); }
        }

        public class epm_myfocusbindDataTable : BPMTypedTable<epm_myfocusbindRow>
        {
            public epm_myfocusbindDataTable() : base("epm_myfocusbind", "ccode", "datacode", "dataname", "focustypename", "logid")
            {
            }

            public epm_myfocusbindRow Newepm_myfocusbindRow() { return NewTypedRow(); }
            public void Addepm_myfocusbindRow(epm_myfocusbindRow row) { Rows.Add(row); }
        }

        public class epm_myfocusRow : DataRow
        {
            public epm_myfocusRow(DataRowBuilder builder) : base(builder) { }
            public int focustype { get { return (int)this["focustype"]; } set { this["focustype"] = value; } }
            public string relationccode { get { return this["relationccode"].ToString(); } set { this["relationccode"] = value; } }
            public string logid { get { return this["logid"].ToString(); } set { this["logid"] = value; } }
        }

        public class epm_myfocusbindRow : DataRow
        {
            /// <summary>
            /// The DataRowBuilder constructor is what BPMTypedTable calls by reflection for each
            /// new row.
            /// </summary>
            public epm_myfocusbindRow(DataRowBuilder builder) : base(builder) { }
            public string ccode { get { return this["ccode"].ToString(); } set { this["ccode"] = value; } }
            public string datacode { get { return this["datacode"].ToString(); } set { this["datacode"] = value; } }
            public string dataname { get { return this["dataname"].ToString(); } set { this["dataname"] = value; } }
            public string focustypename { get { return this["focustypename"].ToString(); } set { this["focustypename"] = value; } }
            public string logid { get { return this["logid"].ToString(); } set { this["logid"] = value; } }
        }
    }
}
