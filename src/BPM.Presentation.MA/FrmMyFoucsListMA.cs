/*
 * A focus-list form for analysis models, built on the shared focus list. It fills the list by
 * matching each focus entry against the base and item models shared with the current user. From
 * the toolbar, "分析" runs a chain: read the selected row, confirm the model is still shared, and
 * map an item (group) model to its underlying analysis model. It then loads this user's saved
 * parameters for the model. If saved parameters exist they are deserialized and the analysis
 * window opens directly; otherwise the condition dialog opens to set up a new analysis.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BPM.Framework;
using Hr.UIProcess.Common;
using BPM.UIProcess.Common;
using BPM.UIProcess.MA;
using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.UIProcess.BD;

namespace BPM.Presentation.MA
{
    /// <summary>
    /// Holds the focus-type string from the constructor and hooks its own create and view actions
    /// into the base list form.
    /// </summary>
    public class FrmMyFoucsListMA : BPM.Presentation.Common.FrmMyFocusList
    {
        /// <summary>
        /// Designer container; it is disposed with the form only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base form
        /// release the grid and toolbar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMyFoucsListMA));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(722, 465);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMyFoucsListMA";
            this.Load += new System.EventHandler(this.FrmMyFoucsListMA_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The paras string becomes FocusTypes, which CreateFocusEdit checks and passes on; an
        /// empty string makes that method refuse to open the edit form.
        /// </summary>
        public FrmMyFoucsListMA(string paras)
        {
            InitializeComponent();
            this.FocusTypes = paras;
            this.Text = "我的分析模型";
        }

        //页面加载
        private void FrmMyFoucsListMA_Load(object sender, EventArgs e)
        {
            // The toolbar is built here rather than in the constructor, so the base form's
            // controls exist first; ueCreate is attached once per load event.
            this.CreateToolbar();
            this.ueCreate += new EventHandler(FrmMyFoucsListMA_ueCreate);
        }
      
        /// <summary>
        /// The "analyse" resource image is applied after the property call, so it replaces the
        /// image named in that call.
        /// </summary>
        protected override void CreateToolbar()
        {
            // CreateButtonByKey builds the buttons from this key, so tbb_create must exist before
            // it is relabelled below.
            ngToolStrip1.ButtonKey = "#1010101000000111000000001";
            ngToolStrip1.CreateButtonByKey();

            ngToolStrip1.SetButtonProperty("tbb_create", "分析", "分析", "analyse.gif");
            ngToolStrip1.SetButtonImage("tbb_create", (System.Drawing.Image)(new CommonOperateUIP().GetResObject("analyse")));
        }
        
        //“分析”按钮事件
        void FrmMyFoucsListMA_ueCreate(object sender, EventArgs e)
        {
            // Any exception, including a failed lookup or deserialization, ends up as one error
            // message instead of escaping the event.
            try
            {
                // Nothing is selected, so there is no model code to work with.
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一个模型!");
                    return;
                }
                // These stay empty if the grid is not in RowSelect mode; the empty type then sends
                // CheckDataIsExist and the lookups below down the item-model branch.
                string AnalyseType = "";
                string ccode = "";
                string groupccode = "";
                //获取所选节点数据
                if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
                {
                    // With several rows selected, each pass overwrites ccode and the type, so only
                    // the last selected row is used.
                    foreach (int i in this.gridView1.GetSelectedRows())
                    {
                        DataRow dr = this.gridView1.GetDataRow(i);
                        ccode = dr["ccode"].ToString();
                        // The grid shows the enum name, so the type is found by comparing against
                        // the enum's ToString: base models map to "05" and item models to "06".
                        if (dr["focustypename"].ToString() == MyFocusEntity.EnumFocusType.我的分析模型.ToString())
                        {   
                            AnalyseType = "05";
                        }
                        else if (dr["focustypename"].ToString() == MyFocusEntity.EnumFocusType.我的分项分析模型.ToString())
                        {   
                            AnalyseType = "06";
                        }
                    }
                }
                //判断基础数据源是否存在
                if (CheckDataIsExist(ccode,AnalyseType))
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }

                AnalyseModelFilter analyseModelFilter = new AnalyseModelFilter();
                // For "05" the selected code is already the model code; any other type is first
                // resolved through the group model.
                if (AnalyseType == "05")
                {
                    analyseModelFilter.Ccode = ccode;
                }
                else
                {
                    GroupModelFilter groupModelFilter = new GroupModelFilter();
                    groupModelFilter.Ccode = ccode;
                    GroupModelEntity groupModelEntity = new GroupModelUIP().GetInfo(groupModelFilter);
                    // An item model that cannot be found ends the action without a message.
                    if (groupModelEntity == null)
                    {
                        return;
                    }
                    // The analysis model is loaded by the group's underlying model code, and the
                    // group code is kept for the saved-parameter key and the dialogs.
                    analyseModelFilter.Ccode = groupModelEntity.Modelccode;
                    groupccode = groupModelEntity.Groupccode;
                }
                
                analyseModelFilter.Ocode = BPM.DataEntity.Common.BPMAppInfoEntity.OCode;
                AnalyseModelEntity analyseModelEntity = new AnalyseModelUIP().GetInfo(analyseModelFilter);

                // Saved parameters are keyed by model code, model type, user and, for item models,
                // the group code.
                SaveParaFilter saveParaFilter = new SaveParaFilter();
                saveParaFilter.Modelccode = analyseModelEntity.Ccode;
                int iModeltype = 0;
                // Example: "05" gives model type 1 with no group code; "06" gives 2 plus the group
                // code; any other value leaves 0.
                if (AnalyseType == "05")//判断是基础数据源还是项目数据源
                {
                    iModeltype = 1;
                }
                else if (AnalyseType == "06")
                {
                    iModeltype = 2;
                    saveParaFilter.GroupCcode = groupccode;
                }
                saveParaFilter.Modeltype = iModeltype;
                saveParaFilter.Usercode = BPM.DataEntity.Common.BPMAppInfoEntity.LoginID;
                SaveParaUIP saveParaUIP = new SaveParaUIP();
                DataTable paraDt = saveParaUIP.GetInfo(saveParaFilter);
                // One or more rows means this user already saved parameters for the model, so they
                // are reopened instead of asked for again.
                if (paraDt.Rows.Count > 0)
                {
                    byte[] result = new SaveParaUIP().GetEntityInfo(saveParaFilter);
                    //反序列化
                    SaveParaEntity entity = Deserialization(result);
                    OpenModelAnalyseWindow(entity, analyseModelEntity);
                }
                else
                {
                    // With no saved parameters, the condition dialog starts in add-new mode. Its
                    // group code is the model's own group for base models and the resolved group
                    // code for item models.
                    FrmAnalyseCondition fFrmAnalyseCondition = new FrmAnalyseCondition();
                    fFrmAnalyseCondition._modelEntity = analyseModelEntity;

                    fFrmAnalyseCondition._grouptype = AnalyseType;
                    fFrmAnalyseCondition.groupccode = AnalyseType == "05" ? analyseModelEntity.Modelgroup : groupccode;

                    fFrmAnalyseCondition.nType = NavType.AddNew;
                    fFrmAnalyseCondition.ShowDialog(this);
                    // ShowDialog does not dispose a modal form, so it is disposed here after it
                    // closes.
                    fFrmAnalyseCondition.Dispose();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <returns></returns>
        private bool CheckDataIsExist(string ccode, string grouptype)
        {
            // The result is decided only by whether the share query returns rows for this user and
            // organisation.
            DataTable dt = new DataTable();
            // "05" queries shared base models by relation code and refresh user; any other value
            // queries shared item models by relation code and login.
            if (grouptype == "05")
            {
                AnalyseModelFilter analyseModelFilter = new AnalyseModelFilter();
                analyseModelFilter.Relactioncode = ccode;
                analyseModelFilter.Refreshman = BPM.DataEntity.Common.BPMAppInfoEntity.LoginID;
                analyseModelFilter.Ocode = BPM.DataEntity.Common.BPMAppInfoEntity.OCode;
                dt = new AnalyseModelUIP().GetListByShare(analyseModelFilter);
            }
            else
            {
                GroupModelFilter groupModelFilter = new GroupModelFilter();
                groupModelFilter.Relactioncode = ccode;
                groupModelFilter.Logid = BPM.DataEntity.Common.BPMAppInfoEntity.LoginID;
                groupModelFilter.Ocode = BPM.DataEntity.Common.BPMAppInfoEntity.OCode;
                dt = new GroupModelUIP().GetListByShare(groupModelFilter);
            }
            
            // Any matching row gives false (the model still exists); no row gives true.
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 反序列化保存的分析参数
        /// </summary>
        private BPM.DataEntity.MA.SaveParaEntity Deserialization(byte[] read)
        {
            // The bytes are read as one serialized SaveParaEntity. The cast throws if the stream
            // holds another type, and the caller's catch reports it.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(read);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The custom binder decides which type each serialized type name maps to during
            // deserialization.
            bf.Binder = new BPM.DataEntity.MA.SaveParaBinder();
            BPM.DataEntity.MA.SaveParaEntity result = (BPM.DataEntity.MA.SaveParaEntity)bf.Deserialize(ms);
            ms.Close();
            return result;
        }
        /// <summary>
        /// 打开分析页面，从序列表中去参数
        /// </summary>
        private void OpenModelAnalyseWindow(BPM.DataEntity.MA.SaveParaEntity entity, BPM.DataEntity.MA.AnalyseModelEntity modelEntity)
        {
            // Every setting the analysis window needs is taken from the saved entity. Only the
            // model entity comes from the current lookup.
            FrmModelAnalyseWindow fFrmModelAnalyseWindow = new FrmModelAnalyseWindow();
            fFrmModelAnalyseWindow.rowDT = entity.ParaTables.selectRowsDT;
            fFrmModelAnalyseWindow.columnDT = entity.ParaTables.selectColumnsDT;
            fFrmModelAnalyseWindow.powervalueDT = entity.ParaTables.powervalueDT;
            // The saved parameter table is copied into the typed performance-parameter table the
            // window expects.
            fFrmModelAnalyseWindow.paraDT = this.GetParaTable(entity.ParaTables.paraDT);
            fFrmModelAnalyseWindow.methodNum = entity.Trendmethod;
            fFrmModelAnalyseWindow.moveNum = entity.Movenum;
            fFrmModelAnalyseWindow.smoothNum = entity.SmoothNum;
            fFrmModelAnalyseWindow.forecastvalue = entity.Forecastvalue;
            fFrmModelAnalyseWindow.chartType = entity.ChartType;
            fFrmModelAnalyseWindow.chartTitle = entity.ChartTitle;
            fFrmModelAnalyseWindow.AnalyseMethod = entity.Analysemethod;

            fFrmModelAnalyseWindow._modelEntity = modelEntity;
            // Model type and group code come from the saved entity, not from the selected row.
            fFrmModelAnalyseWindow._grouptype = entity.ModelType;
            fFrmModelAnalyseWindow._groupccode = entity.GroupCcode;
            fFrmModelAnalyseWindow.huimode = entity.HuiMode;
            // The window is shown modally and disposed once it closes.
            fFrmModelAnalyseWindow.ShowDialog(this);
            fFrmModelAnalyseWindow.Dispose();
        }
        /// <summary>
        /// 用于耦合方案实例化绩效参数 结构，用于操作使用
        /// </summary>
        private BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable GetParaTable(DataTable dt)
        {
            // Copies each row by column name, so the source table must have every column read
            // below, or the indexer throws.
            BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable epm_Performance_ParaDataTable = new BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraDataTable();
            BPM.DataEntity.IC.IndicationItemEntity.epm_performance_paraRow epm_Performance_ParaRow = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                epm_Performance_ParaRow = epm_Performance_ParaDataTable.Newepm_performance_paraRow();
                epm_Performance_ParaRow.ccode = dt.Rows[i]["ccode"].ToString();
                epm_Performance_ParaRow.code = dt.Rows[i]["code"].ToString();
                epm_Performance_ParaRow.funcname = dt.Rows[i]["funcname"].ToString();
                // Integer columns are set only when their text is not blank. Example: funcpos "  "
                // is skipped and keeps the typed row's default, while "3" becomes 3; non-numeric
                // text throws FormatException.
                if (dt.Rows[i]["funcpos"].ToString().Trim() != "")
                {
                    epm_Performance_ParaRow.funcpos = Convert.ToInt32(dt.Rows[i]["funcpos"].ToString());
                }
                if (dt.Rows[i]["isfixable"].ToString().Trim() != "")
                {
                    epm_Performance_ParaRow.isfixable = Convert.ToInt32(dt.Rows[i]["isfixable"].ToString());
                }
                if (dt.Rows[i]["ismeasure"].ToString().Trim() != "")
                {
                    epm_Performance_ParaRow.ismeasure = Convert.ToInt32(dt.Rows[i]["ismeasure"].ToString());
                }
                if (dt.Rows[i]["lineid"].ToString().Trim() != "")
                {
                    epm_Performance_ParaRow.lineid = Convert.ToInt32(dt.Rows[i]["lineid"].ToString());
                }
                epm_Performance_ParaRow.moduletype = dt.Rows[i]["moduletype"].ToString();
                epm_Performance_ParaRow.paracode = dt.Rows[i]["paracode"].ToString();
                epm_Performance_ParaRow.paradescript = dt.Rows[i]["paradescript"].ToString();
                if (dt.Rows[i]["parapos"].ToString().Trim() != "")
                {
                    epm_Performance_ParaRow.parapos = Convert.ToInt32(dt.Rows[i]["parapos"].ToString());
                }
                epm_Performance_ParaRow.paravalue = dt.Rows[i]["paravalue"].ToString();
                epm_Performance_ParaRow.pcode = dt.Rows[i]["pcode"].ToString();
                // Rows are added in source order, one typed row per source row.
                epm_Performance_ParaDataTable.Addepm_performance_paraRow(epm_Performance_ParaRow);
            }
            return epm_Performance_ParaDataTable;
        }

        //查看(打开模型查看界面）
        protected override void FrmMyFocusList_ueView(object sender, EventArgs e)
        {
            try
            {
                // As in the analysis action, with several selected rows the last one wins.
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }

                string ccode = "";
                string focustype = "";
                //获取所选节点数据
                if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in this.gridView1.GetSelectedRows())
                    {
                        DataRow dr = this.gridView1.GetDataRow(i);
                        ccode = dr["ccode"].ToString();
                        if (dr["focustypename"].ToString() == MyFocusEntity.EnumFocusType.我的分析模型.ToString())
                        {
                            focustype = "05";
                        }
                        else if (dr["focustypename"].ToString() == MyFocusEntity.EnumFocusType.我的分项分析模型.ToString())
                        {
                            focustype = "06";
                        }
                    }
                }
                //判断基础数据源是否存在
                if (CheckDataIsExist(ccode,focustype))
                {
                    BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                    return;
                }
                
                
                // The edit form opens in read-only view mode and always receives the underlying
                // analysis model code, even for an item model.
                FrmAnalyseModelEdit FrmEdit = new FrmAnalyseModelEdit();
                FrmEdit.nTypes = NavType.RowView;
                
                if (focustype == "05")
                {
                    FrmEdit.modelccode = ccode;
                }
                else
                {
                    GroupModelFilter groupModelFilter = new GroupModelFilter();
                    groupModelFilter.Ccode = ccode;
                    GroupModelEntity groupModelEntity = new GroupModelUIP().GetInfo(groupModelFilter);
                    // An item model that cannot be resolved ends the view silently.
                    if (groupModelEntity == null)
                    {
                        return;
                    }
                    FrmEdit.modelccode = groupModelEntity.Modelccode;
                }
                FrmEdit.OCode = BPM.DataEntity.Common.BPMAppInfoEntity.OCode;
                // The group type tells the edit form to use the analysis-model group set.
                FrmEdit.groutype = BPM.DataEntity.Common.GroupsEntity.Egrouptype.Analyzegroup;
                FrmEdit.ShowDialog(this);
                // The form is closed, then disposed, after the modal call returns.
                FrmEdit.Close();
                FrmEdit.Dispose();
                
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }
        #region 编辑，新增，保存，删除

        /// <summary>
        /// Returns OK only when the edit dialog returns OK; an empty FocusTypes, a cancelled dialog
        /// or an exception all return Cancel.
        /// </summary>
        protected override DialogResult CreateFocusEdit()
        {
            try
            {
                FrmMyFoucsEditMA FrmEdit = new FrmMyFoucsEditMA();
                // Without focus types the edit form cannot be set up, so the unused form is
                // disposed before returning.
                if (FocusTypes == "")
                {
                    BPM.Framework.BPM.ShowWarning("请输入模块代码！");
                    FrmEdit.Dispose();
                    return DialogResult.Cancel;
                }
                FrmEdit.FocusTypes = this.FocusTypes;
                // The current query filter goes along with the focus types so the edit form works
                // on the same scope as this list.
                FrmEdit.WhereQueryStr = WhereQueryStr;

                DialogResult result = FrmEdit.ShowDialog();
                FrmEdit.Dispose();
                if (result == DialogResult.OK)
                {
                    return DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }

            return DialogResult.Cancel;
        }

        /// <summary>
        /// Fills epm_myfocusbind with one display row per focus entry whose model is still shared.
        /// Entries with no match add nothing.
        /// </summary>
        protected override void GetDetailFocusData(ref BPM.DataEntity.Common.MyFocusEntity entity)
        {
            //获得基础模型信息
            BPM.DataEntity.MA.AnalyseModelFilter analyseModelFilter = new BPM.DataEntity.MA.AnalyseModelFilter();
            // Both shared lists are fetched once, before the loop, so each focus entry is matched
            // in memory instead of with its own query.
            analyseModelFilter.Ocode = BPM.DataEntity.Common.BPMAppInfoEntity.OCode;
            analyseModelFilter.Refreshman = BPM.DataEntity.Common.BPMAppInfoEntity.LoginID;
            analyseModelFilter.Source = (int)ModelShareEntity.ModelType.AnalyseBase;
            System.Data.DataTable dt_basemodel = (new AnalyseModelUIP()).GetListByShare(analyseModelFilter);
            //获得项目模型信息
            BPM.DataEntity.MA.GroupModelFilter groupModelFilter = new BPM.DataEntity.MA.GroupModelFilter();
            groupModelFilter.Ocode = BPM.DataEntity.Common.BPMAppInfoEntity.OCode;
            groupModelFilter.Logid = BPM.DataEntity.Common.BPMAppInfoEntity.LoginID;
            groupModelFilter.Source = (int)ModelShareEntity.ModelType.AnalyseItem;
            System.Data.DataTable dt_itemmodel = (new GroupModelUIP()).GetListByShare(groupModelFilter);

            DataRow[] selectrows = null;//选中行

            BPM.DataEntity.Common.MyFocusDetail.epm_myfocusRow myFocusRow = null;//已关注数据
            BPM.DataEntity.Common.MyFocusDetail.epm_myfocusbindRow row = null;

            // A null entity leaves nothing to fill.
            if (entity != null)
            {
                for (int i = 0; i < entity.MyFocusDetail.epm_myfocus.Rows.Count; i++)
                {

                    myFocusRow = (BPM.DataEntity.Common.MyFocusDetail.epm_myfocusRow)entity.MyFocusDetail.epm_myfocus.Rows[i];
                    // A new bind row is created for each entry but is added only after its model
                    // is found.
                    row = entity.MyFocusDetail.epm_myfocusbind.Newepm_myfocusbindRow();

                    // Only 我的分析模型 entries use the base-model list; every other focus type is
                    // looked up among item models.
                    if (myFocusRow.focustype == (int)MyFocusEntity.EnumFocusType.我的分析模型)
                    {
                        // Single quotes are doubled for the DataTable.Select filter syntax: a code
                        // a'b becomes a''b, so the filter stays valid.
                        selectrows = dt_basemodel.Select("ccode ='" + myFocusRow.relationccode.Replace("'", "''") + "'");
                        if (selectrows.Length == 0) continue;//模型已删除或不再共享
                        row.dataname = selectrows[0]["modelname"].ToString();
                    }
                    else
                    {
                        selectrows = dt_itemmodel.Select("ccode ='" + myFocusRow.relationccode.Replace("'", "''") + "'");
                        if (selectrows.Length == 0) continue;//模型已删除或不再共享
                        // Item models take their display name from itemmodelname; base models use
                        // modelname. Both read the code from modelcode.
                        row.dataname = selectrows[0]["itemmodelname"].ToString();
                    }
                    row.ccode = myFocusRow["relationccode"].ToString();
                    row.datacode = selectrows[0]["modelcode"].ToString();
                    // The stored integer focus type is turned back into its enum name, which the
                    // analysis and view actions later compare against.
                    row.focustypename = ((BPM.DataEntity.Common.MyFocusEntity.EnumFocusType)int.Parse(myFocusRow.focustype.ToString())).ToString();
                    row.logid = myFocusRow.logid;
                    entity.MyFocusDetail.epm_myfocusbind.Addepm_myfocusbindRow(row);
                }
            }
            return;
        }
        #endregion
    }
}
