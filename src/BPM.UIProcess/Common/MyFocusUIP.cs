/*
 * Reads, adds and removes a user's focus records in epm_myfocus. GetEntity fills the entity's
 * detail table one focus type at a time, Save writes each detail row back, and Delete removes one
 * record by user, related code and type.
 */
using System;
using System.Data;
using BPM.DataEntity.Common;

namespace BPM.UIProcess.Common
{
    /// <summary>
    /// 我的关注
    /// </summary>
    public class MyFocusUIP
    {
        /// <summary>
        /// 用户对这些关注类型（如"21,22"）的关注记录
        /// </summary>
        public MyFocusEntity GetEntity(string logid, string focusTypes)
        {
            MyFocusEntity entity = new MyFocusEntity();
            // A null list is treated as empty, so no query runs and an empty entity comes back.
            // Empty segments such as in "21,,22" are skipped, but a non-numeric segment makes
            // int.Parse throw.
            foreach (string type in (focusTypes ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (DataRow row in DbHelper.Query("SELECT focustype, relationccode, logid FROM epm_myfocus WHERE logid=@p0 AND focustype=@p1 ORDER BY id", logid, int.Parse(type)).Rows)
                {
                    // Rows are appended in the order the types appear in the list, then by id
                    // within each type.
                    entity.MyFocusDetail.epm_myfocus.Rows.Add(Convert.ToInt32(row["focustype"]), row["relationccode"], row["logid"]);
                }
            }
            return entity;
        }

        /// <summary>
        /// 保存关注记录（已关注的不重复）
        /// </summary>
        public void Save(MyFocusEntity entity)
        {
            foreach (MyFocusDetail.epm_myfocusRow row in entity.MyFocusDetail.epm_myfocus.Rows)
            {
                // INSERT OR IGNORE skips a row that would break a uniqueness constraint, which is
                // what keeps already-followed items from being stored twice.
                DbHelper.Execute("INSERT OR IGNORE INTO epm_myfocus (focustype, relationccode, logid) VALUES (@p0, @p1, @p2)", row.focustype, row.relationccode, row.logid);
            }
        }

        /// <summary>
        /// 取消关注
        /// </summary>
        public int Delete(string logid, string relationccode, MyFocusEntity.EnumFocusType focustype)
        {
            // Returns the number of rows deleted; 0 when nothing matched.
            return DbHelper.Execute("DELETE FROM epm_myfocus WHERE logid=@p0 AND relationccode=@p1 AND focustype=@p2", logid, relationccode, (int)focustype);
        }
    }
}
