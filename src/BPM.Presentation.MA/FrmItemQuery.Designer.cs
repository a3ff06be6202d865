namespace BPM.Presentation.MA
{
    partial class FrmItemQuery
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.bpmXtraPanelContrl1 = new BPM.XtraControl.BPMXtraPanelContrl();
            this.ebitemtype = new BPM.XtraControl.BPMXtraButtonEdit();
            this.btncancel = new BPM.XtraControl.BPMXtraButton();
            this.btnok = new BPM.XtraControl.BPMXtraButton();
            this.bpmXtraLabelControl5 = new BPM.XtraControl.BPMXtraLabelControl();
            this.cmbstatus = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.cmbisshow = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl3 = new BPM.XtraControl.BPMXtraLabelControl();
            this.bpmXtraLabelControl4 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtitemname = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl2 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtitemcode = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl1 = new BPM.XtraControl.BPMXtraLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ebitemtype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbstatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbisshow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtitemname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtitemcode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bpmXtraPanelContrl1
            // 
            this.bpmXtraPanelContrl1.Controls.Add(this.ebitemtype);
            this.bpmXtraPanelContrl1.Controls.Add(this.btncancel);
            this.bpmXtraPanelContrl1.Controls.Add(this.btnok);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl5);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbstatus);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbisshow);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl3);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl4);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtitemname);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl2);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtitemcode);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl1);
            this.bpmXtraPanelContrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmXtraPanelContrl1.Location = new System.Drawing.Point(0, 0);
            this.bpmXtraPanelContrl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new System.Drawing.Size(422, 153);
            this.bpmXtraPanelContrl1.TabIndex = 0;
            this.bpmXtraPanelContrl1.Text = "bpmXtraPanelContrl1";
            // 
            // ebitemtype
            // 
            this.ebitemtype.Location = new System.Drawing.Point(71, 44);
            this.ebitemtype.Name = "ebitemtype";
            this.ebitemtype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ebitemtype.Properties.LookAndFeel.SkinName = "Lilian";
            this.ebitemtype.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ebitemtype.Size = new System.Drawing.Size(129, 21);
            this.ebitemtype.TabIndex = 2;
            this.ebitemtype.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ebitemtype_ButtonClick);
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(326, 118);
            this.btncancel.LookAndFeel.SkinName = "Lilian";
            this.btncancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(75, 23);
            this.btncancel.TabIndex = 6;
            this.btncancel.Text = "取消";
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(245, 118);
            this.btnok.LookAndFeel.SkinName = "Lilian";
            this.btnok.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.TabIndex = 5;
            this.btnok.Text = "确定";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // bpmXtraLabelControl5
            // 
            this.bpmXtraLabelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl5.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl5.IsMust = false;
            this.bpmXtraLabelControl5.Location = new System.Drawing.Point(5, 47);
            this.bpmXtraLabelControl5.Name = "bpmXtraLabelControl5";
            this.bpmXtraLabelControl5.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl5.TabIndex = 31;
            this.bpmXtraLabelControl5.Text = "项目类别：";
            // 
            // cmbstatus
            // 
            this.cmbstatus.Location = new System.Drawing.Point(272, 44);
            this.cmbstatus.Name = "cmbstatus";
            this.cmbstatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbstatus.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbstatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbstatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbstatus.Size = new System.Drawing.Size(129, 21);
            this.cmbstatus.TabIndex = 3;
            // 
            // cmbisshow
            // 
            this.cmbisshow.Location = new System.Drawing.Point(71, 79);
            this.cmbisshow.Name = "cmbisshow";
            this.cmbisshow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbisshow.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbisshow.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbisshow.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbisshow.Size = new System.Drawing.Size(129, 21);
            this.cmbisshow.TabIndex = 4;
            // 
            // bpmXtraLabelControl3
            // 
            this.bpmXtraLabelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl3.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl3.IsMust = false;
            this.bpmXtraLabelControl3.Location = new System.Drawing.Point(206, 47);
            this.bpmXtraLabelControl3.Name = "bpmXtraLabelControl3";
            this.bpmXtraLabelControl3.Size = new System.Drawing.Size(36, 14);
            this.bpmXtraLabelControl3.TabIndex = 28;
            this.bpmXtraLabelControl3.Text = "状态：";
            // 
            // bpmXtraLabelControl4
            // 
            this.bpmXtraLabelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl4.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl4.IsMust = false;
            this.bpmXtraLabelControl4.Location = new System.Drawing.Point(5, 82);
            this.bpmXtraLabelControl4.Name = "bpmXtraLabelControl4";
            this.bpmXtraLabelControl4.Size = new System.Drawing.Size(36, 14);
            this.bpmXtraLabelControl4.TabIndex = 27;
            this.bpmXtraLabelControl4.Text = "启用：";
            // 
            // txtitemname
            // 
            this.txtitemname.Location = new System.Drawing.Point(272, 9);
            this.txtitemname.Name = "txtitemname";
            this.txtitemname.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtitemname.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtitemname.Size = new System.Drawing.Size(129, 21);
            this.txtitemname.TabIndex = 1;
            // 
            // bpmXtraLabelControl2
            // 
            this.bpmXtraLabelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl2.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl2.IsMust = false;
            this.bpmXtraLabelControl2.Location = new System.Drawing.Point(206, 12);
            this.bpmXtraLabelControl2.Name = "bpmXtraLabelControl2";
            this.bpmXtraLabelControl2.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl2.TabIndex = 25;
            this.bpmXtraLabelControl2.Text = "项目名称：";
            // 
            // txtitemcode
            // 
            this.txtitemcode.Location = new System.Drawing.Point(71, 9);
            this.txtitemcode.Name = "txtitemcode";
            this.txtitemcode.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtitemcode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtitemcode.Size = new System.Drawing.Size(129, 21);
            this.txtitemcode.TabIndex = 0;
            // 
            // bpmXtraLabelControl1
            // 
            this.bpmXtraLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl1.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl1.IsMust = false;
            this.bpmXtraLabelControl1.Location = new System.Drawing.Point(5, 12);
            this.bpmXtraLabelControl1.Name = "bpmXtraLabelControl1";
            this.bpmXtraLabelControl1.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl1.TabIndex = 23;
            this.bpmXtraLabelControl1.Text = "项目代码：";
            // 
            // FrmItemQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 153);
            this.Controls.Add(this.bpmXtraPanelContrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmItemQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "决策项目查询";
            this.Load += new System.EventHandler(this.FrmItemQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            this.bpmXtraPanelContrl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ebitemtype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbstatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbisshow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtitemname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtitemcode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BPM.XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl1;
        private BPM.XtraControl.BPMXtraButtonEdit ebitemtype;
        private BPM.XtraControl.BPMXtraButton btncancel;
        private BPM.XtraControl.BPMXtraButton btnok;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl5;
        public BPM.XtraControl.BPMXtraComboBoxEdit cmbstatus;
        public BPM.XtraControl.BPMXtraComboBoxEdit cmbisshow;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl3;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl4;
        public BPM.XtraControl.BPMXtraTextBox txtitemname;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl2;
        public BPM.XtraControl.BPMXtraTextBox txtitemcode;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl1;
    }
}
