/*
 * Sets up a variable query dialog whose public text boxes and combo boxes the caller reads after
 * it closes. On load the inherited toolbar is disposed, the type and status combos are filled from
 * enum values behind a blank first entry, and every input is cleared. OK and Cancel only set the
 * dialog result.
 */
using System;
using System.Windows.Forms;
using BPM.Framework;
using BPM.UIProcess.Common.CommonClass;
using BPM.XtraControl;
using DevExpress.XtraEditors.Controls;


namespace BPM.Presentation.MA
{
    public partial class FrmVarQuery : BaseBPMForm
    {
        #region LifeCircle--生命周期

        public FrmVarQuery()
        {
            InitializeComponent();
        }

        #endregion

        #region 窗体事件

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult by itself closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Form 事件

        private void FrmVarQuery_Load(object sender, EventArgs e)
        {
            ngXtraToolBar1.Dispose();//首先屏蔽基类工具栏
            PageInit();
        }

        #endregion

        #region Page Init

        private void PageInit()
        {
            try
            {
                SetCmb();
                // SetEmpty selects index 0, which exists only after SetCmb has added the blank
                // entries, so this order must hold.
                SetEmpty();
            }
            catch (Exception ex)
            {
                // A failure is reported through ShowError, and the form still opens with whatever
                // was filled before it.
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void SetCmb()
        {
            //变元类型
            cmbvartype.Properties.Items.Add("");
            Type tmpType = typeof(BPM.DataEntity.MA.VariableEntity.Evartype);

            // Enum values follow the blank item, so the first value returned by Enum.GetValues
            // sits at index 1.
            foreach (var vartype in (BPM.DataEntity.MA.VariableEntity.Evartype[])Enum.GetValues(tmpType))
            {
                cmbvartype.Properties.Items.Add(new ImageComboBoxItem(vartype));
            }
            cmbvartype.SelectedIndex = 0;

            //变元状态
            cmbvarstatus.Properties.Items.Add("");
            tmpType = typeof(DataEntity.MA.VariableEntity.Evarstatus);

            foreach (var varstatus in (DataEntity.MA.VariableEntity.Evarstatus[])Enum.GetValues(tmpType))
            {
                cmbvarstatus.Properties.Items.Add(new ImageComboBoxItem(varstatus));
            }
            cmbvarstatus.SelectedIndex = 0;

        }

        private void SetEmpty()
        {
            this.txtvarcode.Text = "";
            this.txtvarname.Text = "";
            this.txtvarvalue.Text = "";
            this.cmbvartype.SelectedIndex = 0;
            this.cmbvarstatus.SelectedIndex = 0;

        }

        #endregion
    }
}
