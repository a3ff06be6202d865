/*
 * Small shared helpers: the module check and the image lookup return fixed results,
 * ReplaceFilterStr merges one field=value condition into a filter string, and BPMCommonHelp reads
 * the user list.
 */
using System.Drawing;
using System.Text.RegularExpressions;

namespace BPM.UIProcess.Common
{
    /// <summary>
    /// 公共操作
    /// </summary>
    public class CommonOperateUIP
    {
        /// <summary>
        /// 模块是否为演示版。授权由授权服务器认定，本机没有授权服务器，所以总是演示版
        /// </summary>
        public bool IsModuleDemo(string moduleCode)
        {
            return true;
        }

        /// <summary>
        /// 把条件 cond（如 year='2006'）放进过滤条件 filter：同一字段的条件换掉，没有则用 AND 接上。cond 为空时不改，返回 1
        /// </summary>
        public int ReplaceFilterStr(ref string filter, string cond)
        {
            Match field = Regex.Match(cond ?? "", @"^\s*(\w+)\s*=");
            // Also returns 1 without change when cond does not start with a field name followed by
            // =.
            if (!field.Success) return 1;
            // \b keeps a longer name such as fiscalyear from matching year; the value is either a
            // quoted string or text up to a space or ).
            Regex same = new Regex(@"\b" + field.Groups[1].Value + @"\s*=\s*('[^']*'|[^\s)]+)");
            // Example: ocode='01' AND year='2005' with cond year='2006' becomes ocode='01' AND
            // year='2006'. Only the first match is replaced, and an empty filter becomes cond
            // alone.
            filter = same.IsMatch(filter ?? "") ? same.Replace(filter, cond.Trim(), 1) : ((filter ?? "").Trim() == "" ? cond.Trim() : filter + " AND " + cond.Trim());
            return 0;
        }

        /// <summary>
        /// 按名称取工具栏图像（图像文件不随程序提供，给空白图）
        /// </summary>
        public object GetResObject(string name)
        {
            return new Bitmap(16, 16);
        }
    }

    /// <summary>
    /// 公共帮助数据：FlagName 为 "secuser" 时取用户（logid, u_name）
    /// </summary>
    public class BPMCommonHelp
    {
        public string FlagName { get; set; }

        public System.Data.DataTable GetCommonHelpData()
        {
            return DbHelper.Query("SELECT logid, u_name FROM secuser ORDER BY logid");
        }
    }
}
