using System.Collections;
using System.Data;

namespace BPM.DataEntity.Common
{
    /// <summary>
    /// 自定义统计图的数据源：维度列、主指标列和数据
    /// </summary>
    public class R_DTOEntity
    {
        /// <summary>
        /// 维度列（R_DTOItemEntity）：前面的列区分系列，最后一列为横轴（分类）
        /// </summary>
        public ArrayList DimensionalInfos { get; set; } = new ArrayList();

        /// <summary>
        /// 主指标列（R_DTOItemEntity）：数值列
        /// </summary>
        public ArrayList MainCharacterInfos { get; set; } = new ArrayList();

        /// <summary>
        /// 数据：RDTOTable 中按列代码存放维度值和指标值，无数据时为 null
        /// </summary>
        public RDTOValue Value { get; set; }
    }

    /// <summary>
    /// 统计图数据源的一列
    /// </summary>
    public class R_DTOItemEntity
    {
        /// <summary>列代码，即数据表中的列名</summary>
        public string ColumnCode { get; set; } = "";

        /// <summary>列名称，显示给用户</summary>
        public string ColumnName { get; set; } = "";

        /// <summary>列类型：varchar、numeric 等</summary>
        public string ColumnType { get; set; } = "";
    }

    /// <summary>
    /// 统计图数据：只含一张表，RDTOTable 即 Tables[0]
    /// </summary>
    public class RDTOValue : DataSet
    {
        public RDTOValue()
        {
            this.Tables.Add(new DataTable("RDTOTable"));
        }

        /// <summary>
        /// 数据表（Tables[0]）
        /// </summary>
        public DataTable RDTOTable
        {
            get { return this.Tables[0]; }
        }
    }
}
