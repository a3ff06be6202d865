using System.Data;
using BPM.DataEntity.BD;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 基础数据：维度与参数注册
    /// </summary>
    public class GetWebMethodUIP
    {
        public DimensionEntity GetInfoDimension(DimensionFilter filter)
        {
            System.Collections.Generic.List<object> args = new System.Collections.Generic.List<object>();
            DataTable dt = DbHelper.Query("SELECT ccode, dimencode, dimenname FROM epm_dimension WHERE 1=1" + DbHelper.And(args, "ccode", filter.Ccode)
                + DbHelper.And(args, "dimencode", filter.Dimencode) + DbHelper.And(args, "ocode", filter.Ocode), args.ToArray());
            if (dt.Rows.Count == 0) return null;
            return new DimensionEntity { Ccode = dt.Rows[0]["ccode"].ToString(), Dimencode = dt.Rows[0]["dimencode"].ToString(), DimenName = dt.Rows[0]["dimenname"].ToString() };
        }

        public ParaRegisterEntity GetInfoParaRegister(ParaRegisterFilter filter)
        {
            object dimen = DbHelper.Scalar("SELECT dimenccode FROM epm_pararegister WHERE paracode=@p0 AND ocode=@p1", filter.ParaCode, filter.Ocode);
            return dimen == null ? null : new ParaRegisterEntity { ParaCode = filter.ParaCode, DimenCcode = dimen.ToString() };
        }
    }
}
