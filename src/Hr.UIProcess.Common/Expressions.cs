/*
 * Handles formula text made of arithmetic and function calls in three ways. GetExpressionParaList
 * lists each call's arguments as rows of a parameter table. SetExpressionShow writes values from
 * such a table back into the text. Calculate evaluates the text through Calculator, a
 * recursive-descent parser. The first two find calls with the same name-then-parenthesis pattern
 * and number them in order of appearance, so a row's funcpos and parapos point to the same
 * argument in both, with SplitArguments giving the spans. Calculator reads the text once, left to
 * right, through the shared cursor pos, and fetches GetValue and GetVar results with
 * DbHelper.Scalar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using BPM.DataEntity.IC;
using BPM.UIProcess.Common;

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
            // Every identifier directly followed by "(" counts, nested calls included. In
            // GetValue(GetVar("x"),"a","b"), GetValue is funcpos 1 and GetVar is funcpos 2.
            foreach (Match call in Regex.Matches(expression ?? "", @"([A-Za-z_]\w*)\s*\("))
            {
                funcpos++;
                string funcname = call.Groups[1].Value;
                // Each span is trimmed and one pair of surrounding quotes is dropped, so ` "emp" `
                // becomes emp.
                List<string> args = SplitArguments(expression, call.Index + call.Length).ConvertAll(span => Unquote(expression.Substring(span.Key, span.Value)));
                for (int i = 0; i < args.Count; i++)
                {
                    string[] paras;
                    // The names array holds code/description pairs, so argument i uses entries 2i
                    // and 2i+1. A fourth GetValue argument (6 < 6 fails) or an unlisted function
                    // falls back to para4/参数4.
                    bool known = FunctionParas.TryGetValue(funcname, out paras) && i * 2 < paras.Length;
                    IndicationItemEntity.epm_performance_paraRow row = table.Newepm_performance_paraRow();
                    row.ccode = "";
                    row.funcname = funcname;
                    row.funcpos = funcpos;
                    row.parapos = i + 1;
                    // Rows are numbered from 1 across all calls, so lineid is the count before
                    // this row is added, plus one.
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
        /// 公式中各函数的参数换成参数表中同一函数（funcpos）同一位置（parapos）的参数值
        /// </summary>
        public static string SetExpressionShow(string expression, IndicationItemEntity.epm_performance_paraDataTable paras)
        {
            MatchCollection calls = Regex.Matches(expression ?? "", @"([A-Za-z_]\w*)\s*\(");
            string result = expression ?? "";
            // Calls and arguments are replaced from last to first. Each edit then only shifts text
            // after it, so the earlier call indexes taken from the original text stay valid.
            for (int k = calls.Count - 1; k >= 0; k--)
            {
                List<KeyValuePair<int, int>> args = SplitArguments(result, calls[k].Index + calls[k].Length);
                for (int i = args.Count - 1; i >= 0; i--)
                {
                    DataRow[] rows = paras.Select("funcpos=" + (k + 1) + " AND parapos=" + (i + 1));
                    // An argument with no matching row keeps its text.
                    if (rows.Length == 0) continue;
                    string old = result.Substring(args[i].Key, args[i].Value);
                    string value = rows[0]["paravalue"].ToString();
                    // Quotes are put back only when the old argument had them. With paravalue b,
                    // GetVar("a") becomes GetVar("b"), while GetItem(3) with paravalue 5 becomes
                    // GetItem(5).
                    result = result.Remove(args[i].Key, args[i].Value).Insert(args[i].Key, old.Trim().StartsWith("\"") ? "\"" + value + "\"" : value);
                }
            }
            return result;
        }

        /// <summary>
        /// 计算公式：四则运算与 GetValue、GetVar；出错时 errorID 非 0 并返回""
        /// </summary>
        public static object Calculate(string expression, ref int errorID)
        {
            try
            {
                errorID = 0;
                Calculator calculator = new Calculator(expression);
                decimal value = calculator.Expression();
                // Leftover text such as "3 4" or "1+2)" means the parse stopped early and ends as
                // errorID 1.
                if (!calculator.AtEnd) throw new FormatException(expression);
                return value;
            }
            catch (DivideByZeroException)
            {
                // Dividing a decimal by zero throws here and gives errorID 2. Every other failure
                // (syntax, unknown function, lookup, parse) gives 1.
                errorID = 2;
                return "";
            }
            catch (Exception)
            {
                errorID = 1;
                return "";
            }
        }

        private static string Unquote(string arg)
        {
            arg = arg.Trim();
            // The length check keeps a lone quote character as it is.
            return arg.Length >= 2 && arg[0] == '"' && arg[arg.Length - 1] == '"' ? arg.Substring(1, arg.Length - 2) : arg;
        }

        /// <summary>
        /// 从左括号之后起取出各参数的位置和长度（到配对的右括号为止，引号内的逗号和括号不计）
        /// </summary>
        private static List<KeyValuePair<int, int>> SplitArguments(string expression, int start)
        {
            List<KeyValuePair<int, int>> args = new List<KeyValuePair<int, int>>();
            // depth counts nested parentheses, so commas inside an inner call do not split the
            // outer call's arguments.
            int depth = 0, begin = start;
            bool quoted = false;
            for (int i = start; i < expression.Length; i++)
            {
                char c = expression[i];
                // A quote toggles quoted mode. There is no escape, so the next quote always
                // closes.
                if (c == '"') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if ((c == ')' && depth == 0) || (c == ',' && depth == 0))
                {
                    // F() and F( ) give no arguments. F(a,) gives two, the last one empty.
                    if (expression.Substring(begin, i - begin).Trim() != "" || c == ',' || args.Count > 0) args.Add(new KeyValuePair<int, int>(begin, i - begin));
                    if (c == ')') break;
                    begin = i + 1;
                }
                else if (c == ')') depth--;
            }
            return args;
        }
    }

    /// <summary>
    /// 公式的计算：表达式 = 项 {(+|-) 项}，项 = 因子 {(*|/) 因子}，因子 = 数 | 函数(参数, ...) | (表达式) | -因子
    /// </summary>
    internal class Calculator
    {
        private readonly string text;
        /// <summary>
        /// The one cursor that every parse method advances past what it consumed.
        /// </summary>
        private int pos;

        public Calculator(string text)
        {
            this.text = text ?? "";
        }

        public bool AtEnd
        {
            // Whitespace is skipped first, so trailing spaces do not count as leftover text.
            get { Skip(); return pos >= text.Length; }
        }

        private void Skip()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private bool Take(char c)
        {
            Skip();
            if (pos < text.Length && text[pos] == c) { pos++; return true; }
            return false;
        }

        public decimal Expression()
        {
            decimal value = Term();
            while (true)
            {
                // The loop makes operators left-associative: 10-2-3 gives (10-2)-3 = 5.
                if (Take('+')) value += Term();
                else if (Take('-')) value -= Term();
                else return value;
            }
        }

        private decimal Term()
        {
            decimal value = Factor();
            while (true)
            {
                // Term sits below Expression, so 2+3*4 becomes 2 + 12 = 14.
                if (Take('*')) value *= Factor();
                else if (Take('/')) value /= Factor();
                else return value;
            }
        }

        private decimal Factor()
        {
            // A minus sign binds to a single factor: -2*3 is (-2)*3 = -6, and --2 is 2.
            if (Take('-')) return -Factor();
            if (Take('('))
            {
                decimal value = Expression();
                if (!Take(')')) throw new FormatException(text);
                return value;
            }
            Skip();
            // Numbers are digits with an optional fraction. There is no leading dot or exponent,
            // and the invariant culture makes "." the decimal separator in every locale.
            Match number = Regex.Match(text.Substring(pos), @"^\d+(\.\d+)?");
            if (number.Success)
            {
                pos += number.Length;
                return decimal.Parse(number.Value, CultureInfo.InvariantCulture);
            }
            Match name = Regex.Match(text.Substring(pos), @"^([A-Za-z_]\w*)\s*\(");
            if (!name.Success) throw new FormatException(text);
            pos += name.Length;
            List<string> args = new List<string>();
            // Arguments are read until ")", with a comma required between them, so F(1 2) throws.
            while (!Take(')'))
            {
                if (args.Count > 0 && !Take(',')) throw new FormatException(text);
                args.Add(Argument());
            }
            return Function(name.Groups[1].Value, args);
        }

        /// <summary>
        /// 一个参数：带引号的文字，或一个表达式的值
        /// </summary>
        private string Argument()
        {
            Skip();
            if (pos < text.Length && text[pos] == '"')
            {
                // A quoted argument runs to the next quote with no escape. An unclosed quote
                // throws.
                int end = text.IndexOf('"', pos + 1);
                if (end < 0) throw new FormatException(text);
                string value = text.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return value;
            }
            // An unquoted argument is evaluated and passed on as invariant text, so GetVar(1+2)
            // looks up "3".
            return Expression().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// GetValue(信息表, 取数列, 过滤条件)：该列在条件下的合计；GetVar(变元代码)：变元值
        /// </summary>
        private static decimal Function(string name, List<string> args)
        {
            // Table and column names must be word characters only, because they go into the query
            // text. Any other shape falls through to the throw at the end.
            if (name == "GetValue" && args.Count == 3 && Regex.IsMatch(args[0] + args[1], @"^\w+$"))
            {
                //过滤条件中的值作参数传入；字段名须后跟比较符，连接词只认 and、or、not、in、like
                List<object> values = new List<object>();
                string where = "";
                int end = 0;
                // \G makes each token start where the previous one ended. A field name is taken
                // only when a comparison, not, in or like follows it.
                foreach (Match m in Regex.Matches(args[2], @"\G\s*(?:'((?:[^']|'')*)'|(-?\d+(?:\.\d+)?)|((?i:and|or|not|in|like)\b|[A-Za-z_]\w*(?=\s*(?:[=<>]|(?i:not|in|like)\b))|<>|>=|<=|[=<>(),]))"))
                {
                    where += m.Groups[3].Success ? " " + m.Groups[3].Value : " @p" + values.Count;
                    // Literals become numbered parameters. dept='A''B' and age>30 becomes " dept =
                    // @p0 and age > @p1", with the values A'B and "30".
                    if (!m.Groups[3].Success) values.Add(m.Groups[1].Success ? m.Groups[1].Value.Replace("''", "'") : m.Groups[2].Value);
                    end = m.Index + m.Length;
                }
                // Text the tokenizer could not reach means an unrecognized token, so it throws.
                if (args[2].Substring(end).Trim() != "") throw new FormatException(args[2]);
                // IFNULL(SUM(...), 0) yields 0 when no rows match.
                return Convert.ToDecimal(DbHelper.Scalar("SELECT IFNULL(SUM(" + args[1] + "), 0) FROM " + args[0] + (where == "" ? "" : " WHERE" + where), values.ToArray()), CultureInfo.InvariantCulture);
            }
            if (name == "GetVar" && args.Count == 1)
            {
                object value = DbHelper.Scalar("SELECT varvalue FROM epm_variable WHERE varcode=@p0", args[0]);
                // A null varvalue becomes "" and fails to parse, which Calculate reports as
                // errorID 1.
                return decimal.Parse(Convert.ToString(value), CultureInfo.InvariantCulture);
            }
            // Every other name or argument count, GetItem and GetCurModItem included, throws here.
            throw new FormatException(name);
        }
    }
}
