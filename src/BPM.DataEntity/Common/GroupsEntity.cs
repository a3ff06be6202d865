/*
 * Describes a group and the filter for querying groups; Egrouptype gives several names to each of
 * its three values.
 */
namespace BPM.DataEntity.Common
{
    /// <summary>
    /// 分组（由基础数据模块维护）
    /// </summary>
    public class GroupsEntity
    {
        /// <summary>
        /// 分组类型：同一类分组的不同名称取同一个值
        /// </summary>
        public enum Egrouptype
        {
            /// <summary>
            /// All four names here equal 1, and the values 2 to 4 have no name, so a cast from
            /// those ints prints as a number.
            /// </summary>
            AnalyseItem = 1,
            项目组 = AnalyseItem,
            itemtype = AnalyseItem,
            分析项目组 = AnalyseItem,

            /// <summary>
            /// BaseAnalyse and its three aliases equal 5; ItemAnalyse and ModelModule below equal
            /// 6.
            /// </summary>
            BaseAnalyse = 5,
            AnalysisModel = BaseAnalyse,
            Analyzegroup = BaseAnalyse,
            Report = BaseAnalyse,

            ItemAnalyse = 6,
            ModelModule = ItemAnalyse
        }

        public string Ccode { get; set; } = "";
        public string Ocode { get; set; } = "";
        /// <summary>
        /// A new entity's Grouptype is 0, which no member names.
        /// </summary>
        public Egrouptype Grouptype { get; set; }
        public string Groupcode { get; set; } = "";
        public string Groupname { get; set; } = "";

        /// <summary>
        /// 全路径：上级分组的全路径加本组代码和"/"
        /// </summary>
        public string FullPath { get; set; } = "";
    }

    /// <summary>
    /// 分组查询条件：未赋值的字段不作条件
    /// </summary>
    public class GroupsFilter
    {
        public string Ccode { get; set; }
    }
}
