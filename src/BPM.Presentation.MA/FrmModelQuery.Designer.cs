namespace BPM.Presentation.MA
{
    partial class FrmModelQuery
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
            this.cmbanalysetype = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.btn_cancel = new BPM.XtraControl.BPMXtraButton();
            this.btn_ok = new BPM.XtraControl.BPMXtraButton();
            this.bpmXtraLabelControl3 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtmodelname = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl2 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtmodelcode = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl1 = new BPM.XtraControl.BPMXtraLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbanalysetype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmodelname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmodelcode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bpmXtraPanelContrl1
            // 
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbanalysetype);
            this.bpmXtraPanelContrl1.Controls.Add(this.btn_cancel);
            this.bpmXtraPanelContrl1.Controls.Add(this.btn_ok);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl3);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtmodelname);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl2);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtmodelcode);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl1);
            this.bpmXtraPanelContrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmXtraPanelContrl1.Location = new System.Drawing.Point(0, 0);
            this.bpmXtraPanelContrl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new System.Drawing.Size(257, 134);
            this.bpmXtraPanelContrl1.TabIndex = 0;
            this.bpmXtraPanelContrl1.Text = "bpmXtraPanelContrl1";
            // 
            // cmbanalysetype
            // 
            this.cmbanalysetype.Location = new System.Drawing.Point(70, 65);
            this.cmbanalysetype.Name = "cmbanalysetype";
            this.cmbanalysetype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbanalysetype.Properties.LookAndFeel.SkinName = "Lilian";
            this.cmbanalysetype.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbanalysetype.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbanalysetype.Size = new System.Drawing.Size(174, 21);
            this.cmbanalysetype.TabIndex = 18;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(135, 101);
            this.btn_cancel.LookAndFeel.SkinName = "Lilian";
            this.btn_cancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 17;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(54, 101);
            this.btn_ok.LookAndFeel.SkinName = "Lilian";
            this.btn_ok.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 16;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // bpmXtraLabelControl3
            // 
            this.bpmXtraLabelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl3.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl3.IsMust = false;
            this.bpmXtraLabelControl3.Location = new System.Drawing.Point(12, 68);
            this.bpmXtraLabelControl3.Name = "bpmXtraLabelControl3";
            this.bpmXtraLabelControl3.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl3.TabIndex = 15;
            this.bpmXtraLabelControl3.Text = "决策类型:";
            // 
            // txtmodelname
            // 
            this.txtmodelname.Location = new System.Drawing.Point(70, 38);
            this.txtmodelname.Name = "txtmodelname";
            this.txtmodelname.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtmodelname.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtmodelname.Size = new System.Drawing.Size(174, 21);
            this.txtmodelname.TabIndex = 14;
            // 
            // bpmXtraLabelControl2
            // 
            this.bpmXtraLabelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl2.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl2.IsMust = false;
            this.bpmXtraLabelControl2.Location = new System.Drawing.Point(12, 41);
            this.bpmXtraLabelControl2.Name = "bpmXtraLabelControl2";
            this.bpmXtraLabelControl2.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl2.TabIndex = 13;
            this.bpmXtraLabelControl2.Text = "模型名称:";
            // 
            // txtmodelcode
            // 
            this.txtmodelcode.Location = new System.Drawing.Point(71, 11);
            this.txtmodelcode.Name = "txtmodelcode";
            this.txtmodelcode.Properties.LookAndFeel.SkinName = "Lilian";
            this.txtmodelcode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtmodelcode.Size = new System.Drawing.Size(174, 21);
            this.txtmodelcode.TabIndex = 12;
            // 
            // bpmXtraLabelControl1
            // 
            this.bpmXtraLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl1.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl1.IsMust = false;
            this.bpmXtraLabelControl1.Location = new System.Drawing.Point(12, 14);
            this.bpmXtraLabelControl1.Name = "bpmXtraLabelControl1";
            this.bpmXtraLabelControl1.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl1.TabIndex = 11;
            this.bpmXtraLabelControl1.Text = "模型代码:";
            // 
            // FrmModelQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 134);
            this.Controls.Add(this.bpmXtraPanelContrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmModelQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmModelQuery";
            this.Load += new System.EventHandler(this.FrmModelQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            this.bpmXtraPanelContrl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbanalysetype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmodelname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmodelcode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl1;
        private XtraControl.BPMXtraComboBoxEdit cmbanalysetype;
        private XtraControl.BPMXtraButton btn_cancel;
        private XtraControl.BPMXtraButton btn_ok;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl3;
        private XtraControl.BPMXtraTextBox txtmodelname;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl2;
        private XtraControl.BPMXtraTextBox txtmodelcode;
        private XtraControl.BPMXtraLabelControl bpmXtraLabelControl1;
    }
}
