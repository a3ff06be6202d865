using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace BPM.Presentation.MA
{
	// 决策模型分析窗体
	public partial class FrmDecisionModelAnalyse
	{
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecisionModelAnalyse));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.tv = new BPM.XtraControl.BPMTreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ccode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modelcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modelname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.analysetype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupname = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.gif");
            this.imageList1.Images.SetKeyName(1, "folderopen.gif");
            // 
            // ngToolStrip1
            // 
            this.ngToolStrip1.ButtonKey = null;
            this.ngToolStrip1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(792, 25);
            this.ngToolStrip1.TabIndex = 0;
            this.ngToolStrip1.Text = "ngToolStrip1";
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.imageList1;
            this.tv.Location = new System.Drawing.Point(0, 25);
            this.tv.Name = "tv";
            this.tv.SelectedImageIndex = 1;
            this.tv.Size = new System.Drawing.Size(160, 546);
            this.tv.TabIndex = 12;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(160, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 546);
            this.splitter1.TabIndex = 13;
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
            this.bpmGridControl1.Size = new System.Drawing.Size(629, 546);
            this.bpmGridControl1.TabIndex = 14;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.bpmGridControl1.DoubleClick += new System.EventHandler(this.bpmGridControl1_DoubleClick);
            this.bpmGridControl1.Click += new System.EventHandler(this.bpmGridControl1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ccode,
            this.modelcode,
            this.modelname,
            this.analysetype,
            this.groupname});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // ccode
            // 
            this.ccode.Caption = "系统代码";
            this.ccode.FieldName = "ccode";
            this.ccode.Name = "ccode";
            this.ccode.OptionsColumn.AllowFocus = false;
            // 
            // modelcode
            // 
            this.modelcode.AppearanceHeader.Options.UseTextOptions = true;
            this.modelcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.modelcode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.modelcode.Caption = "模型代码";
            this.modelcode.FieldName = "modelcode";
            this.modelcode.Name = "modelcode";
            this.modelcode.OptionsColumn.AllowEdit = false;
            this.modelcode.OptionsColumn.AllowFocus = false;
            this.modelcode.Visible = true;
            this.modelcode.VisibleIndex = 0;
            this.modelcode.Width = 115;
            // 
            // modelname
            // 
            this.modelname.AppearanceHeader.Options.UseTextOptions = true;
            this.modelname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.modelname.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.modelname.Caption = "模型名称";
            this.modelname.FieldName = "modelname";
            this.modelname.Name = "modelname";
            this.modelname.OptionsColumn.AllowEdit = false;
            this.modelname.OptionsColumn.AllowFocus = false;
            this.modelname.Visible = true;
            this.modelname.VisibleIndex = 1;
            this.modelname.Width = 168;
            // 
            // analysetype
            // 
            this.analysetype.AppearanceHeader.Options.UseTextOptions = true;
            this.analysetype.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.analysetype.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.analysetype.Caption = "决策类型";
            this.analysetype.FieldName = "analysetype";
            this.analysetype.Name = "analysetype";
            this.analysetype.OptionsColumn.AllowEdit = false;
            this.analysetype.OptionsColumn.AllowFocus = false;
            this.analysetype.Visible = true;
            this.analysetype.VisibleIndex = 2;
            this.analysetype.Width = 131;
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
            this.groupname.VisibleIndex = 3;
            this.groupname.Width = 147;
            // 
            // FrmDecisionModelAnalyse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(792, 571);
            this.Controls.Add(this.bpmGridControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tv);
            this.Controls.Add(this.ngToolStrip1);
            this.Name = "FrmDecisionModelAnalyse";
            this.Text = "决策模型分析";
            this.Load += new System.EventHandler(this.FrmDecisionModelAnalyse_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
