/*
 * Loads an information table definition by code and organisation: its ccode from epm_infodefine,
 * then its field rows from epm_infodefine_detail. Returns null when no definition matches.
 */
using System.Data;
using BPM.DataEntity.BD;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.BD
{
    /// <summary>
    /// 信息表定义
    /// </summary>
    public class InfodefineUIP
    {
        public InfodefineEntity GetInfo(InfodefineFilter filter)
        {
            object ccode = DbHelper.Scalar("SELECT ccode FROM epm_infodefine WHERE infocode=@p0 AND ocode=@p1", filter.Infocode, filter.Ocode);
            if (ccode == null) return null;
            InfodefineEntity entity = new InfodefineEntity { Ccode = ccode.ToString(), Infocode = filter.Infocode };
            foreach (DataRow row in DbHelper.Query("SELECT fieldcode, fieldname, fieldproperty FROM epm_infodefine_detail WHERE infoccode=@p0", entity.Ccode).Rows)
            {
                // Rows.Add fills columns in order, so the detail table's first three columns must
                // be field code, name and property.
                entity.InfodefineDetail.epm_infodefine_detail.Rows.Add(row["fieldcode"], row["fieldname"], System.Convert.ToInt32(row["fieldproperty"]));
            }
            return entity;
        }
    }
}
