/*
 * A modal picker that lists variables matching a genus value of 0 and the owner code in OCode, and
 * hands the chosen rows' varcode values back through varcodes with DialogResult.OK. On load it
 * builds the toolbar and fills the grid once. Confirming, by toolbar save or by double-clicking
 * the grid, runs the same loop: each selected row's ccode is queried again before it is accepted.
 * The view action opens the focused row read-only in FrmVariableEdit. Callers must set OCode
 * before showing the form, because DataBind reads it during Load.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NG.Windows.Forms;
using BPM.DataEntity.Common;
using Hr.UIProcess.Common;
using BPM.DataEntity.MA;
using BPM.Framework;
using BPM.UIProcess.MA;
using System.Data;

namespace BPM.Presentation.MA
{
	public class FrmSelectVar : BPM.XtraControl.BPMForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitter1;
		private NG.Windows.Forms.NGToolStrip ngToolStrip1;
		private BPM.XtraControl.BPMGridControl bpmGridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn varcode;
		private DevExpress.XtraGrid.Columns.GridColumn varname;
		private DevExpress.XtraGrid.Columns.GridColumn varvalue;
		private DevExpress.XtraGrid.Columns.GridColumn vartype;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
			this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.varcode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.varname = new DevExpress.XtraGrid.Columns.GridColumn();
			this.varvalue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.vartype = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 392);
			this.splitter1.TabIndex = 6;
			this.splitter1.TabStop = false;
			// 
			// ngToolStrip1
			// 
			this.ngToolStrip1.ButtonKey = null;
			this.ngToolStrip1.Location = new System.Drawing.Point(3, 0);
			this.ngToolStrip1.Name = "ngToolStrip1";
			this.ngToolStrip1.Size = new System.Drawing.Size(694, 25);
			this.ngToolStrip1.TabIndex = 7;
			this.ngToolStrip1.Text = "ngToolStrip1";
			// 
			// bpmGridControl1
			// 
			this.bpmGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// 
			// 
			this.bpmGridControl1.EmbeddedNavigator.Name = "";
			this.bpmGridControl1.Location = new System.Drawing.Point(3, 25);
			this.bpmGridControl1.MainView = this.gridView1;
			this.bpmGridControl1.Name = "bpmGridControl1";
			this.bpmGridControl1.Size = new System.Drawing.Size(694, 367);
			this.bpmGridControl1.TabIndex = 8;
			this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											this.gridView1});
			this.bpmGridControl1.DoubleClick += new System.EventHandler(this.bpmGridControl1_DoubleClick);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.varcode,
																							 this.varname,
																							 this.varvalue,
																							 this.vartype});
			this.gridView1.GridControl = this.bpmGridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			// 
			// varcode
			// 
			this.varcode.AppearanceHeader.Options.UseTextOptions = true;
			this.varcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.varcode.Caption = "变元代码";
			this.varcode.FieldName = "varcode";
			this.varcode.Name = "varcode";
			this.varcode.OptionsColumn.AllowEdit = false;
			this.varcode.OptionsColumn.AllowFocus = false;
			this.varcode.Visible = true;
			this.varcode.VisibleIndex = 0;
			// 
			// varname
			// 
			this.varname.AppearanceHeader.Options.UseTextOptions = true;
			this.varname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.varname.Caption = "变元名称";
			this.varname.FieldName = "varname";
			this.varname.Name = "varname";
			this.varname.OptionsColumn.AllowEdit = false;
			this.varname.OptionsColumn.AllowFocus = false;
			this.varname.Visible = true;
			this.varname.VisibleIndex = 1;
			// 
			// varvalue
			// 
			this.varvalue.AppearanceCell.Options.UseTextOptions = true;
			this.varvalue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.varvalue.AppearanceHeader.Options.UseTextOptions = true;
			this.varvalue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.varvalue.Caption = "变元值";
			this.varvalue.FieldName = "varvalue";
			this.varvalue.Name = "varvalue";
			this.varvalue.OptionsColumn.AllowEdit = false;
			this.varvalue.OptionsColumn.AllowFocus = false;
			this.varvalue.Visible = true;
			this.varvalue.VisibleIndex = 2;
			// 
			// vartype
			// 
			this.vartype.AppearanceHeader.Options.UseTextOptions = true;
			this.vartype.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.vartype.Caption = "变元类型";
			this.vartype.FieldName = "vartype";
			this.vartype.Name = "vartype";
			this.vartype.OptionsColumn.AllowEdit = false;
			this.vartype.OptionsColumn.AllowFocus = false;
			this.vartype.Visible = true;
			this.vartype.VisibleIndex = 3;
			// 
			// FrmSelectVar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(697, 392);
			this.Controls.Add(this.bpmGridControl1);
			this.Controls.Add(this.ngToolStrip1);
			this.Controls.Add(this.splitter1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSelectVar";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "变元选择";
			this.Load += new System.EventHandler(this.FrmSelectVar_Load);
			((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Filled only when the user confirms. If a later row fails the existence check, the codes
		/// added before it stay in the list and the dialog stays open.
		/// </summary>
		public System.Collections.ArrayList varcodes=new ArrayList();
		/// <summary>
		/// Sent as the Ocode filter when the grid is filled on Load; changing it afterwards has no
		/// effect on the rows shown.
		/// </summary>
		public string OCode = string.Empty;

		public FrmSelectVar()
		{
			this.InitializeComponent();

			this.ueSave += new EventHandler(this.FrmSelectVar_ueSave);
			this.ueView += new EventHandler(this.FrmSelectVar_ueView);
			this.ueExit += new EventHandler(this.FrmSelectVar_ueExit);
		}

		private void FrmSelectVar_ueSave(object sender, EventArgs e)
		{
			try
			{
				if(this.gridView1.SelectedRowsCount < 1)
				{
					BPM.Framework.BPM.ShowMessage("请选择一条记录!");
					return;
				}

				if(this.gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
				{
					int[] rows = this.gridView1.GetSelectedRows();
					DataRow dr;
					// Cleared first so a second confirm does not append to an earlier selection.
					this.varcodes.Clear();
					foreach(int i in rows)
					{
						dr = this.gridView1.GetDataRow(i);

						// True here means the fresh query found no row with this ccode, so the row
						// was removed after the grid was filled.
						if(CheckDataIsExist(dr["ccode"].ToString()))
						{
							BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
							return;
						}

						this.varcodes.Add(dr["varcode"].ToString());
					}

					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch(Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

		private void FrmSelectVar_ueExit(object sender, EventArgs e)
		{
			// Setting DialogResult on a form shown with ShowDialog also closes it, so no Close
			// call is needed here.
			this.DialogResult = DialogResult.Cancel;
		}

		private void FrmSelectVar_ueView(object sender, EventArgs e)
		{
			if(this.gridView1.SelectedRowsCount < 1)
			{
				BPM.Framework.BPM.ShowMessage("请选择一条记录!");
				return;
			}

			string ccode="";
			DataRow dr;
			if(this.gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
			{
				// Uses the focused row rather than the selection, so with several rows selected
				// only the focused one is opened. Column 0 is ccode, the first column DataBind
				// adds.
				dr = this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle);
				ccode = dr[0].ToString();
			}

			if(CheckDataIsExist(ccode))
			{
				BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
				return;
			}

			FrmVariableEdit frmVariableEdit = new FrmVariableEdit();

			frmVariableEdit.varccode = ccode;
			frmVariableEdit.nType = Hr.UIProcess.Common.NavType.View;
			frmVariableEdit.ShowDialog(this);
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed
			// explicitly here.
			frmVariableEdit.Close();
			frmVariableEdit.Dispose();
		}

		/// <summary>
		/// Returns false when the query by ccode yields at least one row and true when it yields
		/// none, so callers treat true as "record gone".
		/// </summary>
		private bool CheckDataIsExist(string ccode)
		{
			VariableFilter filter = new VariableFilter();
			filter.Ccode = ccode;
			DataTable dt = new VariableUIP().GetVariableList(filter);
			if(dt.Rows.Count > 0)
			{
				return false;
			}

			return true;
		}

		private void FrmSelectVar_Load(object sender, System.EventArgs e)
		{
			this.CreateToolBar();
			this.PageInit();
		}

		private void CreateToolBar()
		{
			// Must be set before CreateButtonByKey, which builds the buttons from this key.
			this.ngToolStrip1.ButtonKey = "#0001100000000001";
			this.ngToolStrip1.CreateButtonByKey();
		}

		private void PageInit()
		{
			this.DataBind();
		}

		private void DataBind()
		{
			try
			{
				// Copies the source columns by position into named columns that match the grid's
				// FieldName values. Columns 4 to 6 are parsed as integers and cast to the entity's
				// enums, so a source value of "1" becomes (Evartype)1. A non-numeric value makes
				// int.Parse throw; the catch shows the error and the grid stays unbound.
				DataTable varDT = new DataTable();
				varDT.Columns.Add("ccode");
				varDT.Columns.Add("varcode");
				varDT.Columns.Add("varname");
				varDT.Columns.Add("varvalue");
				varDT.Columns.Add("vartype");
				varDT.Columns.Add("vargenus");
				varDT.Columns.Add("varstatus");

				DataTable dt = new DataTable();
				VariableFilter filter = new VariableFilter();
				filter.Vargenus = 0;
                filter.Ocode = this.OCode;
				dt = new VariableUIP().GetVariableList(filter);
				for(int i=0;i<dt.Rows.Count;i++)
				{
					DataRow dr = varDT.NewRow();
					dr[0] = dt.Rows[i][0].ToString();
					dr[1] = dt.Rows[i][1].ToString();
					dr[2] = dt.Rows[i][2].ToString();
					dr[3] = dt.Rows[i][3].ToString();
					dr[4] = (VariableEntity.Evartype)int.Parse(dt.Rows[i][4].ToString());
					dr[5] = (VariableEntity.Evargenus)int.Parse(dt.Rows[i][5].ToString());
					dr[6] = (VariableEntity.Evarstatus)int.Parse(dt.Rows[i][6].ToString());
					varDT.Rows.Add(dr);
				}

				this.bpmGridControl1.DataSource = varDT;
			}
			catch(Exception ex)
			{
				BPM.Framework.BPM.ShowError(ex.Message);
			}
		}

        /// <summary>
        /// Runs the same selection and existence check as the save handler, so a double-click
        /// confirms the current selection.
        /// </summary>
        private void bpmGridControl1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.gridView1.SelectedRowsCount < 1)
                {
                    BPM.Framework.BPM.ShowMessage("请选择一条记录!");
                    return;
                }

                if (this.gridView1.OptionsSelection.MultiSelectMode == DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect)
                {
                    int[] rows = this.gridView1.GetSelectedRows();
                    DataRow dr;
                    this.varcodes.Clear();
                    foreach (int i in rows)
                    {
                        dr = this.gridView1.GetDataRow(i);

                        if (CheckDataIsExist(dr["ccode"].ToString()))
                        {
                            BPM.Framework.BPM.ShowMessage("该记录已经不存在，可能已被删除!");
                            return;
                        }

                        this.varcodes.Add(dr["varcode"].ToString());
                    }

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                BPM.Framework.BPM.ShowError(ex.Message);
            }
        }

	}
}
