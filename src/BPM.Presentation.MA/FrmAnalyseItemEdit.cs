/*
 * Lets a user create, edit, copy or view one analysis item record, driven by the public fields a
 * caller sets before showing the dialog (nType, IsCopy, analysemode, itemstatus, itemccode,
 * _Itemgenus, OCode and the optional source entities), because Load reads them all. On load,
 * PageInit fills the combos from enums, resets the controls, then loads the stored item through
 * AnalyseItemUIP.GetInfo or copies an indication or performance record into the controls, and
 * finally enables or disables controls for the mode. The three expression button-edits open
 * ExpressionsDefine and rebuild the shared paraDT parameter table from whatever formula was
 * confirmed last. On OK, DataFill turns the controls into an AnalyseItemEntity plus the saveParaDT
 * parameter rows, which are inserted or updated; in modify mode FormClosing calls CheckIn for the
 * item's Ccode.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using BPM.DataEntity.MA;
using BPM.DataEntity.Common;
using Hr.UIProcess.Common;
using BPM.DataEntity;
using BPM;
using BPM.UIProcess.MA;
using System.Data;
using BPM.UIProcess.IC;
using BPM.Presentation.IC;
using BPM.DataEntity.IC;
using BPM.Presentation.Common;
using BPM.UIProcess.Common;

namespace BPM.Presentation.MA
{
    /// <summary>
    /// 项目(新加[nType:NavType.OfNew],修改[nType:NavType.OfModify],查看[nType:NavType.OfBrowse])
    /// </summary>
    public partial class FrmAnalyseItemEdit : BPM.XtraControl.BPMForm
    {
        //Query状态需要赋值的变量
        public Hr.UIProcess.Common.NavType nType;
        //项目状态（分析/预测）
        public int analysemode;
        //项目类别
        public int itemstatus = -1;
        //新建状态需要赋值的项目实体
        public BPM.DataEntity.MA.AnalyseItemEntity itemEntity = null;
        //项目组类型
        public BPM.DataEntity.Common.GroupsEntity gpEntity;
        //old param
        public DataTable paraDT = null;
        //modify param
        private DataTable saveParaDT = new DataTable();
        //项目组织编码
        public string OCode = string.Empty;
        /// <summary>
        /// Unique code of the item to load; when non-empty DataBind filters by it instead of by the
        /// code textbox, and SetControlValue overwrites it with the loaded entity's Ccode.
        /// </summary>
        public string itemccode = "";
        /// <summary>
        /// Ccode of the selected item group, written to entity.Itemtype on save; "-1" is shown as
        /// "项目组" and saved with Fullpath "-1". It is set by the group picker or by SetControlValue,
        /// and is kept together with ebitemtype's text.
        /// </summary>
        public string itemtype = "";
        //项目级别
        public int _Itemgenus = 0;
        //项目列表
        private DataTable _itemListTable = null;
        //项目实体
        private AnalyseItemEntity _itemEntity;

        //指标表达式
        private string _itemexp = string.Empty;
        //是否为复制状态
        private bool _iscopy = false;

        /// <summary>
        /// 项目列表
        /// </summary>
        public DataTable ItemListTable
        {
            get { return _itemListTable; }
            set { _itemListTable = value; }
        }
        /// <summary>
        /// 项目实体
        /// </summary>
        public AnalyseItemEntity ItemEntity
        {
            // Separate from the public itemEntity field; DataBind, btn_ok_Click, DataFill and
            // FormClosing all use itemEntity, not this property.
            get { return _itemEntity; }
            set { _itemEntity = value; }
        }
        /// <summary>
        /// 是否为复制
        /// </summary>
        public bool IsCopy
        {
            // When true, the stored item is loaded as a template: its code and name are not
            // copied, enable flag and status reset to the first entry, parameters are reparsed on
            // save, and OK switches nType to OfNew so the copy is inserted.
            get { return _iscopy; }
            set { _iscopy = value; }
        }
        /// <summary>
        /// 项目表达式
        /// </summary>
        public string ItemExp
        {
            // A non-empty value replaces the stored Itemexpressions when SetControlValue fills the
            // formula editor.
            get { return _itemexp; }
            set { _itemexp = value; }
        }

        //绩效指标实体
        private IndicationEntity _indicationEntity = null;
        /// <summary>
        /// In OfNew mode DataBind prefills the controls from this entity; it takes precedence over
        /// PerformanceEntity when both are set.
        /// </summary>
        public IndicationEntity IndicationEntity
        {
            get { return _indicationEntity; }
            set { _indicationEntity = value; }
        }
        //标杆绩效指标实体
        private PerformanceEntity _performanceEntity = null;
        /// <summary>
        /// Used by DataBind only in OfNew mode and only when IndicationEntity is null.
        /// </summary>
        public PerformanceEntity PerformanceEntity
        {
            get { return _performanceEntity; }
            set { _performanceEntity = value; }
        }


        /// <summary>
        /// Only builds the controls; all data loading waits for Load, so fields a caller assigns
        /// after construction still take effect.
        /// </summary>
        public FrmAnalyseItemEdit()
        {
            InitializeComponent();
        }

        private void FrmNewModelItem_Load(object sender, EventArgs e)
        {
            PageInit();
        }



        #region dialog的初始化

        /// <summary>
        /// The order matters: Setcmb must fill the combo item lists before SetEmpty and
        /// SetControlValue assign SelectedIndex, SetEmpty's defaults must come before DataBind
        /// overwrites them, and control states are set last. Any exception is shown and the dialog
        /// stays open with whatever was filled.
        /// </summary>
        private void PageInit()
        {
            try
            {
                Setcmb();
                if (nType != NavType.OfBrowse)
                {
                    this.lblcode.IsMust = true;
                    this.lblname.IsMust = true;
                    this.lblgroup.IsMust = true;
                }
                // Setting -1 first makes SetEmpty's assignment of analysemode a real change, so
                // rgmode_SelectedIndexChanged runs and shows the matching panel.
                rgmode.SelectedIndex = -1;
                SetEmpty();
                DataBind();
                SetContorlStatus();

            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        #endregion



        /// <summary>
        /// 绑定控件状态
        /// </summary>
        private void SetContorlStatus()
        {
            // Items with _Itemgenus 1 have no group: the group picker, enable combo and mode are
            // locked, the group label loses its required mark, and btn_ok_Click also drops the
            // group editor's IsCheck flag.
            if (_Itemgenus == 1)
            {
                ebitemtype.Enabled = false;
                cmbisshow.Enabled = false;
                lblgroup.IsMust = false;
                rgmode.Enabled = false;
            }
            if (nType == NavType.OfBrowse)
            {
                txtconsultvalue.Enabled = false;
                txtconvalue.Enabled = false;
                txtitemcode.Enabled = false;
                txtitemname.Enabled = false;
                ebfactfunction.Enabled = false;
                ebforecastfunction.Enabled = false;
                ebitemexpressions.Enabled = false;
                ebitemtype.Enabled = false;
                meremark.Enabled = false;
                rgmode.Enabled = false;
                cmbforecastmode.Enabled = false;
                cmbisshow.Enabled = false;
                cmbstatus.Enabled = false;
            }

            // The code is locked when editing an existing item because DataFill looks the stored
            // Ccode up again by this code text.
            if (nType == NavType.OfModify && IsCopy == false)
            {
                txtitemcode.Enabled = false;
            }
            // The row/column combo is always disabled; it is also hidden by the designer settings.
            cmbiscol.Enabled = false;
        }


        /// <summary>
        /// 下拉框数据绑定(行列属性，启用，状态)
        /// </summary>
        private void Setcmb()
        {
            #region 设置行列属性
            //设置行列属性
            Type TypeEnum = typeof(AnalyseItemEntity.EIsCol);
            // Each combo gets one item per enum value in Enum.GetValues order, and the rest of the
            // form converts between SelectedIndex and the enum by plain casts, so these enums must
            // have values 0, 1, 2… with no gaps for index and value to match.
            foreach (var enumValue in Enum.GetValues(TypeEnum))
            {
                // An image index of -1 adds the item without an image.
                cmbiscol.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(enumValue, -1));
            }
            //绑定行列属性默认选择第一项
            cmbiscol.SelectedIndex = 0;
            #endregion

            #region 设置预测模式
            //设置预测模式
            TypeEnum = typeof(AnalyseItemEntity.Eforecastmode);
            foreach (var enumValue in Enum.GetValues(TypeEnum))
            {
                cmbforecastmode.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(enumValue, -1));
            }
            //绑定预测模式默认选择第一项
            cmbforecastmode.SelectedIndex = 0;
            #endregion

            #region 设置启用
            //设置启用
            TypeEnum = typeof(AnalyseItemEntity.Eisshow);
            foreach (var enumValue in Enum.GetValues(TypeEnum))
            {
                cmbisshow.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(enumValue));
            }
            //绑定启用默认选择第一项
            cmbisshow.SelectedIndex = 0;
            #endregion

            #region 设置项目状态
            //设置项目状态
            TypeEnum = typeof(AnalyseItemEntity.Estatus);
            foreach (var enumValue in Enum.GetValues(TypeEnum))
            {
                cmbstatus.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(enumValue));
            }
            //绑定项目状态默认选择第一项
            cmbstatus.SelectedIndex = 0;
            #endregion

        }


        /// <summary>
        /// 清空数据
        /// </summary>
        private void SetEmpty()
        {
            //文本框的清空
            if (nType == NavType.OfNew)
            {
                // The code is cleared only for a new item; in modify or browse mode its current
                // text may be the filter DataBind uses when itemccode is empty.
                txtitemcode.Text = "";
            }
            txtitemname.Text = "";
            txtconvalue.Text = "";
            meremark.Text = "";

            //下拉框的清空
            cmbforecastmode.SelectedIndex = 0;
            cmbiscol.SelectedIndex = 0;
            cmbisshow.SelectedIndex = 0;
            // itemstatus -1 (its default) selects the first status; any other value is used
            // directly as the index, so itemstatus 1 selects the second Estatus entry.
            if (itemstatus == -1)
            {
                cmbstatus.SelectedIndex = 0;
            }
            else
            {
                cmbstatus.SelectedIndex = itemstatus;
            }
            //分析/预测项目
            rgmode.SelectedIndex = analysemode;

            ebfactfunction.Text = "";
            ebforecastfunction.Text = "";
            ebitemexpressions.Text = "";
            // Any paraDT assigned by the caller before showing is discarded here; it is rebuilt
            // later from an imported or edited formula.
            paraDT = null;
            // A fresh empty table so that, when paraDT stays null, DataFill leaves no rows from an
            // earlier save (as in continuous entry) to be sent again.
            saveParaDT = new DataTable();
        }

        private void CreateParaTable()
        {
            paraDT = new DataTable();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void DataBind()
        {
            //修改或者查看
            if (nType == NavType.OfModify || nType == NavType.OfBrowse)
            {
                // Filters by the unique Ccode when the caller supplied one, otherwise by the item
                // code text.
                AnalyseItemFilter filter = new AnalyseItemFilter();
                if (itemccode == "")
                {
                    filter.ItemCode = txtitemcode.Text;
                }
                else
                {
                    //编码(唯一码)
                    filter.Ccode = itemccode;
                }
                // A null result makes SetControlValue throw when it reads Ccode, and PageInit
                // reports that error.
                AnalyseItemEntity infoEntity = new AnalyseItemUIP().GetInfo(filter);

                SetControlValue(infoEntity);
                // Kept so DataFill can append its Ccode to the group path on modify and
                // FormClosing can call CheckIn with it.
                itemEntity = infoEntity;
                if (IsCopy == false)
                {
                    // The continuous-entry checkbox only makes sense when the save will insert,
                    // which here is only in copy mode.
                    this.ch1.Visible = false;
                }

                //设置标题

                if (nType == NavType.OfBrowse)
                {
                    this.Text = "决策项目-查看";
                }
                else if (nType == NavType.OfModify && IsCopy == false)
                {
                    this.Text = "决策项目-修改";
                }
                else
                {
                    // A copy opened from modify mode is titled as a new item because it will be
                    // inserted.
                    this.Text = "决策项目-新增";
                }
            }
            else if (nType == NavType.OfNew)//新增状态绑定关系数据
            {
                this.Text = "决策项目-新增";
                //绩效置入
                if (IndicationEntity != null)
                {
                    // Prefills the controls from a performance indication so the user only needs
                    // to pick a group and confirm.
                    ImportIndicationToControlValue(IndicationEntity);
                }
                //AP置入
                else if (PerformanceEntity != null)
                {
                    ImportPerformanceToControlValue(PerformanceEntity);
                }

            }

        }

        /// <summary>
        /// 导入指标表
        /// </summary>
        /// <param name="indicationEntity"></param>
        /// <returns></returns>
        private void ImportIndicationToControlValue(IndicationEntity indicationEntity)
        {
            try
            {
                //代码
                txtitemcode.Text = indicationEntity.MeasureCode;

                //名称
                txtitemname.Text = indicationEntity.MeasureName;

                //项目组别
                txtconvalue.Text = "";
                ebitemtype.Text = "";

                //行列属性
                cmbforecastmode.SelectedIndex = 0;
                cmbiscol.SelectedIndex = 0;
                //启用
                cmbisshow.SelectedIndex = 0;
                //状态
                cmbstatus.SelectedIndex = 0;
                //分析/预测项目
                rgmode.SelectedIndex = 0;
                //备注
                meremark.Text = indicationEntity.Remark;
                ebfactfunction.Text = "";
                ebforecastfunction.Text = "";
                ebitemexpressions.Text = indicationEntity.Calcformula;
                // Parsing the imported formula now fills paraDT, so DataFill saves its parameter
                // rows even if the user never opens the formula editor.
                paraDT = Expressions.GetExpressionParaList(indicationEntity.Calcformula);


            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 导入标杆绩效表
        /// </summary>
        /// <param name="performanceEntity"></param>
        /// <returns></returns>
        private void ImportPerformanceToControlValue(PerformanceEntity performanceEntity)
        {
            // Does the same as ImportIndicationToControlValue but takes code, name, remark and
            // formula from the performance entity; any error is shown and the remaining fields
            // stay as they were.
            try
            {
                //代码
                txtitemcode.Text = performanceEntity.Performancecode;

                //名称
                txtitemname.Text = performanceEntity.Performancename;

                //项目组别
                txtconvalue.Text = "";
                ebitemtype.Text = "";

                //行列属性
                cmbforecastmode.SelectedIndex = 0;
                cmbiscol.SelectedIndex = 0;
                //启用
                cmbisshow.SelectedIndex = 0;
                //状态
                cmbstatus.SelectedIndex = 0;
                //分析/预测项目
                rgmode.SelectedIndex = 0;
                //备注
                meremark.Text = performanceEntity.Remark;
                ebfactfunction.Text = "";
                ebforecastfunction.Text = "";
                ebitemexpressions.Text = performanceEntity.Calcformula;
                paraDT = Expressions.GetExpressionParaList(performanceEntity.Calcformula);
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 绑定数据(实体到界面)
        /// </summary>
        /// <param name="entity"></param>
        private void SetControlValue(AnalyseItemEntity entity)
        {
            //绑定项目代码和名称

            itemccode = entity.Ccode;
            // In copy mode the code keeps whatever text it had and the name stays empty, so the
            // user must enter a new identity.
            if (IsCopy == false)
            {
                txtitemcode.Text = entity.ItemCode;
                txtitemname.Text = entity.ItemName;
            }
            // Shows the numeric reference value as text, for example 0 becomes "0"; DataFill
            // parses it back with int.Parse.
            txtconvalue.Text = entity.Consultvalue.ToString();
            itemtype = entity.Itemtype;
            // Only genus 0 items belong to a group: Itemtype "-1" shows the fixed text "项目组", any
            // other value is looked up by Ccode to show the group name.
            if (entity.Itemgenus == 0)
            {
                if (entity.Itemtype != "-1")
                {
                    GroupsFilter groupFilter = new GroupsFilter();
                    groupFilter.Ccode = entity.Itemtype;
                    GroupsEntity groupEntity = new GroupsUIP().GetInfo(groupFilter);
                    ebitemtype.Text = groupEntity.Groupname;
                }
                else
                {
                    ebitemtype.Text = "项目组";
                }
            }
            else
            {
                ebitemtype.Text = "";
            }
            // rgmode is assigned before the function and formula texts because its change handler
            // clears the other mode's fields; setting the texts first would erase them. The same
            // holds for cmbforecastmode, whose index 0 clears the forecast function text.
            rgmode.SelectedIndex = (int)entity.Itemmode;
            cmbforecastmode.SelectedIndex = (int)entity.Forecastmode;
            cmbiscol.SelectedIndex = (int)entity.Iscol;
            // A copy starts with the first enable and status entries instead of the source item's
            // values.
            if (IsCopy == false)
            {
                cmbisshow.SelectedIndex = (int)entity.Isshow;
                cmbstatus.SelectedIndex = (int)entity.Status;
            }
            else
            {
                cmbisshow.SelectedIndex = 0;
                cmbstatus.SelectedIndex = 0;
            }
            meremark.Text = entity.Remark;
            ebfactfunction.Text = entity.Factfunction;
            ebforecastfunction.Text = entity.Forecastfunction;
            // ItemExp from the caller wins over the stored formula when it is not empty.
            if (_itemexp == string.Empty || _itemexp == "")
            {
                ebitemexpressions.Text = entity.Itemexpressions;
            }
            else
            {
                ebitemexpressions.Text = _itemexp;
            }



        }

        /// <summary>
        /// 界面数据合并入实体类中
        /// </summary>
        /// <returns></returns>
        private AnalyseItemEntity DataFill()
        {
            // Builds a new entity from the controls; Ccode is filled only when updating, so new
            // items and copies save their parameter rows with the entity's default Ccode as
            // "code".
            AnalyseItemEntity entity = new AnalyseItemEntity();
            //查出编码
            if (nType == NavType.OfModify && IsCopy == false)
            {
                AnalyseItemFilter filter = new AnalyseItemFilter();

                filter.ItemCode = txtitemcode.Text;
                AnalyseItemEntity infoEntity = new AnalyseItemUIP().GetInfo(filter);
                entity.Ccode = infoEntity.Ccode;


            }

            entity.ItemCode = txtitemcode.Text;
            entity.ItemName = txtitemname.Text;
            entity.Itemtype = itemtype;
            entity.Iscol = (AnalyseItemEntity.EIsCol)cmbiscol.SelectedIndex;
            entity.Remark = meremark.Text;
            entity.Itemmode = (AnalyseItemEntity.Eitemmode)rgmode.SelectedIndex;
            entity.Itemexpressions = ebitemexpressions.Text;
            // A blank reference value saves 0; anything that is not an integer, such as "1.5",
            // makes int.Parse throw, and btn_ok_Click shows the error without saving.
            if (txtconvalue.Text.Trim() == "")
            {
                entity.Consultvalue = 0;
            }
            else
            {
                entity.Consultvalue = int.Parse(txtconvalue.Text);
            }
            entity.Forecastmode = (AnalyseItemEntity.Eforecastmode)cmbforecastmode.SelectedIndex;
            entity.Forecastfunction = ebforecastfunction.Text;
            entity.Factfunction = ebfactfunction.Text;
            entity.Itemgenus = (AnalyseItemEntity.Eitemgenus)(_Itemgenus);
            entity.Status = (AnalyseItemEntity.Estatus)cmbstatus.SelectedIndex;
            entity.Isshow = (AnalyseItemEntity.Eisshow)cmbisshow.SelectedIndex;
            entity.Ocode = OCode;
            // Full path for grouped items: new items and copies take the group's FullPath, updates
            // append the item's own Ccode to it, and the root group "-1" saves "-1". For
            // _Itemgenus 1 Fullpath is not set.
            if (_Itemgenus == 0)
            {
                GroupsFilter groupFilter = new GroupsFilter();
                GroupsEntity groupEntity = new GroupsEntity();
                if (entity.Itemtype != "-1")
                {
                    groupFilter.Ccode = entity.Itemtype;
                    groupEntity = new GroupsUIP().GetInfo(groupFilter);
                    if (nType == NavType.OfNew || IsCopy == true)
                    {
                        entity.Fullpath = groupEntity.FullPath;
                    }
                    if (nType == NavType.OfModify && IsCopy == false)
                    {
                        entity.Fullpath = groupEntity.FullPath + itemEntity.Ccode;
                    }
                }
                else
                    entity.Fullpath = "-1";

            }
            // A copy never parsed its formula on load, so the parameters are rebuilt from the
            // formula of the active mode: the item formula for analysis mode, the fact function
            // otherwise.
            if (IsCopy == true)
            {
                if (rgmode.SelectedIndex == 0)
                {
                    paraDT = Expressions.GetExpressionParaList(ebitemexpressions.Text.Trim());
                }
                else
                {
                    paraDT = Expressions.GetExpressionParaList(ebfactfunction.Text.Trim());
                }
            }

            //解析指标表达式存库.
            if (paraDT != null)
            {
                IndicationEntity indicationEntity = new IndicationEntity();
                indicationEntity.IndicationItemEntity = new IndicationItemEntity();
                for (int i = 0; i < paraDT.Rows.Count; i++)
                {
                    DataRow dr = indicationEntity.IndicationItemEntity.epm_performance_para.NewRow();
                    dr["ccode"] = paraDT.Rows[i]["ccode"].ToString();
                    // Line numbers start at 1 in table order, so three parameters get lineid 1, 2
                    // and 3.
                    dr["lineid"] = i + 1;
                    dr["paracode"] = paraDT.Rows[i]["paracode"].ToString();
                    dr["paradescript"] = paraDT.Rows[i]["paradescript"].ToString();
                    dr["paravalue"] = paraDT.Rows[i]["paravalue"].ToString();
                    dr["moduletype"] = "30";
                    dr["funcname"] = paraDT.Rows[i]["funcname"].ToString();
                    dr["code"] = entity.Ccode;
                    dr["funcpos"] = paraDT.Rows[i]["funcpos"].ToString();
                    dr["parapos"] = paraDT.Rows[i]["parapos"].ToString();

                    indicationEntity.IndicationItemEntity.epm_performance_para.Rows.Add(dr);
                }

                // This epm_performance_para table is what Insert or Update receives along with the
                // entity.
                saveParaDT = indicationEntity.IndicationItemEntity.epm_performance_para;
            }

            return entity;

        }


        //依次操作界面的控件
        /// <summary>
        /// 点击项目表达式后执行:
        /// 调出计算表达式界面窗口,
        /// 保证返回确认,
        /// 界面表达式栏被赋值.
        /// </summary>
        private void ebitemexpressions_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                //拿出项目表达式,1.为了做还原处理,2.为了传入表达式编辑框作为初值
                ExpressionsDefine frm = new ExpressionsDefine();
                // Status-type items (_Itemgenus 1) open the editor in the status module type,
                // other items in the non-status type.
                if (this._Itemgenus == 1)
                {

                    frm.ModuleType = ExpressionsDefine.MModuleType.状态项目;
                }
                else
                {
                    frm.ModuleType = ExpressionsDefine.MModuleType.非状态项目;
                }
                frm.Expression = ebitemexpressions.Text;

                // OPCode is passed only in OfModify; a copy still has that type until OK switches
                // it.
                if (nType == NavType.OfModify)
                {
                    frm.OPCode = txtitemcode.Text.Trim();
                }

                // Only a confirmed dialog changes the text and paraDT. The three formula editors
                // share paraDT, so the last one confirmed decides which parameters are saved.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ebitemexpressions.Text = frm.Expression;
                    paraDT = Expressions.GetExpressionParaList(frm.Expression);
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the item formula editor but for the forecast function; a confirmed edit
        /// also replaces paraDT.
        /// </summary>
        private void ebforecastfunction_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ExpressionsDefine frm = new ExpressionsDefine();
                frm.Expression = ebforecastfunction.Text;
                if (this._Itemgenus == 1)
                {
                    frm.ModuleType = ExpressionsDefine.MModuleType.状态项目;
                }
                else
                {
                    frm.ModuleType = ExpressionsDefine.MModuleType.非状态项目;
                }
                if (nType == NavType.OfModify)
                {
                    frm.OPCode = txtitemcode.Text.Trim();
                }
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ebforecastfunction.Text = frm.Expression;
                    paraDT = Expressions.GetExpressionParaList(frm.Expression);
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Same flow for the fact function; a confirmed edit replaces paraDT, and in copy mode
        /// DataFill reparses this text when the forecast mode is active.
        /// </summary>
        private void ebfactfunction_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ExpressionsDefine frm = new ExpressionsDefine();
                frm.Expression = ebfactfunction.Text;
                if (this._Itemgenus == 1)
                {
                    frm.ModuleType = ExpressionsDefine.MModuleType.状态项目;
                }
                else
                {
                    frm.ModuleType = ExpressionsDefine.MModuleType.非状态项目;
                }
                if (nType == NavType.OfModify)
                {
                    frm.OPCode = txtitemcode.Text.Trim();
                }
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ebfactfunction.Text = frm.Expression;
                    paraDT = Expressions.GetExpressionParaList(frm.Expression);
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Browse mode saves nothing; OK just closes the dialog with DialogResult.OK.
                if (nType == NavType.OfBrowse)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
                if (_Itemgenus == 1)
                {
                    // Items without a group turn off the group editor's IsCheck flag before
                    // CheckControl runs.
                    ebitemtype.IsCheck = false;
                }
                AnalyseItemEntity entity = new AnalyseItemEntity();
                //进行录入检查.
                if (!CheckControl())
                {
                    return;
                }
                // The analysis mode needs an item formula; the forecast mode has no such check
                // here.
                if (rgmode.SelectedIndex == 0)
                {
                    if (ebitemexpressions.Text.Trim() == "")
                    {
                        BPM.Framework.BPM.ShowMessage("请录入项目公式!");
                        return;
                    }
                }

                //数据传入实体
                entity = DataFill();

                AnalyseItemUIP UIP = null;

                // Grouped items (_Itemgenus 0) save through CommonEventUIP cast to AnalyseItemUIP,
                // other items through a new AnalyseItemUIP.
                UIP = _Itemgenus == 0 ? (AnalyseItemUIP)CommonEventUIP : new AnalyseItemUIP();


                // DataFill has already run with the original type; from here on a copy is handled
                // as a new item, including in FormClosing.
                if (IsCopy == true)
                {
                    nType = NavType.OfNew;
                }
                // Set before the save so FormClosing works with the entity just saved.
                itemEntity = entity;
                switch (nType)
                {
                    case NavType.OfNew:
                        //传入数据库.
                        string resultvalue = UIP.Insert(entity, saveParaDT);
                        // "-1" from Insert means the code already exists; the dialog stays open
                        // for correction.
                        if (resultvalue == "-1")
                        {
                            BPM.Framework.BPM.ShowMessage("录入的项目代码重复!请重新输入!");
                            return;
                        }

                        // For continuous entry the group name and Ccode are saved before SetEmpty
                        // clears the form and then restored, so the next item lands in the same
                        // group.
                        string groupname = ebitemtype.Text;
                        string itemgroup = itemtype;
                        if (ch1.Checked == true)
                        {
                            SetEmpty();
                            ebitemtype.Text = groupname;
                            itemtype = itemgroup;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }

                        break;
                    case NavType.OfModify:

                        //更新数据
                        if (UIP.Update(entity, saveParaDT) > 0)
                        {
                            BPM.Framework.BPM.ShowMessage("更新成功!");
                        }
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                    default:
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // On a dialog shown with ShowDialog, setting DialogResult closes it, which also runs
            // FormClosing.
            this.DialogResult = DialogResult.Cancel;
        }

        private void ebitemtype_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Shows only item-type groups; the text and itemtype change together only after OK
                // with a chosen group.
                GroupSelect frm = new GroupSelect();
                frm.GroupType = BPM.DataEntity.Common.GroupsEntity.Egrouptype.项目组;
                DialogResult dr = frm.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    GroupsEntity Entity = frm.GroupsEntity;
                    // OK with no group selected shows the message through the catch below; the
                    // dialog is disposed first because the later Close and Dispose are skipped.
                    if (Entity == null)
                    {
                        frm.Dispose();
                        throw new Exception("请选择一个项目组，再操作!");
                    }
                    ebitemtype.Text = Entity.Groupname;
                    itemtype = Entity.Ccode;
                }
                frm.Close();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// The two panels share the same position, so exactly one is visible; switching clears the
        /// hidden mode's fields so the saved entity carries only the active mode's data.
        /// </summary>
        private void rgmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rgmode.SelectedIndex == 0)
            {
                bpmXtraPanelContrl2.Visible = true;
                bpmXtraPanelContrl3.Visible = false;
                txtconvalue.Text = "";
                ebforecastfunction.Text = "";
                ebfactfunction.Text = "";
            }
            else if (rgmode.SelectedIndex == 1)
            {
                bpmXtraPanelContrl2.Visible = false;
                bpmXtraPanelContrl3.Visible = true;
                cmbforecastmode.SelectedIndex = 0;
                ebitemexpressions.Text = "";

            }
        }

        #region 预测模型专用控件
        /// <summary>
        /// Forecast mode index 0 disables and clears the forecast function; indexes 1 and 2 enable
        /// it without changing its text.
        /// </summary>
        private void cmbforecastmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbforecastmode.SelectedIndex)
            {
                case 0:
                    ebforecastfunction.Enabled = false;
                    ebforecastfunction.Text = "";
                    break;
                case 1:
                    ebforecastfunction.Enabled = true;
                    break;
                case 2:
                    ebforecastfunction.Enabled = true;
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void cmbisshow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the second enable entry while the second status entry is selected asks for
            // confirmation; Cancel resets the index to 0, which fires this handler again but
            // without a prompt.
            if (cmbisshow.SelectedIndex == 1 && cmbstatus.SelectedIndex == 1)
            {
                DialogResult result = MessageBox.Show("该项目已被引用，确认要设置为禁用状态吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Cancel)
                {
                    cmbisshow.SelectedIndex = 0;
                }
            }

        }

        private void FrmNewModelItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing happens when no item was loaded or saved, as with a new item that is
            // cancelled.
            if (itemEntity != null)
            {
                string code = itemEntity.Ccode;
                switch (nType)
                {
                    case NavType.OfNew:
                        e.Cancel = false;
                        break;
                    case NavType.OfModify:
                        // For a modified item with a non-empty Ccode, CheckIn is called with the
                        // table name "epm_analyseitem" and that code; new and browse modes leave
                        // closing unchanged.
                        if (code != "")
                            new i6WinformPubUIP().CheckIn("epm_analyseitem", code);
                        break;
                    case NavType.OfBrowse:
                        e.Cancel = false;
                        break;
                    default:
                        break;
                }
            }
        }



    }
}
