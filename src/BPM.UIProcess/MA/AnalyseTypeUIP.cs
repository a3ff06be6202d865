/*
 * Maintains the decision types of each organization in epm_analysetype. GetTypeList applies
 * optional filters, and GetInfo reuses it and maps the first row. Insert refuses a type code
 * already used in the same organization, and Delete refuses a type that a decision model still
 * refers to. Each successful change raises the matching inherited event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 决策类型
    /// </summary>
    public class AnalyseTypeUIP : CommonEventUIP
    {
        /// <summary>
        /// 决策类型列表：ccode, typecode, typename, attribute, remark
        /// </summary>
        public DataTable GetTypeList(AnalyseTypeFilter filter)
        {
            string sql = "SELECT ccode, typecode, typename, attribute, remark FROM epm_analysetype WHERE 1=1";
            List<object> args = new List<object>();
            // Conditions are added through DbHelper.And with the shared argument list; filter
            // fields not given add no condition.
            sql += DbHelper.And(args, "ccode", filter.Ccode) + DbHelper.And(args, "ocode", filter.Ocode) + DbHelper.And(args, "typecode", filter.Typecode);
            return DbHelper.Query(sql + " ORDER BY typecode", args.ToArray());
        }

        public AnalyseTypeEntity GetInfo(AnalyseTypeFilter filter)
        {
            // GetInfo uses the same filter fields, so when several types match it returns the
            // first in typecode order; it returns null when none match.
            DataTable dt = GetTypeList(filter);
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            AnalyseTypeEntity entity = new AnalyseTypeEntity();
            entity.Ccode = row["ccode"].ToString();
            entity.Typecode = row["typecode"].ToString();
            entity.Typename = row["typename"].ToString();
            // attribute is stored as an integer and cast back; a NULL makes Convert.ToInt32 throw.
            entity.Attribute = (AnalyseTypeEntity.Eattribute)Convert.ToInt32(row["attribute"]);
            entity.Remark = row["remark"].ToString();
            return entity;
        }

        /// <summary>
        /// 新增，类型代码在本机构已存在时返回"-1"，否则返回新的ccode
        /// </summary>
        public string Insert(AnalyseTypeEntity entity)
        {
            // Uniqueness holds per organization, so the code "01" can exist once in each ocode.
            if (DbHelper.Scalar("SELECT ccode FROM epm_analysetype WHERE ocode=@p0 AND typecode=@p1", entity.Ocode, entity.Typecode) != null)
            {
                return "-1";
            }
            entity.Ccode = DbHelper.NewCode("epm_analysetype");
            DbHelper.Execute("INSERT INTO epm_analysetype (ccode, ocode, typecode, typename, attribute, remark) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                entity.Ccode, entity.Ocode, entity.Typecode, entity.Typename, (int)entity.Attribute, entity.Remark);
            OnBPMAdd(entity);
            return entity.Ccode;
        }

        public int Update(AnalyseTypeEntity entity)
        {
            // typecode and ocode are not updated, so models that refer to the type by code stay
            // linked to it.
            int n = DbHelper.Execute("UPDATE epm_analysetype SET typename=@p1, attribute=@p2, remark=@p3 WHERE ccode=@p0",
                entity.Ccode, entity.Typename, (int)entity.Attribute, entity.Remark);
            if (n > 0) OnBPMUpdate(entity);
            return n;
        }

        /// <summary>
        /// 删除，决策模型使用的类型不删除并返回 -1
        /// </summary>
        public int Delete(string ccode)
        {
            // Models refer to a type by typecode and ocode, not by ccode, so the join first finds
            // the type's code. -1 means in use, as opposed to 0 when no row was deleted.
            if (DbHelper.Scalar("SELECT m.ccode FROM epm_analysemodel m JOIN epm_analysetype t ON t.typecode=m.analysetype AND t.ocode=m.ocode WHERE t.ccode=@p0", ccode) != null)
            {
                return -1;
            }
            int n = DbHelper.Execute("DELETE FROM epm_analysetype WHERE ccode=@p0", ccode);
            if (n > 0)
            {
                // The delete event carries an entity that holds only the ccode.
                AnalyseTypeEntity entity = new AnalyseTypeEntity();
                entity.Ccode = ccode;
                OnBPMDelete(entity);
            }
            return n;
        }
    }
}
