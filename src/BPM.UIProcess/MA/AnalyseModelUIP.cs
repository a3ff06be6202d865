/*
 * Manages decision models in epm_analysemodel, together with their item, variable and
 * dimension-selection details, their share records in epm_modelshare, and the used flags of
 * variables and items. List queries combine filter conditions through the shared Where helper.
 * GetInfo loads the header row and then copies each detail table into the entity's typed tables
 * through Load. Insert writes a key-only row and then runs the same Save as Update, which
 * overwrites the header, replaces the detail rows and recomputes the used flags with MarkUsed.
 * Delete refuses models that a project model uses, then removes the details and shares and
 * recomputes the flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 决策模型
    /// </summary>
    public class AnalyseModelUIP : CommonEventUIP
    {
        /// <summary>
        /// Every query that uses Columns or Where must give epm_analysemodel the alias m.
        /// </summary>
        private const string Columns = "m.ccode, m.modelcode, m.modelname, m.analysetype, m.defaultmethod, m.defaultchart, m.modelgroup, m.remark, m.refreshman, m.ocode";

        /// <summary>
        /// 本人的模型和共享给本人的模型（Refreshman 为本人），status "1"为本人的、"0"为共享给本人的；Fullpath "-1"为全部
        /// </summary>
        public DataTable GetListByShare(AnalyseModelFilter filter)
        {
            // The user's code is always @p0, added before any other argument, so both the CASE
            // expression and the share condition can refer to it. A null user becomes an empty
            // string.
            List<object> args = new List<object> { filter.Refreshman ?? "" };
            string sql = "SELECT " + Columns + ", CASE WHEN m.refreshman=@p0 THEN '1' ELSE '0' END AS status FROM epm_analysemodel m WHERE 1=1";
            if (!string.IsNullOrEmpty(filter.Refreshman))
            {
                // A model is included when the user is its refreshman, or when a share row with
                // source 20 names the user for it. Without a user there is no such restriction,
                // and only the Where conditions apply.
                sql += " AND (m.refreshman=@p0 OR EXISTS (SELECT 1 FROM epm_modelshare s WHERE s.relactioncode=m.ccode AND s.source=20 AND s.usercode=@p0))";
            }
            // Where appends its arguments after @p0, so its parameters are numbered from @p1 here.
            return DbHelper.Query(sql + Where(filter, args) + " ORDER BY m.modelcode", args.ToArray());
        }

        /// <summary>
        /// 本机构的模型；ModelType 2 为项目模型：ccode, modelcode, itemmodelname
        /// </summary>
        public DataTable GetTableList(AnalyseModelFilter filter)
        {
            List<object> args = new List<object>();
            // For ModelType 2 the rows come from the project-model table joined to its base model.
            // The column set is different, and ccode is the project model's, not the base model's.
            if (filter.ModelType == 2)
            {
                string items = "SELECT g.ccode, m.modelcode, g.itemmodelname FROM epm_groupmodel g JOIN epm_analysemodel m ON m.ccode=g.modelccode WHERE 1=1"
                    + DbHelper.And(args, "g.refreshman", filter.Refreshman) + DbHelper.And(args, "g.ocode", filter.Ocode);
                // WhereQueryStr is appended verbatim, so it must use the g and m aliases of this
                // join.
                if (!string.IsNullOrEmpty(filter.WhereQueryStr)) items += " AND " + filter.WhereQueryStr;
                return DbHelper.Query(items + " ORDER BY g.itemmodelname", args.ToArray());
            }
            string sql = "SELECT " + Columns + " FROM epm_analysemodel m WHERE 1=1" + DbHelper.And(args, "m.refreshman", filter.Refreshman);
            return DbHelper.Query(sql + Where(filter, args) + " ORDER BY m.modelcode", args.ToArray());
        }

        private static string Where(AnalyseModelFilter filter, List<object> args)
        {
            // Ccode and Relactioncode both filter m.ccode; if both are given with different
            // values, no row matches.
            string sql = DbHelper.And(args, "m.ccode", filter.Ccode) + DbHelper.And(args, "m.ccode", filter.Relactioncode) + DbHelper.And(args, "m.ocode", filter.Ocode)
                + DbHelper.And(args, "m.modelcode", filter.ModelCode, "LIKE") + DbHelper.And(args, "m.modelname", filter.ModelName, "LIKE") + DbHelper.And(args, "m.analysetype", filter.Analysetype);
            // An empty path or "-1" means all paths; otherwise this is a prefix match, so "A/"
            // finds "A/B/".
            if (!string.IsNullOrEmpty(filter.Fullpath) && filter.Fullpath != "-1")
            {
                sql += " AND m.fullpath LIKE @p" + args.Count;
                args.Add(filter.Fullpath + "%");
            }
            if (!string.IsNullOrEmpty(filter.WhereQueryStr)) sql += " AND " + filter.WhereQueryStr;
            return sql;
        }

        public AnalyseModelEntity GetInfo(AnalyseModelFilter filter)
        {
            List<object> args = new List<object>();
            // SELECT * is used because the mapping below reads columns that are not in Columns,
            // such as fullpath, isoften and refreshdate.
            DataTable dt = DbHelper.Query("SELECT * FROM epm_analysemodel m WHERE 1=1" + DbHelper.And(args, "m.ccode", filter.Ccode) + DbHelper.And(args, "m.ocode", filter.Ocode), args.ToArray());
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            AnalyseModelEntity entity = new AnalyseModelEntity();
            entity.Ccode = row["ccode"].ToString();
            entity.Ocode = row["ocode"].ToString();
            entity.ModelCode = row["modelcode"].ToString();
            entity.ModelName = row["modelname"].ToString();
            entity.Analysetype = row["analysetype"].ToString();
            entity.Modelgroup = row["modelgroup"].ToString();
            entity.Fullpath = row["fullpath"].ToString();
            entity.Itemfullpath = row["itemfullpath"].ToString();
            entity.Isoften = (AnalyseModelEntity.Eisoften)Convert.ToInt32(row["isoften"]);
            entity.Islockreport = (AnalyseModelEntity.Eislockreport)Convert.ToInt32(row["islockreport"]);
            entity.Remark = row["remark"].ToString();
            entity.Refreshman = row["refreshman"].ToString();
            // A NULL refreshdate makes Convert.ToDateTime throw.
            entity.Refreshdate = Convert.ToDateTime(row["refreshdate"]);
            entity.Defaultmethod = (AnalyseModelEntity.Edefaultmethod)Convert.ToInt32(row["defaultmethod"]);
            entity.Defaultchart = (ChatEntity.Edefaultchart)Convert.ToInt32(row["defaultchart"]);
            entity.Analysemethod = row["analysemethod"].ToString();
            // Item and variable lines are linked by the model's ccode, stored in their modelcode
            // column. Dimension selections are linked by the model code plus the organization.
            // Save and Delete use the same keys.
            Load(entity.AnalyseModelDetail.epm_analysemodel_item, "SELECT modelcode, lineid, itemcode, isindication, isforecast FROM epm_analysemodel_item WHERE modelcode=@p0 ORDER BY lineid", entity.Ccode);
            Load(entity.AnalyseModelDetail.epm_analysemodel_var, "SELECT modelcode, lineid, varcode FROM epm_analysemodel_var WHERE modelcode=@p0 ORDER BY lineid", entity.Ccode);
            Load(entity.AnalyseModelDetail.epm_modeldimenselect, "SELECT modelcode, dimencode, isselect, isdefault, ocode FROM epm_modeldimenselect WHERE modelcode=@p0 AND ocode=@p1", entity.ModelCode, entity.Ocode);
            return entity;
        }

        /// <summary>
        /// Copies query rows into a typed table, converting each value to the type of the target
        /// column. Every column of the target table must be in the query result, or the lookup
        /// throws.
        /// </summary>
        private static void Load(DataTable table, string sql, params object[] args)
        {
            foreach (DataRow row in DbHelper.Query(sql, args).Rows)
            {
                DataRow typed = table.NewRow();
                foreach (DataColumn column in table.Columns) typed[column.ColumnName] = Convert.ChangeType(row[column.ColumnName], column.DataType);
                table.Rows.Add(typed);
            }
            // Marks the loaded rows as unchanged, so they do not count as newly added.
            table.AcceptChanges();
        }

        /// <summary>
        /// 决策类型代码 → 类型名称
        /// </summary>
        public SortedList GetAnalyseTypeNameList(AnalyseModelFilter filter)
        {
            // Keys are type codes, kept sorted by SortedList; if a code appears twice, the later
            // name wins.
            SortedList list = new SortedList();
            foreach (DataRow row in new AnalyseTypeUIP().GetTypeList(new AnalyseTypeFilter { Ocode = filter.Ocode }).Rows)
            {
                list[row["typecode"].ToString()] = row["typename"].ToString();
            }
            return list;
        }

        /// <summary>
        /// 项目组定义的参数值：paracode, paravalue（moduletype "20" 为项目组参数）
        /// </summary>
        public DataTable GetParaTable(string groupccode, string moduletype, string other)
        {
            // Rows are returned in lineid order.
            return DbHelper.Query("SELECT paracode, paravalue FROM epm_performance_para WHERE code=@p0 AND moduletype=@p1 ORDER BY lineid", groupccode, moduletype);
        }

        /// <summary>
        /// 模型代码在本机构未用过时为 true
        /// </summary>
        public bool CheckCode(string modelcode, string ocode)
        {
            // The check covers one organization only, so the same model code can exist in another
            // ocode.
            return DbHelper.Scalar("SELECT ccode FROM epm_analysemodel WHERE modelcode=@p0 AND ocode=@p1", modelcode, ocode) == null;
        }

        /// <summary>
        /// 模型已发布到管理驾驶舱时为 true，不能删除
        /// </summary>
        public bool CheckDelete(string ccode, int relationType, int modelType)
        {
            // True means a publish row links this model, so the caller should keep it.
            return DbHelper.Scalar("SELECT relationccode FROM epm_publish WHERE relationccode=@p0 AND relationtype=@p1", ccode, relationType) != null;
        }

        /// <summary>
        /// 图表类型的预览图
        /// </summary>
        public Image GetImageFileName(int chart)
        {
            // The preview is a new 160×100 white bitmap with the chart enum's name drawn on it; a
            // value outside the enum prints as its number. The caller owns the returned Bitmap.
            Bitmap image = new Bitmap(160, 100);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                g.DrawString(((ChatEntity.Edefaultchart)chart).ToString(), SystemFonts.DefaultFont, Brushes.Black, 8, 40);
            }
            return image;
        }

        /// <summary>
        /// 新增模型及其明细，建模人为登录用户并可见此模型
        /// </summary>
        public string Insert(AnalyseModelEntity entity, object other)
        {
            entity.Ccode = DbHelper.NewCode("epm_analysemodel");
            // Only the key columns are written here; Save fills in the rest and the details.
            DbHelper.Execute("INSERT INTO epm_analysemodel (ccode, ocode, modelcode, modelname) VALUES (@p0, @p1, @p2, @p3)", entity.Ccode, entity.Ocode, entity.ModelCode, entity.ModelName);
            Save(entity);
            // Adds a share record for Refreshman through ModelShareUIP. Delete later removes this
            // model's share rows with source 20.
            new ModelShareUIP().Share(entity.Ccode, (int)ModelShareEntity.ModelType.AnalyseBase, entity.Refreshman);
            OnBPMAdd(entity);
            return entity.Ccode;
        }

        public int Update(AnalyseModelEntity entity, object other)
        {
            int n = Save(entity);
            if (n > 0) OnBPMUpdate(entity);
            return n;
        }

        private int Save(AnalyseModelEntity entity)
        {
            // refreshdate is stored as "yyyy-MM-dd HH:mm:ss" text, which sorts in time order.
            int n = DbHelper.Execute("UPDATE epm_analysemodel SET modelname=@p1, analysetype=@p2, modelgroup=@p3, fullpath=@p4, itemfullpath=@p5, isoften=@p6, islockreport=@p7, remark=@p8, "
                + "refreshman=@p9, refreshdate=@p10, defaultmethod=@p11, defaultchart=@p12, analysemethod=@p13 WHERE ccode=@p0",
                entity.Ccode, entity.ModelName, entity.Analysetype, entity.Modelgroup, entity.Fullpath, entity.Itemfullpath, (int)entity.Isoften, (int)entity.Islockreport, entity.Remark,
                entity.Refreshman, entity.Refreshdate.ToString("yyyy-MM-dd HH:mm:ss"), (int)entity.Defaultmethod, (int)entity.Defaultchart, entity.Analysemethod);
            // Detail lines are deleted and re-inserted from the entity, so the entity must carry
            // every line; an empty table removes them all.
            DeleteDetail(entity.Ccode);
            // Select() with no arguments skips rows marked Deleted, so lines removed in the UI are
            // not written back.
            foreach (DataRow row in entity.AnalyseModelDetail.epm_analysemodel_item.Select())
            {
                DbHelper.Execute("INSERT INTO epm_analysemodel_item (modelcode, lineid, itemcode, isindication, isforecast) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    entity.Ccode, row["lineid"], row["itemcode"], row["isindication"], row["isforecast"]);
            }
            foreach (DataRow row in entity.AnalyseModelDetail.epm_analysemodel_var.Select())
            {
                DbHelper.Execute("INSERT INTO epm_analysemodel_var (modelcode, lineid, varcode) VALUES (@p0, @p1, @p2)", entity.Ccode, row["lineid"], row["varcode"]);
            }
            // The UPDATE above does not change modelcode or ocode, so this delete hits the same
            // selections that GetInfo loaded.
            DbHelper.Execute("DELETE FROM epm_modeldimenselect WHERE modelcode=@p0 AND ocode=@p1", entity.ModelCode, entity.Ocode);
            foreach (DataRow row in entity.AnalyseModelDetail.epm_modeldimenselect.Select())
            {
                DbHelper.Execute("INSERT INTO epm_modeldimenselect (modelcode, dimencode, isselect, isdefault, ocode) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    entity.ModelCode, row["dimencode"], row["isselect"], row["isdefault"], entity.Ocode);
            }
            // The used flags are recomputed after every save, including saves of other models.
            MarkUsed();
            return n;
        }

        private static void DeleteDetail(string ccode)
        {
            DbHelper.Execute("DELETE FROM epm_analysemodel_item WHERE modelcode=@p0", ccode);
            DbHelper.Execute("DELETE FROM epm_analysemodel_var WHERE modelcode=@p0", ccode);
        }

        /// <summary>
        /// 被模型使用的变元和决策项目标为已使用，其余为正常
        /// </summary>
        private static void MarkUsed()
        {
            // Both statements rebuild the whole table. A variable is 1 when any model line
            // references it, otherwise 0. An item is 1 only when a model line with isindication=0
            // references it.
            DbHelper.Execute("UPDATE epm_variable SET varstatus = CASE WHEN EXISTS (SELECT 1 FROM epm_analysemodel_var v WHERE v.varcode=epm_variable.varcode) THEN 1 ELSE 0 END");
            DbHelper.Execute("UPDATE epm_analyseitem SET status = CASE WHEN EXISTS (SELECT 1 FROM epm_analysemodel_item i WHERE i.itemcode=epm_analyseitem.itemcode AND i.isindication=0) THEN 1 ELSE 0 END");
        }

        /// <summary>
        /// 删除模型；项目模型使用的模型不删除并返回 -1
        /// </summary>
        public int Delete(string ccode, string loginid)
        {
            // Returns -1 when the model is in use, as opposed to 0 when no row was deleted.
            if (DbHelper.Scalar("SELECT ccode FROM epm_groupmodel WHERE modelccode=@p0", ccode) != null)
            {
                return -1;
            }
            // The header is read before the delete because dimension selections are keyed by model
            // code and ocode, which only the header holds. If the model is missing, n is 0 and the
            // null entity is never used.
            AnalyseModelEntity entity = GetInfo(new AnalyseModelFilter { Ccode = ccode });
            int n = DbHelper.Execute("DELETE FROM epm_analysemodel WHERE ccode=@p0", ccode);
            if (n > 0)
            {
                DeleteDetail(ccode);
                DbHelper.Execute("DELETE FROM epm_modeldimenselect WHERE modelcode=@p0 AND ocode=@p1", entity.ModelCode, entity.Ocode);
                DbHelper.Execute("DELETE FROM epm_modelshare WHERE relactioncode=@p0 AND source=20", ccode);
                // The flags are recomputed after the detail lines are gone, so items and variables
                // used only by this model go back to 0.
                MarkUsed();
                OnBPMDelete(entity);
            }
            return n;
        }

        /// <summary>
        /// 取消共享给本人的模型
        /// </summary>
        public int DeleteDataByShare(string ccode, string loginid, int source)
        {
            // Removes only this user's share record through ModelShareUIP; the model itself
            // remains. The delete event carries only the ccode.
            int n = new ModelShareUIP().Delete(ccode, loginid, source);
            if (n > 0) OnBPMDelete(new AnalyseModelEntity { Ccode = ccode });
            return n;
        }
    }
}
