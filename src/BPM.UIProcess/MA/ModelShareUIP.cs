/*
 * Keeps the rows of epm_modelshare that let a user see a model, keyed by model code, source type
 * and user, and counts, lists, adds and removes them.
 */
using System.Collections.Generic;
using System.Data;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 模型共享：epm_modelshare 中一行为一个用户可见一个模型，建模人本人也有一行
    /// </summary>
    public class ModelShareUIP
    {
        /// <summary>
        /// 共享此模型的用户数（含建模人）
        /// </summary>
        public int GetModelShareCount(ModelShareFilter filter)
        {
            // When a model was made through GroupModelUIP.Insert, the creator's own share row is
            // part of this count.
            return System.Convert.ToInt32(DbHelper.Scalar("SELECT COUNT(*) FROM epm_modelshare WHERE relactioncode=@p0 AND source=@p1", filter.Relactioncode, filter.Source));
        }

        /// <summary>
        /// 共享给各用户的登录名
        /// </summary>
        public List<string> GetShareUsers(string relactioncode, int source)
        {
            List<string> users = new List<string>();
            foreach (DataRow row in DbHelper.Query("SELECT usercode FROM epm_modelshare WHERE relactioncode=@p0 AND source=@p1", relactioncode, source).Rows)
            {
                users.Add(row["usercode"].ToString());
            }
            return users;
        }

        public void Share(string relactioncode, int source, string usercode)
        {
            // INSERT OR IGNORE skips, without an error, a row that the table's unique constraints
            // reject, so sharing the same model twice does not fail if such a constraint exists.
            DbHelper.Execute("INSERT OR IGNORE INTO epm_modelshare (relactioncode, source, usercode) VALUES (@p0, @p1, @p2)", relactioncode, source, usercode);
        }

        /// <summary>
        /// 取消一个用户的共享
        /// </summary>
        public int Delete(string relactioncode, string usercode, int source)
        {
            // The arguments come in the order relactioncode, usercode, source, unlike
            // GetShareUsers, which takes source second.
            return DbHelper.Execute("DELETE FROM epm_modelshare WHERE relactioncode=@p0 AND usercode=@p1 AND source=@p2", relactioncode, usercode, source);
        }
    }
}
