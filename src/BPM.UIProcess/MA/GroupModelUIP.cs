/*
 * Lists, reads, creates and removes project models, each built from a base model under a project
 * group and tied to share rows in epm_modelshare. Insert writes the model with the login user as
 * refreshman and then adds that user's share row. GetListByShare relies on both refreshman and the
 * share rows to decide which models a user sees. Delete removes the share rows before the models
 * they point to.
 */
using System.Collections.Generic;
using System.Data;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 项目模型：以基础模型建立，挂在项目模型组下
    /// </summary>
    public class GroupModelUIP : CommonEventUIP
    {
        /// <summary>
        /// 本人的项目模型和共享给本人的项目模型（Logid 为本人）：ccode, modelccode, modelcode, itemmodelname, groupccode, status（"1"本人的、"0"共享的）
        /// </summary>
        public DataTable GetListByShare(GroupModelFilter filter)
        {
            // The login id is always @p0, even when empty, because the status CASE uses it; every
            // later parameter number therefore starts from 1.
            List<object> args = new List<object> { filter.Logid ?? "" };
            string sql = "SELECT g.ccode, g.modelccode, m.modelcode, g.itemmodelname, g.groupccode, CASE WHEN g.refreshman=@p0 THEN '1' ELSE '0' END AS status "
                + "FROM epm_groupmodel g LEFT JOIN epm_analysemodel m ON m.ccode=g.modelccode WHERE 1=1";
            if (!string.IsNullOrEmpty(filter.Logid))
            {
                // With a login id, a model appears if the user created it or holds a share row for
                // it; without one, no visibility restriction is added.
                sql += " AND (g.refreshman=@p0 OR EXISTS (SELECT 1 FROM epm_modelshare s WHERE s.relactioncode=g.ccode AND s.source=21 AND s.usercode=@p0))";
            }
            // Ccode and Relactioncode both filter on the same column, g.ccode.
            sql += DbHelper.And(args, "g.ccode", filter.Ccode) + DbHelper.And(args, "g.ccode", filter.Relactioncode) + DbHelper.And(args, "g.ocode", filter.Ocode)
                + DbHelper.And(args, "g.itemmodelname", filter.ItemModelName, "LIKE");
            // A path of -1 is treated like an empty one and adds no path filter.
            if (!string.IsNullOrEmpty(filter.Itemfullpath) && filter.Itemfullpath != "-1")
            {
                // The placeholder number is args.Count read before the Add, so it equals the index
                // the value lands at: with two arguments already present the path binds to @p2.
                // The trailing % makes it a prefix match.
                sql += " AND g.itemfullpath LIKE @p" + args.Count;
                args.Add(filter.Itemfullpath + "%");
            }
            // WhereQueryStr is pasted in as the IN list and MyFoucsWhereStr as a raw condition, so
            // both must already be SQL text.
            if (!string.IsNullOrEmpty(filter.WhereQueryStr)) sql += " AND g.modelccode IN (" + filter.WhereQueryStr + ")";
            if (!string.IsNullOrEmpty(filter.MyFoucsWhereStr)) sql += " AND " + filter.MyFoucsWhereStr;
            return DbHelper.Query(sql + " ORDER BY g.itemmodelname", args.ToArray());
        }
    
        /// <summary>
        /// 项目模型：ccode, modelccode, itemmodelname, groupccode
        /// </summary>
        public DataTable GetDataTable(GroupModelFilter filter)
        {
            return DbHelper.Query("SELECT ccode, modelccode, itemmodelname, groupccode FROM epm_groupmodel WHERE ccode=@p0", filter.Ccode);
        }

        public GroupModelEntity GetInfo(GroupModelFilter filter)
        {
            DataTable dt = GetDataTable(filter);
            // Returns null when no row has that ccode.
            if (dt.Rows.Count == 0) return null;
            return new GroupModelEntity { Ccode = dt.Rows[0]["ccode"].ToString(), Modelccode = dt.Rows[0]["modelccode"].ToString(), ItemModelName = dt.Rows[0]["itemmodelname"].ToString(), Groupccode = dt.Rows[0]["groupccode"].ToString() };
        }

        /// <summary>
        /// 在项目组下以基础模型建立项目模型，建立人可见此模型，返回新的ccode
        /// </summary>
        public string Insert(string groupccode, string itemfullpath, string modelccode, string itemmodelname, string ocode)
        {
            string ccode = DbHelper.NewCode("epm_groupmodel");
            DbHelper.Execute("INSERT INTO epm_groupmodel (ccode, ocode, modelccode, itemmodelname, groupccode, itemfullpath, refreshman) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                ccode, ocode, modelccode, itemmodelname, groupccode, itemfullpath, BPM.DataEntity.Common.BPMAppInfoEntity.LoginID);
            // The share row needs the new ccode, so it can only be written after NewCode and the
            // insert.
            new ModelShareUIP().Share(ccode, (int)ModelShareEntity.ModelType.AnalyseItem, BPM.DataEntity.Common.BPMAppInfoEntity.LoginID);
            return ccode;
        }

        /// <summary>
        /// 删除项目组下以该基础模型建立的本人的项目模型及其共享
        /// </summary>
        public int Delete(string groupccode, string modelccode, string loginid)
        {
            // Share rows go first because their subquery finds the models through epm_groupmodel;
            // deleting the models first would leave the subquery matching nothing and the share
            // rows would stay behind.
            DbHelper.Execute("DELETE FROM epm_modelshare WHERE source=21 AND relactioncode IN (SELECT ccode FROM epm_groupmodel WHERE groupccode=@p0 AND modelccode=@p1 AND refreshman=@p2)", groupccode, modelccode, loginid);
            // The return value counts removed models only, not removed share rows.
            return DbHelper.Execute("DELETE FROM epm_groupmodel WHERE groupccode=@p0 AND modelccode=@p1 AND refreshman=@p2", groupccode, modelccode, loginid);
        }
    }
}
