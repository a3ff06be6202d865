/*
 * Reads and maintains variables in epm_variable and passes each successful add, change or delete
 * to the notification hooks inherited from CommonEventUIP. GetInfo reuses the list query and maps
 * its first row to an entity, converting the stored integers back to the three enum types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 变元
    /// </summary>
    public class VariableUIP : CommonEventUIP
    {
        /// <summary>
        /// 变元列表：ccode, varcode, varname, varvalue, vartype, vargenus, varstatus
        /// </summary>
        public DataTable GetVariableList(VariableFilter filter)
        {
            string sql = "SELECT ccode, varcode, varname, varvalue, vartype, vargenus, varstatus FROM epm_variable WHERE 1=1";
            List<object> args = new List<object>();
            // Name and value pass LIKE as their comparison; the other fields use the default
            // comparison of DbHelper.And.
            sql += DbHelper.And(args, "ccode", filter.Ccode) + DbHelper.And(args, "ocode", filter.Ocode) + DbHelper.And(args, "varcode", filter.Varcode)
                + DbHelper.And(args, "varname", filter.Varname, "LIKE") + DbHelper.And(args, "varvalue", filter.Varvalue, "LIKE")
                + DbHelper.And(args, "vartype", filter.Vartype) + DbHelper.And(args, "vargenus", filter.Vargenus) + DbHelper.And(args, "varstatus", filter.Varstatus);
            return DbHelper.Query(sql + " ORDER BY varcode", args.ToArray());
        }

        public VariableEntity GetInfo(VariableFilter filter)
        {
            // With several matches the first in varcode order is used, and null is returned when
            // there is none.
            DataTable dt = GetVariableList(filter);
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            VariableEntity entity = new VariableEntity();
            entity.Ccode = row["ccode"].ToString();
            entity.Varcode = row["varcode"].ToString();
            entity.Varname = row["varname"].ToString();
            entity.Varvalue = row["varvalue"].ToString();
            entity.Vartype = (VariableEntity.Evartype)Convert.ToInt32(row["vartype"]);
            entity.Vargenus = (VariableEntity.Evargenus)Convert.ToInt32(row["vargenus"]);
            entity.Varstatus = (VariableEntity.Evarstatus)Convert.ToInt32(row["varstatus"]);
            return entity;
        }

        /// <summary>
        /// 新增，变元代码已存在时返回"-1"，否则返回新的ccode
        /// </summary>
        public string Insert(VariableEntity entity)
        {
            // The duplicate check looks at varcode alone across all ocode values, so a code
            // already taken under another ocode also returns -1.
            if (DbHelper.Scalar("SELECT ccode FROM epm_variable WHERE varcode=@p0", entity.Varcode) != null)
            {
                return "-1";
            }
            // The new ccode is written back into the entity before the notification, so listeners
            // receive it.
            entity.Ccode = DbHelper.NewCode("epm_variable");
            DbHelper.Execute("INSERT INTO epm_variable (ccode, ocode, varcode, varname, varvalue, vartype, vargenus, varstatus) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                entity.Ccode, entity.Ocode, entity.Varcode, entity.Varname, entity.Varvalue, (int)entity.Vartype, (int)entity.Vargenus, (int)entity.Varstatus);
            OnBPMAdd(entity);
            return entity.Ccode;
        }

        public int Update(VariableEntity entity)
        {
            // Only name, value, type and status change; varcode, vargenus and ocode keep their
            // stored values.
            int n = DbHelper.Execute("UPDATE epm_variable SET varname=@p1, varvalue=@p2, vartype=@p3, varstatus=@p4 WHERE ccode=@p0",
                entity.Ccode, entity.Varname, entity.Varvalue, (int)entity.Vartype, (int)entity.Varstatus);
            // The notification is raised only when a row matched the ccode; an unknown ccode just
            // returns 0.
            if (n > 0) OnBPMUpdate(entity);
            return n;
        }

        public int Delete(string ccode)
        {
            int n = DbHelper.Execute("DELETE FROM epm_variable WHERE ccode=@p0", ccode);
            if (n > 0)
            {
                // The entity sent with the delete notification carries only its Ccode, because the
                // deleted values are no longer read.
                VariableEntity entity = new VariableEntity();
                entity.Ccode = ccode;
                OnBPMDelete(entity);
            }
            return n;
        }
    }
}
