/*
 * Lists decision models in a grid beside a group tree and drives adding, editing, viewing, sharing
 * and deleting them through the base form's toolbar events. On load, the grid is bound to the
 * reusable table modelDT, the tree is built for the login's OCode, and the toolbar is set up.
 * Selecting a tree node, or running a query, refetches models through
 * AnalyseModelUIP.GetListByShare and rewrites modelDT in place, turning type codes into type
 * names. The edit dialog gets this form's CommonEventUIP, and the BPMShowAdd, BPMShowUpdte and
 * BPMShowDelete overrides patch the grid rows directly instead of reloading. Edit and delete first
 * check that the record still exists and take an "epm_analysemodel" check-out lock.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using BPM.DataEntity.MA;
using BPM.UIProcess.MA;
using BPM.DataEntity.Common;
using BPM.UIProcess.Common;
using Hr.UIProcess.Common;
using System.Data;

namespace BPM.Presentation.MA
{
	/// <summary>
	/// decision model list view.
	/// </summary>
	public partial class FrmAnalyseModelList : BPM.XtraControl.BPMForm
	{
		#region Fields
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private NG.Windows.Forms.NGToolStrip ngToolStrip1;
		private BPM.XtraControl.BPMTreeView tv;
		private System.Windows.Forms.Splitter splitter1;
		private BPM.XtraControl.BPMGridControl bpmGridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn ccode;
		private DevExpress.XtraGrid.Columns.GridColumn modelcode;
		private DevExpress.XtraGrid.Columns.GridColumn modelname;
		private DevExpress.XtraGrid.Columns.GridColumn analysetype;
		private DevExpress.XtraGrid.Columns.GridColumn defaultmethod;
		private DevExpress.XtraGrid.Columns.GridColumn defaultchart;
		/// <summary>
		/// Organisation code copied from BPMAppInfoEntity in the Load handler; the tree build, node
		/// queries and the edit dialogs all read it, so it is empty until Load runs.
		/// </summary>
		private string OCode = string.Empty;
		/// <summary>
		/// Single table the grid shows after a load or query; SetModelTable clears and refills this
		/// same instance rather than replacing it.
		/// </summary>
		private DataTable modelDT = null;
		#endregion

		#region Constructor
		public FrmAnalyseModelList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Toolbar buttons raise these base-form events; each one is routed to a handler below.
			this.ueAdd += new System.EventHandler(this.FrmAnalyseModel_ueAdd);
			this.ueEdit += new System.EventHandler(this.FrmAnalyseModel_ueEdit);
			this.ueDelete += new System.EventHandler(this.FrmAnalyseModel_ueDelete);
			this.ueExit += new System.EventHandler(this.FrmAnalyseModel_ueExit);
			this.ueRefresh += new System.EventHandler(this.FrmAnalyseModel_ueRefresh);
			this.ueQuery += new System.EventHandler(this.FrmAnalyseModel_ueQuery);
			this.ueSetup += new System.EventHandler(this.FrmAnalyseModel_ueSetup);
			// The delete handler casts CommonEventUIP back to AnalyseModelUIP, so it must stay
			// that type.
			this.CommonEventUIP = new AnalyseModelUIP();
		}
		#endregion

		#region Event
		/// <summary>
		/// share.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmAnalyseModel_ueSetup(object sender, System.EventArgs e)
		{
			try
			{
				// Does nothing without a selection; the share dialog needs a row's ccode.
				if (gridView1.SelectedRowsCount < 1)
				{
					return;
				}
				DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);

				//check data is exist.
				if (CheckDataIsExist(row["ccode"].ToString()))
				{
					BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
					return;
				}

				// Opens the share settings for this model as an AnalyseBase model type, keyed by
				// the row's ccode.
				BPM.Presentation.Common.FrmShareSet frm = new BPM.Presentation.Common.FrmShareSet
					((int)ModelShareEntity.ModelType.AnalyseBase);
				frm.Relactioncode = row["ccode"].ToString();
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// query.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmAnalyseModel_ueQuery(object sender, System.EventArgs e)
		{
			try
			{
				FrmModelQuery frmQuery = new FrmModelQuery();
				// Only the first non-empty criterion is used, checked in order ModelCode,
				// ModelName, AnalyseType; for example, a code and a name together filter by code
				// alone.
				frmQuery.WindowType = 0;
				AnalyseModelFilter filter = new AnalyseModelFilter();
				// The dialog's result is not checked, so the list is requeried even when the
				// dialog is closed without criteria.
				frmQuery.ShowDialog();

				if (frmQuery.ModelCode != "")
				{
					filter.ModelCode = frmQuery.ModelCode;
				}
				else if (frmQuery.ModelName != "")
				{
					filter.ModelName = frmQuery.ModelName;
				}
				else if (frmQuery.AnalyseType != "")
				{
					filter.Analysetype = frmQuery.AnalyseType;
				}
				// Login, organisation and AnalyseBase source are always set, so the query also
				// covers models shared with this user.
				filter.Refreshman = BPMAppInfoEntity.LoginID;
				filter.Ocode = BPMAppInfoEntity.OCode;
				filter.Source = (int)ModelShareEntity.ModelType.AnalyseBase;

				System.Data.DataTable dt = new AnalyseModelUIP().GetListByShare(filter);
				// A null result leaves the current grid contents unchanged.
				if (dt != null)
				{
					SetModelTable(dt);
				}
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// refresh.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmAnalyseModel_ueRefresh(object sender, System.EventArgs e)
		{
			try
			{
				// Refresh rebuilds only the tree; the grid is refilled when a node selection fires
				// tv_AfterSelect.
				SetTree();
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		private void FrmAnalyseModel_Load(object sender, System.EventArgs e)
		{
			try
			{
				// OCode must be set before PageInit, because CreateTree passes it to the group
				// tree build.
				OCode = BPMAppInfoEntity.OCode;
				this.SetBPMShow();
				CreateToolBar();
				PageInit();
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}
		#endregion

		#region private
		/// <summary>
		/// create tool bar
		/// </summary>
		private void CreateToolBar()
		{
			// The key string decides which standard buttons CreateButtonByKey creates; the setup
			// button is then relabelled and given the share icon.
			ngToolStrip1.ButtonKey = "#11100110000001110001000000000000001";

			ngToolStrip1.CreateButtonByKey();
			ngToolStrip1.SetButtonProperty("tbb_setup", "共享", "共享", "share.gif");
			ngToolStrip1.SetButtonImage("tbb_setup",
				(System.Drawing.Image)new CommonOperateUIP().GetResObject("share"));
		}

		/// <summary>
		/// set tool bar button status.
		/// </summary>
		private void SetToolBarStatus()
		{
            // With no selected row, the button states are left as they are.
            if (gridView1.SelectedRowsCount < 1)
            {
                return;
            }
            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);
			// Rows with status "0" cannot be shared or edited from here, while all other status
			// values turn both buttons back on.
			if (row["status"].ToString() == "0")
			{
				ngToolStrip1.SetButtonEnable("tbb_setup", false);
				ngToolStrip1.SetButtonEnable("tbb_edit", false);
			}
			else
			{
				ngToolStrip1.SetButtonEnable("tbb_setup", true);
				ngToolStrip1.SetButtonEnable("tbb_edit", true);
			}
			
		}

		/// <summary>
		/// page init.
		/// </summary>
		private void PageInit()
		{
			try
			{
				//create a table.
				CreateTable();
				//set tree.
				SetTree();
				// Binds modelDT even when it is still empty, so later clears and refills appear in
				// the grid.
				DataBind();
				SetToolBarStatus();
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		/// <summary>
		///  create table.
		/// </summary>
		private void CreateTable()
		{
			// Built only once; the column order here is the one SetModelTable uses when it writes
			// by index 0 to 6.
			if (modelDT == null)
			{
				modelDT = new DataTable();
				modelDT.Columns.Add("ccode");
				modelDT.Columns.Add("modelcode");
				modelDT.Columns.Add("modelname");
				modelDT.Columns.Add("analysetype");
				modelDT.Columns.Add("defaultmethod");
				modelDT.Columns.Add("defaultchart");
				modelDT.Columns.Add("status");
			}
		}
		/// <summary>
		/// Set tree
		/// </summary>
		private void SetTree()
		{
			// Expects CreateTree to produce at least one root node; an empty tree makes Nodes[0]
			// throw, and the caller's catch reports it.
			CreateTree();
			tv.Nodes[0].Expand();
		}

		/// <summary>
		/// Data Bind
		/// </summary>
		private void DataBind()
		{
			bpmGridControl1.DataSource = modelDT;
		}
		private void DataBind(DataTable dt, NavType ntype)
		{
			bpmGridControl1.DataSource = dt;
			// After an add, the new row is the last one, so with 5 rows the focus moves to handle
			// 4; Edit and Delete keep the current focus.
			if (ntype == NavType.Add)
			{
				gridView1.FocusedRowHandle = dt.Rows.Count - 1;
			}
		}
		/// <summary>
		/// Override ShowAdd method.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void BPMShowAdd(object sender, EventBPMArgs e)
		{
			//get a model
			AnalyseModelEntity model = (AnalyseModelEntity)e.BPMBaseEntity;
			// Works on whatever table the grid is bound to, which is modelDT after a load or
			// query.
			DataTable dt = (DataTable)bpmGridControl1.DataSource;
			DataRow row = dt.NewRow();
			row["ccode"] = model.Ccode;
			row["modelcode"] = model.ModelCode;
			row["modelname"] = model.ModelName;
			AnalyseTypeFilter filter = new AnalyseTypeFilter();
			filter.Typecode = model.Analysetype;
			// Looks up the type by code to show its name; an unknown code shows an empty cell.
			AnalyseTypeEntity type = new AnalyseTypeUIP().GetInfo(filter);
			if (type == null)
			{
				row["analysetype"] = "";
			}
			else
			{
				row["analysetype"] = type.Typename;
			}
			
			row["defaultmethod"] = model.Defaultmethod;
			row["defaultchart"] = model.Defaultchart;
			// New rows get status "1", so the share and edit buttons stay enabled for them.
			row["status"] = "1";
			dt.Rows.Add(row);
			DataBind(dt, NavType.Add);
		}

		/// <summary>
		/// Override ShowDelete method.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void BPMShowDelete(object sender, EventBPMArgs e)
		{
			AnalyseModelEntity model = (AnalyseModelEntity)e.BPMBaseEntity;
			DataTable dt = (DataTable)bpmGridControl1.DataSource;
			// Matches the row by ccode; only the first match is removed.
			DataRow[] drs = dt.Select("ccode='" + model.Ccode + "'");
			if (drs.Length > 0)
			{
				drs[0].Delete();
				// AcceptChanges removes the deleted row from the table, so it leaves the grid
				// rather than lingering as a pending deletion.
				dt.AcceptChanges();
			}
			DataBind(dt, NavType.Delete);
		}

		/// <summary>
		/// Override ShowUpdte method.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void BPMShowUpdte(object sender, EventBPMArgs e)
		{
			AnalyseModelEntity model = (AnalyseModelEntity)e.BPMBaseEntity;
			DataTable dt = (DataTable)bpmGridControl1.DataSource;
			// Only the first row with this ccode is updated; if there is no match, the table is
			// only rebound.
			DataRow[] drs = dt.Select("ccode='" + model.Ccode + "'");
			if (drs.Length > 0)
			{
				drs[0]["ccode"] = model.Ccode;
				drs[0]["modelcode"] = model.ModelCode;
				drs[0]["modelname"] = model.ModelName;
				AnalyseTypeFilter filter = new AnalyseTypeFilter();
				filter.Typecode = model.Analysetype;
				AnalyseTypeEntity type = new AnalyseTypeUIP().GetInfo(filter);
				if (type == null)
				{
					drs[0]["analysetype"] = "";
				}
				else
				{
					drs[0]["analysetype"] = type.Typename;
				}
			
				drs[0]["defaultmethod"] = model.Defaultmethod;
				drs[0]["defaultchart"] = model.Defaultchart;
				drs[0]["status"] = "1";
				
				// Commits the edited values so the row carries no pending changes.
				dt.AcceptChanges();
			}
			DataBind(dt, NavType.Edit);
		}
		#endregion

		#region *Methods for setTree
		/// <summary>
		/// create tree for folders
		/// </summary>
		private void CreateTree()
		{
			GroupsUIP groups = new GroupsUIP();
			GroupsEntity.Egrouptype type = GroupsEntity.Egrouptype.AnalysisModel;
			// Builds the folder tree for analysis-model groups of this organisation into tv.
			groups.CreateTree(tv, type, type.ToString(), OCode);
		}
		#endregion

		#region *Methods for Select node and get model info.
		private void tv_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// A node whose Tag is null reaches SelectNode as null and becomes the "-1" path
				// filter.
				GroupsEntity group = (GroupsEntity)tv.SelectedNode.Tag;
				SelectNode(group);
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// Select node get list info.
		/// </summary>
		/// <param name="entity">group entity</param>
		private void SelectNode(GroupsEntity entity)
		{
			AnalyseModelFilter filter = new AnalyseModelFilter();
			DataTable dt = new DataTable();
			if (entity != null)
			{
				// Models are filtered by the group's full path; "-1" is used when no group entity
				// is present.
				filter.Fullpath = entity.FullPath;
			}
			else
			{
				filter.Fullpath = "-1";
			}
			filter.Ocode = OCode;
			filter.Refreshman = BPMAppInfoEntity.LoginID;
			filter.Source = (int)ModelShareEntity.ModelType.AnalyseBase;
			
			// The returned table replaces the grid contents through SetModelTable.
			dt = new AnalyseModelUIP().GetListByShare(filter);

			SetModelTable(dt);
		}

		/// <summary>
		/// set model info to datatable
		/// </summary>
		/// <param name="dt">data table</param>
		private void SetModelTable(System.Data.DataTable dt)
		{
			if (modelDT != null)
			{
				// Clearing and refilling the same table keeps the grid bound to modelDT.
				modelDT.Rows.Clear();
			}

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow row = modelDT.NewRow();
				row[0] = dt.Rows[i]["ccode"].ToString();
				row[1] = dt.Rows[i]["modelcode"].ToString();
				row[2] = dt.Rows[i]["modelname"].ToString();
				AnalyseTypeFilter filter = new AnalyseTypeFilter();
				filter.Typecode = dt.Rows[i]["analysetype"].ToString();
				// One type lookup per row, turning the stored type code into its display name, or
				// an empty cell if none is found.
				AnalyseTypeEntity type = new AnalyseTypeUIP().GetInfo(filter);
				if (type == null)
				{
					row[3] = "";
				}
				else
				{
					row[3] = type.Typename;
				}

				// The stored numbers are parsed and cast to their enum types; text that is not an
				// integer makes int.Parse throw, and the callers' catch reports it.
				row[4] = (AnalyseModelEntity.Edefaultmethod)int.Parse
					(dt.Rows[i]["defaultmethod"].ToString());
				row[5] = (ChatEntity.Edefaultchart)int.Parse
					(dt.Rows[i]["defaultchart"].ToString());
				row[6] = dt.Rows[i]["status"].ToString();

				modelDT.Rows.Add(row);
			}

			bpmGridControl1.DataSource = modelDT;
		}
		#endregion

		#region *Methods for tool button
		/// <summary>
		/// new
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmAnalyseModel_ueAdd(object sender, System.EventArgs e)
		{
			try
			{
				// In demo mode an add is refused once 10 or more models exist: a count of 10
				// passes the > 9 test and returns.
				bool isDemo = new CommonOperateUIP().IsModuleDemo("EPM.MA");
				if (isDemo)
				{
					AnalyseModelFilter filter = new AnalyseModelFilter();
					filter.Ocode = BPMAppInfoEntity.OCode;
					DataTable db = new AnalyseModelUIP().GetTableList(filter);
					if (db.Rows.Count > 9)
					{
						BPM.Framework.BPM.ShowMessage("演示版只能保存10个决策模型!");
						return;
					}
				}

				// The selected node's group, when present, is passed to the dialog as the default
				// group for the new model.
				GroupsEntity entity = (GroupsEntity)tv.SelectedNode.Tag;
				FrmAnalyseModelEdit frm = new FrmAnalyseModelEdit();
				frm.nTypes = NavType.Add;
				frm.OCode = OCode;
				frm.groutype = GroupsEntity.Egrouptype.AnalysisModel;
				if (entity != null)
				{
					frm.gpEntity = entity;
				}
				// Passing CommonEventUIP lets the edit dialog work through this form's
				// AnalyseModelUIP.
				frm.CommonEventUIP = this.CommonEventUIP;
				frm.ShowDialog(this);
				frm.Close();
				frm.Dispose();
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// exit.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmAnalyseModel_ueExit(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// edit.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmAnalyseModel_ueEdit(object sender, System.EventArgs e)
		{
			try
			{
				if (gridView1.SelectedRowsCount < 1)
				{
					BPM.Framework.BPM.ShowMessage("请选择一条记录!");
					return;
				}

				string mccode = "";
				// Codes are read only in RowSelect multi-select mode; otherwise mccode stays
				// empty. With several selected rows, the last one read wins.
				if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
				{
					int[] rows = gridView1.GetSelectedRows();
					foreach (int row in rows)
					{
						DataRow currentRow = gridView1.GetDataRow(row);
						mccode = currentRow[0].ToString();
					}
				}

				//check data is exist.
				if (CheckDataIsExist(mccode))
				{
					BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
					return;
				}

				//check the selected record is check out.
				if (!new i6WinformPubUIP().CheckOut("epm_analysemodel", mccode))
				{
					BPM.Framework.BPM.ShowWarning("此记录正在被其他人修改!");
					return;
				}

				GroupsEntity entity = (GroupsEntity)tv.SelectedNode.Tag;
				FrmAnalyseModelEdit frm = new FrmAnalyseModelEdit();
				frm.nTypes = NavType.Edit;
				frm.modelccode = mccode;
				frm.gpEntity = entity;
				frm.OCode = OCode;
				frm.groutype = GroupsEntity.Egrouptype.AnalysisModel;
				frm.CommonEventUIP = this.CommonEventUIP;
				frm.ShowDialog(this);
				frm.Close();						
				frm.Dispose();
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// delete.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmAnalyseModel_ueDelete(object sender, System.EventArgs e)
		{
			if (gridView1.SelectedRowsCount < 1)
			{
				BPM.Framework.BPM.ShowMessage("请选择一条记录!");
				return;
			}

			string mccode = "";
            string modelStatus = "";
			if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
			{
				int[] rows = gridView1.GetSelectedRows();
				foreach (int row in rows)
				{
					DataRow currentRow = gridView1.GetDataRow(row);
					mccode = currentRow[0].ToString();
					// Status comes from the same row as the code and decides below which delete
					// path is used.
					modelStatus = currentRow["status"].ToString();
				}
			}

			//check data is exist.
			if (CheckDataIsExist(mccode))
			{
				BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
				return;
			}

			//check if the model is published.
			if (new AnalyseModelUIP().CheckDelete(mccode, 0, 1))
			{
				BPM.Framework.BPM.ShowMessage("该基础模型已发布到管理驾驶舱,不能删除!");
				return;
			}

			System.Windows.Forms.DialogResult result = MessageBox.Show("确认删除当前模型吗?", "警告",
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			
			if (result == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
                    ModelShareFilter filter = new ModelShareFilter();
                    filter.Relactioncode = mccode;
                    filter.Source = (int)ModelShareEntity.ModelType.AnalyseBase;

                    // A second confirmation is asked only for status "1" models that have more
                    // than one share record.
                    if (new ModelShareUIP().GetModelShareCount(filter) > 1 && modelStatus == "1")
                    {
                        System.Windows.Forms.DialogResult shareResult = MessageBox.Show("该基础模型已被其它人员共享,是否确认删除?", "警告",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (shareResult == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    AnalyseModelUIP modelUIP = (AnalyseModelUIP)this.CommonEventUIP;
                    // Status "0" rows are removed through DeleteDataByShare for this login; a
                    // result of 0 is turned into an error.
                    if (modelStatus == "0")
                    {
                        if (modelUIP.DeleteDataByShare(mccode, BPMAppInfoEntity.LoginID,
                              (int)ModelShareEntity.ModelType.AnalyseBase) == 0)
                        {
                            throw new Exception("基础共享模型删除失败!");
                        }
                    }
                    else
                    {
                        //check the selected recorder is check out.
                        bool check = new i6WinformPubUIP().CheckOut("epm_analysemodel", mccode);
                        if (!check)
                        {
                            BPM.Framework.BPM.ShowWarning("此记录正在被其他人修改!");
                            return;
                        }

                        int i = 0;
                        // Delete returns 0 on failure, which is thrown as an error, and -1 when
                        // the model is used in project model analysis, which only shows a message.
                        i = modelUIP.Delete(mccode, BPMAppInfoEntity.LoginID);
                        if (i == 0)
                        {
                            throw new Exception("删除失败!");
                        }

                        if (i == -1)
                        {
                            BPM.Framework.BPM.ShowMessage("该模型已用作项目模型分析,不能删除!");
                        }
                    }
				}
				catch (Exception ex)
				{
					BPM.Framework.BPM.ShowError(ex.Message);
				}
				finally
				{
					// Runs after every path past the confirmation, including the early returns and
					// the exceptions above.
					new i6WinformPubUIP().CheckIn("epm_analysemodel", mccode);
				}
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// check data is exist.
		/// </summary>
		/// <param name="ccode"></param>
		/// <returns></returns>
		private bool CheckDataIsExist(string ccode)
		{
			// Queries the shared list by relation code for this login and organisation.
			AnalyseModelFilter filter = new AnalyseModelFilter();
			filter.Relactioncode = ccode;
			filter.Refreshman = BPMAppInfoEntity.LoginID;
			filter.Ocode = BPMAppInfoEntity.OCode;
			DataTable dt = new AnalyseModelUIP().GetListByShare(filter);

			// Returns false when a row is found and true when none is found, so true means the
			// record is missing.
			if (dt.Rows.Count > 0)
			{
				return false;
			}

			return true;
		}


		#endregion

		#region Doubleclick
		private void bpmGridControl1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (gridView1.SelectedRowsCount < 1)
				{
					BPM.Framework.BPM.ShowMessage("请选择一条记录!");
					return;
				}
				// Updates the button states for the clicked row before opening the viewer.
				SetToolBarStatus();
				string mccode = "";
				if (gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
				{
					int[] rows = gridView1.GetSelectedRows();
					foreach (int row in rows)
					{
						// Each pass reads the focused row, so mccode ends up as the focused row's
						// code in RowSelect mode.
						DataRow currentRow = gridView1.GetDataRow(gridView1.FocusedRowHandle);
						mccode = currentRow[0].ToString();
					}
				}

				//check data is exist.
				if (CheckDataIsExist(mccode))
				{
					BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
					return;
				}

				GroupsEntity entity = (GroupsEntity)tv.SelectedNode.Tag;
				FrmAnalyseModelEdit frm = new FrmAnalyseModelEdit();
				// Opens the model in Find mode; unlike add and edit, no CommonEventUIP is handed
				// to the dialog.
				frm.nTypes = NavType.Find;
				frm.modelccode = mccode;
				frm.OCode = OCode;
				frm.gpEntity = entity;
				frm.groutype = GroupsEntity.Egrouptype.AnalysisModel;
				frm.ShowDialog(this);
				frm.Close();
				frm.Dispose();
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		private void bpmGridControl1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each click updates the share and edit buttons to match the focused row's status.
				SetToolBarStatus();
			}
			catch (Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		#endregion
	}
}
