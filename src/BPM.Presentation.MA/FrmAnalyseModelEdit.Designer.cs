namespace BPM.Presentation.MA
{
    partial class FrmAnalyseModelEdit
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnalyseModelEdit));
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.bpmXtraPanelContrl2 = new BPM.XtraControl.BPMXtraPanelContrl();
            this.bpmXtraTabControl1 = new BPM.XtraControl.BPMXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.bpmXtraLabelControl1 = new BPM.XtraControl.BPMXtraLabelControl();
            this.derefreshdate = new BPM.XtraControl.BPMXtraDateEdit();
            this.ebgenus = new BPM.XtraControl.BPMXtraButtonEdit();
            this.cmbanalysetype = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.meremark = new BPM.XtraControl.BPMXtraMemoEdit();
            this.bpmXtraLabelControl9 = new BPM.XtraControl.BPMXtraLabelControl();
            this.lblgroup = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtrefreshman = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl5 = new BPM.XtraControl.BPMXtraLabelControl();
            this.bpmXtraLabelControl6 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtmodelname = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl3 = new BPM.XtraControl.BPMXtraLabelControl();
            this.lblname = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtmodelcode = new BPM.XtraControl.BPMXtraTextBox();
            this.lblcode = new BPM.XtraControl.BPMXtraLabelControl();
            this.ceanalyse6 = new BPM.XtraControl.BPMXtraCheckEdit();
            this.ceanalyse5 = new BPM.XtraControl.BPMXtraCheckEdit();
            this.ceanalyse4 = new BPM.XtraControl.BPMXtraCheckEdit();
            this.ceanalyse3 = new BPM.XtraControl.BPMXtraCheckEdit();
            this.ceanalyse2 = new BPM.XtraControl.BPMXtraCheckEdit();
            this.ceanalyse1 = new BPM.XtraControl.BPMXtraCheckEdit();
            this.btnOneNext = new BPM.XtraControl.BPMXtraButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.btn_varEdit = new BPM.XtraControl.BPMXtraButton();
            this.btn_varselect = new BPM.XtraControl.BPMXtraButton();
            this.btn_vardel = new BPM.XtraControl.BPMXtraButton();
            this.bpmGridControl1 = new BPM.XtraControl.BPMGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.varcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.varname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.varvalue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vartype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vargenus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_varadd = new BPM.XtraControl.BPMXtraButton();
            this.btnTwoUp = new BPM.XtraControl.BPMXtraButton();
            this.btnTwoNext = new BPM.XtraControl.BPMXtraButton();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.btn_nextmove = new BPM.XtraControl.BPMXtraButton();
            this.btn_premove = new BPM.XtraControl.BPMXtraButton();
            this.btn_performanceimport = new BPM.XtraControl.BPMXtraButton();
            this.btn_itemSelect = new BPM.XtraControl.BPMXtraButton();
            this.btn_itemEdit = new BPM.XtraControl.BPMXtraButton();
            this.btn_itemdel = new BPM.XtraControl.BPMXtraButton();
            this.btn_itemimport = new BPM.XtraControl.BPMXtraButton();
            this.bpmGridControl4 = new BPM.XtraControl.BPMGridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.iscol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemgenus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isindication = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_itemadd = new BPM.XtraControl.BPMXtraButton();
            this.btnThreeUp = new BPM.XtraControl.BPMXtraButton();
            this.btnThreeNext = new BPM.XtraControl.BPMXtraButton();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.bpmGridControl5 = new BPM.XtraControl.BPMGridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ccode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lineid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paracode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paradescript = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paravalue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paravalueEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnFourUp = new BPM.XtraControl.BPMXtraButton();
            this.btnFourNext = new BPM.XtraControl.BPMXtraButton();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.bpmGridControl2 = new BPM.XtraControl.BPMGridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkbox = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.dimencode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dimenname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.defaultdim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.btnFiveUp = new BPM.XtraControl.BPMXtraButton();
            this.btnFiveNext = new BPM.XtraControl.BPMXtraButton();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.bmpGroupControl1 = new BPM.XtraControl.BMPGroupControl();
            this.cmbrowitemshow = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl2 = new BPM.XtraControl.BPMXtraLabelControl();
            this.btnSixUp = new BPM.XtraControl.BPMXtraButton();
            this.btnSixOK = new BPM.XtraControl.BPMXtraButton();
            this.bmpGroupControl11 = new BPM.XtraControl.BMPGroupControl();
            this.pechart = new BPM.XtraControl.BPMPictureEdit();
            this.rgchart = new BPM.XtraControl.BPMRadioGroup();
            this.bmpGroupControl10 = new BPM.XtraControl.BMPGroupControl();
            this.meanalyse = new BPM.XtraControl.BPMXtraMemoEdit();
            this.bmpGroupControl2 = new BPM.XtraControl.BMPGroupControl();
            this.cmbdefaultanalyse = new BPM.XtraControl.BPMXtraComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl2)).BeginInit();
            this.bpmXtraPanelContrl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraTabControl1)).BeginInit();
            this.bpmXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.derefreshdate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.derefreshdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebgenus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbanalysetype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meremark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtrefreshman.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmodelname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmodelcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse1.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paravalueEdit)).BeginInit();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl1)).BeginInit();
            this.bmpGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbrowitemshow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl11)).BeginInit();
            this.bmpGroupControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pechart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgchart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl10)).BeginInit();
            this.bmpGroupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meanalyse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl2)).BeginInit();
            this.bmpGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbdefaultanalyse.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.ngToolStrip1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // bpmXtraPanelContrl2
            // 
            this.bpmXtraPanelContrl2.Controls.Add(this.bpmXtraTabControl1);
            this.bpmXtraPanelContrl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmXtraPanelContrl2.Location = new System.Drawing.Point(0, 25);
            this.bpmXtraPanelContrl2.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl2.Name = "bpmXtraPanelContrl2";
            this.bpmXtraPanelContrl2.Size = new System.Drawing.Size(792, 546);
            this.bpmXtraPanelContrl2.TabIndex = 12;
            // 
            // bpmXtraTabControl1
            // 
            this.bpmXtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.bpmXtraTabControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraTabControl1.Name = "bpmXtraTabControl1";
            this.bpmXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.bpmXtraTabControl1.Size = new System.Drawing.Size(796, 549);
            this.bpmXtraTabControl1.TabIndex = 0;
            this.bpmXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6});
            this.bpmXtraTabControl1.Text = "bpmXtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.bpmXtraLabelControl1);
            this.xtraTabPage1.Controls.Add(this.derefreshdate);
            this.xtraTabPage1.Controls.Add(this.ebgenus);
            this.xtraTabPage1.Controls.Add(this.cmbanalysetype);
            this.xtraTabPage1.Controls.Add(this.meremark);
            this.xtraTabPage1.Controls.Add(this.bpmXtraLabelControl9);
            this.xtraTabPage1.Controls.Add(this.lblgroup);
            this.xtraTabPage1.Controls.Add(this.txtrefreshman);
            this.xtraTabPage1.Controls.Add(this.bpmXtraLabelControl5);
            this.xtraTabPage1.Controls.Add(this.bpmXtraLabelControl6);
            this.xtraTabPage1.Controls.Add(this.txtmodelname);
            this.xtraTabPage1.Controls.Add(this.bpmXtraLabelControl3);
            this.xtraTabPage1.Controls.Add(this.lblname);
            this.xtraTabPage1.Controls.Add(this.txtmodelcode);
            this.xtraTabPage1.Controls.Add(this.lblcode);
            this.xtraTabPage1.Controls.Add(this.ceanalyse6);
            this.xtraTabPage1.Controls.Add(this.ceanalyse5);
            this.xtraTabPage1.Controls.Add(this.ceanalyse4);
            this.xtraTabPage1.Controls.Add(this.ceanalyse3);
            this.xtraTabPage1.Controls.Add(this.ceanalyse2);
            this.xtraTabPage1.Controls.Add(this.ceanalyse1);
            this.xtraTabPage1.Controls.Add(this.btnOneNext);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(787, 518);
            this.xtraTabPage1.Text = "基本信息";
            // 
            // bpmXtraLabelControl1
            // 
            this.bpmXtraLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl1.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl1.IsMust = false;
            this.bpmXtraLabelControl1.Location = new System.Drawing.Point(9, 190);
            this.bpmXtraLabelControl1.Name = "bpmXtraLabelControl1";
            this.bpmXtraLabelControl1.Size = new System.Drawing.Size(76, 14);
            this.bpmXtraLabelControl1.TabIndex = 47;
            this.bpmXtraLabelControl1.Text = "适用分析方法:";
            // 
            // derefreshdate
            // 
            this.derefreshdate.EditState = BPM.XtraControl.EEditState.Browse;
            this.derefreshdate.EditValue = null;
            this.derefreshdate.Location = new System.Drawing.Point(369, 59);
            this.derefreshdate.Name = "derefreshdate";
            this.derefreshdate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.derefreshdate.Properties.LookAndFeel.SkinName = "Lilian";
            this.derefreshdate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.derefreshdate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.derefreshdate.Size = new System.Drawing.Size(182, 21);
            this.derefreshdate.TabIndex = 45;
            // 
            // ebgenus
            // 
            this.ebgenus.EditState = BPM.XtraControl.EEditState.Browse;
            this.ebgenus.IsCheck = true;
            this.ebgenus.Location = new System.Drawing.Point(87, 32);
            this.ebgenus.MessageTitle = "所属模型组";
            this.ebgenus.Name = "ebgenus";
            this.ebgenus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ebgenus.Properties.LookAndFeel.SkinName = "Lilian";
            this.ebgenus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ebgenus.Size = new System.Drawing.Size(182, 21);
            this.ebgenus.TabIndex = 44;
            this.ebgenus.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ebgenus_ButtonClick);
            // 
            // cmbanalysetype
            // 
            this.cmbanalysetype.EditState = BPM.XtraControl.EEditState.Browse;
            this.cmbanalysetype.Location = new System.Drawing.Point(369, 32);
            this.cmbanalysetype.Name = "cmbanalysetype";
            this.cmbanalysetype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbanalysetype.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbanalysetype.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbanalysetype.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbanalysetype.Size = new System.Drawing.Size(182, 21);
            this.cmbanalysetype.TabIndex = 42;
            this.cmbanalysetype.SelectedIndexChanged += new System.EventHandler(this.cmbanalysetype_SelectedIndexChanged);
            // 
            // meremark
            // 
            this.meremark.EditState = BPM.XtraControl.EEditState.Browse;
            this.meremark.Location = new System.Drawing.Point(87, 86);
            this.meremark.Name = "meremark";
            this.meremark.Properties.LookAndFeel.SkinName = "Lilian";
            this.meremark.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.meremark.Size = new System.Drawing.Size(464, 96);
            this.meremark.TabIndex = 41;
            // 
            // bpmXtraLabelControl9
            // 
            this.bpmXtraLabelControl9.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl9.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl9.IsMust = false;
            this.bpmXtraLabelControl9.Location = new System.Drawing.Point(6, 88);
            this.bpmXtraLabelControl9.Name = "bpmXtraLabelControl9";
            this.bpmXtraLabelControl9.Size = new System.Drawing.Size(36, 14);
            this.bpmXtraLabelControl9.TabIndex = 40;
            this.bpmXtraLabelControl9.Text = "备注：";
            // 
            // lblgroup
            // 
            this.lblgroup.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblgroup.Appearance.Options.UseForeColor = true;
            this.lblgroup.IsMust = false;
            this.lblgroup.Location = new System.Drawing.Point(6, 35);
            this.lblgroup.Name = "lblgroup";
            this.lblgroup.Size = new System.Drawing.Size(72, 14);
            this.lblgroup.TabIndex = 39;
            this.lblgroup.Text = "所属模型组：";
            // 
            // txtrefreshman
            // 
            this.txtrefreshman.EditState = BPM.XtraControl.EEditState.Browse;
            this.txtrefreshman.IsCheck = false;
            this.txtrefreshman.Location = new System.Drawing.Point(87, 59);
            this.txtrefreshman.MessageTitle = "";
            this.txtrefreshman.Name = "txtrefreshman";
            this.txtrefreshman.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtrefreshman.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtrefreshman.Size = new System.Drawing.Size(182, 21);
            this.txtrefreshman.TabIndex = 37;
            // 
            // bpmXtraLabelControl5
            // 
            this.bpmXtraLabelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl5.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl5.IsMust = false;
            this.bpmXtraLabelControl5.Location = new System.Drawing.Point(303, 62);
            this.bpmXtraLabelControl5.Name = "bpmXtraLabelControl5";
            this.bpmXtraLabelControl5.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl5.TabIndex = 36;
            this.bpmXtraLabelControl5.Text = "更新时间：";
            // 
            // bpmXtraLabelControl6
            // 
            this.bpmXtraLabelControl6.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl6.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl6.IsMust = false;
            this.bpmXtraLabelControl6.Location = new System.Drawing.Point(6, 62);
            this.bpmXtraLabelControl6.Name = "bpmXtraLabelControl6";
            this.bpmXtraLabelControl6.Size = new System.Drawing.Size(48, 14);
            this.bpmXtraLabelControl6.TabIndex = 35;
            this.bpmXtraLabelControl6.Text = "更新人：";
            // 
            // txtmodelname
            // 
            this.txtmodelname.EditState = BPM.XtraControl.EEditState.Browse;
            this.txtmodelname.IsCheck = true;
            this.txtmodelname.Location = new System.Drawing.Point(369, 5);
            this.txtmodelname.MessageTitle = "模型名称";
            this.txtmodelname.Name = "txtmodelname";
            this.txtmodelname.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtmodelname.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtmodelname.Size = new System.Drawing.Size(182, 21);
            this.txtmodelname.TabIndex = 34;
            // 
            // bpmXtraLabelControl3
            // 
            this.bpmXtraLabelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl3.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl3.IsMust = false;
            this.bpmXtraLabelControl3.Location = new System.Drawing.Point(303, 35);
            this.bpmXtraLabelControl3.Name = "bpmXtraLabelControl3";
            this.bpmXtraLabelControl3.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl3.TabIndex = 33;
            this.bpmXtraLabelControl3.Text = "决策类型：";
            // 
            // lblname
            // 
            this.lblname.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblname.Appearance.Options.UseForeColor = true;
            this.lblname.IsMust = false;
            this.lblname.Location = new System.Drawing.Point(303, 8);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(60, 14);
            this.lblname.TabIndex = 32;
            this.lblname.Text = "模型名称：";
            // 
            // txtmodelcode
            // 
            this.txtmodelcode.EditState = BPM.XtraControl.EEditState.Browse;
            this.txtmodelcode.IsCheck = true;
            this.txtmodelcode.Location = new System.Drawing.Point(87, 5);
            this.txtmodelcode.MessageTitle = "模型代码";
            this.txtmodelcode.Name = "txtmodelcode";
            this.txtmodelcode.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtmodelcode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtmodelcode.Size = new System.Drawing.Size(182, 21);
            this.txtmodelcode.TabIndex = 31;
            // 
            // lblcode
            // 
            this.lblcode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblcode.Appearance.Options.UseForeColor = true;
            this.lblcode.IsMust = false;
            this.lblcode.Location = new System.Drawing.Point(6, 8);
            this.lblcode.Name = "lblcode";
            this.lblcode.Size = new System.Drawing.Size(60, 14);
            this.lblcode.TabIndex = 29;
            this.lblcode.Text = "模型代码：";
            // 
            // ceanalyse6
            // 
            this.ceanalyse6.EditState = BPM.XtraControl.EEditState.Browse;
            this.ceanalyse6.EditValue = true;
            this.ceanalyse6.Location = new System.Drawing.Point(264, 235);
            this.ceanalyse6.Name = "ceanalyse6";
            this.ceanalyse6.Properties.Caption = "趋势分析";
            this.ceanalyse6.Properties.LookAndFeel.SkinName = "Lilian";
            this.ceanalyse6.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ceanalyse6.Size = new System.Drawing.Size(75, 19);
            this.ceanalyse6.TabIndex = 28;
            // 
            // ceanalyse5
            // 
            this.ceanalyse5.EditState = BPM.XtraControl.EEditState.Browse;
            this.ceanalyse5.EditValue = true;
            this.ceanalyse5.Location = new System.Drawing.Point(183, 235);
            this.ceanalyse5.Name = "ceanalyse5";
            this.ceanalyse5.Properties.Caption = "环比分析";
            this.ceanalyse5.Properties.LookAndFeel.SkinName = "Lilian";
            this.ceanalyse5.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ceanalyse5.Size = new System.Drawing.Size(75, 19);
            this.ceanalyse5.TabIndex = 27;
            // 
            // ceanalyse4
            // 
            this.ceanalyse4.EditState = BPM.XtraControl.EEditState.Browse;
            this.ceanalyse4.EditValue = true;
            this.ceanalyse4.Location = new System.Drawing.Point(87, 235);
            this.ceanalyse4.Name = "ceanalyse4";
            this.ceanalyse4.Properties.Caption = "结构分析";
            this.ceanalyse4.Properties.LookAndFeel.SkinName = "Lilian";
            this.ceanalyse4.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ceanalyse4.Size = new System.Drawing.Size(75, 19);
            this.ceanalyse4.TabIndex = 26;
            // 
            // ceanalyse3
            // 
            this.ceanalyse3.EditState = BPM.XtraControl.EEditState.Browse;
            this.ceanalyse3.EditValue = true;
            this.ceanalyse3.Location = new System.Drawing.Point(264, 210);
            this.ceanalyse3.Name = "ceanalyse3";
            this.ceanalyse3.Properties.Caption = "定基分析";
            this.ceanalyse3.Properties.LookAndFeel.SkinName = "Lilian";
            this.ceanalyse3.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ceanalyse3.Size = new System.Drawing.Size(75, 19);
            this.ceanalyse3.TabIndex = 25;
            // 
            // ceanalyse2
            // 
            this.ceanalyse2.EditState = BPM.XtraControl.EEditState.Browse;
            this.ceanalyse2.EditValue = true;
            this.ceanalyse2.Location = new System.Drawing.Point(183, 210);
            this.ceanalyse2.Name = "ceanalyse2";
            this.ceanalyse2.Properties.Caption = "对比分析";
            this.ceanalyse2.Properties.LookAndFeel.SkinName = "Lilian";
            this.ceanalyse2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ceanalyse2.Size = new System.Drawing.Size(75, 19);
            this.ceanalyse2.TabIndex = 24;
            // 
            // ceanalyse1
            // 
            this.ceanalyse1.EditState = BPM.XtraControl.EEditState.Browse;
            this.ceanalyse1.EditValue = true;
            this.ceanalyse1.Location = new System.Drawing.Point(87, 210);
            this.ceanalyse1.Name = "ceanalyse1";
            this.ceanalyse1.Properties.Caption = "绝对数分析";
            this.ceanalyse1.Properties.LookAndFeel.SkinName = "Lilian";
            this.ceanalyse1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ceanalyse1.Size = new System.Drawing.Size(90, 19);
            this.ceanalyse1.TabIndex = 23;
            // 
            // btnOneNext
            // 
            this.btnOneNext.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnOneNext.Location = new System.Drawing.Point(333, 478);
            this.btnOneNext.LookAndFeel.SkinName = "Lilian";
            this.btnOneNext.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnOneNext.Name = "btnOneNext";
            this.btnOneNext.Size = new System.Drawing.Size(75, 23);
            this.btnOneNext.TabIndex = 19;
            this.btnOneNext.Text = "下一步";
            this.btnOneNext.Click += new System.EventHandler(this.btnOneNext_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.btn_varEdit);
            this.xtraTabPage2.Controls.Add(this.btn_varselect);
            this.xtraTabPage2.Controls.Add(this.btn_vardel);
            this.xtraTabPage2.Controls.Add(this.bpmGridControl1);
            this.xtraTabPage2.Controls.Add(this.btn_varadd);
            this.xtraTabPage2.Controls.Add(this.btnTwoUp);
            this.xtraTabPage2.Controls.Add(this.btnTwoNext);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(787, 518);
            this.xtraTabPage2.Text = "变元定义";
            // 
            // btn_varEdit
            // 
            this.btn_varEdit.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_varEdit.Enabled = false;
            this.btn_varEdit.Location = new System.Drawing.Point(600, 3);
            this.btn_varEdit.LookAndFeel.SkinName = "Lilian";
            this.btn_varEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_varEdit.Name = "btn_varEdit";
            this.btn_varEdit.Size = new System.Drawing.Size(75, 23);
            this.btn_varEdit.TabIndex = 23;
            this.btn_varEdit.Text = "修改";
            this.btn_varEdit.Click += new System.EventHandler(this.btn_varEdit_Click);
            // 
            // btn_varselect
            // 
            this.btn_varselect.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_varselect.Location = new System.Drawing.Point(438, 3);
            this.btn_varselect.LookAndFeel.SkinName = "Lilian";
            this.btn_varselect.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_varselect.Name = "btn_varselect";
            this.btn_varselect.Size = new System.Drawing.Size(75, 23);
            this.btn_varselect.TabIndex = 22;
            this.btn_varselect.Text = "选择";
            this.btn_varselect.Click += new System.EventHandler(this.btn_varselect_Click);
            // 
            // btn_vardel
            // 
            this.btn_vardel.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_vardel.Location = new System.Drawing.Point(681, 3);
            this.btn_vardel.LookAndFeel.SkinName = "Lilian";
            this.btn_vardel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_vardel.Name = "btn_vardel";
            this.btn_vardel.Size = new System.Drawing.Size(75, 23);
            this.btn_vardel.TabIndex = 4;
            this.btn_vardel.Text = "删除";
            this.btn_vardel.Click += new System.EventHandler(this.btn_vardel_Click);
            // 
            // bpmGridControl1
            // 
            this.bpmGridControl1.EditState = BPM.XtraControl.EEditState.Browse;
            this.bpmGridControl1.EmbeddedNavigator.Name = "";
            this.bpmGridControl1.Location = new System.Drawing.Point(0, 32);
            this.bpmGridControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl1.MainView = this.gridView1;
            this.bpmGridControl1.Name = "bpmGridControl1";
            this.bpmGridControl1.Size = new System.Drawing.Size(789, 440);
            this.bpmGridControl1.TabIndex = 1;
            this.bpmGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.bpmGridControl1.Click += new System.EventHandler(this.bpmGridControl1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.varcode,
            this.varname,
            this.varvalue,
            this.vartype,
            this.vargenus});
            this.gridView1.GridControl = this.bpmGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // varcode
            // 
            this.varcode.AppearanceHeader.Options.UseTextOptions = true;
            this.varcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.varcode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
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
            this.varname.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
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
            this.varvalue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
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
            // vargenus
            // 
            this.vargenus.AppearanceHeader.Options.UseTextOptions = true;
            this.vargenus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vargenus.Caption = "变元属性";
            this.vargenus.FieldName = "vargenus";
            this.vargenus.Name = "vargenus";
            this.vargenus.OptionsColumn.AllowEdit = false;
            this.vargenus.OptionsColumn.AllowFocus = false;
            this.vargenus.Visible = true;
            this.vargenus.VisibleIndex = 4;
            // 
            // btn_varadd
            // 
            this.btn_varadd.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_varadd.Location = new System.Drawing.Point(519, 3);
            this.btn_varadd.LookAndFeel.SkinName = "Lilian";
            this.btn_varadd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_varadd.Name = "btn_varadd";
            this.btn_varadd.Size = new System.Drawing.Size(75, 23);
            this.btn_varadd.TabIndex = 3;
            this.btn_varadd.Text = "新建";
            this.btn_varadd.Click += new System.EventHandler(this.btn_varadd_Click);
            // 
            // btnTwoUp
            // 
            this.btnTwoUp.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnTwoUp.Location = new System.Drawing.Point(290, 478);
            this.btnTwoUp.LookAndFeel.SkinName = "Lilian";
            this.btnTwoUp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnTwoUp.Name = "btnTwoUp";
            this.btnTwoUp.Size = new System.Drawing.Size(75, 23);
            this.btnTwoUp.TabIndex = 21;
            this.btnTwoUp.Text = "上一步";
            this.btnTwoUp.Click += new System.EventHandler(this.btnTwoUp_Click);
            // 
            // btnTwoNext
            // 
            this.btnTwoNext.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnTwoNext.Location = new System.Drawing.Point(371, 478);
            this.btnTwoNext.LookAndFeel.SkinName = "Lilian";
            this.btnTwoNext.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnTwoNext.Name = "btnTwoNext";
            this.btnTwoNext.Size = new System.Drawing.Size(75, 23);
            this.btnTwoNext.TabIndex = 20;
            this.btnTwoNext.Text = "下一步";
            this.btnTwoNext.Click += new System.EventHandler(this.btnTwoNext_Click);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.btn_nextmove);
            this.xtraTabPage3.Controls.Add(this.btn_premove);
            this.xtraTabPage3.Controls.Add(this.btn_performanceimport);
            this.xtraTabPage3.Controls.Add(this.btn_itemSelect);
            this.xtraTabPage3.Controls.Add(this.btn_itemEdit);
            this.xtraTabPage3.Controls.Add(this.btn_itemdel);
            this.xtraTabPage3.Controls.Add(this.btn_itemimport);
            this.xtraTabPage3.Controls.Add(this.bpmGridControl4);
            this.xtraTabPage3.Controls.Add(this.btn_itemadd);
            this.xtraTabPage3.Controls.Add(this.btnThreeUp);
            this.xtraTabPage3.Controls.Add(this.btnThreeNext);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(787, 518);
            this.xtraTabPage3.Text = "决策项目";
            // 
            // btn_nextmove
            // 
            this.btn_nextmove.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_nextmove.Location = new System.Drawing.Point(706, 3);
            this.btn_nextmove.LookAndFeel.SkinName = "Lilian";
            this.btn_nextmove.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_nextmove.Name = "btn_nextmove";
            this.btn_nextmove.Size = new System.Drawing.Size(75, 23);
            this.btn_nextmove.TabIndex = 26;
            this.btn_nextmove.Text = "下移";
            this.btn_nextmove.Click += new System.EventHandler(this.btn_nextmove_Click);
            // 
            // btn_premove
            // 
            this.btn_premove.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_premove.Location = new System.Drawing.Point(625, 3);
            this.btn_premove.LookAndFeel.SkinName = "Lilian";
            this.btn_premove.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_premove.Name = "btn_premove";
            this.btn_premove.Size = new System.Drawing.Size(75, 23);
            this.btn_premove.TabIndex = 13;
            this.btn_premove.Text = "上移";
            this.btn_premove.Click += new System.EventHandler(this.btn_premove_Click);
            // 
            // btn_performanceimport
            // 
            this.btn_performanceimport.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_performanceimport.Location = new System.Drawing.Point(265, 3);
            this.btn_performanceimport.LookAndFeel.SkinName = "Lilian";
            this.btn_performanceimport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_performanceimport.Name = "btn_performanceimport";
            this.btn_performanceimport.Size = new System.Drawing.Size(94, 23);
            this.btn_performanceimport.TabIndex = 12;
            this.btn_performanceimport.Text = "绩效指标导入";
            this.btn_performanceimport.Click += new System.EventHandler(this.btn_performanceimport_Click);
            // 
            // btn_itemSelect
            // 
            this.btn_itemSelect.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_itemSelect.Location = new System.Drawing.Point(3, 3);
            this.btn_itemSelect.LookAndFeel.SkinName = "Lilian";
            this.btn_itemSelect.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_itemSelect.Name = "btn_itemSelect";
            this.btn_itemSelect.Size = new System.Drawing.Size(75, 23);
            this.btn_itemSelect.TabIndex = 25;
            this.btn_itemSelect.Text = "项目导入";
            this.btn_itemSelect.Click += new System.EventHandler(this.btn_itemSelect_Click);
            // 
            // btn_itemEdit
            // 
            this.btn_itemEdit.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_itemEdit.Enabled = false;
            this.btn_itemEdit.Location = new System.Drawing.Point(365, 3);
            this.btn_itemEdit.LookAndFeel.SkinName = "Lilian";
            this.btn_itemEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_itemEdit.Name = "btn_itemEdit";
            this.btn_itemEdit.Size = new System.Drawing.Size(75, 23);
            this.btn_itemEdit.TabIndex = 24;
            this.btn_itemEdit.Text = "项目修改";
            this.btn_itemEdit.Click += new System.EventHandler(this.btn_itemEdit_Click);
            // 
            // btn_itemdel
            // 
            this.btn_itemdel.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_itemdel.Location = new System.Drawing.Point(446, 3);
            this.btn_itemdel.LookAndFeel.SkinName = "Lilian";
            this.btn_itemdel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_itemdel.Name = "btn_itemdel";
            this.btn_itemdel.Size = new System.Drawing.Size(75, 23);
            this.btn_itemdel.TabIndex = 6;
            this.btn_itemdel.Text = "删除";
            this.btn_itemdel.Click += new System.EventHandler(this.btn_itemdel_Click);
            // 
            // btn_itemimport
            // 
            this.btn_itemimport.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_itemimport.Location = new System.Drawing.Point(165, 3);
            this.btn_itemimport.LookAndFeel.SkinName = "Lilian";
            this.btn_itemimport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_itemimport.Name = "btn_itemimport";
            this.btn_itemimport.Size = new System.Drawing.Size(94, 23);
            this.btn_itemimport.TabIndex = 4;
            this.btn_itemimport.Text = "基础指标导入";
            this.btn_itemimport.Click += new System.EventHandler(this.btn_itemimport_Click);
            // 
            // bpmGridControl4
            // 
            this.bpmGridControl4.EditState = BPM.XtraControl.EEditState.Browse;
            this.bpmGridControl4.EmbeddedNavigator.Name = "";
            this.bpmGridControl4.Location = new System.Drawing.Point(-1, 32);
            this.bpmGridControl4.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl4.MainView = this.gridView4;
            this.bpmGridControl4.Name = "bpmGridControl4";
            this.bpmGridControl4.Size = new System.Drawing.Size(790, 439);
            this.bpmGridControl4.TabIndex = 1;
            this.bpmGridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            this.bpmGridControl4.Click += new System.EventHandler(this.bpmGridControl4_Click);
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.itemcode,
            this.itemname,
            this.iscol,
            this.gridColumn9,
            this.itemgenus,
            this.isindication});
            this.gridView4.GridControl = this.bpmGridControl4;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "项目行号";
            this.gridColumn1.FieldName = "lineid";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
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
            this.itemcode.OptionsColumn.AllowFocus = false;
            this.itemcode.Visible = true;
            this.itemcode.VisibleIndex = 1;
            this.itemcode.Width = 101;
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
            this.itemname.VisibleIndex = 2;
            this.itemname.Width = 127;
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
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColumn9.Caption = "项目公式";
            this.gridColumn9.FieldName = "varvalue";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.AllowFocus = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 3;
            this.gridColumn9.Width = 284;
            // 
            // itemgenus
            // 
            this.itemgenus.AppearanceHeader.Options.UseTextOptions = true;
            this.itemgenus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemgenus.Caption = "项目属性";
            this.itemgenus.FieldName = "itemgenus";
            this.itemgenus.Name = "itemgenus";
            this.itemgenus.OptionsColumn.AllowEdit = false;
            this.itemgenus.OptionsColumn.AllowFocus = false;
            this.itemgenus.Visible = true;
            this.itemgenus.VisibleIndex = 4;
            this.itemgenus.Width = 84;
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
            this.isindication.Visible = true;
            this.isindication.VisibleIndex = 5;
            this.isindication.Width = 83;
            // 
            // btn_itemadd
            // 
            this.btn_itemadd.EditState = BPM.XtraControl.EEditState.Browse;
            this.btn_itemadd.Location = new System.Drawing.Point(84, 3);
            this.btn_itemadd.LookAndFeel.SkinName = "Lilian";
            this.btn_itemadd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_itemadd.Name = "btn_itemadd";
            this.btn_itemadd.Size = new System.Drawing.Size(75, 23);
            this.btn_itemadd.TabIndex = 3;
            this.btn_itemadd.Text = "项目新增";
            this.btn_itemadd.Click += new System.EventHandler(this.btn_itemadd_Click);
            // 
            // btnThreeUp
            // 
            this.btnThreeUp.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnThreeUp.Location = new System.Drawing.Point(296, 478);
            this.btnThreeUp.LookAndFeel.SkinName = "Lilian";
            this.btnThreeUp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnThreeUp.Name = "btnThreeUp";
            this.btnThreeUp.Size = new System.Drawing.Size(75, 23);
            this.btnThreeUp.TabIndex = 23;
            this.btnThreeUp.Text = "上一步";
            this.btnThreeUp.Click += new System.EventHandler(this.btnThreeUp_Click);
            // 
            // btnThreeNext
            // 
            this.btnThreeNext.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnThreeNext.Location = new System.Drawing.Point(377, 478);
            this.btnThreeNext.LookAndFeel.SkinName = "Lilian";
            this.btnThreeNext.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnThreeNext.Name = "btnThreeNext";
            this.btnThreeNext.Size = new System.Drawing.Size(75, 23);
            this.btnThreeNext.TabIndex = 22;
            this.btnThreeNext.Text = "下一步";
            this.btnThreeNext.Click += new System.EventHandler(this.btnThreeNext_Click);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.bpmGridControl5);
            this.xtraTabPage4.Controls.Add(this.btnFourUp);
            this.xtraTabPage4.Controls.Add(this.btnFourNext);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(787, 518);
            this.xtraTabPage4.Text = "指标参数";
            // 
            // bpmGridControl5
            // 
            this.bpmGridControl5.EditState = BPM.XtraControl.EEditState.Browse;
            this.bpmGridControl5.EmbeddedNavigator.Name = "";
            this.bpmGridControl5.Location = new System.Drawing.Point(-3, -3);
            this.bpmGridControl5.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl5.MainView = this.gridView5;
            this.bpmGridControl5.Name = "bpmGridControl5";
            this.bpmGridControl5.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.paravalueEdit});
            this.bpmGridControl5.Size = new System.Drawing.Size(792, 459);
            this.bpmGridControl5.TabIndex = 28;
            this.bpmGridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ccode,
            this.lineid,
            this.paracode,
            this.paradescript,
            this.paravalue});
            this.gridView5.GridControl = this.bpmGridControl5;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // ccode
            // 
            this.ccode.Caption = "系统代码";
            this.ccode.FieldName = "ccode";
            this.ccode.Name = "ccode";
            this.ccode.OptionsColumn.AllowFocus = false;
            // 
            // lineid
            // 
            this.lineid.AppearanceHeader.Options.UseTextOptions = true;
            this.lineid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lineid.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lineid.Caption = "序号";
            this.lineid.FieldName = "parapos";
            this.lineid.Name = "lineid";
            this.lineid.OptionsColumn.AllowEdit = false;
            this.lineid.OptionsColumn.AllowFocus = false;
            this.lineid.OptionsColumn.AllowSize = false;
            this.lineid.Visible = true;
            this.lineid.VisibleIndex = 0;
            this.lineid.Width = 73;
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
            this.paracode.OptionsColumn.AllowSize = false;
            this.paracode.Visible = true;
            this.paracode.VisibleIndex = 1;
            this.paracode.Width = 152;
            // 
            // paradescript
            // 
            this.paradescript.AppearanceHeader.Options.UseTextOptions = true;
            this.paradescript.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paradescript.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.paradescript.Caption = "参数说明";
            this.paradescript.FieldName = "paradescript";
            this.paradescript.Name = "paradescript";
            this.paradescript.OptionsColumn.AllowEdit = false;
            this.paradescript.OptionsColumn.AllowFocus = false;
            this.paradescript.Visible = true;
            this.paradescript.VisibleIndex = 2;
            this.paradescript.Width = 252;
            // 
            // paravalue
            // 
            this.paravalue.AppearanceHeader.Options.UseTextOptions = true;
            this.paravalue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paravalue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.paravalue.Caption = "参数值";
            this.paravalue.ColumnEdit = this.paravalueEdit;
            this.paravalue.FieldName = "paravalue";
            this.paravalue.Name = "paravalue";
            this.paravalue.OptionsColumn.AllowEdit = false;
            this.paravalue.OptionsColumn.AllowFocus = false;
            this.paravalue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.paravalue.Visible = true;
            this.paravalue.VisibleIndex = 3;
            this.paravalue.Width = 257;
            // 
            // paravalueEdit
            // 
            this.paravalueEdit.AutoHeight = false;
            this.paravalueEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.paravalueEdit.Name = "paravalueEdit";
            // 
            // btnFourUp
            // 
            this.btnFourUp.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnFourUp.Location = new System.Drawing.Point(279, 476);
            this.btnFourUp.LookAndFeel.SkinName = "Lilian";
            this.btnFourUp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFourUp.Name = "btnFourUp";
            this.btnFourUp.Size = new System.Drawing.Size(75, 23);
            this.btnFourUp.TabIndex = 25;
            this.btnFourUp.Text = "上一步";
            this.btnFourUp.Click += new System.EventHandler(this.btnFourUp_Click);
            // 
            // btnFourNext
            // 
            this.btnFourNext.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnFourNext.Location = new System.Drawing.Point(360, 476);
            this.btnFourNext.LookAndFeel.SkinName = "Lilian";
            this.btnFourNext.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFourNext.Name = "btnFourNext";
            this.btnFourNext.Size = new System.Drawing.Size(75, 23);
            this.btnFourNext.TabIndex = 24;
            this.btnFourNext.Text = "下一步";
            this.btnFourNext.Click += new System.EventHandler(this.btnFourNext_Click);
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.bpmGridControl2);
            this.xtraTabPage5.Controls.Add(this.btnFiveUp);
            this.xtraTabPage5.Controls.Add(this.btnFiveNext);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(787, 518);
            this.xtraTabPage5.Text = "维度选择";
            // 
            // bpmGridControl2
            // 
            this.bpmGridControl2.EditState = BPM.XtraControl.EEditState.Browse;
            this.bpmGridControl2.EmbeddedNavigator.Name = "";
            this.bpmGridControl2.Location = new System.Drawing.Point(0, -4);
            this.bpmGridControl2.LookAndFeel.SkinName = "Lilian";
            this.bpmGridControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmGridControl2.MainView = this.gridView2;
            this.bpmGridControl2.Name = "bpmGridControl2";
            this.bpmGridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CheckEdit1,
            this.repositoryItemRadioGroup1,
            this.CheckEdit2});
            this.bpmGridControl2.Size = new System.Drawing.Size(789, 465);
            this.bpmGridControl2.TabIndex = 28;
            this.bpmGridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.checkbox,
            this.dimencode,
            this.dimenname,
            this.defaultdim});
            this.gridView2.GridControl = this.bpmGridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // checkbox
            // 
            this.checkbox.AppearanceHeader.Options.UseTextOptions = true;
            this.checkbox.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkbox.Caption = "选择";
            this.checkbox.ColumnEdit = this.CheckEdit1;
            this.checkbox.FieldName = "checkbox";
            this.checkbox.Name = "checkbox";
            this.checkbox.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.checkbox.OptionsColumn.AllowSize = false;
            this.checkbox.Visible = true;
            this.checkbox.VisibleIndex = 0;
            this.checkbox.Width = 116;
            // 
            // CheckEdit1
            // 
            this.CheckEdit1.Name = "CheckEdit1";
            this.CheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.CheckEdit1.RadioGroupIndex = 0;
            // 
            // dimencode
            // 
            this.dimencode.AppearanceHeader.Options.UseTextOptions = true;
            this.dimencode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dimencode.Caption = "维度代码";
            this.dimencode.FieldName = "dimencode";
            this.dimencode.Name = "dimencode";
            this.dimencode.OptionsColumn.AllowEdit = false;
            this.dimencode.OptionsColumn.AllowFocus = false;
            this.dimencode.OptionsColumn.AllowSize = false;
            this.dimencode.Visible = true;
            this.dimencode.VisibleIndex = 1;
            this.dimencode.Width = 228;
            // 
            // dimenname
            // 
            this.dimenname.AppearanceHeader.Options.UseTextOptions = true;
            this.dimenname.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dimenname.Caption = "维度名称";
            this.dimenname.FieldName = "dimenname";
            this.dimenname.Name = "dimenname";
            this.dimenname.OptionsColumn.AllowEdit = false;
            this.dimenname.OptionsColumn.AllowFocus = false;
            this.dimenname.OptionsColumn.AllowSize = false;
            this.dimenname.Visible = true;
            this.dimenname.VisibleIndex = 2;
            this.dimenname.Width = 239;
            // 
            // defaultdim
            // 
            this.defaultdim.AppearanceHeader.Options.UseTextOptions = true;
            this.defaultdim.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.defaultdim.Caption = "默认分析维度";
            this.defaultdim.ColumnEdit = this.CheckEdit2;
            this.defaultdim.FieldName = "defaultdim";
            this.defaultdim.Name = "defaultdim";
            this.defaultdim.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.defaultdim.OptionsColumn.AllowSize = false;
            this.defaultdim.Visible = true;
            this.defaultdim.VisibleIndex = 3;
            this.defaultdim.Width = 155;
            // 
            // CheckEdit2
            // 
            this.CheckEdit2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.CheckEdit2.Name = "CheckEdit2";
            this.CheckEdit2.RadioGroupIndex = 0;
            this.CheckEdit2.Click += new System.EventHandler(this.CheckEdit2_Click);
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // btnFiveUp
            // 
            this.btnFiveUp.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnFiveUp.Location = new System.Drawing.Point(310, 478);
            this.btnFiveUp.LookAndFeel.SkinName = "Lilian";
            this.btnFiveUp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFiveUp.Name = "btnFiveUp";
            this.btnFiveUp.Size = new System.Drawing.Size(75, 23);
            this.btnFiveUp.TabIndex = 27;
            this.btnFiveUp.Text = "上一步";
            this.btnFiveUp.Click += new System.EventHandler(this.btnFiveUp_Click);
            // 
            // btnFiveNext
            // 
            this.btnFiveNext.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnFiveNext.Location = new System.Drawing.Point(391, 478);
            this.btnFiveNext.LookAndFeel.SkinName = "Lilian";
            this.btnFiveNext.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnFiveNext.Name = "btnFiveNext";
            this.btnFiveNext.Size = new System.Drawing.Size(75, 23);
            this.btnFiveNext.TabIndex = 26;
            this.btnFiveNext.Text = "下一步";
            this.btnFiveNext.Click += new System.EventHandler(this.btnFiveNext_Click);
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.bmpGroupControl1);
            this.xtraTabPage6.Controls.Add(this.btnSixUp);
            this.xtraTabPage6.Controls.Add(this.btnSixOK);
            this.xtraTabPage6.Controls.Add(this.bmpGroupControl11);
            this.xtraTabPage6.Controls.Add(this.bmpGroupControl10);
            this.xtraTabPage6.Controls.Add(this.bmpGroupControl2);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(787, 518);
            this.xtraTabPage6.Text = "其它设置";
            // 
            // bmpGroupControl1
            // 
            this.bmpGroupControl1.Controls.Add(this.cmbrowitemshow);
            this.bmpGroupControl1.Controls.Add(this.bpmXtraLabelControl2);
            this.bmpGroupControl1.Location = new System.Drawing.Point(3, 369);
            this.bmpGroupControl1.LookAndFeel.SkinName = "Lilian";
            this.bmpGroupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bmpGroupControl1.Name = "bmpGroupControl1";
            this.bmpGroupControl1.Size = new System.Drawing.Size(786, 69);
            this.bmpGroupControl1.TabIndex = 34;
            this.bmpGroupControl1.Text = "默认列表显示布局:";
            // 
            // cmbrowitemshow
            // 
            this.cmbrowitemshow.EditState = BPM.XtraControl.EEditState.Browse;
            this.cmbrowitemshow.Location = new System.Drawing.Point(76, 30);
            this.cmbrowitemshow.Name = "cmbrowitemshow";
            this.cmbrowitemshow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbrowitemshow.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbrowitemshow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbrowitemshow.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbrowitemshow.Size = new System.Drawing.Size(166, 21);
            this.cmbrowitemshow.TabIndex = 1;
            // 
            // bpmXtraLabelControl2
            // 
            this.bpmXtraLabelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl2.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl2.IsMust = false;
            this.bpmXtraLabelControl2.Location = new System.Drawing.Point(6, 33);
            this.bpmXtraLabelControl2.Name = "bpmXtraLabelControl2";
            this.bpmXtraLabelControl2.Size = new System.Drawing.Size(64, 14);
            this.bpmXtraLabelControl2.TabIndex = 0;
            this.bpmXtraLabelControl2.Text = "行项目显示:";
            // 
            // btnSixUp
            // 
            this.btnSixUp.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnSixUp.Location = new System.Drawing.Point(281, 478);
            this.btnSixUp.LookAndFeel.SkinName = "Lilian";
            this.btnSixUp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSixUp.Name = "btnSixUp";
            this.btnSixUp.Size = new System.Drawing.Size(75, 23);
            this.btnSixUp.TabIndex = 33;
            this.btnSixUp.Text = "上一步";
            this.btnSixUp.Click += new System.EventHandler(this.btnSixUp_Click);
            // 
            // btnSixOK
            // 
            this.btnSixOK.EditState = BPM.XtraControl.EEditState.Browse;
            this.btnSixOK.Location = new System.Drawing.Point(362, 478);
            this.btnSixOK.LookAndFeel.SkinName = "Lilian";
            this.btnSixOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSixOK.Name = "btnSixOK";
            this.btnSixOK.Size = new System.Drawing.Size(75, 23);
            this.btnSixOK.TabIndex = 32;
            this.btnSixOK.Text = "完成";
            this.btnSixOK.Click += new System.EventHandler(this.btnSixOK_Click);
            // 
            // bmpGroupControl11
            // 
            this.bmpGroupControl11.Controls.Add(this.pechart);
            this.bmpGroupControl11.Controls.Add(this.rgchart);
            this.bmpGroupControl11.Location = new System.Drawing.Point(3, 169);
            this.bmpGroupControl11.LookAndFeel.SkinName = "Lilian";
            this.bmpGroupControl11.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bmpGroupControl11.Name = "bmpGroupControl11";
            this.bmpGroupControl11.Size = new System.Drawing.Size(786, 194);
            this.bmpGroupControl11.TabIndex = 31;
            this.bmpGroupControl11.Text = "默认图形显示方式：";
            // 
            // pechart
            // 
            this.pechart.EditState = BPM.XtraControl.EEditState.Browse;
            this.pechart.EditValue = ((object)(resources.GetObject("pechart.EditValue")));
            this.pechart.Location = new System.Drawing.Point(276, 24);
            this.pechart.Name = "pechart";
            this.pechart.Properties.LookAndFeel.SkinName = "Lilian";
            this.pechart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pechart.Size = new System.Drawing.Size(261, 158);
            this.pechart.TabIndex = 1;
            // 
            // rgchart
            // 
            this.rgchart.EditState = BPM.XtraControl.EEditState.Browse;
            this.rgchart.EditValue = "strippic";
            this.rgchart.Location = new System.Drawing.Point(5, 24);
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
            this.rgchart.Size = new System.Drawing.Size(265, 158);
            this.rgchart.TabIndex = 0;
            this.rgchart.SelectedIndexChanged += new System.EventHandler(this.rgchart_SelectedIndexChanged);
            // 
            // bmpGroupControl10
            // 
            this.bmpGroupControl10.Controls.Add(this.meanalyse);
            this.bmpGroupControl10.Location = new System.Drawing.Point(3, 63);
            this.bmpGroupControl10.LookAndFeel.SkinName = "Lilian";
            this.bmpGroupControl10.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bmpGroupControl10.Name = "bmpGroupControl10";
            this.bmpGroupControl10.Size = new System.Drawing.Size(790, 100);
            this.bmpGroupControl10.TabIndex = 30;
            this.bmpGroupControl10.Text = "分析方法说明：";
            // 
            // meanalyse
            // 
            this.meanalyse.EditState = BPM.XtraControl.EEditState.Browse;
            this.meanalyse.Location = new System.Drawing.Point(5, 24);
            this.meanalyse.Name = "meanalyse";
            this.meanalyse.Properties.LookAndFeel.SkinName = "Lilian";
            this.meanalyse.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.meanalyse.Size = new System.Drawing.Size(781, 71);
            this.meanalyse.TabIndex = 0;
            // 
            // bmpGroupControl2
            // 
            this.bmpGroupControl2.Controls.Add(this.cmbdefaultanalyse);
            this.bmpGroupControl2.Location = new System.Drawing.Point(3, 3);
            this.bmpGroupControl2.LookAndFeel.SkinName = "Lilian";
            this.bmpGroupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bmpGroupControl2.Name = "bmpGroupControl2";
            this.bmpGroupControl2.Size = new System.Drawing.Size(786, 54);
            this.bmpGroupControl2.TabIndex = 29;
            this.bmpGroupControl2.Text = "默认分析方法：";
            // 
            // cmbdefaultanalyse
            // 
            this.cmbdefaultanalyse.EditState = BPM.XtraControl.EEditState.Browse;
            this.cmbdefaultanalyse.Location = new System.Drawing.Point(5, 24);
            this.cmbdefaultanalyse.Name = "cmbdefaultanalyse";
            this.cmbdefaultanalyse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbdefaultanalyse.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbdefaultanalyse.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbdefaultanalyse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbdefaultanalyse.Size = new System.Drawing.Size(166, 21);
            this.cmbdefaultanalyse.TabIndex = 0;
            this.cmbdefaultanalyse.SelectedIndexChanged += new System.EventHandler(this.cmbdefaultanalyse_SelectedIndexChanged);
            // 
            // FrmAnalyseModelEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 571);
            this.Controls.Add(this.bpmXtraPanelContrl2);
            this.Controls.Add(this.ngToolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnalyseModelEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增模型";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddModel_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddModel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl2)).EndInit();
            this.bpmXtraPanelContrl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraTabControl1)).EndInit();
            this.bpmXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.derefreshdate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.derefreshdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebgenus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbanalysetype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meremark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtrefreshman.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmodelname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmodelcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceanalyse1.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paravalueEdit)).EndInit();
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bpmGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl1)).EndInit();
            this.bmpGroupControl1.ResumeLayout(false);
            this.bmpGroupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbrowitemshow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl11)).EndInit();
            this.bmpGroupControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pechart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgchart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl10)).EndInit();
            this.bmpGroupControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meanalyse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl2)).EndInit();
            this.bmpGroupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbdefaultanalyse.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NG.Windows.Forms.NGToolStrip ngToolStrip1;
        private XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl2;
        private XtraControl.BPMXtraTabControl bpmXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private XtraControl.BPMXtraButton btnOneNext;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private XtraControl.BPMXtraButton btnTwoNext;
        private XtraControl.BPMXtraButton btn_varselect;
        private XtraControl.BPMXtraButton btn_varadd;
        private XtraControl.BPMXtraButton btn_vardel;
        private XtraControl.BPMGridControl bpmGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn varcode;
        private DevExpress.XtraGrid.Columns.GridColumn varname;
        private DevExpress.XtraGrid.Columns.GridColumn varvalue;
        private DevExpress.XtraGrid.Columns.GridColumn vartype;
        private DevExpress.XtraGrid.Columns.GridColumn vargenus;
        private XtraControl.BPMXtraButton btn_varEdit;
        private XtraControl.BPMXtraButton btnTwoUp;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private XtraControl.BPMXtraButton btn_itemSelect;
        private XtraControl.BPMXtraButton btn_itemEdit;
        private XtraControl.BPMXtraButton btn_itemdel;
        private XtraControl.BPMXtraButton btn_itemimport;
        private XtraControl.BPMGridControl bpmGridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn itemcode;
        private DevExpress.XtraGrid.Columns.GridColumn itemname;
        private DevExpress.XtraGrid.Columns.GridColumn iscol;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn itemgenus;
        private DevExpress.XtraGrid.Columns.GridColumn isindication;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private XtraControl.BPMXtraButton btn_itemadd;
        private XtraControl.BPMXtraButton btnThreeUp;
        private XtraControl.BPMXtraButton btnThreeNext;
        private XtraControl.BPMXtraButton btn_nextmove;
        private XtraControl.BPMXtraButton btn_premove;
        private XtraControl.BPMXtraButton btn_performanceimport;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit paravalueEdit;
        private XtraControl.BPMXtraButton btnFourUp;
        private XtraControl.BPMXtraButton btnFourNext;
        private XtraControl.BPMXtraButton btnFiveUp;
        private XtraControl.BPMXtraButton btnFiveNext;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private XtraControl.BPMXtraButton btnSixUp;
        private XtraControl.BPMXtraButton btnSixOK;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private XtraControl.BMPGroupControl bmpGroupControl10;
        private XtraControl.BMPGroupControl bmpGroupControl2;
        private XtraControl.BPMXtraButton btn_varcodedel1;
        private XtraControl.BPMXtraButton btn_varcodeadd;
        private XtraControl.BMPGroupControl bmpGroupControl11;
        private XtraControl.BPMPictureEdit pechart;
        private XtraControl.BPMRadioGroup rgchart;
        private XtraControl.BMPGroupControl bmpGroupControl1;
        private XtraControl.BPMXtraComboBoxEdit cmbdefaultanalyse;
        private XtraControl.BPMXtraComboBoxEdit cmbrowitemshow;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl2;
        private XtraControl.BPMXtraMemoEdit meanalyse;
        private XtraControl.BPMXtraCheckEdit ceanalyse6;
        private XtraControl.BPMXtraCheckEdit ceanalyse5;
        private XtraControl.BPMXtraCheckEdit ceanalyse4;
        private XtraControl.BPMXtraCheckEdit ceanalyse3;
        private XtraControl.BPMXtraCheckEdit ceanalyse2;
        private XtraControl.BPMXtraCheckEdit ceanalyse1;
        private XtraControl.BPMXtraLabelControl lblgroup;
        private XtraControl.BPMXtraTextBox txtrefreshman;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl5;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl6;
        private XtraControl.BPMXtraTextBox txtmodelname;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl3;
        private XtraControl.BPMXtraLabelControl lblname;
        private XtraControl.BPMXtraTextBox txtmodelcode;
        private XtraControl.BPMXtraLabelControl lblcode;
        private XtraControl.BPMXtraButton xtraBPMButton2;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl9;
        private XtraControl.BPMXtraMemoEdit meremark;
        private XtraControl.BPMXtraComboBoxEdit cmbanalysetype;
        private XtraControl.BPMXtraButtonEdit ebgenus;
        private DevExpress.XtraGrid.Columns.GridColumn lineid;
        private DevExpress.XtraGrid.Columns.GridColumn paracode;
        private DevExpress.XtraGrid.Columns.GridColumn paradescript;
        private DevExpress.XtraGrid.Columns.GridColumn paravalue;
        private XtraControl.BPMGridControl bpmGridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn dimencode;
        private DevExpress.XtraGrid.Columns.GridColumn dimenname;
        private DevExpress.XtraGrid.Columns.GridColumn defaultdim;
        private DevExpress.XtraGrid.Columns.GridColumn checkbox;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckEdit2;
        private XtraControl.BPMGridControl bpmGridControl5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn ccode;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl1;
        private XtraControl.BPMXtraDateEdit derefreshdate;
    }
}
