namespace BPM.Presentation.MA
{
    partial class FrmModelAnalyseWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModelAnalyseWindow));
            this.ngToolStrip1 = new NG.Windows.Forms.NGToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.全部显示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.只显示图形ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.只显示列表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.簇状柱状图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.堆积柱状图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.百分比柱状图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.饼状图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.折线图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.梯级折线图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.面积图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.堆积面积图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.百分比面积图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.立体柱状图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.立体饼状图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tbar_rowcolconvert = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_varedit = new System.Windows.Forms.ToolStripMenuItem();
            this.行汇总方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_rownothing = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_rowsum = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_rowmax = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_rowmin = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_rowavg = new System.Windows.Forms.ToolStripMenuItem();
            this.列汇总方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_colnothing = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_colsum = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_colmax = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_colmin = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_colavg = new System.Windows.Forms.ToolStripMenuItem();
            this.tbar_titletext = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.ExportReport = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportRtf = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.bpmXtraPanelContrl1 = new BPM.XtraControl.BPMXtraPanelContrl();
            this.lbltitle = new BPM.XtraControl.BPMXtraLabelControl();
            this.userGraphics1 = new BPM.Presentation.Common.UserGraphics();
            this.bpmXtraPivotGridControl1 = new BPM.XtraControl.BPMXtraPivotGridControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ngToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).BeginInit();
            this.bpmXtraPanelContrl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPivotGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ngToolStrip1
            // 
            this.ngToolStrip1.ButtonKey = null;
            this.ngToolStrip1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ngToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripSeparator2,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton4,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2});
            this.ngToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ngToolStrip1.Name = "ngToolStrip1";
            this.ngToolStrip1.Size = new System.Drawing.Size(792, 25);
            this.ngToolStrip1.TabIndex = 17;
            this.ngToolStrip1.Text = "ngToolStrip1";
            this.ngToolStrip1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(73, 22);
            this.toolStripButton2.Text = "重新分析";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全部显示ToolStripMenuItem,
            this.只显示图形ToolStripMenuItem1,
            this.只显示列表ToolStripMenuItem1});
            this.toolStripDropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton3.Image")));
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(82, 22);
            this.toolStripDropDownButton3.Text = "展示方式";
            // 
            // 全部显示ToolStripMenuItem
            // 
            this.全部显示ToolStripMenuItem.Name = "全部显示ToolStripMenuItem";
            this.全部显示ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.全部显示ToolStripMenuItem.Text = "全部显示";
            this.全部显示ToolStripMenuItem.Click += new System.EventHandler(this.全部ToolStripMenuItem_Click);
            // 
            // 只显示图形ToolStripMenuItem1
            // 
            this.只显示图形ToolStripMenuItem1.Name = "只显示图形ToolStripMenuItem1";
            this.只显示图形ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.只显示图形ToolStripMenuItem1.Text = "只显示图形";
            this.只显示图形ToolStripMenuItem1.Click += new System.EventHandler(this.只显示图形ToolStripMenuItem_Click);
            // 
            // 只显示列表ToolStripMenuItem1
            // 
            this.只显示列表ToolStripMenuItem1.Name = "只显示列表ToolStripMenuItem1";
            this.只显示列表ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.只显示列表ToolStripMenuItem1.Text = "只显示列表";
            this.只显示列表ToolStripMenuItem1.Click += new System.EventHandler(this.只显示列表ToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton4
            // 
            this.toolStripDropDownButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.簇状柱状图ToolStripMenuItem1,
            this.堆积柱状图ToolStripMenuItem1,
            this.百分比柱状图ToolStripMenuItem1,
            this.饼状图ToolStripMenuItem1,
            this.折线图ToolStripMenuItem1,
            this.梯级折线图ToolStripMenuItem1,
            this.面积图ToolStripMenuItem1,
            this.堆积面积图ToolStripMenuItem1,
            this.百分比面积图ToolStripMenuItem1,
            this.立体柱状图ToolStripMenuItem1,
            this.立体饼状图ToolStripMenuItem1});
            this.toolStripDropDownButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton4.Image")));
            this.toolStripDropDownButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.Size = new System.Drawing.Size(82, 22);
            this.toolStripDropDownButton4.Text = "图形类型";
            // 
            // 簇状柱状图ToolStripMenuItem1
            // 
            this.簇状柱状图ToolStripMenuItem1.Name = "簇状柱状图ToolStripMenuItem1";
            this.簇状柱状图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.簇状柱状图ToolStripMenuItem1.Text = "簇状柱状图";
            this.簇状柱状图ToolStripMenuItem1.Click += new System.EventHandler(this.簇状柱状图ToolStripMenuItem_Click);
            // 
            // 堆积柱状图ToolStripMenuItem1
            // 
            this.堆积柱状图ToolStripMenuItem1.Name = "堆积柱状图ToolStripMenuItem1";
            this.堆积柱状图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.堆积柱状图ToolStripMenuItem1.Text = "堆积柱状图";
            this.堆积柱状图ToolStripMenuItem1.Click += new System.EventHandler(this.堆积柱状图ToolStripMenuItem_Click);
            // 
            // 百分比柱状图ToolStripMenuItem1
            // 
            this.百分比柱状图ToolStripMenuItem1.Name = "百分比柱状图ToolStripMenuItem1";
            this.百分比柱状图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.百分比柱状图ToolStripMenuItem1.Text = "百分比柱状图";
            this.百分比柱状图ToolStripMenuItem1.Click += new System.EventHandler(this.百分比柱状图ToolStripMenuItem_Click);
            // 
            // 饼状图ToolStripMenuItem1
            // 
            this.饼状图ToolStripMenuItem1.Name = "饼状图ToolStripMenuItem1";
            this.饼状图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.饼状图ToolStripMenuItem1.Text = "饼状图";
            this.饼状图ToolStripMenuItem1.Click += new System.EventHandler(this.饼状图ToolStripMenuItem_Click);
            // 
            // 折线图ToolStripMenuItem1
            // 
            this.折线图ToolStripMenuItem1.Name = "折线图ToolStripMenuItem1";
            this.折线图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.折线图ToolStripMenuItem1.Text = "折线图";
            this.折线图ToolStripMenuItem1.Click += new System.EventHandler(this.折线图ToolStripMenuItem_Click);
            // 
            // 梯级折线图ToolStripMenuItem1
            // 
            this.梯级折线图ToolStripMenuItem1.Name = "梯级折线图ToolStripMenuItem1";
            this.梯级折线图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.梯级折线图ToolStripMenuItem1.Text = "梯级折线图";
            this.梯级折线图ToolStripMenuItem1.Click += new System.EventHandler(this.梯级折线图ToolStripMenuItem_Click);
            // 
            // 面积图ToolStripMenuItem1
            // 
            this.面积图ToolStripMenuItem1.Name = "面积图ToolStripMenuItem1";
            this.面积图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.面积图ToolStripMenuItem1.Text = "面积图";
            this.面积图ToolStripMenuItem1.Click += new System.EventHandler(this.面积图ToolStripMenuItem_Click);
            // 
            // 堆积面积图ToolStripMenuItem1
            // 
            this.堆积面积图ToolStripMenuItem1.Name = "堆积面积图ToolStripMenuItem1";
            this.堆积面积图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.堆积面积图ToolStripMenuItem1.Text = "堆积面积图";
            this.堆积面积图ToolStripMenuItem1.Click += new System.EventHandler(this.堆积面积图ToolStripMenuItem_Click);
            // 
            // 百分比面积图ToolStripMenuItem1
            // 
            this.百分比面积图ToolStripMenuItem1.Name = "百分比面积图ToolStripMenuItem1";
            this.百分比面积图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.百分比面积图ToolStripMenuItem1.Text = "百分比面积图";
            this.百分比面积图ToolStripMenuItem1.Click += new System.EventHandler(this.百分比面积图ToolStripMenuItem_Click);
            // 
            // 立体柱状图ToolStripMenuItem1
            // 
            this.立体柱状图ToolStripMenuItem1.Name = "立体柱状图ToolStripMenuItem1";
            this.立体柱状图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.立体柱状图ToolStripMenuItem1.Text = "立体柱状图";
            this.立体柱状图ToolStripMenuItem1.Click += new System.EventHandler(this.立体柱状图ToolStripMenuItem_Click);
            // 
            // 立体饼状图ToolStripMenuItem1
            // 
            this.立体饼状图ToolStripMenuItem1.Name = "立体饼状图ToolStripMenuItem1";
            this.立体饼状图ToolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.立体饼状图ToolStripMenuItem1.Text = "立体饼状图";
            this.立体饼状图ToolStripMenuItem1.Click += new System.EventHandler(this.立体饼状图ToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbar_rowcolconvert,
            this.tbar_varedit,
            this.行汇总方式ToolStripMenuItem,
            this.列汇总方式ToolStripMenuItem,
            this.tbar_titletext});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(82, 22);
            this.toolStripDropDownButton1.Text = "其它设置";
            // 
            // tbar_rowcolconvert
            // 
            this.tbar_rowcolconvert.Name = "tbar_rowcolconvert";
            this.tbar_rowcolconvert.Size = new System.Drawing.Size(130, 22);
            this.tbar_rowcolconvert.Text = "行列互换";
            this.tbar_rowcolconvert.Click += new System.EventHandler(this.tbar_rowcolconvert_Click);
            // 
            // tbar_varedit
            // 
            this.tbar_varedit.Name = "tbar_varedit";
            this.tbar_varedit.Size = new System.Drawing.Size(130, 22);
            this.tbar_varedit.Text = "变元设置";
            this.tbar_varedit.Click += new System.EventHandler(this.tbar_varedit_Click);
            // 
            // 行汇总方式ToolStripMenuItem
            // 
            this.行汇总方式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbar_rownothing,
            this.tbar_rowsum,
            this.tbar_rowmax,
            this.tbar_rowmin,
            this.tbar_rowavg});
            this.行汇总方式ToolStripMenuItem.Name = "行汇总方式ToolStripMenuItem";
            this.行汇总方式ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.行汇总方式ToolStripMenuItem.Text = "行汇总方式";
            // 
            // tbar_rownothing
            // 
            this.tbar_rownothing.Name = "tbar_rownothing";
            this.tbar_rownothing.Size = new System.Drawing.Size(106, 22);
            this.tbar_rownothing.Text = "无";
            this.tbar_rownothing.Click += new System.EventHandler(this.tbar_rownothing_Click);
            // 
            // tbar_rowsum
            // 
            this.tbar_rowsum.Name = "tbar_rowsum";
            this.tbar_rowsum.Size = new System.Drawing.Size(106, 22);
            this.tbar_rowsum.Text = "总和";
            this.tbar_rowsum.Click += new System.EventHandler(this.tbar_rowsum_Click);
            // 
            // tbar_rowmax
            // 
            this.tbar_rowmax.Name = "tbar_rowmax";
            this.tbar_rowmax.Size = new System.Drawing.Size(106, 22);
            this.tbar_rowmax.Text = "最大值";
            this.tbar_rowmax.Click += new System.EventHandler(this.tbar_rowmax_Click);
            // 
            // tbar_rowmin
            // 
            this.tbar_rowmin.Name = "tbar_rowmin";
            this.tbar_rowmin.Size = new System.Drawing.Size(106, 22);
            this.tbar_rowmin.Text = "最小值";
            this.tbar_rowmin.Click += new System.EventHandler(this.tbar_rowmin_Click);
            // 
            // tbar_rowavg
            // 
            this.tbar_rowavg.Name = "tbar_rowavg";
            this.tbar_rowavg.Size = new System.Drawing.Size(106, 22);
            this.tbar_rowavg.Text = "平均值";
            this.tbar_rowavg.Click += new System.EventHandler(this.tbar_rowavg_Click);
            // 
            // 列汇总方式ToolStripMenuItem
            // 
            this.列汇总方式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbar_colnothing,
            this.tbar_colsum,
            this.tbar_colmax,
            this.tbar_colmin,
            this.tbar_colavg});
            this.列汇总方式ToolStripMenuItem.Name = "列汇总方式ToolStripMenuItem";
            this.列汇总方式ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.列汇总方式ToolStripMenuItem.Text = "列汇总方式";
            // 
            // tbar_colnothing
            // 
            this.tbar_colnothing.Name = "tbar_colnothing";
            this.tbar_colnothing.Size = new System.Drawing.Size(106, 22);
            this.tbar_colnothing.Text = "无";
            this.tbar_colnothing.Click += new System.EventHandler(this.tbar_colnothing_Click);
            // 
            // tbar_colsum
            // 
            this.tbar_colsum.Name = "tbar_colsum";
            this.tbar_colsum.Size = new System.Drawing.Size(106, 22);
            this.tbar_colsum.Text = "总和";
            this.tbar_colsum.Click += new System.EventHandler(this.tbar_colsum_Click);
            // 
            // tbar_colmax
            // 
            this.tbar_colmax.Name = "tbar_colmax";
            this.tbar_colmax.Size = new System.Drawing.Size(106, 22);
            this.tbar_colmax.Text = "最大值";
            this.tbar_colmax.Click += new System.EventHandler(this.tbar_colmax_Click);
            // 
            // tbar_colmin
            // 
            this.tbar_colmin.Name = "tbar_colmin";
            this.tbar_colmin.Size = new System.Drawing.Size(106, 22);
            this.tbar_colmin.Text = "最小值";
            this.tbar_colmin.Click += new System.EventHandler(this.tbar_colmin_Click);
            // 
            // tbar_colavg
            // 
            this.tbar_colavg.Name = "tbar_colavg";
            this.tbar_colavg.Size = new System.Drawing.Size(106, 22);
            this.tbar_colavg.Text = "平均值";
            this.tbar_colavg.Click += new System.EventHandler(this.tbar_colavg_Click);
            // 
            // tbar_titletext
            // 
            this.tbar_titletext.Name = "tbar_titletext";
            this.tbar_titletext.Size = new System.Drawing.Size(130, 22);
            this.tbar_titletext.Text = "标题文本";
            this.tbar_titletext.Click += new System.EventHandler(this.tbar_titletext_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportReport,
            this.ExportExcel,
            this.ExportRtf,
            this.ExportHtml});
            this.toolStripDropDownButton2.Image = global::BPM.Presentation.MA.Properties.Resources.import;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(58, 22);
            this.toolStripDropDownButton2.Text = "导出";
            // 
            // ExportReport
            // 
            this.ExportReport.Name = "ExportReport";
            this.ExportReport.Size = new System.Drawing.Size(152, 22);
            this.ExportReport.Text = "报告";
            this.ExportReport.Click += new System.EventHandler(this.ExportReport_Click);
            // 
            // ExportExcel
            // 
            this.ExportExcel.Name = "ExportExcel";
            this.ExportExcel.Size = new System.Drawing.Size(152, 22);
            this.ExportExcel.Text = "Excel";
            this.ExportExcel.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // ExportRtf
            // 
            this.ExportRtf.Name = "ExportRtf";
            this.ExportRtf.Size = new System.Drawing.Size(152, 22);
            this.ExportRtf.Text = "Rtf";
            this.ExportRtf.Click += new System.EventHandler(this.ExportRtf_Click);
            // 
            // ExportHtml
            // 
            this.ExportHtml.Name = "ExportHtml";
            this.ExportHtml.Size = new System.Drawing.Size(152, 22);
            this.ExportHtml.Text = "Html";
            this.ExportHtml.Click += new System.EventHandler(this.ExportHtml_Click);
            // 
            // bpmXtraPanelContrl1
            // 
            this.bpmXtraPanelContrl1.Controls.Add(this.lbltitle);
            this.bpmXtraPanelContrl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bpmXtraPanelContrl1.Location = new System.Drawing.Point(0, 25);
            this.bpmXtraPanelContrl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPanelContrl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPanelContrl1.Name = "bpmXtraPanelContrl1";
            this.bpmXtraPanelContrl1.Size = new System.Drawing.Size(792, 36);
            this.bpmXtraPanelContrl1.TabIndex = 18;
            // 
            // lbltitle
            // 
            this.lbltitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lbltitle.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbltitle.Appearance.Options.UseFont = true;
            this.lbltitle.Appearance.Options.UseForeColor = true;
            this.lbltitle.IsMust = false;
            this.lbltitle.Location = new System.Drawing.Point(255, 5);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(185, 23);
            this.lbltitle.TabIndex = 0;
            this.lbltitle.Text = "bpmXtraLabelControl1";
            // 
            // userGraphics1
            // 
            this.userGraphics1.AutoScroll = true;
            this.userGraphics1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userGraphics1.Location = new System.Drawing.Point(0, 61);
            this.userGraphics1.Name = "userGraphics1";
            this.userGraphics1.Size = new System.Drawing.Size(792, 307);
            this.userGraphics1.TabIndex = 27;
            // 
            // bpmXtraPivotGridControl1
            // 
            this.bpmXtraPivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.bpmXtraPivotGridControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bpmXtraPivotGridControl1.EditState = BPM.XtraControl.EEditState.View;
            this.bpmXtraPivotGridControl1.Location = new System.Drawing.Point(0, 371);
            this.bpmXtraPivotGridControl1.LookAndFeel.SkinName = "Lilian";
            this.bpmXtraPivotGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.bpmXtraPivotGridControl1.Name = "bpmXtraPivotGridControl1";
            this.bpmXtraPivotGridControl1.OptionsView.ShowColumnGrandTotals = false;
            this.bpmXtraPivotGridControl1.OptionsView.ShowColumnHeaders = false;
            this.bpmXtraPivotGridControl1.OptionsView.ShowDataHeaders = false;
            this.bpmXtraPivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.bpmXtraPivotGridControl1.OptionsView.ShowRowGrandTotals = false;
            this.bpmXtraPivotGridControl1.Size = new System.Drawing.Size(792, 200);
            this.bpmXtraPivotGridControl1.TabIndex = 25;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 368);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(792, 3);
            this.splitter1.TabIndex = 26;
            this.splitter1.TabStop = false;
            // 
            // FrmModelAnalyseWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 571);
            this.Controls.Add(this.userGraphics1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.bpmXtraPivotGridControl1);
            this.Controls.Add(this.bpmXtraPanelContrl1);
            this.Controls.Add(this.ngToolStrip1);
            this.Name = "FrmModelAnalyseWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模型分析展示";
            this.Resize += new System.EventHandler(this.FrmModelAnalyseWindow_Resize);
            this.Load += new System.EventHandler(this.FrmModelAnalyseWindow_Load);
            this.ngToolStrip1.ResumeLayout(false);
            this.ngToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPanelContrl1)).EndInit();
            this.bpmXtraPanelContrl1.ResumeLayout(false);
            this.bpmXtraPanelContrl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bpmXtraPivotGridControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NG.Windows.Forms.NGToolStrip ngToolStrip1;

        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;        
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem 全部显示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 只显示图形ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 只显示列表ToolStripMenuItem1;        
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
        private System.Windows.Forms.ToolStripMenuItem 簇状柱状图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 堆积柱状图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 百分比柱状图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 饼状图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 折线图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 梯级折线图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 面积图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 堆积面积图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 百分比面积图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 立体柱状图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 立体饼状图ToolStripMenuItem1;
        
        private BPM.XtraControl.BPMXtraPanelContrl bpmXtraPanelContrl1;
        private BPM.XtraControl.BPMXtraLabelControl lbltitle;
        

        public Common.UserGraphics userGraphics1;
        public BPM.XtraControl.BPMXtraPivotGridControl bpmXtraPivotGridControl1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tbar_rowcolconvert;
        private System.Windows.Forms.ToolStripMenuItem tbar_varedit;
        private System.Windows.Forms.ToolStripMenuItem 行汇总方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 列汇总方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tbar_titletext;
        private System.Windows.Forms.ToolStripMenuItem tbar_rownothing;
        private System.Windows.Forms.ToolStripMenuItem tbar_rowsum;
        private System.Windows.Forms.ToolStripMenuItem tbar_rowmax;
        private System.Windows.Forms.ToolStripMenuItem tbar_rowmin;
        private System.Windows.Forms.ToolStripMenuItem tbar_rowavg;
        private System.Windows.Forms.ToolStripMenuItem tbar_colnothing;
        private System.Windows.Forms.ToolStripMenuItem tbar_colsum;
        private System.Windows.Forms.ToolStripMenuItem tbar_colmax;
        private System.Windows.Forms.ToolStripMenuItem tbar_colmin;
        private System.Windows.Forms.ToolStripMenuItem tbar_colavg;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem ExportReport;
        private System.Windows.Forms.ToolStripMenuItem ExportExcel;
        private System.Windows.Forms.ToolStripMenuItem ExportRtf;
        private System.Windows.Forms.ToolStripMenuItem ExportHtml;
    }
}
