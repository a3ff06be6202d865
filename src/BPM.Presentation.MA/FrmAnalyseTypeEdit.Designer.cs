namespace BPM.Presentation.MA
{
    partial class FrmAnalyseTypeEdit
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
            this.txtremark = new BPM.XtraControl.BPMXtraMemoEdit();
            this.btncancel = new BPM.XtraControl.BPMXtraButton();
            this.btnok = new BPM.XtraControl.BPMXtraButton();
            this.cmbattribute = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.txttypename = new BPM.XtraControl.BPMXtraTextBox();
            this.txttypecode = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl4 = new BPM.XtraControl.BPMXtraLabelControl();
            this.bpmXtraLabelControl3 = new BPM.XtraControl.BPMXtraLabelControl();
            this.lblname = new BPM.XtraControl.BPMXtraLabelControl();
            this.lblcode = new BPM.XtraControl.BPMXtraLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtremark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbattribute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttypename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttypecode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bpmXtraPanelContrl1
            // 
            this.bpmXtraPanelContrl1.Controls.Add(this.ch1);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtremark);
            this.bpmXtraPanelContrl1.Controls.Add(this.btncancel);
            this.bpmXtraPanelContrl1.Controls.Add(this.btnok);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbattribute);
            this.bpmXtraPanelContrl1.Controls.Add(this.txttypename);
            this.bpmXtraPanelContrl1.Controls.Add(this.txttypecode);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl4);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl3);
            this.bpmXtraPanelContrl1.Controls.Add(this.lblname);
            this.bpmXtraPanelContrl1.Controls.Add(this.lblcode);
            this.bpmXtraPanelContrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmXtraPanelContrl1.Location = new System.Drawing.Point(0, 0);
            this.bpmXtraPanelContrl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new System.Drawing.Size(433, 226);
            this.bpmXtraPanelContrl1.TabIndex = 0;
            this.bpmXtraPanelContrl1.Text = "bpmXtraPanelContrl1";
            // 
            // ch1
            // 
            this.ch1.Location = new System.Drawing.Point(72, 195);
            this.ch1.Name = "ch1";
            this.ch1.Properties.Caption = "连续录入";
            this.ch1.Properties.LookAndFeel.SkinName = "Lilian";
            this.ch1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ch1.Size = new System.Drawing.Size(75, 19);
            this.ch1.TabIndex = 18;
            // 
            // txtremark
            // 
            this.txtremark.Location = new System.Drawing.Point(72, 77);
            this.txtremark.Name = "txtremark";
            this.txtremark.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtremark.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtremark.Size = new System.Drawing.Size(354, 96);
            this.txtremark.TabIndex = 3;
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(351, 197);
            this.btncancel.LookAndFeel.SkinName = "Lilian";
            this.btncancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(75, 23);
            this.btncancel.TabIndex = 5;
            this.btncancel.Text = "取消";
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(270, 197);
            this.btnok.LookAndFeel.SkinName = "Lilian";
            this.btnok.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.TabIndex = 4;
            this.btnok.Text = "确定";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // cmbattribute
            // 
            this.cmbattribute.Location = new System.Drawing.Point(72, 50);
            this.cmbattribute.Name = "cmbattribute";
            this.cmbattribute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbattribute.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbattribute.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbattribute.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbattribute.Size = new System.Drawing.Size(141, 21);
            this.cmbattribute.TabIndex = 2;
            // 
            // txttypename
            // 
            this.txttypename.IsCheck = true;
            this.txttypename.Location = new System.Drawing.Point(285, 23);
            this.txttypename.MessageTitle = "类型名称";
            this.txttypename.Name = "txttypename";
            this.txttypename.Properties.LookAndFeel.SkinName = "Lilian";
            this.txttypename.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txttypename.Size = new System.Drawing.Size(141, 21);
            this.txttypename.TabIndex = 1;
            // 
            // txttypecode
            // 
            this.txttypecode.IsCheck = true;
            this.txttypecode.Location = new System.Drawing.Point(72, 23);
            this.txttypecode.MessageTitle = "类型代码";
            this.txttypecode.Name = "txttypecode";
            this.txttypecode.Properties.LookAndFeel.SkinName = "Lilian";
            this.txttypecode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txttypecode.Size = new System.Drawing.Size(141, 21);
            this.txttypecode.TabIndex = 0;
            // 
            // bpmXtraLabelControl4
            // 
            this.bpmXtraLabelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl4.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl4.IsMust = false;
            this.bpmXtraLabelControl4.Location = new System.Drawing.Point(6, 80);
            this.bpmXtraLabelControl4.Name = "bpmXtraLabelControl4";
            this.bpmXtraLabelControl4.Size = new System.Drawing.Size(36, 14);
            this.bpmXtraLabelControl4.TabIndex = 16;
            this.bpmXtraLabelControl4.Text = "备注：";
            // 
            // bpmXtraLabelControl3
            // 
            this.bpmXtraLabelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl3.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl3.IsMust = false;
            this.bpmXtraLabelControl3.Location = new System.Drawing.Point(6, 54);
            this.bpmXtraLabelControl3.Name = "bpmXtraLabelControl3";
            this.bpmXtraLabelControl3.Size = new System.Drawing.Size(60, 14);
            this.bpmXtraLabelControl3.TabIndex = 13;
            this.bpmXtraLabelControl3.Text = "类型属性：";
            // 
            // lblname
            // 
            this.lblname.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblname.Appearance.Options.UseForeColor = true;
            this.lblname.IsMust = false;
            this.lblname.Location = new System.Drawing.Point(219, 26);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(60, 14);
            this.lblname.TabIndex = 11;
            this.lblname.Text = "类型名称：";
            // 
            // lblcode
            // 
            this.lblcode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblcode.Appearance.Options.UseForeColor = true;
            this.lblcode.IsMust = false;
            this.lblcode.Location = new System.Drawing.Point(6, 26);
            this.lblcode.Name = "lblcode";
            this.lblcode.Size = new System.Drawing.Size(60, 14);
            this.lblcode.TabIndex = 10;
            this.lblcode.Text = "类型代码：";
            // 
            // FrmAnalyseTypeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 226);
            this.Controls.Add(this.bpmXtraPanelContrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnalyseTypeEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "决策类型-新增";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddAnalyseType_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddAnalyseType_Load);
            this.Controls.SetChildIndex(this.bpmXtraPanelContrl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            this.bpmXtraPanelContrl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ch1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtremark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbattribute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttypename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttypecode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl1;
        private XtraControl.BPMXtraCheckEdit ch1;
        private XtraControl.BPMXtraMemoEdit txtremark;
        private XtraControl.BPMXtraButton btncancel;
        private XtraControl.BPMXtraButton btnok;
        private XtraControl.BPMXtraComboBoxEdit cmbattribute;
        private XtraControl.BPMXtraTextBox txttypename;
        private XtraControl.BPMXtraTextBox txttypecode;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl4;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl3;
        private XtraControl.BPMXtraLabelControl lblname;
        private XtraControl.BPMXtraLabelControl lblcode;
    }
}
