/*
 * Shows a dialog that adds, views or edits one variable record, with the mode taken from nType,
 * which the caller must set before the form loads. On load, PageInit fills the three combos from
 * the VariableEntity enums, marks the code and name labels as required outside View mode, locks
 * controls for the mode, and then either loads the record through VariableUIP.GetInfo or clears
 * the fields. The OK button builds an entity from the controls with DataFill and inserts or
 * updates it through the form's CommonEventUIP cast to VariableUIP. When an Edit session closes,
 * the record's Ccode is passed to CheckIn for "epm_variable".
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hr.UIProcess.Common;
using BPM.DataEntity.MA;
using BPM.Framework;
using BPM.UIProcess.Common;
using BPM.UIProcess.MA;
using BPM.XtraControl;


namespace BPM.Presentation.MA
{
    public partial class FrmVariableEdit : BaseBPMForm
    {
        #region property

        /// <summary>
        /// Selects Add, Edit or View behaviour in PageInit, btnok_Click and FormClosing, so it has
        /// to be assigned before Load fires.
        /// </summary>
        public NavType nType;
        /// <summary>
        /// Index given to cmbvargenus both when the combos are filled and when SetEmpty clears the
        /// form for a new entry.
        /// </summary>
        public int GenusNum;

        private DataTable _varListTable;
        public DataTable VarListTable 
        {
            get { return _varListTable; }
            set { _varListTable = value; }
        }

        /// <summary>
        /// In Edit and View it holds the loaded record. In Add it is set to the first entity built
        /// on OK. FormClosing reads its Ccode.
        /// </summary>
        private VariableEntity _varEntity;
        public VariableEntity VarEntity
        {
            get { return _varEntity; }
            set { _varEntity = value; }
        }

        /// <summary>
        /// Copied into the Ocode of every entity DataFill builds.
        /// </summary>
        public string OCode = string.Empty;
        /// <summary>
        /// When non-empty, DataBind looks the record up by Ccode instead of by the code text box.
        /// SetEmpty resets it.
        /// </summary>
        public string varccode = "";
        #endregion


        public FrmVariableEdit()
        {
            InitializeComponent();
        }


        private void FrmAddVariable_Load(object sender, EventArgs e)
        {
            PageInit();
        }


        /// <summary>
        /// Setcmb has to run before DataBind, because SetControlData and SetEmpty set SelectedIndex
        /// on combos that need their items already added. Any exception is only shown to the user,
        /// and the form stays open.
        /// </summary>
        private void PageInit()
        {

            try
            {
                Setcmb();
                if (nType != NavType.View)
                {
                    labtypecode.IsMust = true;
                    labtypename.IsMust = true;
                }
                SetContorlStatus();
                DataBind();
            }
            catch (Exception ex)
            {
                global::BPM.Framework.BPM.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// View disables every input. Edit locks only the code, because DataFill and the lookup
        /// both use that text to find the stored record.
        /// </summary>
        private void SetContorlStatus()
        {
            if (nType == NavType.View)
            {
                txtvarcode.Enabled = false;
                txtvarname.Enabled = false; txtvarvalue.Enabled = false;
                ch1.Enabled = false;
                cmbvargenus.Enabled = false;
                cmbvarstatus.Enabled = false;
                cmbvartype.Enabled = false;
            }

            if (nType == NavType.Edit)
            {
                txtvarcode.Enabled = false;
            }
        }

        /// <summary>
        /// Items are added in Enum.GetValues order, which is ascending by value. Other methods cast
        /// SelectedIndex straight to the enum, so that mapping holds only when the enum values run
        /// 0, 1, 2 and so on.
        /// </summary>
        private void Setcmb()
        {
            #region 设置变元类型
            Type enumType = typeof(VariableEntity.Evartype);
            foreach (VariableEntity.Evartype val in Enum.GetValues(enumType))
            {
                cmbvartype.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(val));
            }
            cmbvartype.SelectedIndex = 0;


            #endregion


            #region 设置变元属性
            enumType = typeof(VariableEntity.Evargenus);
            foreach (VariableEntity.Evargenus val in Enum.GetValues(enumType))
            {
                cmbvargenus.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(val));
            }
            cmbvargenus.SelectedIndex = GenusNum;
            #endregion


            #region 设置变元状态
            enumType = typeof(VariableEntity.Evarstatus);
            foreach (VariableEntity.Evarstatus val in Enum.GetValues(enumType))
            {
                this.cmbvarstatus.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(val));

            }
            cmbvarstatus.SelectedIndex = 0;
            #endregion
        }

        /// <summary>
        /// With no varccode, the lookup uses txtvarcode.Text, so the caller must fill that public
        /// text box before the form loads. The continuous-entry check box is hidden in Edit and
        /// View.
        /// </summary>
        private void DataBind()
        {
            try
            {
                if (nType == NavType.Edit || nType == NavType.View)
                {
                    VariableEntity entity = new VariableEntity();

                    VariableFilter filter = new VariableFilter();
                    if (varccode != "")
                    {
                        filter.Ccode = varccode;
                    }
                    else
                    {
                        filter.Varcode = txtvarcode.Text;     
                    }
                    entity = new VariableUIP().GetInfo(filter);
                    SetControlData(entity);
                    this.VarEntity = entity;

                    
                    if (nType == NavType.View)
                    {
                        this.Text = "变元管理-查看";
                    }
                    else
                    {
                        this.Text = "变元管理-修改";
                    }

                    #region 隐藏连续录入标志
                    ch1.Visible = false;
                    #endregion

                }
                else
                {
                    SetEmpty();
                    this.Text = "变元管理-新增";
                }
            }
            catch (Exception ex)
            {
                global::BPM.Framework.BPM.ShowError(ex.Message);
            }
        }



        /// <summary>
        /// Each enum value is cast to int and used as a combo index. For example, a Vartype whose
        /// value is 2 selects the third item.
        /// </summary>
        private void SetControlData(VariableEntity entity)
        {
            txtvarcode.Text = entity.Varcode;
            txtvarname.Text = entity.Varname;
            cmbvargenus.SelectedIndex = (int)entity.Vargenus;
            cmbvarstatus.SelectedIndex = (int)entity.Varstatus;
            cmbvartype.SelectedIndex = (int)entity.Vartype;
            txtvarvalue.Text = entity.Varvalue;
        }

        private void SetEmpty()
        {
            varccode = "";
            txtvarcode.Text = "";
            txtvarname.Text = "";
            cmbvargenus.SelectedIndex = GenusNum;
            cmbvarstatus.SelectedIndex = 0;
            cmbvartype.SelectedIndex = 0;
            txtvarvalue.Text = "";
        }

        /// <summary>
        /// In Edit mode the record is fetched again by code to copy its Ccode, so the update
        /// carries the stored key. Add leaves Ccode at the entity's default.
        /// </summary>
        private VariableEntity DataFill()
        {
            VariableEntity entity = new VariableEntity();
            if (nType == NavType.Edit)
            {
                VariableFilter filter = new VariableFilter();
                filter.Varcode = txtvarcode.Text;
                VariableEntity entity1 = new VariableUIP().GetInfo(filter);
                entity.Ccode = entity1.Ccode;
            }
            entity.Varcode = txtvarcode.Text;
            entity.Varname = txtvarname.Text;


            entity.Vargenus = (VariableEntity.Evargenus)cmbvargenus.SelectedIndex;
            entity.Varstatus = (VariableEntity.Evarstatus)cmbvarstatus.SelectedIndex;
            entity.Vartype = (VariableEntity.Evartype)cmbvartype.SelectedIndex;
            entity.Varvalue = txtvarvalue.Text;
            entity.Ocode = OCode;

            return entity;
        }


        /// <summary>
        /// DataFill runs before CheckControl, so in Edit mode the lookup happens even when
        /// validation then stops the save.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                VariableEntity entity = DataFill();
                VariableUIP uip = (VariableUIP)CommonEventUIP;

                if (VarEntity == null)
                {
                    VarEntity = entity;
                }
                if (!CheckControl())
                {
                    return;
                }


                switch (nType)
                {
                    case NavType.Add:

                        // An Insert result of "-1" means the code already exists. A message is
                        // shown and the dialog stays open for correction.
                        string result = uip.Insert(entity);
                        if (result == "-1")
                        {
                            global::BPM.Framework.BPM.ShowMessage("录入的变元代码重复!请重新输入!");
                            return;
                        }

                        // With continuous entry checked, the fields are cleared and the dialog
                        // stays open for the next record.
                        if (ch1.Checked)
                        {
                            this.SetEmpty();
                            this.Text = "变元类型-新增";
                        }
                        else
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        break;

                    case NavType.Edit:

                        uip.Update(entity);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;

                    // View lands here and closes with OK without saving anything.
                    default:
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                global::BPM.Framework.BPM.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// On a modal dialog, setting DialogResult closes the form, which still raises FormClosing.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// CheckIn is called only in Edit mode and only when VarEntity has a non-empty Ccode. Add
        /// and View leave e.Cancel false, so closing goes ahead.
        /// </summary>
        private void FrmAddVariable_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (VarEntity != null)
                {
                    string ucode = VarEntity.Ccode;
                    switch (nType)
                    {
                        case NavType.Add:
                            e.Cancel = false;
                            break;
                        case NavType.Edit:
                            if (ucode != "")
                            {
                                new i6WinformPubUIP().CheckIn("epm_variable", ucode);
                            }
                            break;
                        case NavType.View:
                            e.Cancel = false;
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                global::BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
    }
}
