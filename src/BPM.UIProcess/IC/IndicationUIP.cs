/*
 * Lists and loads the base indicators and performance indicators of an organization from
 * epm_indication and epm_performance. Each GetInfo looks a record up by its code within one
 * organization. ToEntity turns the row into an entity whose parameter table is built from the
 * calculation formula by Paras, which PerformanceUIP reuses. Parameters are therefore parsed from
 * the formula text on every load instead of being read from a table.
 */
using System.Data;
using BPM.DataEntity.IC;
using BPM.UIProcess.Common;
using Hr.UIProcess.Common;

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
            return DbHelper.Query("SELECT ccode, measurecode, measurename, calcformula, remark FROM epm_indication WHERE ocode=@p0 ORDER BY measurecode", ocode);
        }

        /// <summary>
        /// 指标及其公式参数，没有时为空
        /// </summary>
        public IndicationEntity GetInfo(IndicationFilter filter)
        {
            DataTable dt = DbHelper.Query("SELECT ccode, measurecode, measurename, calcformula, remark FROM epm_indication WHERE measurecode=@p0 AND ocode=@p1", filter.MeasureCode, filter.Ocode);
            // Returns null when the code is not found in that organization; otherwise the first
            // match is used.
            return dt.Rows.Count == 0 ? null : ToEntity(dt.Rows[0]);
        }

        public static IndicationEntity ToEntity(DataRow row)
        {
            return new IndicationEntity
            {
                Ccode = row["ccode"].ToString(),
                MeasureCode = row["measurecode"].ToString(),
                MeasureName = row["measurename"].ToString(),
                Calcformula = row["calcformula"].ToString(),
                Remark = row["remark"].ToString(),
                IndicationItemEntity = Paras(row["calcformula"].ToString(), row["ccode"].ToString())
            };
        }

        /// <summary>
        /// 公式的参数表，参数行的 ccode 为指标的 ccode
        /// </summary>
        internal static IndicationItemEntity Paras(string formula, string ccode)
        {
            IndicationItemEntity item = new IndicationItemEntity();
            // Merge copies the parsed parameter rows into the typed table. This has to happen
            // before the loop so that every merged row gets the owner's ccode.
            item.epm_performance_para.Merge(Expressions.GetExpressionParaList(formula));
            // Each parameter row is stamped with the ccode of the indicator that owns the formula,
            // replacing whatever the parser put there.
            foreach (IndicationItemEntity.epm_performance_paraRow para in item.epm_performance_para.Rows) para.ccode = ccode;
            return item;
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
            // Same shape as IndicationUIP.GetTableList, ordered by performance code.
            return DbHelper.Query("SELECT ccode, performancecode, performancename, calcformula, remark FROM epm_performance WHERE ocode=@p0 ORDER BY performancecode", ocode);
        }

        public PerformanceEntity GetInfo(PerformanceFilter filter)
        {
            DataTable dt = DbHelper.Query("SELECT ccode, performancecode, performancename, calcformula, remark FROM epm_performance WHERE performancecode=@p0 AND ocode=@p1", filter.Performancecode, filter.Ocode);
            // Looks the record up by performance code within the organization; returns null when
            // there is no match.
            return dt.Rows.Count == 0 ? null : ToEntity(dt.Rows[0]);
        }

        public static PerformanceEntity ToEntity(DataRow row)
        {
            return new PerformanceEntity
            {
                Ccode = row["ccode"].ToString(),
                Performancecode = row["performancecode"].ToString(),
                Performancename = row["performancename"].ToString(),
                Calcformula = row["calcformula"].ToString(),
                Remark = row["remark"].ToString(),
                IndicationItemEntity = IndicationUIP.Paras(row["calcformula"].ToString(), row["ccode"].ToString())
            };
        }
    }
}
