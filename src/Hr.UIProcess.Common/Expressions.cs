using System.Collections.Generic;
using System.Text.RegularExpressions;
using BPM.DataEntity.IC;

namespace Hr.UIProcess.Common
{
    /// <summary>
    /// 公式引擎。公式为四则运算，可调用函数：
    /// GetValue("信息表","取数列","过滤条件")、GetVar("变元代码")、GetItem("项目代码")、GetCurModItem(模型行号)
    /// </summary>
    public static class Expressions
    {
        /// <summary>
        /// 各函数参数的参数代码与说明，依次对应第1、2 ... 个参数
        /// </summary>
        private static readonly Dictionary<string, string[]> FunctionParas = new Dictionary<string, string[]>
        {
            { "GetValue", new[] { "InfoTable", "信息表", "ShowCol", "取数列", "FiltrateInfo", "过滤条件" } },
            { "GetVar", new[] { "variable", "变元" } },
            { "GetItem", new[] { "analyseitem", "决策项目" } },
            { "GetCurModItem", new[] { "itemid", "模型行号" } }
        };

        /// <summary>
        /// 公式的参数表：每个函数调用的每个参数一行（funcpos 为第几个调用，parapos 为第几个参数，paravalue 为去掉引号的参数值）
        /// </summary>
        public static IndicationItemEntity.epm_performance_paraDataTable GetExpressionParaList(string expression)
        {
            IndicationItemEntity.epm_performance_paraDataTable table = new IndicationItemEntity.epm_performance_paraDataTable();
            int funcpos = 0;
            foreach (Match call in Regex.Matches(expression ?? "", @"([A-Za-z_]\w*)\s*\("))
            {
                funcpos++;
                string funcname = call.Groups[1].Value;
                List<string> args = SplitArguments(expression, call.Index + call.Length);
                for (int i = 0; i < args.Count; i++)
                {
                    string[] paras;
                    bool known = FunctionParas.TryGetValue(funcname, out paras) && i * 2 < paras.Length;
                    IndicationItemEntity.epm_performance_paraRow row = table.Newepm_performance_paraRow();
                    row.ccode = "";
                    row.funcname = funcname;
                    row.funcpos = funcpos;
                    row.parapos = i + 1;
                    row.lineid = table.Rows.Count + 1;
                    row.paracode = known ? paras[i * 2] : "para" + (i + 1);
                    row.paradescript = known ? paras[i * 2 + 1] : "参数" + (i + 1);
                    row.paravalue = args[i];
                    row.isfixable = 0;
                    row.ismeasure = 0;
                    table.Addepm_performance_paraRow(row);
                }
            }
            return table;
        }

        /// <summary>
        /// 从左括号之后起取出各参数（到配对的右括号为止，引号内的逗号和括号不计），去掉参数两端的引号
        /// </summary>
        private static List<string> SplitArguments(string expression, int start)
        {
            List<string> args = new List<string>();
            int depth = 0, begin = start;
            bool quoted = false;
            for (int i = start; i < expression.Length; i++)
            {
                char c = expression[i];
                if (c == '"') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if ((c == ')' && depth == 0) || (c == ',' && depth == 0))
                {
                    string arg = expression.Substring(begin, i - begin).Trim();
                    if (arg.Length >= 2 && arg[0] == '"' && arg[arg.Length - 1] == '"') arg = arg.Substring(1, arg.Length - 2);
                    if (arg != "" || c == ',' || args.Count > 0) args.Add(arg);
                    if (c == ')') break;
                    begin = i + 1;
                }
                else if (c == ')') depth--;
            }
            return args;
        }
    }
}
