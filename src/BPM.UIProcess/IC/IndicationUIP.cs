using System.Data;

namespace BPM.UIProcess.IC
{
    /// <summary>
    /// 基础指标
    /// </summary>
    public class IndicationUIP
    {
        /// <summary>
        /// 本机构的基础指标：ccode, measurecode, measurename, calcformula, remark
        /// </summary>
        public DataTable GetTableList(string ocode)
        {
            return Common.DbHelper.Query("SELECT ccode, measurecode, measurename, calcformula, remark FROM epm_indication WHERE ocode=@p0 ORDER BY measurecode", ocode);
        }
    }

    /// <summary>
    /// 绩效指标
    /// </summary>
    public class PerformanceUIP
    {
        /// <summary>
        /// 本机构的绩效指标：ccode, performancecode, performancename, calcformula, remark
        /// </summary>
        public DataTable GetTableList(string ocode)
        {
            return Common.DbHelper.Query("SELECT ccode, performancecode, performancename, calcformula, remark FROM epm_performance WHERE ocode=@p0 ORDER BY performancecode", ocode);
        }
    }
}
