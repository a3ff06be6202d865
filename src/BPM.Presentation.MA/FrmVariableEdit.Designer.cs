namespace BPM.Presentation.MA
{
    partial class FrmVariableEdit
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
            this.bpmXtraPanelContrl1 = new BPM.XtraControl.BPMXtraPanelContrl();
            this.ch1 = new BPM.XtraControl.BPMXtraCheckEdit();
            this.txtvarvalue = new BPM.XtraControl.BPMXtraTextBox();
            this.cmbvartype = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.cmbvarstatus = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl1 = new BPM.XtraControl.BPMXtraLabelControl();
            this.bpmXtraLabelControl2 = new BPM.XtraControl.BPMXtraLabelControl();
            this.btncancel = new BPM.XtraControl.BPMXtraButton();
            this.btnok = new BPM.XtraControl.BPMXtraButton();
            this.cmbvargenus = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.txtvarname = new BPM.XtraControl.BPMXtraTextBox();
            this.txtvarcode = new BPM.XtraControl.BPMXtraTextBox();
            this.labremark = new BPM.XtraControl.BPMXtraLabelControl();
            this.labattribute = new BPM.XtraControl.BPMXtraLabelControl();
            this.labtypename = new BPM.XtraControl.BPMXtraLabelControl();
            this.labtypecode = new BPM.XtraControl.BPMXtraLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarvalue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvartype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvarstatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvargenus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarcode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bpmXtraPanelContrl1
            // 
            this.bpmXtraPanelContrl1.Controls.Add(this.ch1);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtvarvalue);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbvartype);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbvarstatus);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl1);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl2);
            this.bpmXtraPanelContrl1.Controls.Add(this.btncancel);
            this.bpmXtraPanelContrl1.Controls.Add(this.btnok);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbvargenus);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtvarname);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtvarcode);
            this.bpmXtraPanelContrl1.Controls.Add(this.labremark);
            this.bpmXtraPanelContrl1.Controls.Add(this.labattribute);
            this.bpmXtraPanelContrl1.Controls.Add(this.labtypename);
            this.bpmXtraPanelContrl1.Controls.Add(this.labtypecode);
            this.bpmXtraPanelContrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmXtraPanelContrl1.Location = new System.Drawing.Point(0, 0);
            this.bpmXtraPanelContrl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new System.Drawing.Size(445, 141);
            this.bpmXtraPanelContrl1.TabIndex = 0;
            this.bpmXtraPanelContrl1.Text = "bpmXtraPanelContrl1";
            // 
            // ch1
            // 
            this.ch1.Location = new System.Drawing.Point(71, 105);
            this.ch1.Name = "ch1";
            this.ch1.Properties.Caption = "连续录入";
            this.ch1.Properties.LookAndFeel.SkinName = "Lilian";
            this.ch1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ch1.Size = new System.Drawing.Size(75, 19);
            this.ch1.TabIndex = 27;
            // 
            // txtvarvalue
            // 
            this.txtvarvalue.IsCheck = false;
            this.txtvarvalue.Location = new System.Drawing.Point(71, 63);
            this.txtvarvalue.MessageTitle = "";
            this.txtvarvalue.Name = "txtvarvalue";
            this.txtvarvalue.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtvarvalue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtvarvalue.Size = new System.Drawing.Size(141, 21);
            this.txtvarvalue.TabIndex = 5;
            // 
            // cmbvartype
            // 
            this.cmbvartype.Location = new System.Drawing.Point(71, 36);
            this.cmbvartype.Name = "cmbvartype";
            this.cmbvartype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbvartype.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbvartype.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbvartype.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbvartype.Size = new System.Drawing.Size(141, 21);
            this.cmbvartype.TabIndex = 2;
            // 
            // cmbvarstatus
            // 
            this.cmbvarstatus.Enabled = false;
            this.cmbvarstatus.Location = new System.Drawing.Point(284, 36);
            this.cmbvarstatus.Name = "cmbvarstatus";
            this.cmbvarstatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbvarstatus.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbvarstatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbvarstatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbvarstatus.Size = new System.Drawing.Size(141, 21);
            this.cmbvarstatus.TabIndex = 4;
            // 
            // bpmXtraLabelControl1
            // 
            this.bpmXtraLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl1.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl1.IsMust = false;
            this.bpmXtraLabelControl1.Location = new System.Drawing.Point(5, 39);
            this.bpmXtraLabelControl1.Name = "bpmXtraLabelControl1";
            this.bpmXtraLabelControl1.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl1.TabIndex = 26;
            this.bpmXtraLabelControl1.Text = "变元类型：";
            // 
            // bpmXtraLabelControl2
            // 
            this.bpmXtraLabelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl2.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl2.IsMust = false;
            this.bpmXtraLabelControl2.Location = new System.Drawing.Point(5, 66);
            this.bpmXtraLabelControl2.Name = "bpmXtraLabelControl2";
            this.bpmXtraLabelControl2.Size = new System.Drawing.Size(48, 14);
            this.bpmXtraLabelControl2.TabIndex = 24;
            this.bpmXtraLabelControl2.Text = "变元值：";
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(350, 105);
            this.btncancel.LookAndFeel.SkinName = "Lilian";
            this.btncancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(75, 23);
            this.btncancel.TabIndex = 7;
            this.btncancel.Text = "取消";
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(269, 105);
            this.btnok.LookAndFeel.SkinName = "Lilian";
            this.btnok.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.TabIndex = 6;
            this.btnok.Text = "确定";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // cmbvargenus
            // 
            this.cmbvargenus.Enabled = false;
            this.cmbvargenus.Location = new System.Drawing.Point(284, 63);
            this.cmbvargenus.Name = "cmbvargenus";
            this.cmbvargenus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbvargenus.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbvargenus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbvargenus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbvargenus.Size = new System.Drawing.Size(141, 21);
            this.cmbvargenus.TabIndex = 3;
            this.cmbvargenus.Visible = false;
            // 
            // txtvarname
            // 
            this.txtvarname.IsCheck = true;
            this.txtvarname.Location = new System.Drawing.Point(284, 9);
            this.txtvarname.MessageTitle = "变元名称";
            this.txtvarname.Name = "txtvarname";
            this.txtvarname.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtvarname.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtvarname.Size = new System.Drawing.Size(141, 21);
            this.txtvarname.TabIndex = 1;
            // 
            // txtvarcode
            // 
            this.txtvarcode.IsCheck = true;
            this.txtvarcode.Location = new System.Drawing.Point(71, 9);
            this.txtvarcode.MessageTitle = "变元代码";
            this.txtvarcode.Name = "txtvarcode";
            this.txtvarcode.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtvarcode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtvarcode.Size = new System.Drawing.Size(141, 21);
            this.txtvarcode.TabIndex = 0;
            // 
            // labremark
            // 
            this.labremark.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labremark.Appearance.Options.UseForeColor = true;
            this.labremark.IsMust = false;
            this.labremark.Location = new System.Drawing.Point(218, 39);
            this.labremark.Name = "labremark";
            this.labremark.Size = new System.Drawing.Size(60, 14);
            this.labremark.TabIndex = 19;
            this.labremark.Text = "变元状态：";
            // 
            // labattribute
            // 
            this.labattribute.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labattribute.Appearance.Options.UseForeColor = true;
            this.labattribute.IsMust = false;
            this.labattribute.Location = new System.Drawing.Point(218, 66);
            this.labattribute.Name = "labattribute";
            this.labattribute.Size = new System.Drawing.Size(60, 14);
            this.labattribute.TabIndex = 17;
            this.labattribute.Text = "变元属性：";
            this.labattribute.Visible = false;
            // 
            // labtypename
            // 
            this.labtypename.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labtypename.Appearance.Options.UseForeColor = true;
            this.labtypename.IsMust = false;
            this.labtypename.Location = new System.Drawing.Point(218, 12);
            this.labtypename.Name = "labtypename";
            this.labtypename.Size = new System.Drawing.Size(60, 14);
            this.labtypename.TabIndex = 16;
            this.labtypename.Text = "变元名称：";
            // 
            // labtypecode
            // 
            this.labtypecode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labtypecode.Appearance.Options.UseForeColor = true;
            this.labtypecode.IsMust = false;
            this.labtypecode.Location = new System.Drawing.Point(5, 12);
            this.labtypecode.Name = "labtypecode";
            this.labtypecode.Size = new System.Drawing.Size(60, 14);
            this.labtypecode.TabIndex = 14;
            this.labtypecode.Text = "变元代码：";
            // 
            // FrmVariableEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 141);
            this.Controls.Add(this.bpmXtraPanelContrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVariableEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "变元管理-新增";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddVariable_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddVariable_Load);
            this.Controls.SetChildIndex(this.bpmXtraPanelContrl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            this.bpmXtraPanelContrl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarvalue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvartype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvarstatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvargenus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarcode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BPM.XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl1;
        private BPM.XtraControl.BPMXtraTextBox txtvarvalue;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbvartype;
        private BPM.XtraControl.BPMXtraComboBoxEdit cmbvarstatus;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl1;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl2;
        private BPM.XtraControl.BPMXtraButton btncancel;
        private BPM.XtraControl.BPMXtraButton btnok;
        public BPM.XtraControl.BPMXtraComboBoxEdit cmbvargenus;
        private BPM.XtraControl.BPMXtraTextBox txtvarname;
        public BPM.XtraControl.BPMXtraTextBox txtvarcode;
        private BPM.XtraControl.BPMXtraLabelControl labremark;
        private BPM.XtraControl.BPMXtraLabelControl labattribute;
        private BPM.XtraControl.BPMXtraLabelControl labtypename;
        private BPM.XtraControl.BPMXtraLabelControl labtypecode;
        public BPM.XtraControl.BPMXtraCheckEdit ch1;

    }
}
