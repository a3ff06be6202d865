/*
 * Dialog for creating a project model under a project group. The caller sets groupccode,
 * itemfullpath and OCode and fills the disabled ebitemgroup box. The model box's button opens
 * FrmSelectModel, whose choice is kept in modelccode. OK checks the input and looks for an
 * existing duplicate before inserting the new model and closing with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.Presentation.Common;
using BPM.UIProcess.MA;
using BPM.XtraControl;

namespace BPM.Presentation.MA
{
    /// <summary>
    /// 新增项目模型：在项目组下选一个基础模型，命名后保存
    /// </summary>
    public class FrmItemAnalyseModel : FrmOkCancel
    {
        public readonly BPMXtraTextBox ebitemgroup = new BPMXtraTextBox();
        private readonly BPMXtraButtonEdit ebmodel = new BPMXtraButtonEdit();
        private readonly BPMXtraTextBox txtitemmodelname = new BPMXtraTextBox();
        private string modelccode = "";

        public FrmItemAnalyseModel() : base(360, 130)
        {
            this.Text = "新增项目模型";
            Label[] labels = { new Label { Text = "项目组：" }, new Label { Text = "基础模型：" }, new Label { Text = "项目模型名称：" } };
            Control[] fields = { ebitemgroup, ebmodel, txtitemmodelname };
            for (int i = 0; i < 3; i++)
            {
                // Each label and field row is placed 28 pixels below the one before it.
                labels[i].SetBounds(8, 12 + i * 28, 100, 21);
                fields[i].SetBounds(110, 10 + i * 28, 240, 21);
                this.Controls.Add(labels[i]);
                this.Controls.Add(fields[i]);
            }
            ebitemgroup.Enabled = false;
            ebmodel.Properties.ReadOnly = true;
            ebmodel.ButtonClick += ebmodel_ButtonClick;
            btnOk.Click += btnOk_Click;
        }

        public string groupccode { get; set; }
        public string itemfullpath { get; set; }
        public string OCode { get; set; }

        private void ebmodel_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FrmSelectModel frm = new FrmSelectModel();
            frm.OCode = OCode;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                modelccode = frm.modelccode;
                ebmodel.Text = frm.modelName;
                // The model name is copied into the name box only when the user has not typed a
                // name yet.
                if (txtitemmodelname.Text.Trim() == "") txtitemmodelname.Text = frm.modelName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // modelccode starts empty, so OK is refused here until a model has been picked.
            if (modelccode == "" || txtitemmodelname.Text.Trim() == "")
            {
                Framework.BPM.ShowMessage("请选择基础模型并录入项目模型名称!");
                return;
            }
            DataTable own = new GroupModelUIP().GetListByShare(new GroupModelFilter { Logid = BPMAppInfoEntity.LoginID, Ocode = OCode });
            // Refuses when a row returned for this login and organisation already links this group
            // and base model with status 1.
            if (own.Rows.Cast<DataRow>().Any(r => r["groupccode"].ToString() == groupccode && r["modelccode"].ToString() == modelccode && r["status"].ToString() == "1"))
            {
                Framework.BPM.ShowMessage("该项目组下已有以此基础模型建立的项目模型!");
                return;
            }
            new GroupModelUIP().Insert(groupccode, itemfullpath, modelccode, txtitemmodelname.Text.Trim(), OCode);
            this.DialogResult = DialogResult.OK;
        }
    }
}
