namespace BPM.Presentation.MA
{
    partial class FrmAnalyseItemEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bpmXtraPanelContrl1 = new BPM.XtraControl.BPMXtraPanelContrl();
            this.ch1 = new BPM.XtraControl.BPMXtraCheckEdit();
            this.cmbstatus = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl8 = new BPM.XtraControl.BPMXtraLabelControl();
            this.cmbisshow = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl1 = new BPM.XtraControl.BPMXtraLabelControl();
            this.bpmXtraPanelContrl3 = new BPM.XtraControl.BPMXtraPanelContrl();
            this.cmbforecastmode = new BPM.XtraControl.BPMXtraImageComboBoxEdit();
            this.ebfactfunction = new BPM.XtraControl.BPMXtraButtonEdit();
            this.bpmXtraLabelControl12 = new BPM.XtraControl.BPMXtraLabelControl();
            this.ebforecastfunction = new BPM.XtraControl.BPMXtraButtonEdit();
            this.bpmXtraLabelControl11 = new BPM.XtraControl.BPMXtraLabelControl();
            this.bpmXtraLabelControl9 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtconvalue = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl7 = new BPM.XtraControl.BPMXtraLabelControl();
            this.bpmXtraPanelContrl2 = new BPM.XtraControl.BPMXtraPanelContrl();
            this.ebitemexpressions = new BPM.XtraControl.BPMXtraButtonEdit();
            this.bpmXtraLabelControl13 = new BPM.XtraControl.BPMXtraLabelControl();
            this.rgmode = new BPM.XtraControl.BPMRadioGroup();
            this.cmbiscol = new BPM.XtraControl.BPMXtraImageComboBoxEdit();
            this.lblgroup = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtitemcode = new BPM.XtraControl.BPMXtraTextBox();
            this.ebitemtype = new BPM.XtraControl.BPMXtraButtonEdit();
            this.meremark = new BPM.XtraControl.BPMXtraMemoEdit();
            this.txtitemname = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl6 = new BPM.XtraControl.BPMXtraLabelControl();
            this.bpmXtraLabelControl5 = new BPM.XtraControl.BPMXtraLabelControl();
            this.lblcode = new BPM.XtraControl.BPMXtraLabelControl();
            this.lblname = new BPM.XtraControl.BPMXtraLabelControl();
            this.btn_cancel = new BPM.XtraControl.BPMXtraButton();
            this.btn_ok = new BPM.XtraControl.BPMXtraButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.bpmXtraLabelControl10 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtconsultvalue = new BPM.XtraControl.BPMXtraTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbstatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbisshow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl3)).BeginInit();
            this.bpmXtraPanelContrl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbforecastmode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebfactfunction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebforecastfunction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtconvalue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl2)).BeginInit();
            this.bpmXtraPanelContrl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ebitemexpressions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgmode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbiscol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtitemcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebitemtype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meremark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtitemname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtconsultvalue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bpmXtraPanelContrl1
            // 
            this.bpmXtraPanelContrl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bpmXtraPanelContrl1.Appearance.Options.UseBackColor = true;
            this.bpmXtraPanelContrl1.Controls.Add(this.ch1);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbstatus);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl8);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbisshow);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl1);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraPanelContrl3);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraPanelContrl2);
            this.bpmXtraPanelContrl1.Controls.Add(this.rgmode);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbiscol);
            this.bpmXtraPanelContrl1.Controls.Add(this.lblgroup);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtitemcode);
            this.bpmXtraPanelContrl1.Controls.Add(this.ebitemtype);
            this.bpmXtraPanelContrl1.Controls.Add(this.meremark);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtitemname);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl6);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl5);
            this.bpmXtraPanelContrl1.Controls.Add(this.lblcode);
            this.bpmXtraPanelContrl1.Controls.Add(this.lblname);
            this.bpmXtraPanelContrl1.Controls.Add(this.btn_cancel);
            this.bpmXtraPanelContrl1.Controls.Add(this.btn_ok);
            this.bpmXtraPanelContrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmXtraPanelContrl1.Location = new System.Drawing.Point(0, 0);
            this.bpmXtraPanelContrl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new System.Drawing.Size(478, 347);
            this.bpmXtraPanelContrl1.TabIndex = 0;
            this.bpmXtraPanelContrl1.Text = "bpmXtraPanelContrl1";
            // 
            // ch1
            // 
            this.ch1.Location = new System.Drawing.Point(12, 318);
            this.ch1.Name = "ch1";
            this.ch1.Properties.Caption = "连续录入";
            this.ch1.Properties.LookAndFeel.SkinName = "Lilian";
            this.ch1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ch1.Size = new System.Drawing.Size(75, 19);
            this.ch1.TabIndex = 59;
            // 
            // cmbstatus
            // 
            this.cmbstatus.Enabled = false;
            this.cmbstatus.Location = new System.Drawing.Point(296, 38);
            this.cmbstatus.Name = "cmbstatus";
            this.cmbstatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbstatus.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbstatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbstatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbstatus.Size = new System.Drawing.Size(145, 21);
            this.cmbstatus.TabIndex = 5;
            // 
            // bpmXtraLabelControl8
            // 
            this.bpmXtraLabelControl8.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl8.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl8.IsMust = false;
            this.bpmXtraLabelControl8.Location = new System.Drawing.Point(230, 41);
            this.bpmXtraLabelControl8.Name = "bpmXtraLabelControl8";
            this.bpmXtraLabelControl8.Size = new System.Drawing.Size(36, 14);
            this.bpmXtraLabelControl8.TabIndex = 57;
            this.bpmXtraLabelControl8.Text = "状态：";
            // 
            // cmbisshow
            // 
            this.cmbisshow.Location = new System.Drawing.Point(78, 65);
            this.cmbisshow.Name = "cmbisshow";
            this.cmbisshow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbisshow.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbisshow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbisshow.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbisshow.Size = new System.Drawing.Size(145, 21);
            this.cmbisshow.TabIndex = 4;
            this.cmbisshow.SelectedIndexChanged += new System.EventHandler(this.cmbisshow_SelectedIndexChanged);
            // 
            // bpmXtraLabelControl1
            // 
            this.bpmXtraLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl1.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl1.IsMust = false;
            this.bpmXtraLabelControl1.Location = new System.Drawing.Point(12, 68);
            this.bpmXtraLabelControl1.Name = "bpmXtraLabelControl1";
            this.bpmXtraLabelControl1.Size = new System.Drawing.Size(36, 14);
            this.bpmXtraLabelControl1.TabIndex = 55;
            this.bpmXtraLabelControl1.Text = "启用：";
            // 
            // bpmXtraPanelContrl3
            // 
            this.bpmXtraPanelContrl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bpmXtraPanelContrl3.Controls.Add(this.cmbforecastmode);
            this.bpmXtraPanelContrl3.Controls.Add(this.ebfactfunction);
            this.bpmXtraPanelContrl3.Controls.Add(this.bpmXtraLabelControl12);
            this.bpmXtraPanelContrl3.Controls.Add(this.ebforecastfunction);
            this.bpmXtraPanelContrl3.Controls.Add(this.bpmXtraLabelControl11);
            this.bpmXtraPanelContrl3.Controls.Add(this.bpmXtraLabelControl9);
            this.bpmXtraPanelContrl3.Controls.Add(this.txtconvalue);
            this.bpmXtraPanelContrl3.Controls.Add(this.bpmXtraLabelControl7);
            this.bpmXtraPanelContrl3.Location = new System.Drawing.Point(2, 203);
            this.bpmXtraPanelContrl3.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl3.Name = "bpmXtraPanelContrl3";
            this.bpmXtraPanelContrl3.Size = new System.Drawing.Size(473, 100);
            this.bpmXtraPanelContrl3.TabIndex = 38;
            this.bpmXtraPanelContrl3.Text = "bpmXtraPanelContrl3";
            // 
            // cmbforecastmode
            // 
            this.cmbforecastmode.Location = new System.Drawing.Point(288, 16);
            this.cmbforecastmode.Name = "cmbforecastmode";
            this.cmbforecastmode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbforecastmode.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbforecastmode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbforecastmode.Size = new System.Drawing.Size(145, 21);
            this.cmbforecastmode.TabIndex = 10;
            this.cmbforecastmode.SelectedIndexChanged += new System.EventHandler(this.cmbforecastmode_SelectedIndexChanged);
            // 
            // ebfactfunction
            // 
            this.ebfactfunction.IsCheck = false;
            this.ebfactfunction.Location = new System.Drawing.Point(78, 70);
            this.ebfactfunction.MessageTitle = "";
            this.ebfactfunction.Name = "ebfactfunction";
            this.ebfactfunction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ebfactfunction.Properties.LookAndFeel.SkinName = "Lilian";
            this.ebfactfunction.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ebfactfunction.Properties.ReadOnly = true;
            this.ebfactfunction.Size = new System.Drawing.Size(355, 21);
            this.ebfactfunction.TabIndex = 12;
            this.ebfactfunction.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ebfactfunction_ButtonClick);
            // 
            // bpmXtraLabelControl12
            // 
            this.bpmXtraLabelControl12.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl12.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl12.IsMust = false;
            this.bpmXtraLabelControl12.Location = new System.Drawing.Point(10, 71);
            this.bpmXtraLabelControl12.Name = "bpmXtraLabelControl12";
            this.bpmXtraLabelControl12.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl12.TabIndex = 32;
            this.bpmXtraLabelControl12.Text = "实际函数：";
            // 
            // ebforecastfunction
            // 
            this.ebforecastfunction.IsCheck = false;
            this.ebforecastfunction.Location = new System.Drawing.Point(78, 43);
            this.ebforecastfunction.MessageTitle = "";
            this.ebforecastfunction.Name = "ebforecastfunction";
            this.ebforecastfunction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ebforecastfunction.Properties.LookAndFeel.SkinName = "Lilian";
            this.ebforecastfunction.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ebforecastfunction.Properties.ReadOnly = true;
            this.ebforecastfunction.Size = new System.Drawing.Size(355, 21);
            this.ebforecastfunction.TabIndex = 11;
            this.ebforecastfunction.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ebforecastfunction_ButtonClick);
            // 
            // bpmXtraLabelControl11
            // 
            this.bpmXtraLabelControl11.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl11.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl11.IsMust = false;
            this.bpmXtraLabelControl11.Location = new System.Drawing.Point(10, 44);
            this.bpmXtraLabelControl11.Name = "bpmXtraLabelControl11";
            this.bpmXtraLabelControl11.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl11.TabIndex = 31;
            this.bpmXtraLabelControl11.Text = "预测函数：";
            // 
            // bpmXtraLabelControl9
            // 
            this.bpmXtraLabelControl9.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl9.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl9.IsMust = false;
            this.bpmXtraLabelControl9.Location = new System.Drawing.Point(220, 17);
            this.bpmXtraLabelControl9.Name = "bpmXtraLabelControl9";
            this.bpmXtraLabelControl9.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl9.TabIndex = 30;
            this.bpmXtraLabelControl9.Text = "预测模式：";
            // 
            // txtconvalue
            // 
            this.txtconvalue.IsCheck = false;
            this.txtconvalue.Location = new System.Drawing.Point(78, 16);
            this.txtconvalue.MessageTitle = "";
            this.txtconvalue.Name = "txtconvalue";
            this.txtconvalue.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtconvalue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtconvalue.Size = new System.Drawing.Size(137, 21);
            this.txtconvalue.TabIndex = 9;
            // 
            // bpmXtraLabelControl7
            // 
            this.bpmXtraLabelControl7.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl7.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl7.IsMust = false;
            this.bpmXtraLabelControl7.Location = new System.Drawing.Point(10, 17);
            this.bpmXtraLabelControl7.Name = "bpmXtraLabelControl7";
            this.bpmXtraLabelControl7.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl7.TabIndex = 29;
            this.bpmXtraLabelControl7.Text = "参照数值：";
            // 
            // bpmXtraPanelContrl2
            // 
            this.bpmXtraPanelContrl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bpmXtraPanelContrl2.Controls.Add(this.ebitemexpressions);
            this.bpmXtraPanelContrl2.Controls.Add(this.bpmXtraLabelControl13);
            this.bpmXtraPanelContrl2.Location = new System.Drawing.Point(2, 203);
            this.bpmXtraPanelContrl2.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl2.Name = "bpmXtraPanelContrl2";
            this.bpmXtraPanelContrl2.Size = new System.Drawing.Size(475, 45);
            this.bpmXtraPanelContrl2.TabIndex = 37;
            this.bpmXtraPanelContrl2.Text = "bpmXtraPanelContrl2";
            // 
            // ebitemexpressions
            // 
            this.ebitemexpressions.IsCheck = false;
            this.ebitemexpressions.Location = new System.Drawing.Point(78, 12);
            this.ebitemexpressions.MessageTitle = "";
            this.ebitemexpressions.Name = "ebitemexpressions";
            this.ebitemexpressions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ebitemexpressions.Properties.LookAndFeel.SkinName = "Lilian";
            this.ebitemexpressions.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ebitemexpressions.Properties.ReadOnly = true;
            this.ebitemexpressions.Size = new System.Drawing.Size(354, 21);
            this.ebitemexpressions.TabIndex = 8;
            this.ebitemexpressions.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ebitemexpressions_ButtonClick);
            // 
            // bpmXtraLabelControl13
            // 
            this.bpmXtraLabelControl13.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl13.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl13.IsMust = false;
            this.bpmXtraLabelControl13.Location = new System.Drawing.Point(10, 13);
            this.bpmXtraLabelControl13.Name = "bpmXtraLabelControl13";
            this.bpmXtraLabelControl13.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl13.TabIndex = 26;
            this.bpmXtraLabelControl13.Text = "项目公式：";
            // 
            // rgmode
            // 
            this.rgmode.Location = new System.Drawing.Point(3, 169);
            this.rgmode.Name = "rgmode";
            this.rgmode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgmode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "分析型模型项目"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "预测型模型项目")});
            this.rgmode.Properties.LookAndFeel.SkinName = "Lilian";
            this.rgmode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rgmode.Size = new System.Drawing.Size(239, 31);
            this.rgmode.TabIndex = 7;
            this.rgmode.SelectedIndexChanged += new System.EventHandler(this.rgmode_SelectedIndexChanged);
            // 
            // cmbiscol
            // 
            this.cmbiscol.Location = new System.Drawing.Point(296, 38);
            this.cmbiscol.Name = "cmbiscol";
            this.cmbiscol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbiscol.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbiscol.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbiscol.Size = new System.Drawing.Size(145, 21);
            this.cmbiscol.TabIndex = 3;
            this.cmbiscol.Visible = false;
            // 
            // lblgroup
            // 
            this.lblgroup.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblgroup.Appearance.Options.UseForeColor = true;
            this.lblgroup.IsMust = false;
            this.lblgroup.Location = new System.Drawing.Point(12, 41);
            this.lblgroup.Name = "lblgroup";
            this.lblgroup.Size = new System.Drawing.Size(52, 14);
            this.lblgroup.TabIndex = 30;
            this.lblgroup.Text = "项目组别:";
            // 
            // txtitemcode
            // 
            this.txtitemcode.IsCheck = true;
            this.txtitemcode.Location = new System.Drawing.Point(78, 11);
            this.txtitemcode.MessageTitle = "项目代码";
            this.txtitemcode.Name = "txtitemcode";
            this.txtitemcode.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtitemcode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtitemcode.Size = new System.Drawing.Size(145, 21);
            this.txtitemcode.TabIndex = 0;
            // 
            // ebitemtype
            // 
            this.ebitemtype.IsCheck = true;
            this.ebitemtype.Location = new System.Drawing.Point(78, 38);
            this.ebitemtype.MessageTitle = "项目组别";
            this.ebitemtype.Name = "ebitemtype";
            this.ebitemtype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ebitemtype.Properties.LookAndFeel.SkinName = "Lilian";
            this.ebitemtype.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ebitemtype.Size = new System.Drawing.Size(145, 21);
            this.ebitemtype.TabIndex = 2;
            this.ebitemtype.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ebitemtype_ButtonClick);
            // 
            // meremark
            // 
            this.meremark.Location = new System.Drawing.Point(78, 92);
            this.meremark.Name = "meremark";
            this.meremark.Properties.LookAndFeel.SkinName = "Lilian";
            this.meremark.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.meremark.Size = new System.Drawing.Size(363, 73);
            this.meremark.TabIndex = 6;
            // 
            // txtitemname
            // 
            this.txtitemname.IsCheck = true;
            this.txtitemname.Location = new System.Drawing.Point(296, 11);
            this.txtitemname.MessageTitle = "项目名称";
            this.txtitemname.Name = "txtitemname";
            this.txtitemname.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtitemname.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtitemname.Size = new System.Drawing.Size(145, 21);
            this.txtitemname.TabIndex = 1;
            // 
            // bpmXtraLabelControl6
            // 
            this.bpmXtraLabelControl6.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl6.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl6.IsMust = false;
            this.bpmXtraLabelControl6.Location = new System.Drawing.Point(12, 94);
            this.bpmXtraLabelControl6.Name = "bpmXtraLabelControl6";
            this.bpmXtraLabelControl6.Size = new System.Drawing.Size(36, 14);
            this.bpmXtraLabelControl6.TabIndex = 25;
            this.bpmXtraLabelControl6.Text = "备注：";
            // 
            // bpmXtraLabelControl5
            // 
            this.bpmXtraLabelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl5.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl5.IsMust = false;
            this.bpmXtraLabelControl5.Location = new System.Drawing.Point(230, 41);
            this.bpmXtraLabelControl5.Name = "bpmXtraLabelControl5";
            this.bpmXtraLabelControl5.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl5.TabIndex = 24;
            this.bpmXtraLabelControl5.Text = "行列属性：";
            this.bpmXtraLabelControl5.Visible = false;
            // 
            // lblcode
            // 
            this.lblcode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblcode.Appearance.Options.UseForeColor = true;
            this.lblcode.IsMust = false;
            this.lblcode.Location = new System.Drawing.Point(12, 14);
            this.lblcode.Name = "lblcode";
            this.lblcode.Size = new System.Drawing.Size(60, 14);
            this.lblcode.TabIndex = 23;
            this.lblcode.Text = "项目代码：";
            // 
            // lblname
            // 
            this.lblname.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblname.Appearance.Options.UseForeColor = true;
            this.lblname.IsMust = false;
            this.lblname.Location = new System.Drawing.Point(230, 14);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(60, 14);
            this.lblname.TabIndex = 22;
            this.lblname.Text = "项目名称：";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(388, 314);
            this.btn_cancel.LookAndFeel.SkinName = "Lilian";
            this.btn_cancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 14;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(307, 314);
            this.btn_ok.LookAndFeel.SkinName = "Lilian";
            this.btn_ok.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 13;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(456, 150);
            this.xtraTabPage2.Text = "21231312313131";
            // 
            // bpmXtraLabelControl10
            // 
            this.bpmXtraLabelControl10.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl10.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl10.IsMust = false;
            this.bpmXtraLabelControl10.Location = new System.Drawing.Point(13, 24);
            this.bpmXtraLabelControl10.Name = "bpmXtraLabelControl10";
            this.bpmXtraLabelControl10.Size = new System.Drawing.Size(0, 14);
            this.bpmXtraLabelControl10.TabIndex = 18;
            // 
            // txtconsultvalue
            // 
            this.txtconsultvalue.EditValue = "1111111111111111111111111111";
            this.txtconsultvalue.IsCheck = false;
            this.txtconsultvalue.Location = new System.Drawing.Point(70, 20);
            this.txtconsultvalue.MessageTitle = "";
            this.txtconsultvalue.Name = "txtconsultvalue";
            this.txtconsultvalue.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtconsultvalue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtconsultvalue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtconsultvalue.Size = new System.Drawing.Size(10, 21);
            this.txtconsultvalue.TabIndex = 9;
            this.txtconsultvalue.Visible = false;
            // 
            // FrmAnalyseItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 347);
            this.Controls.Add(this.bpmXtraPanelContrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnalyseItemEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "决策项目-新增";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNewModelItem_FormClosing);
            this.Load += new System.EventHandler(this.FrmNewModelItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            this.bpmXtraPanelContrl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbstatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbisshow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl3)).EndInit();
            this.bpmXtraPanelContrl3.ResumeLayout(false);
            this.bpmXtraPanelContrl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbforecastmode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebfactfunction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebforecastfunction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtconvalue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl2)).EndInit();
            this.bpmXtraPanelContrl2.ResumeLayout(false);
            this.bpmXtraPanelContrl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ebitemexpressions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgmode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbiscol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtitemcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebitemtype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meremark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtitemname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtconsultvalue.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BPM.XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl10;
        private BPM.XtraControl.BPMXtraTextBox txtconsultvalue;
        private BPM.XtraControl.BPMXtraButton btn_cancel;
        private BPM.XtraControl.BPMXtraButton btn_ok;
        private BPM.XtraControl.BPMRadioGroup rgmode;
        private BPM.XtraControl.BPMXtraImageComboBoxEdit cmbiscol;
        private BPM.XtraControl.BPMXtraLabelControl lblgroup;
        public BPM.XtraControl.BPMXtraTextBox txtitemcode;
        private BPM.XtraControl.BPMXtraMemoEdit meremark;
        private BPM.XtraControl.BPMXtraTextBox txtitemname;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl6;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl5;
        private BPM.XtraControl.BPMXtraLabelControl lblcode;
        private BPM.XtraControl.BPMXtraLabelControl lblname;
        private BPM.XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl2;
        private BPM.XtraControl.BPMXtraButtonEdit ebitemexpressions;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl13;
        private BPM.XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl3;
        private BPM.XtraControl.BPMXtraImageComboBoxEdit cmbforecastmode;
        private BPM.XtraControl.BPMXtraButtonEdit ebfactfunction;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl12;
        private BPM.XtraControl.BPMXtraButtonEdit ebforecastfunction;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl11;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl9;
        private BPM.XtraControl.BPMXtraTextBox txtconvalue;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl7;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbisshow;
        public BPM.XtraControl.BPMXtraButtonEdit ebitemtype;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl1;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbstatus;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl8;
        public BPM.XtraControl.BPMXtraCheckEdit ch1;




    }
}
