/*
 * Query dialog that collects item search criteria: code, name, a group-based item type, the
 * enabled flag and the status. On load it disposes the inherited toolbar, fills both combos with a
 * blank entry followed by every value of their enums, and clears all inputs. The button on the
 * item type editor opens a group selection manager and copies the chosen group's name into the
 * editor and its code into the public itemtype field. Callers can read the public text boxes, the
 * combos and itemtype after the dialog returns OK.
 */
using System;
using System.Windows.Forms;

using BPM.Framework;
using static BPM.DataEntity.MA.AnalyseItemEntity;
using NG.Windows.Interface;
using NG.ViewControl.Base;
using NG.Windows.Frame;
using NG.Windows.View.Base;
using BPM.DataEntity.Common;

namespace BPM.Presentation.MA
{
    public partial class FrmItemQuery : BPM.XtraControl.BaseBPMForm
    {
        /// <summary>
        /// Holds the selected group's code, not the name shown in the editor; empty means no type
        /// was chosen.
        /// </summary>
        public string itemtype = "";

        public FrmItemQuery()
        {
            InitializeComponent();
        }

        private void FrmItemQuery_Load(object sender, EventArgs e)
        {
            this.ngXtraToolBar1.Dispose();
            PageInit();
        }

        #region PageInit

        private void PageInit()
        {
            try
            {
                SetCmb();
                SetEmpty();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 下拉框绑定
        /// </summary>
        private void SetCmb()
        {
            // The blank first item lets this criterion be left unset, and the enum values follow
            // in order of their underlying values.
            cmbisshow.Properties.Items.Add("");
            Type pEnumType2 = typeof(Eisshow);
            foreach (Eisshow _Eisshow in Enum.GetValues(pEnumType2))
            {
                cmbisshow.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(_Eisshow));
            }
            cmbisshow.SelectedIndex = 0;

            cmbstatus.Properties.Items.Add("");
            Type pEnumType3 = typeof(Estatus);
            foreach (Estatus _Estatus in Enum.GetValues(pEnumType3))
            {
                cmbstatus.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(_Estatus));
            }
            cmbstatus.SelectedIndex = 0;
        
        }

        /// <summary>
        /// 页面清理
        /// </summary>
        private void SetEmpty()
        {
            txtitemcode.Text = "";
            txtitemname.Text = "";
            ebitemtype.Text = "";
            itemtype = "";
            // Index 0 is the blank entry added in SetCmb, so SetCmb must run before this or the
            // combos have no item to select.
            cmbisshow.SelectedIndex = 0;
            cmbstatus.SelectedIndex = 0;
        }

        #endregion

        private void ebitemtype_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                ShowExtraManagerInfo showinfo = new ShowExtraManagerInfo(UIStateType.Browse);
                showinfo.AdditionalInfo.Add("groupType", GroupsEntity.Egrouptype.itemtype);

                ManagerEventSubscribeInfo<ShowExtraManagerInfo> eventinfo = new ManagerEventSubscribeInfo<ShowExtraManagerInfo>("", ManagerEventType.BusinessExecuted);
                InteractingServiceGenericHelp.ShowManager("GroupSelectManager", showinfo, eventinfo, new NoneUIContainerService());

                // The selection is applied only when the manager sets cancel to false; if the key
                // is missing or true, the editor and itemtype keep their previous values.
                if (showinfo.AdditionalInfo.ContainsKey("cancel") && (bool)showinfo.AdditionalInfo["cancel"] == false)
                {
                    GroupsEntity _GroupsEntity = showinfo.AdditionalInfo["GroupsEntity"] as GroupsEntity;
                    if (_GroupsEntity == null)
                    {
                        // Confirming without a group is shown as an error message by the catch
                        // below instead of reaching the caller.
                        throw new Exception("请选择一个项目组，再操作!");
                    }
                    ebitemtype.Text = _GroupsEntity.Groupname;
                    itemtype = _GroupsEntity.Ccode; 
                }
            }
            catch (Exception err)
            {
                BPM.Framework.BPM.ShowError(err.Message);
            }
        }

        #region 确定、取消

        private void btnok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK; 
            this.Close();
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult alone ends the dialog.
            this.DialogResult = DialogResult.Cancel; 
        }

        #endregion
    }
}
