namespace BPM.Presentation.MA
{
    partial class FrmAnalyseCondition
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnalyseCondition));
            this.bpmXtraPanelContrl1 = new BPM.XtraControl.BPMXtraPanelContrl();
            this.bpmXtraTabControl1 = new BPM.XtraControl.BPMXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.g11111 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemexpressions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.iscol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isindication = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_nextone = new BPM.XtraControl.BPMXtraButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.cmbdimension = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.btn_nexttwo = new BPM.XtraControl.BPMXtraButton();
            this.btn_ptwo = new BPM.XtraControl.BPMXtraButton();
            this.bpmGridControl3 = new BPM.XtraControl.BPMGridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.paracode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paraname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paravalue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paraedit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bpmGridControl2 = new BPM.XtraControl.BPMGridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bpmXtraLabelControl1 = new BPM.XtraControl.BPMXtraLabelControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.cmbhuimode = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl4 = new BPM.XtraControl.BPMXtraLabelControl();
            this.rgchart = new BPM.XtraControl.BPMRadioGroup();
            this.bpmGridControl4 = new BPM.XtraControl.BPMGridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.powervalue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtforecast = new BPM.XtraControl.BPMXtraTextBox();
            this.lblforecast = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtsmooth = new BPM.XtraControl.BPMXtraTextBox();
            this.lblsmooth = new BPM.XtraControl.BPMXtraLabelControl();
            this.semove = new BPM.XtraControl.BPMSpinEdit();
            this.lblmove = new BPM.XtraControl.BPMXtraLabelControl();
            this.lblmethod = new BPM.XtraControl.BPMXtraLabelControl();
            this.rgAnalyseMethod = new BPM.XtraControl.BPMRadioGroup();
            this.cmbselectbase = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.cmbparentitem = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.cmbanalysemethod = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl12 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtreport = new BPM.XtraControl.BPMXtraTextBox();
            this.ceislock = new BPM.XtraControl.BPMXtraCheckEdit();
            this.lblparitem = new BPM.XtraControl.BPMXtraLabelControl();
            this.lblbase = new BPM.XtraControl.BPMXtraLabelControl();
            this.btn_nextthree = new BPM.XtraControl.BPMXtraButton();
            this.btn_pthree = new BPM.XtraControl.BPMXtraButton();
            this.bpmXtraLabelControl3 = new BPM.XtraControl.BPMXtraLabelControl();
            this.pechart = new BPM.XtraControl.BPMPictureEdit();
            this.bpmXtraLabelControl2 = new BPM.XtraControl.BPMXtraLabelControl();
            this.itemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bpmXtraLabelControl5 = new BPM.XtraControl.BPMXtraLabelControl();
            this.cmbcolhuimode = new BPM.XtraControl.BPMXtraComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraTabControl1)).BeginInit();
            this.bpmXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbdimension.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paraedit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbhuimode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgchart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtforecast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.semove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAnalyseMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbselectbase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbparentitem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbanalysemethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtreport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceislock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pechart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbcolhuimode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bpmXtraPanelContrl1
            // 
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraTabControl1);
            this.bpmXtraPanelContrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmXtraPanelContrl1.Location = new System.Drawing.Point(0, 0);
            this.bpmXtraPanelContrl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new System.Drawing.Size(566, 421);
            this.bpmXtraPanelContrl1.TabIndex = 0;
            this.bpmXtraPanelContrl1.Text = "bpmXtraPanelContrl1";
            // 
            // bpmXtraTabControl1
            // 
            this.bpmXtraTabControl1.Location = new System.Drawing.Point(0, 5);
            this.bpmXtraTabControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraTabControl1.Name = "bpmXtraTabControl1";
            this.bpmXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.bpmXtraTabControl1.Size = new System.Drawing.Size(568, 421);
            this.bpmXtraTabControl1.TabIndex = 0;
            this.bpmXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            this.bpmXtraTabControl1.Text = "bpmXtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.bpmGridControl1);
            this.xtraTabPage1.Controls.Add(this.btn_nextone);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(559, 390);
            this.xtraTabPage1.Text = "项目选择";
            // 
            // bpmGridControl1
            // 
            this.bpmGridControl1.EmbeddedNavigator.Name = "";
            this.bpmGridControl1.Location = new System.Drawing.Point(0, 0);
            this.bpmGridControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl1.MainView = this.gridView1;
            this.bpmGridControl1.Name = "bpmGridControl1";
            this.bpmGridControl1.Size = new System.Drawing.Size(563, 357);
            this.bpmGridControl1.TabIndex = 4;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.g11111,
            this.itemname,
            this.itemexpressions,
            this.iscol,
            this.isindication});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // g11111
            // 
            this.g11111.AppearanceHeader.Options.UseTextOptions = true;
            this.g11111.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g11111.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.g11111.Caption = "项目代码";
            this.g11111.FieldName = "itemcode";
            this.g11111.Name = "g11111";
            this.g11111.OptionsColumn.AllowEdit = false;
            this.g11111.OptionsColumn.AllowFocus = false;
            this.g11111.Visible = true;
            this.g11111.VisibleIndex = 0;
            // 
            // itemname
            // 
            this.itemname.AppearanceHeader.Options.UseTextOptions = true;
            this.itemname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemname.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemname.Caption = "项目名称";
            this.itemname.FieldName = "itemname";
            this.itemname.Name = "itemname";
            this.itemname.OptionsColumn.AllowEdit = false;
            this.itemname.OptionsColumn.AllowFocus = false;
            this.itemname.Visible = true;
            this.itemname.VisibleIndex = 1;
            // 
            // itemexpressions
            // 
            this.itemexpressions.AppearanceHeader.Options.UseTextOptions = true;
            this.itemexpressions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemexpressions.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemexpressions.Caption = "项目公式";
            this.itemexpressions.FieldName = "itemexpressions";
            this.itemexpressions.Name = "itemexpressions";
            this.itemexpressions.OptionsColumn.AllowEdit = false;
            this.itemexpressions.OptionsColumn.AllowFocus = false;
            this.itemexpressions.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.itemexpressions.Visible = true;
            this.itemexpressions.VisibleIndex = 2;
            this.itemexpressions.Width = 171;
            // 
            // iscol
            // 
            this.iscol.AppearanceHeader.Options.UseTextOptions = true;
            this.iscol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.iscol.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.iscol.Caption = "行列属性";
            this.iscol.FieldName = "iscol";
            this.iscol.Name = "iscol";
            this.iscol.OptionsColumn.AllowEdit = false;
            this.iscol.OptionsColumn.AllowFocus = false;
            this.iscol.OptionsColumn.AllowSize = false;
            this.iscol.Width = 65;
            // 
            // isindication
            // 
            this.isindication.AppearanceHeader.Options.UseTextOptions = true;
            this.isindication.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isindication.Caption = "类型";
            this.isindication.FieldName = "isindication";
            this.isindication.Name = "isindication";
            this.isindication.OptionsColumn.AllowEdit = false;
            this.isindication.OptionsColumn.AllowFocus = false;
            this.isindication.OptionsColumn.AllowSize = false;
            this.isindication.Visible = true;
            this.isindication.VisibleIndex = 3;
            // 
            // btn_nextone
            // 
            this.btn_nextone.Location = new System.Drawing.Point(240, 363);
            this.btn_nextone.LookAndFeel.SkinName = "Lilian";
            this.btn_nextone.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_nextone.Name = "btn_nextone";
            this.btn_nextone.Size = new System.Drawing.Size(74, 23);
            this.btn_nextone.TabIndex = 5;
            this.btn_nextone.Text = "下一步";
            this.btn_nextone.Click += new System.EventHandler(this.btn_nextone_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.cmbdimension);
            this.xtraTabPage2.Controls.Add(this.btn_nexttwo);
            this.xtraTabPage2.Controls.Add(this.btn_ptwo);
            this.xtraTabPage2.Controls.Add(this.bpmGridControl3);
            this.xtraTabPage2.Controls.Add(this.bpmGridControl2);
            this.xtraTabPage2.Controls.Add(this.bpmXtraLabelControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(559, 390);
            this.xtraTabPage2.Text = "条件设置";
            // 
            // cmbdimension
            // 
            this.cmbdimension.Location = new System.Drawing.Point(43, 3);
            this.cmbdimension.Name = "cmbdimension";
            this.cmbdimension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbdimension.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbdimension.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbdimension.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbdimension.Size = new System.Drawing.Size(152, 21);
            this.cmbdimension.TabIndex = 28;
            this.cmbdimension.SelectedIndexChanged += new System.EventHandler(this.cmbdimension_SelectedIndexChanged);
            // 
            // btn_nexttwo
            // 
            this.btn_nexttwo.Location = new System.Drawing.Point(283, 363);
            this.btn_nexttwo.LookAndFeel.SkinName = "Lilian";
            this.btn_nexttwo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_nexttwo.Name = "btn_nexttwo";
            this.btn_nexttwo.Size = new System.Drawing.Size(74, 23);
            this.btn_nexttwo.TabIndex = 17;
            this.btn_nexttwo.Text = "下一步";
            this.btn_nexttwo.Click += new System.EventHandler(this.btn_nexttwo_Click);
            // 
            // btn_ptwo
            // 
            this.btn_ptwo.Location = new System.Drawing.Point(203, 363);
            this.btn_ptwo.LookAndFeel.SkinName = "Lilian";
            this.btn_ptwo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_ptwo.Name = "btn_ptwo";
            this.btn_ptwo.Size = new System.Drawing.Size(74, 23);
            this.btn_ptwo.TabIndex = 16;
            this.btn_ptwo.Text = "上一步";
            this.btn_ptwo.Click += new System.EventHandler(this.btn_ptwo_Click);
            // 
            // bpmGridControl3
            // 
            this.bpmGridControl3.EmbeddedNavigator.Name = "";
            this.bpmGridControl3.Location = new System.Drawing.Point(-3, 201);
            this.bpmGridControl3.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl3.MainView = this.gridView3;
            this.bpmGridControl3.Name = "bpmGridControl3";
            this.bpmGridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.paraedit});
            this.bpmGridControl3.Size = new System.Drawing.Size(566, 157);
            this.bpmGridControl3.TabIndex = 15;
            this.bpmGridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.paracode,
            this.paraname,
            this.paravalue});
            this.gridView3.GridControl = this.bpmGridControl3;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // paracode
            // 
            this.paracode.AppearanceHeader.Options.UseTextOptions = true;
            this.paracode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paracode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.paracode.Caption = "参数代码";
            this.paracode.FieldName = "paracode";
            this.paracode.Name = "paracode";
            this.paracode.OptionsColumn.AllowEdit = false;
            this.paracode.OptionsColumn.AllowFocus = false;
            this.paracode.Visible = true;
            this.paracode.VisibleIndex = 0;
            // 
            // paraname
            // 
            this.paraname.AppearanceHeader.Options.UseTextOptions = true;
            this.paraname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paraname.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.paraname.Caption = "参数名称";
            this.paraname.FieldName = "paradescript";
            this.paraname.Name = "paraname";
            this.paraname.OptionsColumn.AllowEdit = false;
            this.paraname.OptionsColumn.AllowFocus = false;
            this.paraname.Visible = true;
            this.paraname.VisibleIndex = 1;
            // 
            // paravalue
            // 
            this.paravalue.AppearanceCell.Options.UseTextOptions = true;
            this.paravalue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.paravalue.AppearanceHeader.Options.UseTextOptions = true;
            this.paravalue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paravalue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.paravalue.Caption = "参数值";
            this.paravalue.ColumnEdit = this.paraedit;
            this.paravalue.FieldName = "paravalue";
            this.paravalue.Name = "paravalue";
            this.paravalue.Visible = true;
            this.paravalue.VisibleIndex = 2;
            // 
            // paraedit
            // 
            this.paraedit.AutoHeight = false;
            this.paraedit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.paraedit.Name = "paraedit";
            this.paraedit.DoubleClick += new System.EventHandler(this.paraedit_DoubleClick);
            this.paraedit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.paraedit_ButtonClick);
            // 
            // bpmGridControl2
            // 
            this.bpmGridControl2.EmbeddedNavigator.Name = "";
            this.bpmGridControl2.Location = new System.Drawing.Point(-3, 30);
            this.bpmGridControl2.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl2.MainView = this.gridView2;
            this.bpmGridControl2.Name = "bpmGridControl2";
            this.bpmGridControl2.Size = new System.Drawing.Size(566, 168);
            this.bpmGridControl2.TabIndex = 14;
            this.bpmGridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.bpmGridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // bpmXtraLabelControl1
            // 
            this.bpmXtraLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl1.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl1.IsMust = false;
            this.bpmXtraLabelControl1.Location = new System.Drawing.Point(9, 6);
            this.bpmXtraLabelControl1.Name = "bpmXtraLabelControl1";
            this.bpmXtraLabelControl1.Size = new System.Drawing.Size(28, 14);
            this.bpmXtraLabelControl1.TabIndex = 12;
            this.bpmXtraLabelControl1.Text = "维度:";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.cmbcolhuimode);
            this.xtraTabPage3.Controls.Add(this.bpmXtraLabelControl5);
            this.xtraTabPage3.Controls.Add(this.cmbhuimode);
            this.xtraTabPage3.Controls.Add(this.bpmXtraLabelControl4);
            this.xtraTabPage3.Controls.Add(this.rgchart);
            this.xtraTabPage3.Controls.Add(this.bpmGridControl4);
            this.xtraTabPage3.Controls.Add(this.txtforecast);
            this.xtraTabPage3.Controls.Add(this.lblforecast);
            this.xtraTabPage3.Controls.Add(this.txtsmooth);
            this.xtraTabPage3.Controls.Add(this.lblsmooth);
            this.xtraTabPage3.Controls.Add(this.semove);
            this.xtraTabPage3.Controls.Add(this.lblmove);
            this.xtraTabPage3.Controls.Add(this.lblmethod);
            this.xtraTabPage3.Controls.Add(this.rgAnalyseMethod);
            this.xtraTabPage3.Controls.Add(this.cmbselectbase);
            this.xtraTabPage3.Controls.Add(this.cmbparentitem);
            this.xtraTabPage3.Controls.Add(this.cmbanalysemethod);
            this.xtraTabPage3.Controls.Add(this.bpmXtraLabelControl12);
            this.xtraTabPage3.Controls.Add(this.txtreport);
            this.xtraTabPage3.Controls.Add(this.ceislock);
            this.xtraTabPage3.Controls.Add(this.lblparitem);
            this.xtraTabPage3.Controls.Add(this.lblbase);
            this.xtraTabPage3.Controls.Add(this.btn_nextthree);
            this.xtraTabPage3.Controls.Add(this.btn_pthree);
            this.xtraTabPage3.Controls.Add(this.bpmXtraLabelControl3);
            this.xtraTabPage3.Controls.Add(this.pechart);
            this.xtraTabPage3.Controls.Add(this.bpmXtraLabelControl2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(559, 390);
            this.xtraTabPage3.Text = "分析方法";
            // 
            // cmbhuimode
            // 
            this.cmbhuimode.Location = new System.Drawing.Point(357, 298);
            this.cmbhuimode.Name = "cmbhuimode";
            this.cmbhuimode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbhuimode.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbhuimode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbhuimode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbhuimode.Size = new System.Drawing.Size(199, 21);
            this.cmbhuimode.TabIndex = 41;
            this.cmbhuimode.SelectedIndexChanged += new System.EventHandler(this.cmbhuimode_SelectedIndexChanged);
            // 
            // bpmXtraLabelControl4
            // 
            this.bpmXtraLabelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl4.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl4.IsMust = false;
            this.bpmXtraLabelControl4.Location = new System.Drawing.Point(287, 301);
            this.bpmXtraLabelControl4.Name = "bpmXtraLabelControl4";
            this.bpmXtraLabelControl4.Size = new System.Drawing.Size(64, 14);
            this.bpmXtraLabelControl4.TabIndex = 40;
            this.bpmXtraLabelControl4.Text = "行汇总方式:";
            // 
            // rgchart
            // 
            this.rgchart.EditValue = "strippic";
            this.rgchart.Location = new System.Drawing.Point(9, 149);
            this.rgchart.Name = "rgchart";
            this.rgchart.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.rgchart.Properties.Appearance.Options.UseBackColor = true;
            this.rgchart.Properties.Columns = 2;
            this.rgchart.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("strippic", "簇状柱状图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("duijizhu", "堆积柱状图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("maifenbizhu", "百分比柱状图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("cakypic", "饼状图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("linepic", "折线图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("tijizhexian", "梯级折线图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("mianji", "面积图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("areapic", "堆积面积图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("baifeibimianji", "百分比面积图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("3dstrippic", "立体柱状图"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("3dcakypic", "立体饼状图")});
            this.rgchart.Properties.LookAndFeel.SkinName = "Lilian";
            this.rgchart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rgchart.Size = new System.Drawing.Size(265, 144);
            this.rgchart.TabIndex = 38;
            this.rgchart.SelectedIndexChanged += new System.EventHandler(this.rgchart_SelectedIndexChanged);
            // 
            // bpmGridControl4
            // 
            this.bpmGridControl4.EmbeddedNavigator.Name = "";
            this.bpmGridControl4.Location = new System.Drawing.Point(283, 0);
            this.bpmGridControl4.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl4.MainView = this.gridView4;
            this.bpmGridControl4.Name = "bpmGridControl4";
            this.bpmGridControl4.Size = new System.Drawing.Size(273, 143);
            this.bpmGridControl4.TabIndex = 37;
            this.bpmGridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            this.bpmGridControl4.Visible = false;
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.powervalue});
            this.gridView4.GridControl = this.bpmGridControl4;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "维值";
            this.gridColumn1.FieldName = "valname";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // powervalue
            // 
            this.powervalue.AppearanceCell.Options.UseTextOptions = true;
            this.powervalue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.powervalue.AppearanceHeader.Options.UseTextOptions = true;
            this.powervalue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.powervalue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.powervalue.Caption = "权值";
            this.powervalue.FieldName = "powervalue";
            this.powervalue.Name = "powervalue";
            this.powervalue.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.powervalue.Visible = true;
            this.powervalue.VisibleIndex = 1;
            // 
            // txtforecast
            // 
            this.txtforecast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txtforecast.Location = new System.Drawing.Point(321, 61);
            this.txtforecast.Name = "txtforecast";
            this.txtforecast.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtforecast.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtforecast.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtforecast.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtforecast.Size = new System.Drawing.Size(172, 21);
            this.txtforecast.TabIndex = 36;
            this.txtforecast.Visible = false;
            // 
            // lblforecast
            // 
            this.lblforecast.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblforecast.Appearance.Options.UseForeColor = true;
            this.lblforecast.IsMust = false;
            this.lblforecast.Location = new System.Drawing.Point(321, 34);
            this.lblforecast.Name = "lblforecast";
            this.lblforecast.Size = new System.Drawing.Size(64, 14);
            this.lblforecast.TabIndex = 35;
            this.lblforecast.Text = "上期预测值:";
            this.lblforecast.Visible = false;
            // 
            // txtsmooth
            // 
            this.txtsmooth.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            this.txtsmooth.Location = new System.Drawing.Point(379, 0);
            this.txtsmooth.Name = "txtsmooth";
            this.txtsmooth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtsmooth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtsmooth.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtsmooth.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtsmooth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtsmooth.Size = new System.Drawing.Size(114, 21);
            this.txtsmooth.TabIndex = 34;
            this.txtsmooth.Visible = false;
            // 
            // lblsmooth
            // 
            this.lblsmooth.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblsmooth.Appearance.Options.UseForeColor = true;
            this.lblsmooth.IsMust = false;
            this.lblsmooth.Location = new System.Drawing.Point(321, 3);
            this.lblsmooth.Name = "lblsmooth";
            this.lblsmooth.Size = new System.Drawing.Size(52, 14);
            this.lblsmooth.TabIndex = 33;
            this.lblsmooth.Text = "平滑系数:";
            this.lblsmooth.Visible = false;
            // 
            // semove
            // 
            this.semove.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.semove.Location = new System.Drawing.Point(379, 0);
            this.semove.Name = "semove";
            this.semove.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.semove.Properties.IsFloatValue = false;
            this.semove.Properties.LookAndFeel.SkinName = "Lilian";
            this.semove.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.semove.Properties.Mask.EditMask = "N00";
            this.semove.Size = new System.Drawing.Size(114, 21);
            this.semove.TabIndex = 3;
            this.semove.Visible = false;
            // 
            // lblmove
            // 
            this.lblmove.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblmove.Appearance.Options.UseForeColor = true;
            this.lblmove.IsMust = false;
            this.lblmove.Location = new System.Drawing.Point(321, 3);
            this.lblmove.Name = "lblmove";
            this.lblmove.Size = new System.Drawing.Size(52, 14);
            this.lblmove.TabIndex = 32;
            this.lblmove.Text = "移动距离:";
            this.lblmove.Visible = false;
            // 
            // lblmethod
            // 
            this.lblmethod.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblmethod.Appearance.Options.UseForeColor = true;
            this.lblmethod.IsMust = false;
            this.lblmethod.Location = new System.Drawing.Point(9, 37);
            this.lblmethod.Name = "lblmethod";
            this.lblmethod.Size = new System.Drawing.Size(76, 14);
            this.lblmethod.TabIndex = 31;
            this.lblmethod.Text = "选择预测方法:";
            // 
            // rgAnalyseMethod
            // 
            this.rgAnalyseMethod.Location = new System.Drawing.Point(91, 27);
            this.rgAnalyseMethod.Name = "rgAnalyseMethod";
            this.rgAnalyseMethod.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "简单平均法"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "加权平均法"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "移动平均法"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "指数平滑法"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "直线趋势法")});
            this.rgAnalyseMethod.Properties.LookAndFeel.SkinName = "Lilian";
            this.rgAnalyseMethod.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rgAnalyseMethod.Size = new System.Drawing.Size(102, 106);
            this.rgAnalyseMethod.TabIndex = 30;
            this.rgAnalyseMethod.SelectedIndexChanged += new System.EventHandler(this.rgAnalyseMethod_SelectedIndexChanged);
            // 
            // cmbselectbase
            // 
            this.cmbselectbase.Location = new System.Drawing.Point(67, 34);
            this.cmbselectbase.Name = "cmbselectbase";
            this.cmbselectbase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbselectbase.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbselectbase.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbselectbase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbselectbase.Size = new System.Drawing.Size(207, 21);
            this.cmbselectbase.TabIndex = 29;
            // 
            // cmbparentitem
            // 
            this.cmbparentitem.Location = new System.Drawing.Point(79, 34);
            this.cmbparentitem.Name = "cmbparentitem";
            this.cmbparentitem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbparentitem.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbparentitem.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbparentitem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbparentitem.Size = new System.Drawing.Size(195, 21);
            this.cmbparentitem.TabIndex = 28;
            // 
            // cmbanalysemethod
            // 
            this.cmbanalysemethod.Location = new System.Drawing.Point(67, 0);
            this.cmbanalysemethod.Name = "cmbanalysemethod";
            this.cmbanalysemethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbanalysemethod.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbanalysemethod.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbanalysemethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbanalysemethod.Size = new System.Drawing.Size(207, 21);
            this.cmbanalysemethod.TabIndex = 27;
            this.cmbanalysemethod.SelectedIndexChanged += new System.EventHandler(this.cmbanalysemethod_SelectedIndexChanged);
            // 
            // bpmXtraLabelControl12
            // 
            this.bpmXtraLabelControl12.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl12.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl12.IsMust = false;
            this.bpmXtraLabelControl12.Location = new System.Drawing.Point(10, 327);
            this.bpmXtraLabelControl12.Name = "bpmXtraLabelControl12";
            this.bpmXtraLabelControl12.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl12.TabIndex = 26;
            this.bpmXtraLabelControl12.Text = "报表标题:";
            // 
            // txtreport
            // 
            this.txtreport.Enabled = false;
            this.txtreport.Location = new System.Drawing.Point(65, 324);
            this.txtreport.Name = "txtreport";
            this.txtreport.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtreport.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtreport.Size = new System.Drawing.Size(209, 21);
            this.txtreport.TabIndex = 25;
            // 
            // ceislock
            // 
            this.ceislock.EditValue = true;
            this.ceislock.Location = new System.Drawing.Point(9, 299);
            this.ceislock.Name = "ceislock";
            this.ceislock.Properties.Caption = "锁定标题";
            this.ceislock.Properties.LookAndFeel.SkinName = "Lilian";
            this.ceislock.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ceislock.Size = new System.Drawing.Size(99, 19);
            this.ceislock.TabIndex = 24;
            this.ceislock.CheckedChanged += new System.EventHandler(this.ceislock_CheckedChanged);
            // 
            // lblparitem
            // 
            this.lblparitem.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblparitem.Appearance.Options.UseForeColor = true;
            this.lblparitem.IsMust = false;
            this.lblparitem.Location = new System.Drawing.Point(9, 37);
            this.lblparitem.Name = "lblparitem";
            this.lblparitem.Size = new System.Drawing.Size(64, 14);
            this.lblparitem.TabIndex = 22;
            this.lblparitem.Text = "父项目选择:";
            // 
            // lblbase
            // 
            this.lblbase.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblbase.Appearance.Options.UseForeColor = true;
            this.lblbase.IsMust = false;
            this.lblbase.Location = new System.Drawing.Point(9, 37);
            this.lblbase.Name = "lblbase";
            this.lblbase.Size = new System.Drawing.Size(52, 14);
            this.lblbase.TabIndex = 20;
            this.lblbase.Text = "基数选择:";
            // 
            // btn_nextthree
            // 
            this.btn_nextthree.Location = new System.Drawing.Point(283, 363);
            this.btn_nextthree.LookAndFeel.SkinName = "Lilian";
            this.btn_nextthree.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_nextthree.Name = "btn_nextthree";
            this.btn_nextthree.Size = new System.Drawing.Size(74, 23);
            this.btn_nextthree.TabIndex = 19;
            this.btn_nextthree.Text = "完成";
            this.btn_nextthree.Click += new System.EventHandler(this.btn_nextthree_Click);
            // 
            // btn_pthree
            // 
            this.btn_pthree.Location = new System.Drawing.Point(203, 363);
            this.btn_pthree.LookAndFeel.SkinName = "Lilian";
            this.btn_pthree.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_pthree.Name = "btn_pthree";
            this.btn_pthree.Size = new System.Drawing.Size(74, 23);
            this.btn_pthree.TabIndex = 18;
            this.btn_pthree.Text = "上一步";
            this.btn_pthree.Click += new System.EventHandler(this.btn_pthree_Click);
            // 
            // bpmXtraLabelControl3
            // 
            this.bpmXtraLabelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl3.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl3.IsMust = false;
            this.bpmXtraLabelControl3.Location = new System.Drawing.Point(9, 129);
            this.bpmXtraLabelControl3.Name = "bpmXtraLabelControl3";
            this.bpmXtraLabelControl3.Size = new System.Drawing.Size(76, 14);
            this.bpmXtraLabelControl3.TabIndex = 4;
            this.bpmXtraLabelControl3.Text = "图形显示方式:";
            // 
            // pechart
            // 
            this.pechart.EditValue = resources.GetObject("pechart.EditValue");
            this.pechart.Location = new System.Drawing.Point(283, 149);
            this.pechart.Name = "pechart";
            this.pechart.Properties.LookAndFeel.SkinName = "Lilian";
            this.pechart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pechart.Size = new System.Drawing.Size(273, 143);
            this.pechart.TabIndex = 3;
            // 
            // bpmXtraLabelControl2
            // 
            this.bpmXtraLabelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl2.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl2.IsMust = false;
            this.bpmXtraLabelControl2.Location = new System.Drawing.Point(9, 3);
            this.bpmXtraLabelControl2.Name = "bpmXtraLabelControl2";
            this.bpmXtraLabelControl2.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl2.TabIndex = 0;
            this.bpmXtraLabelControl2.Text = "分析方法:";
            // 
            // itemcode
            // 
            this.itemcode.AppearanceHeader.Options.UseTextOptions = true;
            this.itemcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemcode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.itemcode.Caption = "项目代码";
            this.itemcode.FieldName = "itemcode";
            this.itemcode.Name = "itemcode";
            this.itemcode.OptionsColumn.AllowEdit = false;
            this.itemcode.Visible = true;
            this.itemcode.VisibleIndex = 0;
            // 
            // bpmXtraLabelControl5
            // 
            this.bpmXtraLabelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl5.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl5.IsMust = false;
            this.bpmXtraLabelControl5.Location = new System.Drawing.Point(287, 328);
            this.bpmXtraLabelControl5.Name = "bpmXtraLabelControl5";
            this.bpmXtraLabelControl5.Size = new System.Drawing.Size(64, 14);
            this.bpmXtraLabelControl5.TabIndex = 42;
            this.bpmXtraLabelControl5.Text = "列汇总方式:";
            // 
            // cmbcolhuimode
            // 
            this.cmbcolhuimode.Location = new System.Drawing.Point(357, 325);
            this.cmbcolhuimode.Name = "cmbcolhuimode";
            this.cmbcolhuimode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbcolhuimode.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbcolhuimode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbcolhuimode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbcolhuimode.Size = new System.Drawing.Size(199, 21);
            this.cmbcolhuimode.TabIndex = 43;
            // 
            // FrmAnalyseCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 421);
            this.Controls.Add(this.bpmXtraPanelContrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnalyseCondition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分析条件设置";
            this.Load += new System.EventHandler(this.FrmAnalyseCondition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraTabControl1)).EndInit();
            this.bpmXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbdimension.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paraedit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbhuimode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgchart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtforecast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.semove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAnalyseMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbselectbase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbparentitem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbanalysemethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtreport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceislock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pechart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbcolhuimode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BPM.XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl1;
        private BPM.XtraControl.BPMXtraTabControl bpmXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private BPM.XtraControl.BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn itemname;
        private DevExpress.XtraGrid.Columns.GridColumn itemexpressions;
        private BPM.XtraControl.BPMXtraButton btn_nextone;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.Columns.GridColumn itemcode;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl1;
        private BPM.XtraControl.BPMGridControl bpmGridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private BPM.XtraControl.BPMGridControl bpmGridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl2;
        private BPM.XtraControl.BPMPictureEdit pechart;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl3;
        private BPM.XtraControl.BPMXtraButton btn_nexttwo;
        private BPM.XtraControl.BPMXtraButton btn_ptwo;
        private BPM.XtraControl.BPMXtraButton btn_nextthree;
        private BPM.XtraControl.BPMXtraButton btn_pthree;
        private BPM.XtraControl.BPMXtraLabelControl lblparitem;
        private BPM.XtraControl.BPMXtraLabelControl lblbase;
        private DevExpress.XtraGrid.Columns.GridColumn paraname;
        private DevExpress.XtraGrid.Columns.GridColumn paravalue;
        private DevExpress.XtraGrid.Columns.GridColumn paracode;
        private DevExpress.XtraGrid.Columns.GridColumn g11111;
        private DevExpress.XtraGrid.Columns.GridColumn iscol;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit paraedit;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl12;
        private BPM.XtraControl.BPMXtraTextBox txtreport;
        private BPM.XtraControl.BPMXtraCheckEdit ceislock;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbanalysemethod;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbselectbase;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbparentitem;
        private BPM.XtraControl.BPMRadioGroup rgAnalyseMethod;
        private BPM.XtraControl.BPMXtraLabelControl lblmethod;
        private BPM.XtraControl.BPMXtraLabelControl lblmove;
        private BPM.XtraControl.BPMSpinEdit semove;
        private BPM.XtraControl.BPMXtraLabelControl lblsmooth;
        private BPM.XtraControl.BPMXtraTextBox txtforecast;
        private BPM.XtraControl.BPMXtraLabelControl lblforecast;
        private BPM.XtraControl.BPMXtraTextBox txtsmooth;
        private BPM.XtraControl.BPMGridControl bpmGridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn powervalue;
        private BPM.XtraControl.BPMRadioGroup rgchart;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbdimension;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbhuimode;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl4;
        private DevExpress.XtraGrid.Columns.GridColumn isindication;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbcolhuimode;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl5;
    }
}
