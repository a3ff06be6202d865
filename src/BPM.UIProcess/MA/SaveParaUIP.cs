/*
 * Stores saved analysis conditions as serialized bytes in epm_savepara, keyed by model, user,
 * model type and project group. Every read and the update build their WHERE clause through Where,
 * so they all select rows by the same rules.
 */
using System.Collections.Generic;
using System.Data;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;

namespace BPM.UIProcess.MA
{
    /// <summary>
    /// 保存的分析条件：每个用户、每个模型（项目模型还分项目组）一份
    /// </summary>
    public class SaveParaUIP
    {
        /// <summary>
        /// The 1=1 lets each condition be appended with AND; a Modeltype of 0 is handed over as
        /// null instead of as the number 0.
        /// </summary>
        private static string Where(SaveParaFilter filter, List<object> args)
        {
            return " WHERE 1=1" + DbHelper.And(args, "modelccode", filter.Modelccode) + DbHelper.And(args, "modeltype", filter.Modeltype == 0 ? (object)null : filter.Modeltype)
                + DbHelper.And(args, "usercode", filter.Usercode) + DbHelper.And(args, "groupccode", filter.GroupCcode);
        }

        public DataTable GetInfo(SaveParaFilter filter)
        {
            List<object> args = new List<object>();
            return DbHelper.Query("SELECT modelccode, usercode, modeltype, groupccode FROM epm_savepara" + Where(filter, args), args.ToArray());
        }

        /// <summary>
        /// 保存的条件（序列化的 SaveParaEntity）
        /// </summary>
        public byte[] GetEntityInfo(SaveParaFilter filter)
        {
            List<object> args = new List<object>();
            // The scalar is cast straight to byte[], so paradata must hold a byte array.
            return (byte[])DbHelper.Scalar("SELECT paradata FROM epm_savepara" + Where(filter, args), args.ToArray());
        }

        public void Insert(byte[] data, string usercode, string modelccode, int modeltype, string groupccode)
        {
            // INSERT OR REPLACE overwrites a row that collides on the table's unique key; a null
            // group code is stored as an empty string.
            DbHelper.Execute("INSERT OR REPLACE INTO epm_savepara (modelccode, usercode, modeltype, groupccode, paradata) VALUES (@p0, @p1, @p2, @p3, @p4)",
                modelccode, usercode, modeltype, groupccode ?? "", data);
        }

        public void Update(byte[] data, SaveParaFilter filter)
        {
            // data goes into args first so it binds to @p0 ahead of any condition Where adds; if
            // no condition is added, the update reaches every row.
            List<object> args = new List<object> { data };
            DbHelper.Execute("UPDATE epm_savepara SET paradata=@p0" + Where(filter, args), args.ToArray());
        }
    }
}
