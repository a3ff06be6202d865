using DevExpress.XtraEditors.Repository;

namespace BPM.Presentation.MA
{
    partial class FrmVarQuery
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
            this.btn_cancel = new BPM.XtraControl.BPMXtraButton();
            this.btn_ok = new BPM.XtraControl.BPMXtraButton();
            this.cmbvarstatus = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl5 = new BPM.XtraControl.BPMXtraLabelControl();
            this.cmbvartype = new BPM.XtraControl.BPMXtraComboBoxEdit();
            this.bpmXtraLabelControl4 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtvarvalue = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl3 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtvarname = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl2 = new BPM.XtraControl.BPMXtraLabelControl();
            this.txtvarcode = new BPM.XtraControl.BPMXtraTextBox();
            this.bpmXtraLabelControl1 = new BPM.XtraControl.BPMXtraLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvarstatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvartype.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarvalue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarcode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bpmXtraPanelContrl1
            // 
            this.bpmXtraPanelContrl1.Controls.Add(this.btn_cancel);
            this.bpmXtraPanelContrl1.Controls.Add(this.btn_ok);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbvarstatus);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl5);
            this.bpmXtraPanelContrl1.Controls.Add(this.cmbvartype);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl4);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtvarvalue);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl3);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtvarname);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl2);
            this.bpmXtraPanelContrl1.Controls.Add(this.txtvarcode);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraLabelControl1);
            this.bpmXtraPanelContrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bpmXtraPanelContrl1.Location = new System.Drawing.Point(0, 0);
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new System.Drawing.Size(419, 170);
            this.bpmXtraPanelContrl1.TabIndex = 0;
            this.bpmXtraPanelContrl1.Text = "bpmXtraPanelContrl1";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(222, 135);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(141, 135);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 5;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // cmbvarstatus
            // 
            this.cmbvarstatus.Location = new System.Drawing.Point(70, 94);
            this.cmbvarstatus.Name = "cmbvarstatus";
            this.cmbvarstatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbvarstatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbvarstatus.Size = new System.Drawing.Size(127, 21);
            this.cmbvarstatus.TabIndex = 4;
            // 
            // bpmXtraLabelControl5
            // 
            this.bpmXtraLabelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl5.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl5.IsMust = false;
            this.bpmXtraLabelControl5.Location = new System.Drawing.Point(12, 97);
            this.bpmXtraLabelControl5.Name = "bpmXtraLabelControl5";
            this.bpmXtraLabelControl5.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl5.TabIndex = 8;
            this.bpmXtraLabelControl5.Text = "变元状态:";
            // 
            // cmbvartype
            // 
            this.cmbvartype.Location = new System.Drawing.Point(261, 49);
            this.cmbvartype.Name = "cmbvartype";
            this.cmbvartype.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbvartype.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbvartype.Size = new System.Drawing.Size(129, 21);
            this.cmbvartype.TabIndex = 3;
            // 
            // bpmXtraLabelControl4
            // 
            this.bpmXtraLabelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl4.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl4.IsMust = false;
            this.bpmXtraLabelControl4.Location = new System.Drawing.Point(203, 52);
            this.bpmXtraLabelControl4.Name = "bpmXtraLabelControl4";
            this.bpmXtraLabelControl4.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl4.TabIndex = 6;
            this.bpmXtraLabelControl4.Text = "变元类型:";
            // 
            // txtvarvalue
            // 
            this.txtvarvalue.Location = new System.Drawing.Point(70, 49);
            this.txtvarvalue.Name = "txtvarvalue";
            this.txtvarvalue.Size = new System.Drawing.Size(127, 21);
            this.txtvarvalue.TabIndex = 2;
            // 
            // bpmXtraLabelControl3
            // 
            this.bpmXtraLabelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl3.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl3.IsMust = false;
            this.bpmXtraLabelControl3.Location = new System.Drawing.Point(12, 52);
            this.bpmXtraLabelControl3.Name = "bpmXtraLabelControl3";
            this.bpmXtraLabelControl3.Size = new System.Drawing.Size(40, 14);
            this.bpmXtraLabelControl3.TabIndex = 4;
            this.bpmXtraLabelControl3.Text = "变元值:";
            // 
            // txtvarname
            // 
            this.txtvarname.Location = new System.Drawing.Point(261, 9);
            this.txtvarname.Name = "txtvarname";
            this.txtvarname.Size = new System.Drawing.Size(129, 21);
            this.txtvarname.TabIndex = 1;
            // 
            // bpmXtraLabelControl2
            // 
            this.bpmXtraLabelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl2.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl2.IsMust = false;
            this.bpmXtraLabelControl2.Location = new System.Drawing.Point(203, 12);
            this.bpmXtraLabelControl2.Name = "bpmXtraLabelControl2";
            this.bpmXtraLabelControl2.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl2.TabIndex = 2;
            this.bpmXtraLabelControl2.Text = "变元名称:";
            // 
            // txtvarcode
            // 
            this.txtvarcode.Location = new System.Drawing.Point(70, 9);
            this.txtvarcode.Name = "txtvarcode";
            this.txtvarcode.Size = new System.Drawing.Size(127, 21);
            this.txtvarcode.TabIndex = 0;
            // 
            // bpmXtraLabelControl1
            // 
            this.bpmXtraLabelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bpmXtraLabelControl1.Appearance.Options.UseForeColor = true;
            this.bpmXtraLabelControl1.IsMust = false;
            this.bpmXtraLabelControl1.Location = new System.Drawing.Point(12, 12);
            this.bpmXtraLabelControl1.Name = "bpmXtraLabelControl1";
            this.bpmXtraLabelControl1.Size = new System.Drawing.Size(52, 14);
            this.bpmXtraLabelControl1.TabIndex = 0;
            this.bpmXtraLabelControl1.Text = "变元代码:";
            // 
            // FrmVarQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 170);
            this.Controls.Add(this.bpmXtraPanelContrl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVarQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "变元查询";
            this.Load += new System.EventHandler(this.FrmVarQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            this.bpmXtraPanelContrl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvarstatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvartype.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarvalue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtvarcode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BPM.XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl1;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl1;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl2;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl3;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl4;
        public BPM.XtraControl.BPMXtraComboBoxEdit cmbvarstatus;
        private BPM.XtraControl.BPMXtraLabelControl bpmXtraLabelControl5;
        public BPM.XtraControl.BPMXtraComboBoxEdit cmbvartype;
        private BPM.XtraControl.BPMXtraButton btn_cancel;
        private BPM.XtraControl.BPMXtraButton btn_ok;
        public BPM.XtraControl.BPMXtraTextBox txtvarcode;
        public BPM.XtraControl.BPMXtraTextBox txtvarname;
        public BPM.XtraControl.BPMXtraTextBox txtvarvalue;

    }
}
