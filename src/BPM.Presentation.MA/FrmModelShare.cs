/*
 * Builds the model-sharing dialog: a user-type radio group (user group or role), an all-people
 * group with a combo box, a shared-people group, four move buttons between the two groups, and OK
 * and Cancel. Only layout is set here; no events are attached.
 */
namespace BPM.Presentation.MA
{
    using BPM.DataEntity.MA;
    using BPM.UIProcess.MA;
    using BPM.XtraControl;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using NG.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmModelShare : BaseBPMForm
    {
        private IContainer components;
        private BMPGroupControl bmpGroupControl1;
        private BMPGroupControl bmpGroupControl2;
        private BMPGroupControl bmpGroupControl3;
        private BPMRadioGroup bpmRadioGroup1;
        private BPMXtraButton bpmXtraButton1;
        private BPMXtraButton bpmXtraButton2;
        private BPMXtraButton bpmXtraButton3;
        private BPMXtraButton bpmXtraButton4;
        private BPMXtraButton bpmXtraButton5;
        private BPMXtraButton bpmXtraButton6;
        private BPMXtraComboBoxEdit bpmXtraComboBoxEdit1;
        private BPMXtraPanelContrl bpmXtraPanelContrl1;

        public FrmModelShare()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout at the top is paired with an EndInit or ResumeLayout at
        /// the end, so layout does not run until all sizes and positions are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.bpmXtraPanelContrl1 = new BPMXtraPanelContrl();
            this.bmpGroupControl1 = new BMPGroupControl();
            this.bpmRadioGroup1 = new BPMRadioGroup();
            this.bmpGroupControl2 = new BMPGroupControl();
            this.bmpGroupControl3 = new BMPGroupControl();
            this.bpmXtraButton1 = new BPMXtraButton();
            this.bpmXtraButton2 = new BPMXtraButton();
            this.bpmXtraButton3 = new BPMXtraButton();
            this.bpmXtraButton4 = new BPMXtraButton();
            this.bpmXtraComboBoxEdit1 = new BPMXtraComboBoxEdit();
            this.bpmXtraButton5 = new BPMXtraButton();
            this.bpmXtraButton6 = new BPMXtraButton();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl1)).BeginInit();
            this.bmpGroupControl1.SuspendLayout();
            this.bpmRadioGroup1.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl2)).BeginInit();
            this.bmpGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl3)).BeginInit();
            this.bpmXtraComboBoxEdit1.Properties.BeginInit();
            base.SuspendLayout();
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraButton6);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraButton5);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraButton4);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraButton3);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraButton2);
            this.bpmXtraPanelContrl1.Controls.Add(this.bpmXtraButton1);
            this.bpmXtraPanelContrl1.Controls.Add(this.bmpGroupControl3);
            this.bpmXtraPanelContrl1.Controls.Add(this.bmpGroupControl2);
            this.bpmXtraPanelContrl1.Controls.Add(this.bmpGroupControl1);
            this.bpmXtraPanelContrl1.Dock = DockStyle.Fill;
            this.bpmXtraPanelContrl1.Location = new Point(0, 0);
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new Size(0x1db, 0x17f);
            this.bpmXtraPanelContrl1.TabIndex = 0;
            this.bpmXtraPanelContrl1.Text = "bpmXtraPanelContrl1";
            this.bmpGroupControl1.Controls.Add(this.bpmRadioGroup1);
            this.bmpGroupControl1.Location = new Point(5, 0);
            this.bmpGroupControl1.Name = "bmpGroupControl1";
            this.bmpGroupControl1.Size = new Size(0x1d1, 0x3a);
            this.bmpGroupControl1.TabIndex = 0;
            this.bmpGroupControl1.Text = "用户类型";
            this.bpmRadioGroup1.Location = new Point(2, 20);
            this.bpmRadioGroup1.Name = "bpmRadioGroup1";
            this.bpmRadioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "用户组"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "角色") });
            this.bpmRadioGroup1.Size = new Size(0xab, 0x25);
            this.bpmRadioGroup1.TabIndex = 0;
            this.bmpGroupControl2.Controls.Add(this.bpmXtraComboBoxEdit1);
            this.bmpGroupControl2.Location = new Point(5, 0x40);
            this.bmpGroupControl2.Name = "bmpGroupControl2";
            this.bmpGroupControl2.Size = new Size(200, 0x11b);
            this.bmpGroupControl2.TabIndex = 1;
            this.bmpGroupControl2.Text = "所有的人";
            this.bmpGroupControl3.Location = new Point(0x10c, 0x40);
            this.bmpGroupControl3.Name = "bmpGroupControl3";
            this.bmpGroupControl3.Size = new Size(0xca, 0x11b);
            this.bmpGroupControl3.TabIndex = 2;
            this.bmpGroupControl3.Text = "已共享的人";
            this.bpmXtraButton1.Location = new Point(0xd3, 0xa6);
            this.bpmXtraButton1.Name = "bpmXtraButton1";
            this.bpmXtraButton1.Size = new Size(0x33, 0x18);
            this.bpmXtraButton1.TabIndex = 3;
            this.bpmXtraButton1.Text = "＞＞";
            this.bpmXtraButton2.Location = new Point(0xd3, 0xc4);
            this.bpmXtraButton2.Name = "bpmXtraButton2";
            this.bpmXtraButton2.Size = new Size(0x33, 0x18);
            this.bpmXtraButton2.TabIndex = 4;
            this.bpmXtraButton2.Text = "＞";
            this.bpmXtraButton3.Location = new Point(0xd3, 0xdf);
            this.bpmXtraButton3.Name = "bpmXtraButton3";
            this.bpmXtraButton3.Size = new Size(0x33, 0x18);
            this.bpmXtraButton3.TabIndex = 5;
            this.bpmXtraButton3.Text = "＜";
            this.bpmXtraButton4.Location = new Point(0xd3, 0xfd);
            this.bpmXtraButton4.Name = "bpmXtraButton4";
            this.bpmXtraButton4.Size = new Size(0x33, 0x18);
            this.bpmXtraButton4.TabIndex = 6;
            this.bpmXtraButton4.Text = "＜＜";
            this.bpmXtraComboBoxEdit1.Location = new Point(5, 0x18);
            this.bpmXtraComboBoxEdit1.Name = "bpmXtraComboBoxEdit1";
            this.bpmXtraComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.bpmXtraComboBoxEdit1.Size = new Size(0xbe, 0x15);
            this.bpmXtraComboBoxEdit1.TabIndex = 0;
            this.bpmXtraButton5.Location = new Point(0xa3, 0x161);
            this.bpmXtraButton5.Name = "bpmXtraButton5";
            this.bpmXtraButton5.Size = new Size(0x4b, 0x17);
            this.bpmXtraButton5.TabIndex = 7;
            this.bpmXtraButton5.Text = "确定";
            this.bpmXtraButton6.Location = new Point(0xf4, 0x161);
            this.bpmXtraButton6.Name = "bpmXtraButton6";
            this.bpmXtraButton6.Size = new Size(0x4b, 0x17);
            this.bpmXtraButton6.TabIndex = 8;
            this.bpmXtraButton6.Text = "取消";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1db, 0x17f);
            base.Controls.Add(this.bpmXtraPanelContrl1);
            base.Name = "FrmModelShare";
            this.Text = "模型共享";
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl1)).EndInit();
            this.bmpGroupControl1.ResumeLayout(false);
            this.bpmRadioGroup1.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl2)).EndInit();
            this.bmpGroupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmpGroupControl3)).EndInit();
            this.bpmXtraComboBoxEdit1.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
