/*
 * Lists decision analysis models for one group type and lets the user add, delete, share, publish
 * and run them. The type code given to the constructor picks the path: "05" works on base analysis
 * models read through AnalyseModelUIP, any other value on item models read through GroupModelUIP.
 * On Load the toolbar is built and the group tree is created, and each tree selection calls
 * SelectNode. SelectNode fetches rows and hands them to SetDataListTable, which reshapes both
 * kinds into the shared tempDT with one fixed set of column names, so the grid and every toolbar
 * handler read the same fields. Most handlers first confirm through CheckDataIsExist that the
 * chosen record still exists. Running an analysis deserializes the user's saved parameters and
 * passes them to the analysis window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using BPM.DataEntity.MA;
using BPM.DataEntity.Common;
using BPM.Framework;
using BPM.UIProcess.MA;
using BPM.UIProcess.Common;
using BPM.DataEntity.IC;
using BPM.Presentation.Common;
using Hr.UIProcess.Common;

namespace BPM.Presentation.MA
{
	// 决策模型分析窗体
	public partial class FrmDecisionModelAnalyse : BPM.XtraControl.BPMForm
	{
        #region 窗体设计控件
        /// <summary>
        /// Designer-created controls; InitializeComponent creates and lays them out, and Dispose
        /// releases the components container.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private NG.Windows.Forms.NGToolStrip ngToolStrip1;
        private BPM.XtraControl.BPMTreeView tv;
        private System.Windows.Forms.Splitter splitter1;
        private BPM.XtraControl.BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn ccode;
        private DevExpress.XtraGrid.Columns.GridColumn modelcode;
        private DevExpress.XtraGrid.Columns.GridColumn modelname;
        private DevExpress.XtraGrid.Columns.GridColumn analysetype;
        private DevExpress.XtraGrid.Columns.GridColumn groupname;
        #endregion
		/// <summary>
		/// Group type code given to the constructor. "05" selects every base-model branch below;
		/// "06" is also tested where the item kind must be named explicitly.
		/// </summary>
		private string _grouptype;
        /// <summary>
        /// Group ccode of the last row used by publish or analyse. It stays set after those
        /// handlers return, and it is handed on to FrmAnalyseCondition.
        /// </summary>
        public string groupccode = string.Empty;
        /// <summary>
        /// Organization code, copied from BPMAppInfoEntity on Load and used for tree building and
        /// model lookups.
        /// </summary>
        private string OCode = string.Empty;
        /// <summary>
        /// Grid data source with one schema for both model kinds. DataBind creates it and
        /// SetDataListTable clears and refills it.
        /// </summary>
        private DataTable tempDT;
        private NavType nType;

		/// <summary>
		/// Registers the same toolbar handlers as the other constructor except refresh. It leaves
		/// _grouptype null, so every "05" test takes its item-model branch.
		/// </summary>
		public FrmDecisionModelAnalyse()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            //注册事件
            this.ueAdd += new EventHandler(FrmDecisionModelAnalyse_ueAdd);
            this.ueDelete += new EventHandler(FrmDecisionModelAnalyse_ueDelete);
            this.ueExit += new EventHandler(FrmDecisionModelAnalyse_ueExit);
            this.ueCreate += new EventHandler(FrmDecisionModelAnalyse_ueCreate);
            this.ueAssign += new EventHandler(FrmDecisionModelAnalyse_ueAssign);
            this.ueQuery += new EventHandler(FrmDecisionModelAnalyse_ueQuery);
            this.ueSetup += new EventHandler(FrmDecisionModelAnalyse_ueSetup);
		}

        /// <summary>
        /// Takes the group type code: "05" means base models and any other value item models.
        /// </summary>
        public FrmDecisionModelAnalyse(string para)
        {
            // Stored first because the title choice at the end and every later handler branch read
            // it.
            _grouptype = para;
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            //注册事件
            this.ueAdd += new EventHandler(FrmDecisionModelAnalyse_ueAdd);
            this.ueDelete += new EventHandler(FrmDecisionModelAnalyse_ueDelete);
            this.ueExit += new EventHandler(FrmDecisionModelAnalyse_ueExit);
            this.ueCreate += new EventHandler(FrmDecisionModelAnalyse_ueCreate);
            // Refresh is only wired in this constructor. It rebuilds the table schema and the tree
            // through DataBind.
            this.ueRefresh += new EventHandler(FrmDecisionModelAnalyse_ueRefresh);
            this.ueAssign += new EventHandler(FrmDecisionModelAnalyse_ueAssign);
            this.ueQuery += new EventHandler(FrmDecisionModelAnalyse_ueQuery);
            this.ueSetup += new EventHandler(FrmDecisionModelAnalyse_ueSetup);
            // The title set here is set again in PageInit with the same rule.
            if (_grouptype == "05")
            {
                this.Text = "基础模型分析";
            }
            else
            {
                this.Text = "项目模型分析";
            }
        }

        #region 窗体Load事件
        /// <summary>
        /// OCode is cached before CreateToolBar and PageInit run, because tree building and the
        /// first data load read it.
        /// </summary>
        private void FrmDecisionModelAnalyse_Load(object sender, System.EventArgs e)
        {
            OCode = BPMAppInfoEntity.OCode;
            CreateToolBar();
            PageInit();
        }
        #endregion

        #region 工具栏

        /// <summary>
        /// Creates the standard buttons from the key string, then relabels create, assign and setup
        /// as analyse, publish and share. Their images are loaded from resources afterwards; for
        /// publish, SetButtonProperty gets an empty image file name.
        /// </summary>
        private void CreateToolBar()
        {
            ngToolStrip1.ButtonKey = "#10100110000001110001000010000000011";
            ngToolStrip1.CreateButtonByKey();
            ngToolStrip1.SetButtonProperty("tbb_create", "分析", "分析", "analyse.gif");
            ngToolStrip1.SetButtonProperty("tbb_assign", "发布", "发布", "");
            ngToolStrip1.SetButtonProperty("tbb_setup", "共享", "共享", "share.gif");

            // Each image comes from a new CommonOperateUIP resource lookup and is cast to Image.
            ngToolStrip1.SetButtonImage("tbb_create", (Image)new BPM.UIProcess.Common.CommonOperateUIP().GetResObject("analyse"));
            ngToolStrip1.SetButtonImage("tbb_setup", (Image)new BPM.UIProcess.Common.CommonOperateUIP().GetResObject("share"));
            ngToolStrip1.SetButtonImage("tbb_assign", (Image)new BPM.UIProcess.Common.CommonOperateUIP().GetResObject("publish"));
            // At this point no rows are bound, so the call returns at once. It only takes effect
            // when called again from grid clicks.
            SetToolBarStatus();
        }

        /// <summary>
        /// Sets the share button from the focused row's status, for item models only: status "0"
        /// disables it and any other value enables it. Base models are not touched here, because
        /// PageInit disables share for them once. With no selection nothing changes.
        /// </summary>
        private void SetToolBarStatus()
        {
            if (gridView1.SelectedRowsCount < 1)
            {
                return;
            }
            // Reads the focused row rather than the selected ones, so with several rows selected
            // the focused row decides.
            DataRow dr = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            if (_grouptype != "05")
            {
                if (dr["status"].ToString() == "0")
                {
                    ngToolStrip1.SetButtonEnable("tbb_setup", false);
                }
                else
                {
                    ngToolStrip1.SetButtonEnable("tbb_setup", true);
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Opens the item model dialog for the group selected in the tree. The dialog is prefilled
        /// with the group's name, ccode and full path, and that group's list is reloaded when the
        /// dialog returns OK. A node whose tag is not a GroupsEntity does nothing. Any exception,
        /// including one from a missing selected node, is shown as an error.
        /// </summary>
        private void FrmDecisionModelAnalyse_ueAdd(object sender, System.EventArgs e)
        {
            try
            {
                GroupsEntity _groupEntity = (GroupsEntity)tv.SelectedNode.Tag;
                if (_groupEntity != null)
                {
                    FrmItemAnalyseModel frm = new FrmItemAnalyseModel();
                    frm.ebitemgroup.Text = _groupEntity.Groupname;
                    frm.groupccode = _groupEntity.Ccode;
                    frm.itemfullpath = _groupEntity.FullPath;
                    frm.OCode = OCode;
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        SelectNode(_groupEntity);
                    }
                    // Disposed whatever the dialog returned.
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Removes an item model from the current group. In order, it checks for a selection, that
        /// the record still exists, and that the model is not published to the cockpit. It then
        /// asks for confirmation and, for shared models, for a second one. Finally it deletes
        /// either the share entry or the group link, depending on status, and reloads the group.
        /// </summary>
        private void FrmDecisionModelAnalyse_ueDelete(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                string ccode = "";
                string groupcode = "";
                string status = "";
                string modelccode = "";
                // Values are read only in RowSelect mode; in any other mode they stay empty
                // strings and the checks below run with an empty code. When several rows are
                // selected, the last one enumerated wins.
                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in gridView1.GetSelectedRows())
                    {
                        DataRow thisRow = gridView1.GetDataRow(i);
                        ccode = thisRow["itemmodelccode"].ToString();
                        groupcode = thisRow["groupccode"].ToString();
                        status = thisRow["status"].ToString();
                        modelccode = thisRow["ccode"].ToString();
                    }
                }
                // CheckDataIsExist returns true when its lookup finds no row, so true here means
                // the record is gone. The lookup uses itemmodelccode under the item-model path.
                if (CheckDataIsExist(ccode, _grouptype) == true)
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }

                //检查是否已发布到管理驾驶舱
                bool isfx = new AnalyseModelUIP().CheckDelete(ccode, 1, 1);
                // CheckDelete gets the item model code with two flags of 1; a true result blocks
                // the delete before the user is even asked.
                if (isfx)
                {
                    BPM.Framework.BPM.ShowMessage("该项目模型已发布到管理驾驶舱,不能删除!");
                    return;
                }

                // Cancel is the default button, so pressing Enter does not delete.
                DialogResult _result = System.Windows.Forms.MessageBox.Show("确认删除吗?", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (_result == DialogResult.OK)
                {

                    //共享模型已被其它人员共享,是否删除?
                    ModelShareFilter _sharefilter = new ModelShareFilter();
                    _sharefilter.Relactioncode = ccode;
                    _sharefilter.Source = (int)ModelShareEntity.ModelType.AnalyseItem;
                    // Counts share records for this item model under source AnalyseItem.
                    int modelsharecount = new ModelShareUIP().GetModelShareCount(_sharefilter);
                    // A second confirmation is asked only when the count exceeds one and the row
                    // has status "1". Example: count 2 with status "1" asks; count 1, or status
                    // "0", goes straight on.
                    if (modelsharecount > 1 && status == "1")
                    {
                        DialogResult result = System.Windows.Forms.MessageBox.Show("该项目模型已被其它人员共享,是否确认删除?", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // Status "0" rows are removed from the share table for the logged-in user, and
                    // status "1" rows through the group-model link. Any other status deletes
                    // nothing but still reloads. A zero return is turned into an exception, so the
                    // catch shows it and the reload is skipped.
                    if (status == "0")
                    {
                        if (new ModelShareUIP().Delete(ccode, BPMAppInfoEntity.LoginID, (int)ModelShareEntity.ModelType.AnalyseItem) == 0)
                        {
                            throw new Exception("项目共享模型删除失败!");
                        }
                    }
                    else if (status == "1")
                    {
                        if (new GroupModelUIP().Delete(groupcode, modelccode, BPMAppInfoEntity.LoginID) == 0)
                        {
                            throw new Exception("删除失败!");
                        }
                    }

                    // Reloads from the tree's current node rather than from the row's group, so
                    // the list shown stays the one the user was browsing.
                    GroupsEntity _groupEntity = (GroupsEntity)tv.SelectedNode.Tag;
                    SelectNode(_groupEntity);
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Opens the share settings dialog for the focused row. Base models share by ccode with
        /// type AnalyseBase, and item models by itemmodelccode with AnalyseItem. Both paths
        /// re-check existence first. No selection returns silently, and exceptions are not caught
        /// here.
        /// </summary>
        private void FrmDecisionModelAnalyse_ueSetup(object sender, System.EventArgs e)
        {
            if (gridView1.SelectedRowsCount < 1)
            {
                return;
            }
            DataRow thisRow = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            string ccode = "";
            if (_grouptype == "05")
            {
                ccode = thisRow["ccode"].ToString();
                if (CheckDataIsExist(ccode, _grouptype) == true)
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }
                FrmShareSet share = new FrmShareSet((int)ModelShareEntity.ModelType.AnalyseBase);
                share.Relactioncode = thisRow["ccode"].ToString();
                share.ShowDialog();
                share.Dispose();
            }
            else
            {
                ccode = thisRow["itemmodelccode"].ToString();
                if (CheckDataIsExist(ccode, _grouptype) == true)
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }
                FrmShareSet share = new FrmShareSet((int)ModelShareEntity.ModelType.AnalyseItem);
                share.Relactioncode = thisRow["itemmodelccode"].ToString();
                share.ShowDialog();
                share.Dispose();
            }
        }

        /// <summary>
        /// Asks for query conditions in FrmModelQuery and replaces the grid contents with the
        /// matching models, regardless of the tree selection. WindowType 1 or 2 tells the dialog
        /// which kind of model is being searched.
        /// </summary>
        public void FrmDecisionModelAnalyse_ueQuery(object sender, System.EventArgs e)
        {
            try
            {
                FrmModelQuery _FrmModelQuery = new FrmModelQuery();
                if (_grouptype == "05")
                {
                    _FrmModelQuery.WindowType = 1;
                }
                else
                {
                    _FrmModelQuery.WindowType = 2;
                }
                GroupModelFilter _groupmodelfilter = new GroupModelFilter();
                AnalyseModelFilter _filter = new AnalyseModelFilter();
                _FrmModelQuery.ShowDialog();
                // Model code and analysis type go into the analyse-model filter for both kinds.
                // Model name goes there for base models but into the group-model filter for item
                // models. An empty answer adds no condition.
                if (_FrmModelQuery.ModelCode != "")
                {
                    if (_grouptype == "05")
                    {
                        _filter.ModelCode = _FrmModelQuery.ModelCode;
                    }
                    else
                    {
                        _filter.ModelCode = _FrmModelQuery.ModelCode;
                    }
                }
                if (_FrmModelQuery.ModelName != "")
                {
                    if (_grouptype == "05")
                    {
                        _filter.ModelName = _FrmModelQuery.ModelName;
                    }
                    else
                    {
                        _groupmodelfilter.ItemModelName = _FrmModelQuery.ModelName;
                    }
                }
                if (_FrmModelQuery.AnalyseType != "")
                {
                    if (_grouptype == "05")
                    {
                        _filter.Analysetype = _FrmModelQuery.AnalyseType;
                    }
                    else
                    {
                        _filter.Analysetype = _FrmModelQuery.AnalyseType;
                    }
                }
                // Disposed only after all three answers have been read.
                _FrmModelQuery.Dispose();
                                        
                // The login ID is sent as Refreshman so the share-aware list is built for the
                // current user.
                _filter.Refreshman = BPMAppInfoEntity.LoginID;
                DataTable tmpDT = null;
                if (_grouptype == "05")
                {
                    _filter.Ocode = BPMAppInfoEntity.OCode;
                    _filter.Source = (int)ModelShareEntity.ModelType.AnalyseBase;
                    tmpDT = new AnalyseModelUIP().GetListByShare(_filter);
                }
                else
                {
                    // For item models, the analyse-model filter first finds the base models that
                    // match code, type and source AnalyseBase. Their ccodes then restrict the
                    // group-model query through WhereQueryStr.
                    _filter.Ocode = BPMAppInfoEntity.OCode;
                    _filter.Source = (int)ModelShareEntity.ModelType.AnalyseBase;
                    DataTable _analysemodelDT = new AnalyseModelUIP().GetListByShare(_filter);
                    if (_analysemodelDT.Rows.Count > 0)
                    {
                        _groupmodelfilter.WhereQueryStr = GetFilterStrs(_analysemodelDT);
                    }
                    else
                    {
                        // When no base model matches, the single quoted empty value '' is passed,
                        // because GetFilterStrs would return an empty string for an empty table.
                        _groupmodelfilter.WhereQueryStr = "''";
                    }
                    _groupmodelfilter.Logid = BPMAppInfoEntity.LoginID;
                    _groupmodelfilter.Ocode = BPMAppInfoEntity.OCode;
                    _groupmodelfilter.Source = (int)ModelShareEntity.ModelType.AnalyseItem;
                    tmpDT = new GroupModelUIP().GetListByShare(_groupmodelfilter);
                }
                // A null result leaves the grid unchanged.
                if (tmpDT != null)
                {
                    SetDataListTable(tmpDT);
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Publishes the selected model. It checks that the model still exists and that saved
        /// analysis parameters exist for this user and group, then opens FrmDataPublish with the
        /// model's name and code. Without saved parameters the user is asked to set analysis
        /// conditions first. Exceptions are shown as warnings.
        /// </summary>
        private void FrmDecisionModelAnalyse_ueAssign(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一个模型!");
                    return;
                }
                string ccode = "";
                string itemccode = "";
                string modelname = "";
                // The last selected row wins. It also overwrites the public groupccode field,
                // which stays set after this handler returns.
                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in gridView1.GetSelectedRows())
                    {
                        DataRow thisRow = gridView1.GetDataRow(i);
                        ccode = thisRow["ccode"].ToString();
                        this.groupccode = thisRow["groupccode"].ToString();
                        itemccode = thisRow["itemmodelccode"].ToString();
                        modelname = thisRow["modelname"].ToString();
                    }
                }
                // Existence is checked on ccode for base models and on itemmodelccode for item
                // models, since CheckDataIsExist queries a different source for each group type.
                string modelccode = "";
                if (_grouptype == "05")
                {
                    modelccode = ccode;
                }
                else
                {
                    modelccode = itemccode;
                }
                if (CheckDataIsExist(modelccode, _grouptype) == true)
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }
                AnalyseModelFilter _filter = new AnalyseModelFilter();
                _filter.Ccode = ccode;
                _filter.Ocode = OCode;
                AnalyseModelEntity _modelEntity = new AnalyseModelUIP().GetInfo(_filter);
                SaveParaFilter _savefilter = new SaveParaFilter();
                // Saved parameters are keyed by the base model ccode for both kinds. The group
                // code, when it is set, is added as a further key.
                _savefilter.Modelccode = ccode;
                // Maps the group type to the saved-parameter model type: "05" gives 1, "06" gives
                // 2, and any other code leaves 0.
                int _modeltype = 0;
                if (_grouptype == "05")
                {
                    _modeltype = 1;
                }
                else if (_grouptype == "06")
                {
                    _modeltype = 2;
                }
                _savefilter.Modeltype = _modeltype;//1基础 2项目
                _savefilter.Usercode = BPMAppInfoEntity.LoginID;
                if (groupccode != string.Empty)
                {
                    _savefilter.GroupCcode = groupccode;
                }
                // Any saved row for this user, model, type and group counts as a model ready to
                // publish.
                DataTable tmpDT = new SaveParaUIP().GetInfo(_savefilter);
                if (tmpDT.Rows.Count > 0)
                {
                    FrmDataPublish tmp = new FrmDataPublish();
                    tmp.Title = "经营分析模型发布";
                    tmp.RelationName = modelname;
                    tmp.RelationType = "modelanalyse";
                    // Publishing uses ModelType 0 with the base ccode for base models, and 1 with
                    // the item ccode for item models. This 0/1 pair differs from the 1/2 used for
                    // saved parameters above.
                    if (_grouptype == "05")
                    {
                        tmp.ModelType = 0;
                        tmp.Relationccode = ccode;
                    }
                    else
                    {
                        tmp.ModelType = 1;
                        tmp.Relationccode = itemccode;
                    }
                    tmp.ShowDialog();
                    tmp.Dispose();
                }
                else
                {
                    BPM.Framework.BPM.ShowMessage("该模型还未设置分析条件,请先设置分析条件再发布!");
                    return;
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowWarning(ex.Message);
            }
        }

        /// <summary>
        /// Recreates tempDT and the tree. The grid keeps its current DataSource until
        /// SetDataListTable binds the new table.
        /// </summary>
        private void FrmDecisionModelAnalyse_ueRefresh(object sender, System.EventArgs e)
        {
            DataBind();
        }

        /// <summary>
        /// Runs the analysis for the selected model. When saved parameters exist for this user,
        /// model type and group, they are deserialized and the analysis window opens with them.
        /// Otherwise FrmAnalyseCondition opens in AddNew mode so that conditions can be set first.
        /// </summary>
        private void FrmDecisionModelAnalyse_ueCreate(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一个模型!");
                    return;
                }
                string ccode = "";
                string itemccode = "";
                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in gridView1.GetSelectedRows())
                    {
                        DataRow thisRow = gridView1.GetDataRow(i);
                        // Index 0 is ccode, the first column DataBind adds to tempDT, so this
                        // reads the same value as thisRow["ccode"].
                        ccode = thisRow[0].ToString();
                        this.groupccode = thisRow["groupccode"].ToString();
                        itemccode = thisRow["itemmodelccode"].ToString();
                    }
                }
                string modelccode = "";
                if (_grouptype == "05")
                {
                    modelccode = ccode;
                }
                else
                {
                    modelccode = itemccode;
                }
                // Same existence rule as publish: the base ccode for "05", the item ccode
                // otherwise.
                if (CheckDataIsExist(modelccode, _grouptype) == true)
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }
                AnalyseModelFilter _filter = new AnalyseModelFilter();
                _filter.Ccode = ccode;
                _filter.Ocode = OCode;
                // The model entity is fetched once and passed to whichever window opens next.
                AnalyseModelEntity _modelEntity = new AnalyseModelUIP().GetInfo(_filter);
                SaveParaFilter _savefilter = new SaveParaFilter();
                _savefilter.Modelccode = ccode;
                int _modeltype = 0;
                if (_grouptype == "05")
                {
                    _modeltype = 1;
                }
                else if (_grouptype == "06")
                {
                    _modeltype = 2;
                }
                _savefilter.Modeltype = _modeltype;//1基础 2项目
                _savefilter.Usercode = BPMAppInfoEntity.LoginID;
                if (groupccode != string.Empty)
                {
                    _savefilter.GroupCcode = groupccode;
                }
                DataTable tmpDT = new SaveParaUIP().GetInfo(_savefilter);
                if (tmpDT.Rows.Count > 0)
                {
                    // GetEntityInfo returns the serialized SaveParaEntity bytes for the same
                    // filter that found the row.
                    byte[] read = new SaveParaUIP().GetEntityInfo(_savefilter);
                    SaveParaEntity entity = this.Deserialization(read);
                    OpenModelAnalyseWindow(entity, _modelEntity);
                }
                else
                {
                    // The condition form receives the model, the group type and the group code of
                    // the last selected row.
                    FrmAnalyseCondition FrmAnalyseCondition = new FrmAnalyseCondition();
                    FrmAnalyseCondition._modelEntity = _modelEntity;
                    FrmAnalyseCondition._grouptype = _grouptype;
                    FrmAnalyseCondition.groupccode = this.groupccode;
                    FrmAnalyseCondition.nType = NavType.AddNew;
                    FrmAnalyseCondition.ShowDialog();
                    FrmAnalyseCondition.Dispose();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

        private void FrmDecisionModelAnalyse_ueExit(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Opens the model edit dialog in Modify mode for the focused row and reloads the current
        /// tree group after OK. The existence check always passes "05", so the code is looked up
        /// among base analysis models for both group types. The code read is column 0, which is the
        /// base model ccode.
        /// </summary>
        private void bpmGridControl1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }
                SetToolBarStatus();
                string code = "";
                if (this.gridView1.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in gridView1.GetSelectedRows())
                    {
                        // Each pass reads the focused row, not row i, so the loop yields the
                        // focused row's code however many rows are selected.
                        DataRow thisRow = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                        code = thisRow[0].ToString();
                    }
                }
                if (CheckDataIsExist(code, "05") == true)
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }

                GroupsEntity _groupEntity = (GroupsEntity)tv.SelectedNode.Tag;
                FrmAnalyseModelEdit FrmAnalyseModelEdit = new FrmAnalyseModelEdit();
                FrmAnalyseModelEdit.nTypes = NavType.Modify;
                FrmAnalyseModelEdit.modelccode = code;
                FrmAnalyseModelEdit.OCode = OCode;
                FrmAnalyseModelEdit.gpEntity = _groupEntity;
                // The edit dialog gets BaseAnalyse unless the group type is exactly "06", which
                // gives ItemAnalyse.
                int tp = (int)GroupsEntity.Egrouptype.BaseAnalyse;
                if (_grouptype == "06")
                {
                    tp = (int)GroupsEntity.Egrouptype.ItemAnalyse;
                }
                FrmAnalyseModelEdit.groutype = (GroupsEntity.Egrouptype)tp;
                if (FrmAnalyseModelEdit.ShowDialog(this) == DialogResult.OK)
                {
                    SelectNode(_groupEntity);
                }
                // Closed and disposed whatever the dialog returned.
                FrmAnalyseModelEdit.Close();
                FrmAnalyseModelEdit.Dispose();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

        }

        private void bpmGridControl1_Click(object sender, System.EventArgs e)
        {
            // Keeps the share button in step with the row just clicked.
            SetToolBarStatus();
        }
        #endregion

        #region 事件方法

        /// <summary>
        /// Sets button availability and the title per group type, then loads the tree. For base
        /// models, add, delete and share stay disabled for the life of the form, since
        /// SetToolBarStatus leaves base models alone. For item models, share is left to
        /// SetToolBarStatus.
        /// </summary>
        private void PageInit()
        {
            try
            {
                if (_grouptype == "05")
                {
                    ngToolStrip1.SetButtonEnable("tbb_add", false);
                    ngToolStrip1.SetButtonEnable("tbb_delete", false);
                    ngToolStrip1.SetButtonEnable("tbb_setup", false);
                    this.Text = "基础模型分析";
                }
                else
                {
                    ngToolStrip1.SetButtonEnable("tbb_add", true);
                    ngToolStrip1.SetButtonEnable("tbb_delete", true);
                    this.Text = "项目模型分析";
                }
                DataBind();
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Creates a fresh tempDT with the eight string columns that the grid columns and all
        /// handlers read by name. These include groupccode, itemmodelccode and status, which have
        /// no visible grid column. It then builds the tree and expands and checks the first root
        /// node, so CreateTree is expected to leave at least one root.
        /// </summary>
        private void DataBind()
        {
            tempDT = new DataTable();
            tempDT.Columns.Add("ccode");
            tempDT.Columns.Add("modelcode");
            tempDT.Columns.Add("modelname");
            tempDT.Columns.Add("analysetype");
            tempDT.Columns.Add("groupname");
            tempDT.Columns.Add("groupccode");
            tempDT.Columns.Add("itemmodelccode");
            tempDT.Columns.Add("status");

            this.CreateTree();
            this.tv.Nodes[0].Expand();
            this.tv.Nodes[0].Checked = true;
        }

        private void CreateTree()
        {
            GroupsUIP _group = new GroupsUIP();
            // Parses the group type as a number and casts it to Egrouptype, so "05" becomes the
            // member with value 5. Its ToString text, which is the bare number when no member has
            // that value, is passed along as well.
            GroupsEntity.Egrouptype nodeType = (GroupsEntity.Egrouptype)int.Parse(_grouptype);
            _group.CreateTree(tv, nodeType, nodeType.ToString(), OCode);
        }

        /// <summary>
        /// Reloads the grid for each newly selected node; errors are shown rather than thrown.
        /// </summary>
        private void tv_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                GroupsEntity _groupEntity = (GroupsEntity)tv.SelectedNode.Tag;
                SelectNode(_groupEntity);
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
                return;
            }

        }

        /// <summary>
        /// Loads the models under a group by its full path, or by "-1" when no group entity is
        /// given. Base models come from AnalyseModelUIP with source AnalyseBase and the login as
        /// Refreshman. Item models come from GroupModelUIP with source AnalyseItem and the login as
        /// Logid. The result replaces the grid contents.
        /// </summary>
        private void SelectNode(GroupsEntity entity)
        {
            if (_grouptype == "05")
            {
                AnalyseModelFilter _filter = new AnalyseModelFilter();
                if (entity == null)
                {
                    _filter.Fullpath = "-1";
                }
                else
                {
                    _filter.Fullpath = entity.FullPath;
                }
                _filter.Ocode = OCode;
                _filter.Refreshman = BPMAppInfoEntity.LoginID;
                _filter.Source = (int)ModelShareEntity.ModelType.AnalyseBase;
                DataTable dt = new AnalyseModelUIP().GetListByShare(_filter);
                SetDataListTable(dt);
            }
            else
            {
                string fullpath = string.Empty;
                if (entity == null)
                {
                    fullpath = "-1";
                }
                else
                {
                    fullpath = entity.FullPath;
                }
                GroupModelFilter _filter = new GroupModelFilter();
                _filter.Ocode = OCode;
                _filter.Logid = BPMAppInfoEntity.LoginID;
                _filter.Itemfullpath = fullpath;
                _filter.Source = (int)ModelShareEntity.ModelType.AnalyseItem;
                DataTable dt = new GroupModelUIP().GetListByShare(_filter);
                SetDataListTable(dt);
            }

        }

        /// <summary>
        /// Empties tempDT, refills it with the converter for the current group type and binds it.
        /// The same table object is reused, so DataBind must have created it first.
        /// </summary>
        private void SetDataListTable(DataTable dt)
        {
            if (tempDT != null)
            {
                tempDT.Rows.Clear();
            }
            if (_grouptype == "05")
            {
                this.SetModelTempTable(dt);
            }
            else
            {
                this.SetItemModelTempTable(dt);
            }
            this.bpmGridControl1.DataSource = tempDT;
        }

        /// <summary>
        /// Copies base model rows into tempDT, replacing the analysis type code with its name and
        /// the modelgroup code with the group's name and code. Each row costs one type lookup and,
        /// for grouped models, one group lookup.
        /// </summary>
        private void SetModelTempTable(DataTable dt)
        {
            GroupsFilter _filter = new GroupsFilter();
            GroupsEntity _entity = new GroupsEntity();
            DataRow _addRow = null;
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _addRow = tempDT.NewRow();
                    _addRow["ccode"] = dt.Rows[i]["ccode"].ToString();
                    _addRow["modelcode"] = dt.Rows[i]["modelcode"].ToString();
                    _addRow["modelname"] = dt.Rows[i]["modelname"].ToString();
                    AnalyseTypeFilter _typefilter = new AnalyseTypeFilter();
                    _typefilter.Typecode = dt.Rows[i]["analysetype"].ToString();
                    AnalyseTypeEntity _typeEntity = new AnalyseTypeUIP().GetInfo(_typefilter);
                    // An unknown type code leaves the analysetype cell as DBNull, which shows as
                    // empty.
                    if (_typeEntity != null)
                    {
                        _addRow["analysetype"] = _typeEntity.Typename;
                    }
                    // "-1" marks a model outside any group. It is shown under the fixed name 基础模型组
                    // with group code "-1".
                    if (dt.Rows[i]["modelgroup"].ToString() != "-1")
                    {
                        _filter.Ccode = dt.Rows[i]["modelgroup"].ToString();
                        // When the group is not found, a new entity carrying only the code is
                        // used, so groupccode is still filled.
                        _entity = new GroupsUIP().GetInfo(_filter) ?? new GroupsEntity { Ccode = _filter.Ccode };
                        _addRow["groupname"] = _entity.Groupname;
                        _addRow["groupccode"] = _entity.Ccode;
                    }
                    else
                    {
                        _addRow["groupname"] = "基础模型组";
                        _addRow["groupccode"] = "-1";
                    }
                    // Base rows carry no item model code; handlers read ccode for them instead.
                    _addRow["itemmodelccode"] = "";
                    _addRow["status"] = dt.Rows[i]["status"].ToString();
                    tempDT.Rows.Add(_addRow);
                }
            }
        }

        /// <summary>
        /// Copies item model rows into tempDT. The row's modelccode, the underlying base model,
        /// goes to ccode, and its own ccode goes to itemmodelccode. Model code and analysis type
        /// are read from the base model, while the displayed name comes from the item row's
        /// itemmodelname.
        /// </summary>
        private void SetItemModelTempTable(DataTable dt)
        {
            GroupsFilter _filter = new GroupsFilter();
            GroupsEntity _entity = new GroupsEntity();
            DataRow _addRow = null;
            if (dt.Rows.Count > 0)
            {
                AnalyseModelFilter _analysefilter = new AnalyseModelFilter();
                AnalyseModelEntity _analysemodelEntity = new AnalyseModelEntity();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _addRow = tempDT.NewRow();
                    // The filter and entity are reused across rows and only Ccode changes, so each
                    // pass fetches exactly one base model.
                    _analysefilter.Ccode = dt.Rows[i]["modelccode"].ToString();
                    _analysefilter.Ocode = OCode;
                    _analysemodelEntity = new AnalyseModelUIP().GetInfo(_analysefilter);
                    _addRow["ccode"] = dt.Rows[i]["modelccode"].ToString();
                    _addRow["modelcode"] = _analysemodelEntity.ModelCode;
                    _addRow["modelname"] = dt.Rows[i]["itemmodelname"].ToString();
                    AnalyseTypeFilter _typefilter = new AnalyseTypeFilter();
                    _typefilter.Typecode = _analysemodelEntity.Analysetype;
                    AnalyseTypeEntity _analysetypeEntity = new AnalyseTypeUIP().GetInfo(_typefilter);
                    if (_analysetypeEntity != null)
                    {
                        _addRow["analysetype"] = _analysetypeEntity.Typename;
                    }
                    // "-1" marks an item model outside any group. It is shown under the fixed name
                    // 项目模型组 with group code "-1".
                    if (dt.Rows[i]["groupccode"].ToString() != "-1")
                    {
                        _filter.Ccode = dt.Rows[i]["groupccode"].ToString();
                        _entity = new GroupsUIP().GetInfo(_filter) ?? new GroupsEntity { Ccode = _filter.Ccode };
                        _addRow["groupname"] = _entity.Groupname;
                        _addRow["groupccode"] = _entity.Ccode;
                    }
                    else
                    {
                        _addRow["groupname"] = "项目模型组";
                        _addRow["groupccode"] = "-1";
                    }
                    // This is the code that delete, share, publish and analyse use to identify
                    // item models.
                    _addRow["itemmodelccode"] = dt.Rows[i]["ccode"].ToString();
                    _addRow["status"] = dt.Rows[i]["status"].ToString();
                    tempDT.Rows.Add(_addRow);
                }
            }
        }

        /// <summary>
        /// Joins the ccode values into a comma-separated list of single-quoted literals, doubling
        /// embedded quotes. For example, ccodes A1 and O'K give 'A1','O''K'. An empty table gives
        /// an empty string, and the caller handles that case itself.
        /// </summary>
        private string GetFilterStrs(DataTable dt)
        {
            string rtnStr = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i == 0)
                {
                    rtnStr = "'" + dt.Rows[i]["ccode"].ToString().Replace("'", "''") + "'";
                }
                else
                {
                    rtnStr += ",'" + dt.Rows[i]["ccode"].ToString().Replace("'", "''") + "'";
                }
            }
            return rtnStr;
        }

        #endregion

        #region 反序列化方法
        /// <summary>
        /// Turns stored bytes back into a SaveParaEntity through BinaryFormatter, with
        /// SaveParaBinder set as the binder that maps the type names in the stream to types. The
        /// cast throws an InvalidCastException if the stream holds another type.
        /// </summary>
        private SaveParaEntity Deserialization(byte[] read)
        {
            System.IO.MemoryStream memStream = new System.IO.MemoryStream(read);
            BinaryFormatter deserializer = new BinaryFormatter();
            deserializer.Binder = new SaveParaBinder();
            SaveParaEntity _tmpEntity = (SaveParaEntity)deserializer.Deserialize(memStream);
            memStream.Close();
            return _tmpEntity;
        }
        #endregion

        /// <summary>
        /// Copies the saved row, column and power-value tables, the trend, forecast and chart
        /// settings, the analysis method and both hui modes into the analysis window. The window is
        /// then shown modally and disposed after it closes.
        /// </summary>
        private void OpenModelAnalyseWindow(SaveParaEntity entity, AnalyseModelEntity modelEntity)
        {
            FrmModelAnalyseWindow _FrmModelAnalyseWindow = new FrmModelAnalyseWindow();

            _FrmModelAnalyseWindow.rowDT = entity.ParaTables.selectRowsDT;
            _FrmModelAnalyseWindow.columnDT = entity.ParaTables.selectColumnsDT;
            _FrmModelAnalyseWindow.powervalueDT = entity.ParaTables.powervalueDT;
            // The parameter table is converted because the window takes the typed
            // epm_performance_para table.
            _FrmModelAnalyseWindow.paraDT = GetParaTable(entity.ParaTables.paraDT);
            _FrmModelAnalyseWindow.methodNum = entity.Trendmethod;
            _FrmModelAnalyseWindow.moveNum = entity.Movenum;
            _FrmModelAnalyseWindow.smoothNum = entity.SmoothNum;
            _FrmModelAnalyseWindow.forecastvalue = entity.Forecastvalue;
            _FrmModelAnalyseWindow.chartType = entity.ChartType;
            _FrmModelAnalyseWindow.chartTitle = entity.ChartTitle;

            _FrmModelAnalyseWindow.AnalyseMethod = entity.Analysemethod;

            _FrmModelAnalyseWindow._modelEntity = modelEntity;
            // Group type and group code come from the saved entity, not from this form's fields.
            _FrmModelAnalyseWindow._grouptype = entity.ModelType;
            _FrmModelAnalyseWindow._groupccode = entity.GroupCcode;

            _FrmModelAnalyseWindow.huimode = entity.HuiMode;
            _FrmModelAnalyseWindow.colhuimode = entity.ColHuiMode;

            _FrmModelAnalyseWindow.ShowDialog();
            _FrmModelAnalyseWindow.Dispose();
        }

        /// <summary>
        /// Builds a typed parameter table row by row from an untyped table with the same column
        /// names. Text columns are copied as strings. The numeric columns funcpos, isfixable,
        /// ismeasure, lineid and parapos are parsed only when their text is not blank; otherwise
        /// they keep the typed row's default. For example, funcpos "3" becomes 3, a blank value is
        /// skipped, and "x" makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        private IndicationItemEntity.epm_performance_paraDataTable GetParaTable(DataTable dt)
        {
            IndicationItemEntity.epm_performance_paraDataTable _tmppara = new IndicationItemEntity.epm_performance_paraDataTable();
            IndicationItemEntity.epm_performance_paraRow _paraRow = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                _paraRow = _tmppara.Newepm_performance_paraRow();
                _paraRow.ccode = dt.Rows[i]["ccode"].ToString();
                _paraRow.code = dt.Rows[i]["code"].ToString();
                _paraRow.funcname = dt.Rows[i]["funcname"].ToString();
                if (dt.Rows[i]["funcpos"].ToString().Trim() != "")
                {
                    _paraRow.funcpos = Convert.ToInt32(dt.Rows[i]["funcpos"].ToString());
                }
                if (dt.Rows[i]["isfixable"].ToString().Trim() != "")
                {
                    _paraRow.isfixable = Convert.ToInt32(dt.Rows[i]["isfixable"].ToString());
                }
                if (dt.Rows[i]["ismeasure"].ToString().Trim() != "")
                {
                    _paraRow.ismeasure = Convert.ToInt32(dt.Rows[i]["ismeasure"].ToString());
                }
                if (dt.Rows[i]["lineid"].ToString().Trim() != "")
                {
                    _paraRow.lineid = Convert.ToInt32(dt.Rows[i]["lineid"].ToString());
                }
                _paraRow.moduletype = dt.Rows[i]["moduletype"].ToString();
                _paraRow.paracode = dt.Rows[i]["paracode"].ToString();
                _paraRow.paradescript = dt.Rows[i]["paradescript"].ToString();
                if (dt.Rows[i]["parapos"].ToString().Trim() != "")
                {
                    _paraRow.parapos = Convert.ToInt32(dt.Rows[i]["parapos"].ToString());
                }
                _paraRow.paravalue = dt.Rows[i]["paravalue"].ToString();
                _paraRow.pcode = dt.Rows[i]["pcode"].ToString();
                _tmppara.Addepm_performance_paraRow(_paraRow);
            }
            return _tmppara;
        }

        //判断记录是否已经删除
        private bool CheckDataIsExist(string ccode, string grouptype)
        {
            // Looks the code up as a Relactioncode in the current user's share-aware list for the
            // group type. It returns true when no row comes back and false when at least one does,
            // so callers read true as "record no longer exists".
            DataTable _tmpDT = new DataTable();
            if (grouptype == "05")
            {
                AnalyseModelFilter _filter = new AnalyseModelFilter();
                _filter.Relactioncode = ccode;
                _filter.Refreshman = BPMAppInfoEntity.LoginID;
                _filter.Ocode = BPMAppInfoEntity.OCode;
                _tmpDT = new AnalyseModelUIP().GetListByShare(_filter);
            }
            else
            {
                GroupModelFilter _filter = new GroupModelFilter();
                _filter.Relactioncode = ccode;
                _filter.Logid = BPMAppInfoEntity.LoginID;
                _filter.Ocode = BPMAppInfoEntity.OCode;
                _tmpDT = new GroupModelUIP().GetListByShare(_filter);
            }
            if (_tmpDT.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the analysis window from outside the list, given a code and a type. Type 0 treats
        /// ccode as a base model and loads its model type 1 parameters. Type 1 treats ccode as a
        /// group-model row, reads its modelccode and groupccode, and loads the model type 2
        /// parameters for that pair. Unlike the toolbar path, no user code is set on the
        /// saved-parameter filter.
        /// </summary>
        public void MCOpenAnalyseWindow(string ccode, int type)
        {
            SaveParaFilter _savefilter = new SaveParaFilter();
            DataTable tmpDT = new DataTable();
            AnalyseModelFilter _filter = new AnalyseModelFilter();
            AnalyseModelEntity _modelEntity = null;
            SaveParaEntity entity = null;
            if (type == 0)
            {
                _savefilter.Modeltype = 1;
                _savefilter.Modelccode = ccode;
                tmpDT = new SaveParaUIP().GetInfo(_savefilter);
                if (tmpDT.Rows.Count > 0)
                {
                    _filter.Ccode = ccode;
                    _modelEntity = new AnalyseModelUIP().GetInfo(_filter);
                    byte[] read = new SaveParaUIP().GetEntityInfo(_savefilter);
                    entity = this.Deserialization(read);
                }
            }
            else if (type == 1)
            {
                GroupModelFilter gfilter = new GroupModelFilter();
                gfilter.Ccode = ccode;
                DataTable dt = new GroupModelUIP().GetDataTable(gfilter);
                _savefilter.Modeltype = 2;
                // Only the first returned group-model row is used.
                _savefilter.Modelccode = dt.Rows[0]["modelccode"].ToString();
                _savefilter.GroupCcode = dt.Rows[0]["groupccode"].ToString();
                tmpDT = new SaveParaUIP().GetInfo(_savefilter);
                if (tmpDT.Rows.Count > 0)
                {
                    _filter.Ccode = dt.Rows[0]["modelccode"].ToString();
                    _modelEntity = new AnalyseModelUIP().GetInfo(_filter);
                    byte[] read = new SaveParaUIP().GetEntityInfo(_savefilter);
                    entity = this.Deserialization(read);
                }
            }
            // Both the model and its saved parameters are required; for any other type, or when
            // either is missing, the method returns without a message.
            if (_modelEntity != null && entity != null)
            {
                OpenModelAnalyseWindow(entity, _modelEntity);
            }
        }


	}
}
