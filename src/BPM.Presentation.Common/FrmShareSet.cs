/*
 * Dialog that edits which users a model is shared with. Load lists every user except the current
 * login and checks those already sharing Relactioncode under the given source. OK then writes a
 * share or a removal for every listed user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.UIProcess.Common;
using BPM.UIProcess.MA;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 共享设置：勾选共享此模型的用户（不含本人），确定时保存
    /// </summary>
    public class FrmShareSet : FrmOkCancel
    {
        private readonly CheckedListBox lstUser = new CheckedListBox();
        /// <summary>
        /// Parallel to lstUser.Items: both are appended in the same loop, so index i in one matches
        /// index i in the other.
        /// </summary>
        private readonly List<string> logids = new List<string>();
        private readonly int source;

        public FrmShareSet(int source) : base(300, 360)
        {
            this.source = source;
            this.Text = "共享设置";
            lstUser.Dock = DockStyle.Fill;
            lstUser.CheckOnClick = true;
            this.Controls.Add(lstUser);
            lstUser.BringToFront();
            btnOk.Click += btnOk_Click;
            this.Load += FrmShareSet_Load;
        }

        /// <summary>
        /// 共享的模型 ccode
        /// </summary>
        public string Relactioncode { get; set; }

        private void FrmShareSet_Load(object sender, EventArgs e)
        {
            List<string> shared = new ModelShareUIP().GetShareUsers(Relactioncode, source);
            foreach (DataRow row in new BPMCommonHelp { FlagName = "secuser" }.GetCommonHelpData().Rows)
            {
                string logid = row["logid"].ToString();
                if (logid == BPMAppInfoEntity.LoginID) continue;
                logids.Add(logid);
                lstUser.Items.Add(row["u_name"] + " (" + logid + ")", shared.Contains(logid));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ModelShareUIP uip = new ModelShareUIP();
            for (int i = 0; i < logids.Count; i++)
            {
                // Every listed user is written on each OK, not only those whose check changed.
                if (lstUser.GetItemChecked(i)) uip.Share(Relactioncode, source, logids[i]);
                else uip.Delete(Relactioncode, logids[i], source);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
