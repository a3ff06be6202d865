/*
 * Dialog that shows the current organisation's groups of type GroupType as a fully expanded tree
 * and, on OK, exposes the selected node's group as GroupsEntity. Set GroupType before showing the
 * dialog, because the tree is built on Load.
 */
using System;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.UIProcess.Common;
using BPM.XtraControl;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 分组选择：列出本机构某类型的分组，确定时返回选中的分组
    /// </summary>
    public class GroupSelect : FrmOkCancel
    {
        private readonly BPMTreeView tvGroups = new BPMTreeView();

        public GroupSelect() : base(300, 360)
        {
            this.Text = "分组选择";
            btnOk.Click += btnOk_Click;
            tvGroups.Dock = DockStyle.Fill;
            // Keeps the selected node highlighted while focus is on the buttons.
            tvGroups.HideSelection = false;
            this.Controls.Add(tvGroups);
            tvGroups.BringToFront();
            this.Load += GroupSelect_Load;
        }

        /// <summary>
        /// 分组类型
        /// </summary>
        public GroupsEntity.Egrouptype GroupType { get; set; }

        /// <summary>
        /// 选中的分组，未选分组时为空
        /// </summary>
        public GroupsEntity GroupsEntity { get; private set; }

        private void GroupSelect_Load(object sender, EventArgs e)
        {
            new GroupsUIP().CreateTree(tvGroups, GroupType, GroupType.ToString(), BPMAppInfoEntity.OCode);
            tvGroups.ExpandAll();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A selected node whose Tag is not a GroupsEntity also yields null, and the dialog
            // still closes with OK.
            GroupsEntity = tvGroups.SelectedNode == null ? null : tvGroups.SelectedNode.Tag as GroupsEntity;
            this.DialogResult = DialogResult.OK;
        }
    }
}
