namespace BPM.DataEntity.Common
{
    /// <summary>
    /// 图表
    /// </summary>
    public class ChatEntity
    {
        /// <summary>
        /// 默认图表，按图表类型单选框的顺序
        /// </summary>
        public enum Edefaultchart
        {
            簇状柱状图,
            堆积柱状图,
            百分比柱状图,
            饼状图,
            折线图,
            梯级折线图,
            面积图,
            堆积面积图,
            百分比面积图,
            立体柱状图,
            立体饼状图
        }

        /// <summary>
        /// 图表数据来源
        /// </summary>
        public enum EChartSource
        {
            /// <summary>自定义数据：由调用方放在 R_DTOEntity 中传入</summary>
            WebCustDef
        }
    }
}
