/*
 * Base for the typed detail tables: the constructor builds columns from "name" or "name:int"
 * specs, and the overrides make DataTable create TRow rows and typed clones. Derived tables need a
 * public parameterless constructor, because CreateInstance rebuilds them by reflection.
 */
using System;
using System.Data;
using System.Reflection;

namespace BPM.DataEntity.Common
{
    /// <summary>
    /// 强类型表的基类：按"列名"或"列名:int"建列，行为 TRow，Copy() 保持类型
    /// </summary>
    public class BPMTypedTable<TRow> : DataTable where TRow : DataRow
    {
        protected BPMTypedTable(string name, params string[] columns) : base(name)
        {
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                // Any suffix after ':' makes the column Int32: "lineid:int" splits into two parts
                // and becomes int, while "remark" stays a string.
                Columns.Add(parts[0], parts.Length > 1 ? typeof(int) : typeof(string));
            }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        protected TRow NewTypedRow()
        {
            return (TRow)NewRow();
        }

        protected override DataTable CreateInstance()
        {
            DataTable table = (DataTable)Activator.CreateInstance(GetType());
            // Clone and Copy re-add the source table's columns, so the columns the derived
            // constructor made are dropped here to avoid duplicate-name errors.
            table.Columns.Clear();
            return table;
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // NonPublic in the flags lets TRow's constructor be non-public, but TRow must have a
            // constructor that takes a DataRowBuilder.
            return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { builder }, null);
        }
    }
}
