/*
 * Drives a modal dialog that adds, edits or views one analyse type record, with the caller's nType
 * choosing the mode. Callers set nType, typeccode and OCode before it is shown. On load, the
 * attribute combo is filled from the enum and controls are enabled for the mode. The record is
 * then fetched by typeccode, or the fields are blanked when that is empty. OK copies the controls
 * into a new entity and inserts or updates it through the form's CommonEventUIP; closing an edit
 * session calls CheckIn with the record's ccode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hr.UIProcess.Common;
using BPM.Framework;
using BPM.UIProcess.MA;
using BPM.DataEntity.MA;
using BPM.UIProcess.Common;
namespace BPM.Presentation.MA
{
    public partial class FrmAnalyseTypeEdit : XtraControl.BPMForm
    {

        /// <summary>
        /// Read on Load, OK and closing; it must be set before the form loads, since PageInit uses
        /// it to choose required marks and enabled controls.
        /// </summary>
        public NavType nType;
        /// <summary>
        /// Holds the loaded record, or the first entity built on OK when nothing was loaded; the
        /// closing handler reads its Ccode.
        /// </summary>
        private AnalyseTypeEntity _typeEntity = null;
        public AnalyseTypeEntity TypeEntity
        {
            set { this._typeEntity = value; }
            get { return this._typeEntity; }
        }
        public string OCode=string.Empty;//机构代码
        /// <summary>
        /// A non-blank value makes DataBind load that record; SetEmpty resets it to "" so each
        /// continued insert gets an empty Ccode.
        /// </summary>
        public string typeccode = "";    //决策类型ccode
        private DataTable _analyseTypeListTable;//存放添加的数据
        public FrmAnalyseTypeEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 取得页面已经存在的显示列表的表格
        /// </summary>
        public DataTable AnalyseTypeListTable
        {
            get { return _analyseTypeListTable; }
            set { _analyseTypeListTable = value; }
        }
        private void FrmAddAnalyseType_Load(object sender, EventArgs e)
        {
            PageInit();
        }
        private void PageInit()
        {
            try
            {
                //fill Attribute
                Type itemType = typeof(AnalyseTypeEntity.Eattribute);
                // Items are added in enum order, and SetControlData uses the attribute's integer
                // value as the item index, so a value of 2 selects the third item.
                foreach (AnalyseTypeEntity.Eattribute val in Enum.GetValues(itemType))
                {
                    cmbattribute.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(val));
                }
                cmbattribute.SelectedIndex = 0;

                // Only New and Edit show the code and name labels as required.
                if (nType != NavType.Review)
                {
                    this.lblcode.IsMust = true;
                    this.lblname.IsMust = true;
                }

                SetContorlStatus();

                DataBind();
            }
            catch (Exception ex)
            {
                Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 初始化页面控件值
        /// </summary>
        private void SetContorlStatus()
        {
            // Review locks every editor; Edit locks just the code so an existing record keeps its
            // code.
            if (nType == NavType.Review)
            {
                txttypecode.Enabled = false;
                txttypename.Enabled = false;
                txtremark.Enabled = false;
                ch1.Enabled = false;
                cmbattribute.Enabled = false;
            }
            if (nType == NavType.Edit)//修改
            {
                txttypecode.Enabled = false;  //禁用类型代码
            }
        }
        private void DataBind()
        {
            try
            {
                if (typeccode.Trim() != "")//修改时
                {
                    AnalyseTypeEntity setclass = new AnalyseTypeEntity();
                    AnalyseTypeFilter Filter = new AnalyseTypeFilter();
                    Filter.Ccode = typeccode;
                    setclass = new AnalyseTypeUIP().GetInfo(Filter);
                    SetControlData(setclass);
                    TypeEntity = setclass;
                    if (nType == NavType.Review)
                        this.Text = "决策类型-查看";
                    else
                        this.Text = "决策类型-修改";                        
                    // Continuous entry only makes sense for inserts, so it is hidden when a record
                    // was loaded.
                    ch1.Visible = false;
                }
                else//新建时设置为空
                {
                    SetEmpty();
                    this.Text = "决策类型-新增";
                }
            }
            catch (Exception ex)
            {
                Framework.BPM.ShowError(ex.Message);
            }
        }
        private void SetControlData(AnalyseTypeEntity entity)//给页面控件赋值
        {
            txttypecode.Text = entity.Typecode;
            txttypename.Text = entity.Typename;
            cmbattribute.SelectedIndex = (int)entity.Attribute;
            txtremark.Text = entity.Remark;
        }
        private void SetEmpty()//为空
        {
            typeccode = "";
            this.txttypecode.Text = "";
            this.txttypename.Text = "";
            this.cmbattribute.SelectedIndex = 0;
            this.txtremark.Text = "";
        }
        private AnalyseTypeEntity DataFill()//填充entity
        {
            AnalyseTypeEntity entity = new AnalyseTypeEntity();
            entity.Ccode = typeccode;
            entity.Typecode = txttypecode.Text;
            entity.Typename = txttypename.Text;
            // EditValue is the enum value the ImageComboBoxItem was built with in PageInit, so the
            // cast gives the chosen attribute.
            entity.Attribute = (AnalyseTypeEntity.Eattribute)cmbattribute.EditValue;
            entity.Remark = txtremark.Text;
            // OCode comes from the caller and is not shown on the form.
            entity.Ocode = OCode;
            return entity;
        }
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                AnalyseTypeEntity entity = DataFill();
                AnalyseTypeUIP typeUIP = (AnalyseTypeUIP)base.CommonEventUIP;
                // This runs before validation, so a failed check still leaves TypeEntity set for
                // the closing handler.
                if (TypeEntity == null)
                {
                    TypeEntity = entity;
                }
                // The base form's CheckControl validates the inputs; on failure nothing is saved
                // and the dialog stays open.
                if (!CheckControl()) return;
                switch (nType)
                {
                    case NavType.New://增加类型
                        string result = typeUIP.Insert(entity);
                        // Insert reports a duplicate type code as "-1"; the dialog stays open so
                        // the code can be changed.
                        if (result == "-1")
                        {
                            Framework.BPM.ShowMessage("录入的决策类型代码重复!请重新输入!");
                            return;
                        }
                        else//增加成功重新显示
                        {
                            // With continuous entry checked, the fields are cleared for the next
                            // record and the dialog stays open without setting DialogResult.
                            if (ch1.Checked)
                            {
                                SetEmpty();
                                this.Text = "决策类型-新增";
                            }
                            else
                            {
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                        break;
                    case NavType.Edit://修改类型
                        typeUIP.Update(entity);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                    // Review mode saves nothing and just closes with OK.
                    default:
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                Framework.BPM.ShowError(ex.Message);
            }
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so no explicit Close is needed.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 关闭窗体释放所有资源
        /// </summary>
        private void FrmAddAnalyseType_FormClosing(object sender, FormClosingEventArgs e)
        {
            try 
            {
                // With no entity, for example when a new dialog is cancelled before any OK click,
                // nothing needs releasing.
                if (TypeEntity != null)
                {
                    string ccode = TypeEntity.Ccode;
                    // Only Edit does work here: it calls CheckIn on the "epm_analysetype" table
                    // for a non-empty ccode; New and Review just allow the close.
                    switch (this.nType)
                    {
                        case NavType.New:			//增加页面
                            e.Cancel = false;
                            break;
                        case NavType.Edit:		    //编辑页面
                            //删除资源占用
                            if (ccode != "")
                            {
                                new i6WinformPubUIP().CheckIn("epm_analysetype", ccode);
                            }
                            break;
                        case NavType.Review:		//查看页面
                            e.Cancel = false;
                            break;
                        default: break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while closing are shown but do not set e.Cancel, so the form still
                // closes.
                Framework.BPM.ShowError(ex.Message);
            }
        }
    }
}
