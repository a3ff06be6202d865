/*
 * Manages decision items in epm_analyseitem and their formula parameters, stored in
 * epm_performance_para under moduletype '30'. Queries start from "WHERE 1=1" and add optional
 * conditions through DbHelper.And, passing a shared argument list. Hand-written conditions name
 * their parameter "@p" plus args.Count before adding the value, so the numbering stays in step.
 * Insert writes a row with only its key columns and then runs the same Save as Update, so both
 * paths write every column the same way. The inherited add, update and delete events are raised
 * after the database change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 决策项目
    /// </summary>
    public class AnalyseItemUIP : CommonEventUIP
    {
        /// <summary>
        /// GetTableList and GetInfo share this column list, so every column that GetInfo maps is
        /// always selected.
        /// </summary>
        private const string Columns = "ccode, itemcode, itemname, itemtype, isshow, status, remark, fullpath, itemmode, itemgenus, iscol, itemexpressions, consultvalue, forecastmode, forecastfunction, factfunction, ocode";

        /// <summary>
        /// 决策项目列表：ccode, itemcode, itemname, itemtype, isshow, status, remark 及其余各列
        /// </summary>
        public DataTable GetTableList(AnalyseItemFilter filter)
        {
            // "1=1" lets each optional condition that follows begin with AND.
            string sql = "SELECT " + Columns + " FROM epm_analyseitem WHERE 1=1";
            List<object> args = new List<object>();
            sql += DbHelper.And(args, "ccode", filter.Ccode) + DbHelper.And(args, "ocode", filter.Ocode)
                + DbHelper.And(args, "itemcode", filter.ItemCode, "LIKE") + DbHelper.And(args, "itemname", filter.ItemName, "LIKE")
                + DbHelper.And(args, "itemtype", filter.Itemtype) + DbHelper.And(args, "status", filter.Status)
                + DbHelper.And(args, "isshow", filter.Isshow) + DbHelper.And(args, "itemgenus", filter.Itemgenus) + DbHelper.And(args, "itemmode", filter.Itemmode);
            // "-1" is matched as an exact fullpath value. Any other non-empty value is a prefix
            // match, so "01/" finds "01/02/". A null or empty path adds no condition.
            if (filter.Fullpath == "-1")
            {
                sql += DbHelper.And(args, "fullpath", filter.Fullpath);
            }
            else if (!string.IsNullOrEmpty(filter.Fullpath))
            {
                // The name is taken from args.Count before the value is added. With three earlier
                // arguments this becomes @p3, which matches the value stored at index 3.
                sql += " AND fullpath LIKE @p" + args.Count;
                args.Add(filter.Fullpath + "%");
            }
            return DbHelper.Query(sql + " ORDER BY itemcode", args.ToArray());
        }

        public AnalyseItemEntity GetInfo(AnalyseItemFilter filter)
        {
            string sql = "SELECT " + Columns + " FROM epm_analyseitem WHERE 1=1";
            List<object> args = new List<object>();
            DataTable dt = DbHelper.Query(sql + DbHelper.And(args, "ccode", filter.Ccode) + DbHelper.And(args, "itemcode", filter.ItemCode)
                + DbHelper.And(args, "ocode", filter.Ocode), args.ToArray());
            // Returns null when nothing matches; otherwise only the first row is mapped.
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            AnalyseItemEntity entity = new AnalyseItemEntity();
            entity.Ccode = row["ccode"].ToString();
            entity.Ocode = row["ocode"].ToString();
            entity.ItemCode = row["itemcode"].ToString();
            entity.ItemName = row["itemname"].ToString();
            entity.Itemtype = row["itemtype"].ToString();
            entity.Fullpath = row["fullpath"].ToString();
            // Enum and numeric columns are stored as integers and cast back; a NULL in any of them
            // makes Convert.ToInt32 throw.
            entity.Itemmode = (AnalyseItemEntity.Eitemmode)Convert.ToInt32(row["itemmode"]);
            entity.Itemgenus = (AnalyseItemEntity.Eitemgenus)Convert.ToInt32(row["itemgenus"]);
            entity.Iscol = (AnalyseItemEntity.EIsCol)Convert.ToInt32(row["iscol"]);
            entity.Itemexpressions = row["itemexpressions"].ToString();
            entity.Consultvalue = Convert.ToInt32(row["consultvalue"]);
            entity.Forecastmode = (AnalyseItemEntity.Eforecastmode)Convert.ToInt32(row["forecastmode"]);
            entity.Forecastfunction = row["forecastfunction"].ToString();
            entity.Factfunction = row["factfunction"].ToString();
            entity.Status = (AnalyseItemEntity.Estatus)Convert.ToInt32(row["status"]);
            entity.Isshow = (AnalyseItemEntity.Eisshow)Convert.ToInt32(row["isshow"]);
            entity.Remark = row["remark"].ToString();
            return entity;
        }

        /// <summary>
        /// 新增项目及其公式参数，项目代码已存在时返回"-1"，否则返回新的ccode
        /// </summary>
        public string Insert(AnalyseItemEntity entity, DataTable paraTable)
        {
            // The duplicate check looks at itemcode in every row, whatever their ocode.
            if (DbHelper.Scalar("SELECT ccode FROM epm_analyseitem WHERE itemcode=@p0", entity.ItemCode) != null)
            {
                return "-1";
            }
            // The ccode is set on the entity before the insert because Save's UPDATE finds the new
            // row by this ccode.
            entity.Ccode = DbHelper.NewCode("epm_analyseitem");
            // Only the key columns are written here; Save fills in the rest straight afterwards.
            DbHelper.Execute("INSERT INTO epm_analyseitem (ccode, ocode, itemcode, itemname) VALUES (@p0, @p1, @p2, @p3)", entity.Ccode, entity.Ocode, entity.ItemCode, entity.ItemName);
            Save(entity, paraTable);
            // The add event follows Save whether or not parameters were written.
            OnBPMAdd(entity);
            return entity.Ccode;
        }

        /// <summary>
        /// 修改项目；参数表有列时替换其公式参数
        /// </summary>
        public int Update(AnalyseItemEntity entity, DataTable paraTable)
        {
            int n = Save(entity, paraTable);
            // The update event is raised only when a row with this ccode exists.
            if (n > 0) OnBPMUpdate(entity);
            return n;
        }

        private int Save(AnalyseItemEntity entity, DataTable paraTable)
        {
            int n = DbHelper.Execute("UPDATE epm_analyseitem SET ocode=@p1, itemcode=@p2, itemname=@p3, itemtype=@p4, fullpath=@p5, itemmode=@p6, itemgenus=@p7, iscol=@p8, itemexpressions=@p9, consultvalue=@p10, "
                + "forecastmode=@p11, forecastfunction=@p12, factfunction=@p13, status=@p14, isshow=@p15, remark=@p16 WHERE ccode=@p0",
                entity.Ccode, entity.Ocode, entity.ItemCode, entity.ItemName, entity.Itemtype, entity.Fullpath, (int)entity.Itemmode, (int)entity.Itemgenus, (int)entity.Iscol,
                entity.Itemexpressions, entity.Consultvalue, (int)entity.Forecastmode, entity.Forecastfunction, entity.Factfunction, (int)entity.Status, (int)entity.Isshow, entity.Remark);
            // A paraTable with no columns leaves the stored parameters untouched. With columns,
            // all of the item's parameters are replaced, even by zero rows. Each row must have
            // lineid, ccode, funcname, funcpos, parapos, paracode, paradescript and paravalue, or
            // the column lookup throws.
            if (n > 0 && paraTable.Columns.Count > 0)
            {
                // The item's old parameters are deleted before the new rows are inserted, so
                // afterwards the stored set is exactly the rows of paraTable.
                DbHelper.Execute("DELETE FROM epm_performance_para WHERE moduletype='30' AND code=@p0", entity.Ccode);
                foreach (DataRow row in paraTable.Rows)
                {
                    DbHelper.Execute("INSERT INTO epm_performance_para (moduletype, code, lineid, ccode, funcname, funcpos, parapos, paracode, paradescript, paravalue) VALUES ('30', @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                        entity.Ccode, row["lineid"], row["ccode"], row["funcname"], row["funcpos"], row["parapos"], row["paracode"], row["paradescript"], row["paravalue"]);
                }
            }
            return n;
        }

        public int Delete(string ccode)
        {
            // Parameters are removed and the event raised only when the item row was actually
            // deleted.
            int n = DbHelper.Execute("DELETE FROM epm_analyseitem WHERE ccode=@p0", ccode);
            if (n > 0)
            {
                DbHelper.Execute("DELETE FROM epm_performance_para WHERE moduletype='30' AND code=@p0", ccode);
                // The delete event carries an entity that holds only the ccode.
                AnalyseItemEntity entity = new AnalyseItemEntity();
                entity.Ccode = ccode;
                OnBPMDelete(entity);
            }
            return n;
        }
    }
}
