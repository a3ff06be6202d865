/*
 * Carries analysis settings in two forms: TempAnalyseCondition holds the wizard's selections
 * between runs, and SaveParaEntity is the [Serializable] stored form, with the same chart and
 * method settings plus a ParaValueTables DataSet of selected rows, columns, parameters and
 * weights. SaveParaBinder limits which types can be bound when a SaveParaEntity is read back.
 * SaveParaFilter carries the fields used to look up saved conditions.
 */
using System;
using System.Collections;
using System.Data;

namespace BPM.DataEntity.MA
{
    /// <summary>
    /// 分析条件向导的临时条件：分析窗口保存它，重新分析时向导据此恢复界面
    /// </summary>
    public class TempAnalyseCondition
    {
        public ArrayList ArrSelectRowId { get; } = new ArrayList();
        /// <summary>
        /// Starts at -1, like Analysemethod, while the other int settings start at 0.
        /// </summary>
        public int IntSelectDimension { get; set; } = -1;
        public ArrayList ArrSelectDimensionValue { get; } = new ArrayList();

        /// <summary>
        /// 分析方法下拉框的序号
        /// </summary>
        public int Analysemethod { get; set; } = -1;
        public int ChartType { get; set; }
        public string ChartTitle { get; set; } = "";
        public double Forecastvalue { get; set; }
        public int HuiMode { get; set; }
        public int ColHuiMode { get; set; }
        public int Movenum { get; set; }
        public double SmoothNum { get; set; }
        public int Trendmethod { get; set; }
    }

    /// <summary>
    /// 保存的分析条件：序列化后存入 epm_savepara
    /// </summary>
    [Serializable]
    public class SaveParaEntity
    {
        public ParaValueTables ParaTables { get; set; }
        public int Analysemethod { get; set; }
        public string ChartTitle { get; set; } = "";
        public int ChartType { get; set; }
        public double Forecastvalue { get; set; }

        /// <summary>
        /// "05" 基础模型分析，"06" 项目模型分析
        /// </summary>
        public string ModelType { get; set; } = "";
        public int Movenum { get; set; }
        public double SmoothNum { get; set; }
        public int Trendmethod { get; set; }
        public string GroupCcode { get; set; } = "";
        public int HuiMode { get; set; }
        public int ColHuiMode { get; set; }
    }

    /// <summary>
    /// 读保存的分析条件时只认 SaveParaEntity 所含的类型，其他类型一概拒绝
    /// </summary>
    public class SaveParaBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// BindToType matches on the full type name only and ignores the assembly name, so a listed
        /// type is accepted whichever assembly the stream names.
        /// </summary>
        private static readonly Type[] types = { typeof(SaveParaEntity), typeof(ParaValueTables), typeof(Version) };

        public override Type BindToType(string assemblyName, string typeName)
        {
            foreach (Type type in types)
            {
                if (type.FullName == typeName) return type;
            }
            // Any other name ends the read with this exception instead of creating an object.
            throw new System.Runtime.Serialization.SerializationException("保存的分析条件含有不能读取的类型：" + typeName);
        }
    }

    /// <summary>
    /// 分析条件的表：选中的行、列、公式参数与权数，建时无列
    /// </summary>
    [Serializable]
    public class ParaValueTables : DataSet
    {
        public ParaValueTables()
        {
            // Only the four named tables are created, and they have no columns; whoever fills them
            // adds the columns, and the properties below depend on these exact names.
            foreach (string name in new[] { "selectRowsDT", "selectColumnsDT", "paraDT", "powervalueDT" }) Tables.Add(name);
        }

        /// <summary>
        /// DataSet deserializes through ISerializable, so the formatter calls this constructor to
        /// rebuild the tables from info; without it a saved ParaValueTables cannot be read.
        /// </summary>
        protected ParaValueTables(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The table is looked up by name on each call, so a renamed or removed table gives null
        /// here rather than an exception.
        /// </summary>
        public DataTable selectRowsDT { get { return Tables["selectRowsDT"]; } }
        public DataTable selectColumnsDT { get { return Tables["selectColumnsDT"]; } }
        public DataTable paraDT { get { return Tables["paraDT"]; } }
        public DataTable powervalueDT { get { return Tables["powervalueDT"]; } }
    }

    /// <summary>
    /// 保存的分析条件查询条件：未赋值的字段不作条件
    /// </summary>
    public class SaveParaFilter
    {
        public string Modelccode { get; set; }

        /// <summary>
        /// 1 基础模型，2 项目模型
        /// </summary>
        public int Modeltype { get; set; }
        public string Usercode { get; set; }
        public string GroupCcode { get; set; }
    }
}
