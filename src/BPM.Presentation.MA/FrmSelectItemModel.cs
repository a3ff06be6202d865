/*
 * A dialog that lets the user pick a project model from a group tree and a grid, and hands back
 * the chosen record's code and name through public fields. On load it builds the toolbar, creates
 * an empty five-column table bound to the grid, and fills the tree with ModelModule groups for
 * OCode. Selecting a node queries the models under that group's full path and refills the table,
 * doing one lookup per row for the model code and one for the group name. Save and double-click
 * share the same logic: recheck each selected row against the store, then close with OK. Exit sets
 * Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BPM.Framework;
using BPM.UIProcess.MA;
using BPM.DataEntity.Common;
using BPM.DataEntity.MA;
using BPM.DataEntity.BD;
using BPM.UIProcess.Common;
using BPM.XtraControl;


namespace BPM.Presentation.MA 
{
	public class FrmSelectItemModel : BPMForm
    {
        private NG.Windows.Forms.NGToolStrip ngToolStrip1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Filled on confirmation from the row's ccode column, not its modelccode column; modelName
		/// comes from itemmodelname.
		/// </summary>
		public string modelccode=string.Empty;
        public string modelName = string.Empty;
        /// <summary>
        /// Passed to tree building and to each tree-selection query; WhereQueryStr is added to the
        /// filter only when it is not empty.
        /// </summary>
        public string OCode = string.Empty;
        public string WhereQueryStr = string.Empty;
        private BPMTreeView tv;
        private System.Windows.Forms.Splitter splitter1;
        private BPM.XtraControl.BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn modelcode;
        private DevExpress.XtraGrid.Columns.GridColumn groupname;
        private DevExpress.XtraGrid.Columns.GridColumn itemmodelname;
        /// <summary>
        /// Built once and bound to the grid; each tree selection clears and refills its rows, so
        /// the grid keeps the same table instance. SetModelTable writes by column index, so the
        /// column order here must not change.
        /// </summary>
        private DataTable modelDT;
		
		#region Dispose
		protected override void Dispose( bool disposing ){
			if( disposing ){ if(components != null){ components.Dispose(); } }
			base.Dispose(disposing);}
		#endregion

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectItemModel));
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tv = new BPM.XtraControl.BPMTreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.modelcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemmodelname = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ngToolStrip1
            // 
            this.ngToolStrip1.ButtonKey = null;
            this.ngToolStrip1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(635, 25);
            this.ngToolStrip1.TabIndex = 1;
            this.ngToolStrip1.Text = "ngToolStrip1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.gif");
            this.imageList1.Images.SetKeyName(1, "folderopen.gif");
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.imageList1;
            this.tv.Location = new System.Drawing.Point(0, 25);
            this.tv.Name = "tv";
            this.tv.SelectedImageIndex = 1;
            this.tv.Size = new System.Drawing.Size(160, 383);
            this.tv.TabIndex = 5;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(160, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 383);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // bpmGridControl1
            // 
            this.bpmGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // bpmGridControl1.EmbeddedNavigator
            // 
            this.bpmGridControl1.EmbeddedNavigator.Name = "";
            this.bpmGridControl1.Location = new System.Drawing.Point(163, 25);
            this.bpmGridControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl1.MainView = this.gridView1;
            this.bpmGridControl1.Name = "bpmGridControl1";
            this.bpmGridControl1.Size = new System.Drawing.Size(472, 383);
            this.bpmGridControl1.TabIndex = 7;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.bpmGridControl1.DoubleClick += new System.EventHandler(this.bpmGridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.modelcode,
            this.itemmodelname,
            this.groupname});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // modelcode
            // 
            this.modelcode.AppearanceHeader.Options.UseTextOptions = true;
            this.modelcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.modelcode.Caption = "项目模型代码";
            this.modelcode.FieldName = "modelcode";
            this.modelcode.Name = "modelcode";
            this.modelcode.OptionsColumn.AllowEdit = false;
            this.modelcode.OptionsColumn.AllowFocus = false;
            this.modelcode.Visible = true;
            this.modelcode.VisibleIndex = 0;
            // 
            // groupname
            // 
            this.groupname.AppearanceHeader.Options.UseTextOptions = true;
            this.groupname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupname.Caption = "所在模型组";
            this.groupname.FieldName = "groupname";
            this.groupname.Name = "groupname";
            this.groupname.OptionsColumn.AllowEdit = false;
            this.groupname.OptionsColumn.AllowFocus = false;
            this.groupname.Visible = true;
            this.groupname.VisibleIndex = 2;
            // 
            // itemmodelname
            // 
            this.itemmodelname.AppearanceHeader.Options.UseTextOptions = true;
            this.itemmodelname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemmodelname.Caption = "项目模型名称";
            this.itemmodelname.FieldName = "itemmodelname";
            this.itemmodelname.Name = "itemmodelname";
            this.itemmodelname.OptionsColumn.AllowEdit = false;
            this.itemmodelname.OptionsColumn.AllowFocus = false;
            this.itemmodelname.Visible = true;
            this.itemmodelname.VisibleIndex = 1;
            // 
            // FrmSelectItemModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 408);
            this.Controls.Add(this.bpmGridControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tv);
            this.Controls.Add(this.ngToolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectItemModel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目模型选择";
            this.Load += new System.EventHandler(this.FrmSelectItemModel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}


		public FrmSelectItemModel()
		{
			InitializeComponent();

			// These toolbar events come from the BPMForm base class and fire from the buttons that
			// CreateToolBar adds.
			ueSave +=new EventHandler(FrmSelectItemModel_ueSave);
			ueView +=new EventHandler(FrmSelectItemModel_ueView);
			ueExit +=new EventHandler(FrmSelectItemModel_ueExit);
		}


		#region Interface
		// 保存
		private void FrmSelectItemModel_ueSave(object sender, EventArgs e)
		{
			try
			{
				// With no selected row the dialog stays open and nothing is returned.
				if (this.gridView1.SelectedRowsCount<1)
				{
					BPM.Framework.BPM.ShowMessage("请选择一条记录!");
					
					return;
				}
				//保存
				if(this.gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
				{
					// This loop runs only in RowSelect multi-select mode. Each selected row
					// overwrites modelccode and modelName, so with several rows the last one wins.
					// If any row fails the check, the method returns before DialogResult is set.
					foreach(int i in this.gridView1.GetSelectedRows())
					{
						DataRow dr = this.gridView1.GetDataRow(i);
                        this.modelccode = dr["ccode"].ToString();
						this.modelName = dr["itemmodelname"].ToString();

                        // CheckDataIsExist returns true when the lookup finds no rows, so true
                        // here means the record is gone.
                        if (CheckDataIsExist(this.modelccode))
                        {
                            BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                            return;
                        }
					}

					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch(System.Exception Err)
			{
				BPM.Framework.BPM.ShowError(Err.Message);
			}
		}
		// 退出
		private void FrmSelectItemModel_ueExit(object sender, EventArgs e)
		{
			// On a modal dialog, setting DialogResult closes the form.
			this.DialogResult = DialogResult.Cancel;
		}
		// 查询
		private void FrmSelectItemModel_ueView(object sender, EventArgs e)
		{
			
		}
		// 窗体加载
		private void FrmSelectItemModel_Load(object sender, EventArgs e)
		{
			CreateToolBar();
			PageInit();
		}
#endregion

#region 工具栏方法
		private void CreateToolBar()
		{
			// CreateButtonByKey reads this key to decide which toolbar buttons to create.
			this.ngToolStrip1.ButtonKey = "#000010000000000101";
			this.ngToolStrip1.CreateButtonByKey();
		}
#endregion

#region 页面方法
		private void PageInit()
		{
			try
			{
				// The table must exist before DataBind binds it. SetTree assumes CreateTree added
				// at least one node; if none was added, Nodes[0] throws and the catch below shows
				// the error.
				CreateTable();
				SetTree();
				DataBind();
			}
			catch(System.Exception Err)
			{
				BPM.Framework.BPM.ShowError(Err.Message);
			}		
		}

		private void CreateTable()
		{
			if(modelDT==null)
			{
				modelDT = new DataTable();
				modelDT.Columns.Add("modelccode");
				modelDT.Columns.Add("modelcode");
				modelDT.Columns.Add("itemmodelname");
				modelDT.Columns.Add("groupname");
                modelDT.Columns.Add("ccode"); 
			}
		}

		private void SetTree()
		{
			CreateTree();

			tv.Nodes[0].Expand();
		}

		private void CreateTree()
		{
			GroupsUIP groupsUIP = new GroupsUIP();
			
			GroupsEntity.Egrouptype type = GroupsEntity.Egrouptype.ModelModule;
			groupsUIP.CreateTree(tv,type,type.ToString(), this.OCode);
		}
		
        private void DataBind()
        {
            this.bpmGridControl1.DataSource = modelDT;
        }

		private void tv_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// A node whose Tag is null gets a full path of "-1" in the query filter.
			GroupsEntity ge = (GroupsEntity)tv.SelectedNode.Tag;		

            string fullpath = string.Empty;
			//查询条件
			if(ge==null)
			{
				fullpath = "-1";
			}
			else
			{
				fullpath = ge.FullPath;
			}
			GroupModelFilter gmf = new GroupModelFilter();
			gmf.Ocode = this.OCode;
			gmf.Itemfullpath = fullpath;
            if (WhereQueryStr != string.Empty)
            {
                gmf.MyFoucsWhereStr = WhereQueryStr;
            }
            gmf.Logid = BPMAppInfoEntity.LoginID;
            gmf.Source = GroupModelFilter.EnumModelSource.包袱不共享和权限允许的;
			
			//数据处理
			DataTable dt = new GroupModelUIP().GetListByShare(gmf);
			SetModelTable(dt);
		}

        /// <summary>
        /// Each source row costs two extra service calls: one fetches the model code by modelccode,
        /// the other fetches the group name. For example, a row with groupccode "-1" skips the
        /// group lookup and gets the fixed caption.
        /// </summary>
        private void SetModelTable(DataTable dt)
        {
            //如果非空清空
            if (modelDT != null)
            {
                modelDT.Rows.Clear();
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = modelDT.NewRow();

                //模型编码
                AnalyseModelFilter amwf = new AnalyseModelFilter();
                amwf.Ccode = dt.Rows[i]["modelccode"].ToString();
                AnalyseModelEntity ame = new AnalyseModelUIP().GetInfo(amwf);

                // Indexes 0 to 4 match the columns created in CreateTable: modelccode, modelcode,
                // itemmodelname, groupname, ccode.
                dr[0] = dt.Rows[i]["modelccode"].ToString();
                dr[1] = ame.ModelCode;
                dr[2] = dt.Rows[i]["itemmodelname"].ToString();
                if (dt.Rows[i]["groupccode"].ToString() != "-1")
                {
                    GroupsFilter gf = new GroupsFilter();
                    gf.Ccode = dt.Rows[i]["groupccode"].ToString();
                    GroupsEntity ge = new GroupsUIP().GetInfo(gf);
                    dr[3] = ge.Groupname;
                }
                else
                {
                    dr[3] = "项目模型组";
                }
                dr[4] = dt.Rows[i]["ccode"].ToString(); 
                modelDT.Rows.Add(dr);
            }

            this.bpmGridControl1.DataSource = modelDT;
        }

        /// <summary>
        /// Looks up the relation code with the login's OCode from BPMAppInfoEntity, not the form's
        /// OCode. It returns false when at least one row comes back and true when none does.
        /// </summary>
        private bool CheckDataIsExist(string ccode)
        {
            DataTable dt = new DataTable();
            GroupModelFilter gmf = new GroupModelFilter();
            gmf.Relactioncode = ccode;
            gmf.Logid = BPMAppInfoEntity.LoginID;
            gmf.Ocode = BPMAppInfoEntity.OCode;
            dt = new GroupModelUIP().GetListByShare(gmf);
            if (dt.Rows.Count>0)
            {
                return false;
            }
            return true;
        }

        #endregion

        private void bpmGridControl1_DoubleClick(object sender, EventArgs e)
        {
            // This handler repeats the save logic, so a double-click confirms the selection just
            // as Save does.
            try
            {
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");

                    return;
                }
                //保存
                if (this.gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
                {
                    foreach (int i in this.gridView1.GetSelectedRows())
                    {
                        DataRow dr = this.gridView1.GetDataRow(i);
                        this.modelccode = dr["ccode"].ToString();
                        this.modelName = dr["itemmodelname"].ToString();

                        if (CheckDataIsExist(this.modelccode))
                        {
                            BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                            return;
                        }
                    }

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (System.Exception Err)
            {
                BPM.Framework.BPM.ShowError(Err.Message);
            }
        }
}
}
