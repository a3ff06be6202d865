/*
 * Reads reports of the reporting module for display: a tree of groups, periods and types for a
 * TreeView, a filtered report list, one report header, and the cells of one report pivoted into a
 * grid. The tree and the list read epm_synthetize, while GetReportDataTable reads
 * epm_synthetize_data for a single report id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 报表分析：报表模块的报表及其数据
    /// </summary>
    public class SynthetizeAnalyseUIP
    {
        /// <summary>
        /// 报表树：报表目录 → 报表组 → 会计期 → 报表属性
        /// </summary>
        public void CreateTree(TreeView tv)
        {
            // The tree is rebuilt from scratch on each call, with one query per group and another
            // per group and period.
            tv.Nodes.Clear();
            // Node keys are the codes, with -1 for the root, so callers can find nodes by code.
            TreeNode root = tv.Nodes.Add("-1", "报表目录");
            foreach (DataRow group in DbHelper.Query("SELECT g_code, g_name FROM epm_reportgroup ORDER BY g_code").Rows)
            {
                TreeNode groupNode = root.Nodes.Add(group["g_code"].ToString(), group["g_name"].ToString());
                foreach (DataRow mon in DbHelper.Query("SELECT DISTINCT mon FROM epm_synthetize WHERE g_code=@p0 ORDER BY mon", group["g_code"]).Rows)
                {
                    TreeNode monNode = groupNode.Nodes.Add(mon["mon"].ToString(), mon["mon"] + "会计期");
                    foreach (DataRow type in DbHelper.Query("SELECT DISTINCT t_code FROM epm_synthetize WHERE g_code=@p0 AND mon=@p1 ORDER BY t_code", group["g_code"], mon["mon"]).Rows)
                    {
                        monNode.Nodes.Add(type["t_code"].ToString(), type["t_code"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 报表列表：id, g_code, mon, b_type, b_num, t_code, memo, dep_code
        /// </summary>
        public DataTable GetList(SynthetizeAnalyseFilter filter)
        {
            List<object> args = new List<object>();
            string sql = "SELECT id, g_code, mon, b_type, b_num, t_code, memo, dep_code FROM epm_synthetize WHERE 1=1" + DbHelper.And(args, "g_code", filter.G_code)
                + DbHelper.And(args, "mon", filter.Mon == 0 ? (object)null : filter.Mon) + DbHelper.And(args, "t_code", filter.T_code) + DbHelper.And(args, "ocode", filter.Ocode);
            DataTable dt = DbHelper.Query(sql + " ORDER BY id", args.ToArray());
            // Clone copies only the schema, and a column's DataType can be changed only while its
            // table holds no rows. That is why b_type is switched on the empty clone before
            // ImportRow brings the rows over and converts their values to string.
            DataTable list = dt.Clone();
            list.Columns["b_type"].DataType = typeof(string);
            foreach (DataRow row in dt.Rows) list.ImportRow(row);
            return list;
        }

        public DataTable GetInfo(SynthetizeAnalyseFilter filter)
        {
            return DbHelper.Query("SELECT id, g_code, mon, b_type, b_num, t_code, memo, dep_code FROM epm_synthetize WHERE id=@p0", filter.ID);
        }

        /// <summary>
        /// 报表的数据：一行一个 rowno，一列一个 colname（按 colno）
        /// </summary>
        public DataTable GetReportDataTable(SynthetizeAnalyseFilter filter)
        {
            DataTable report = new DataTable();
            foreach (DataRow cell in DbHelper.Query("SELECT rowno, colno, colname, value FROM epm_synthetize_data WHERE id=@p0 ORDER BY rowno, colno", filter.ID).Rows)
            {
                string column = cell["colname"].ToString();
                // Columns are created in the order names first appear; with ORDER BY rowno, colno
                // that is the column order of the lowest row number.
                if (!report.Columns.Contains(column)) report.Columns.Add(column);
                // rowno is 1-based and must be at least 1. Missing rows are padded with blank
                // ones, so a first cell with rowno 3 adds three rows and fills index 2.
                int rowno = Convert.ToInt32(cell["rowno"]);
                while (report.Rows.Count < rowno) report.Rows.Add(report.NewRow());
                report.Rows[rowno - 1][column] = cell["value"];
            }
            return report;
        }
    }
}
