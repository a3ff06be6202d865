/*
 * Expands references inside analysis formulas and reads dimension names out of filter text. The
 * two Replace methods rewrite the itemexp column of the caller's table in place. Each pass
 * replaces every reference found with a parenthesised formula, and passes repeat until none remain
 * or MaxDepth passes have run. ReplaceDimensionArrStr, GetFilterStr and IsExistDim work on filter
 * conditions, with GetFilterStr asking IsExistDim whether a code is a dimension.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 模型分析条件：公式中的项目引用、行引用和过滤条件中的维度
    /// </summary>
    public class ModelAnalyseConditionUIP
    {
        /// <summary>
        /// 引用展开的最多层数，超过即为循环引用
        /// </summary>
        private const int MaxDepth = 20;

        /// <summary>
        /// 把每行 itemexp 中的 GetItem("项目代码") 逐层换成"(该项目的公式)"；成功返回""，否则返回错误
        /// </summary>
        public string ReplaceAnalyseItem(ref DataTable dt)
        {
            Regex reference = new Regex("GetItem\\(\\s*\"([^\"]*)\"\\s*\\)");
            foreach (DataRow row in dt.Rows)
            {
                string exp = row["itemexp"].ToString();
                // Each pass expands one level: with A = GetItem("B")+1, B = GetItem("C")*2 and C =
                // 3, A becomes (GetItem("C")*2)+1 and then ((3)*2)+1.
                for (int depth = 0; reference.IsMatch(exp); depth++)
                {
                    // When this returns, rows before the current one have already been rewritten
                    // and the current one has not.
                    if (depth == MaxDepth) return "项目" + row["item"] + "的公式循环引用!";
                    string missing = null;
                    exp = reference.Replace(exp, m =>
                    {
                        AnalyseItemEntity item = new AnalyseItemUIP().GetInfo(new AnalyseItemFilter { ItemCode = m.Groups[1].Value });
                        // An unknown code is left as written so the pass can finish; if several
                        // codes are missing, the last one seen is reported.
                        if (item == null) { missing = m.Groups[1].Value; return m.Value; }
                        // Measure items contribute their Itemexpressions, and items of every other
                        // mode contribute their Factfunction.
                        return "(" + (item.Itemmode == AnalyseItemEntity.Eitemmode.Measure ? item.Itemexpressions : item.Factfunction) + ")";
                    });
                    if (missing != null) return "项目" + missing + "不存在!";
                }
                row["itemexp"] = exp;
            }
            return "";
        }

        /// <summary>
        /// 把每行 itemexp 中的 GetCurModItem(行号) 逐层换成"(该行的公式)"，item 为行号；成功返回""，否则返回不存在的行号
        /// </summary>
        public string ReplaceCurModItem(ref DataTable dt)
        {
            // A lambda cannot use a ref parameter, so the table is copied to a local for the
            // replacement callback.
            DataTable lineTable = dt;
            // The line number may be quoted or not, so GetCurModItem(3) and GetCurModItem("3")
            // both match.
            Regex reference = new Regex("GetCurModItem\\(\\s*\"?(\\d+)\"?\\s*\\)");
            foreach (DataRow row in dt.Rows)
            {
                string exp = row["itemexp"].ToString();
                for (int depth = 0; reference.IsMatch(exp); depth++)
                {
                    // A cycle returns the row's own item while a missing line returns the
                    // referenced number, both through the same string result.
                    if (depth == MaxDepth) return row["item"].ToString();
                    string missing = null;
                    exp = reference.Replace(exp, m =>
                    {
                        DataRow[] lines = lineTable.Select("item='" + m.Groups[1].Value + "'");
                        if (lines.Length == 0) { missing = m.Groups[1].Value; return m.Value; }
                        // The referenced row's current itemexp is used, so earlier rows arrive
                        // already expanded and later ones are expanded in the following passes.
                        return "(" + lines[0]["itemexp"] + ")";
                    });
                    if (missing != null) return missing;
                }
                row["itemexp"] = exp;
            }
            return "";
        }

        /// <summary>
        /// 过滤条件中作条件的字段（维度代码）
        /// </summary>
        public ArrayList ReplaceDimensionArrStr(string filter)
        {
            ArrayList fields = new ArrayList();
            // A name counts as a field when a comparison, IN ( or LIKE follows it, in any letter
            // case. "year='2006' and dept in ('01')" gives year and dept, while "and" is skipped
            // because no operator follows it. A null filter gives an empty list.
            foreach (Match m in Regex.Matches(filter ?? "", @"([A-Za-z_]\w*)\s*(=|<>|>=|<=|>|<|\s+in\s*\(|\s+like\s)", RegexOptions.IgnoreCase))
            {
                // Each name is kept once, in order of first appearance.
                if (!fields.Contains(m.Groups[1].Value)) fields.Add(m.Groups[1].Value);
            }
            return fields;
        }

        /// <summary>
        /// 一个维度值的条件，如 year='2006'；不是维度（如 tempvalue）时为""
        /// </summary>
        public string GetFilterStr(string field, string value, string dimencode)
        {
            // Single quotes in the value are doubled so the value stays inside the literal: O'Neil
            // becomes 'O''Neil'. A null value gives field=''.
            return IsExistDim(dimencode) > 0 ? field + "='" + (value ?? "").Replace("'", "''") + "'" : "";
        }

        /// <summary>
        /// 维度代码存在时大于0
        /// </summary>
        public int IsExistDim(string dimencode)
        {
            return Convert.ToInt32(DbHelper.Scalar("SELECT COUNT(*) FROM epm_dimension WHERE dimencode=@p0", dimencode));
        }
    }
}
