/*
 * Turns a caller-supplied data table into a chart, both on screen and in files.
 * UserGraphics.PageInit reads entity's table and column lists, folds the rows into a grid of
 * doubles indexed by series and category, and passes it with Title and chartType to
 * BPMChartControl.SetData, which stores it and invalidates. Painting goes from OnPaint into Draw,
 * which places the title and legend and then calls DrawPies or DrawAxes. ExportToPng runs the same
 * Draw on a bitmap, and the Rtf, Html and Xls exports wrap that PNG. Setting entity, chartType or
 * Title does not redraw by itself; PageInit must be called after them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BPM.DataEntity.Common;

namespace BPM.Presentation.Common
{
    /// <summary>
    /// 自定义统计图：按 entity 中的数据画 chartType 指定的图
    /// </summary>
    public class UserGraphics : UserControl
    {
        /// <summary>数据源，可为 null（画空图）</summary>
        public R_DTOEntity entity;

        /// <summary>数据来源：WebCustDef 表示数据由 entity 传入（唯一使用的来源）</summary>
        public ChatEntity.EChartSource chartSource = ChatEntity.EChartSource.WebCustDef;

        /// <summary>图表类型</summary>
        public ChatEntity.Edefaultchart chartType = ChatEntity.Edefaultchart.簇状柱状图;

        /// <summary>图表控件，负责绘制和导出</summary>
        public BPMChartControl bpmChartControl1;

        /// <summary>
        /// The setter keeps this non-null, so the chart control can compare it with an empty
        /// string.
        /// </summary>
        private string title = "";

        public UserGraphics()
        {
            // The chart fills the whole user control, so resizing UserGraphics resizes the chart
            // and, through ResizeRedraw, repaints it.
            this.bpmChartControl1 = new BPMChartControl();
            this.bpmChartControl1.Name = "bpmChartControl1";
            this.bpmChartControl1.Dock = DockStyle.Fill;
            this.Controls.Add(this.bpmChartControl1);
        }

        /// <summary>
        /// 图表标题，画在图的上方
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value ?? ""; }
        }

        /// <summary>
        /// 按 entity、chartType、Title 重画图表。
        /// 最后一个维度列为横轴分类，其余维度列的值（多个主指标时再加指标名）组成系列；
        /// 同一系列同一分类出现多次时取第一个值
        /// </summary>
        public void PageInit()
        {
            List<string> categories = new List<string>();
            List<string> series = new List<string>();
            Dictionary<string, double> cells = new Dictionary<string, double>();
            string argumentName = "";

            // A missing entity, a missing Value or a DataSet with no tables all lead to an empty
            // grid, which Draw shows as the no-data message.
            DataTable table = (entity == null || entity.Value == null || entity.Value.Tables.Count == 0) ? null : entity.Value.RDTOTable;
            if (table != null)
            {
                // Entries that are not R_DTOItemEntity, or that name no column in the table, are
                // dropped here, so the row indexers below cannot hit a missing column.
                List<R_DTOItemEntity> dims = ToItems(entity.DimensionalInfos, table);
                List<R_DTOItemEntity> mains = ToItems(entity.MainCharacterInfos, table);
                // With no usable dimension column, each row's 1-based position becomes its
                // category, so three rows give categories 1, 2 and 3.
                R_DTOItemEntity argument = dims.Count > 0 ? dims[dims.Count - 1] : null;
                argumentName = argument == null ? "" : argument.ColumnName;
                foreach (DataRow row in table.Rows)
                {
                    string category = argument == null ? (table.Rows.IndexOf(row) + 1).ToString() : row[argument.ColumnCode].ToString();
                    // keys holds every dimension value except the last one, which is the category;
                    // for example, dimensions Region and Month give keys [East] and category Jan.
                    List<string> keys = new List<string>();
                    for (int i = 0; i < dims.Count - 1; i++)
                    {
                        keys.Add(row[dims[i].ColumnCode].ToString());
                    }
                    foreach (R_DTOItemEntity main in mains)
                    {
                        List<string> names = new List<string>(keys);
                        // The measure name is added when there are several measures, so they can
                        // be told apart, or when there are no keys, so the name is never empty;
                        // keys [East] with Sales and Cost give East / Sales and East / Cost, and
                        // no keys with only Sales give Sales.
                        if (mains.Count > 1 || names.Count == 0)
                        {
                            names.Add(main.ColumnName);
                        }
                        string name = string.Join(" / ", names.ToArray());
                        // Categories and series keep the order in which they first appear in the
                        // rows, and that order fixes the axis order and the legend colours.
                        if (!categories.Contains(category)) categories.Add(category);
                        if (!series.Contains(name)) series.Add(name);
                        string cell = name + "\u0001" + category;
                        // Only the first value for each series and category pair is kept; later
                        // duplicates are skipped, not summed.
                        if (!cells.ContainsKey(cell))
                        {
                            object value = row[main.ColumnCode];
                            cells[cell] = value == DBNull.Value || value.ToString().Trim() == "" ? 0 : Convert.ToDouble(value);
                        }
                    }
                }
            }

            // Pairs that never occurred stay 0, because TryGetValue sets value to 0 when the key
            // is absent.
            double[][] values = new double[series.Count][];
            for (int s = 0; s < series.Count; s++)
            {
                values[s] = new double[categories.Count];
                for (int c = 0; c < categories.Count; c++)
                {
                    double value;
                    cells.TryGetValue(series[s] + "\u0001" + categories[c], out value);
                    values[s][c] = value;
                }
            }
            this.bpmChartControl1.SetData(this.Title, this.chartType, argumentName, categories, series, values);
        }

        /// <summary>取出数据表中存在的列</summary>
        private static List<R_DTOItemEntity> ToItems(System.Collections.ArrayList infos, DataTable table)
        {
            // A null list yields an empty list rather than an error.
            List<R_DTOItemEntity> items = new List<R_DTOItemEntity>();
            if (infos != null)
            {
                foreach (object info in infos)
                {
                    R_DTOItemEntity item = info as R_DTOItemEntity;
                    if (item != null && table.Columns.Contains(item.ColumnCode))
                    {
                        items.Add(item);
                    }
                }
            }
            return items;
        }
    }

    /// <summary>
    /// 统计图控件：用 GDI+ 绘制柱状图、饼状图、折线图、面积图，并可导出为 Rtf、Xls、Html
    /// </summary>
    public class BPMChartControl : Control
    {
        /// <summary>
        /// Series i, or category i in a pie, uses Palette[i % 10], so colours repeat after the
        /// tenth, and the legend matches the drawing by index.
        /// </summary>
        private static readonly Color[] Palette =
        {
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89),
            Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70),
            Color.FromArgb(44, 77, 117), Color.FromArgb(119, 44, 42), Color.FromArgb(95, 117, 48),
            Color.FromArgb(182, 87, 8)
        };

        /// <summary>
        /// These fields hold the last SetData input. The lists and the array must agree: values has
        /// series.Count rows, and each row has categories.Count numbers.
        /// </summary>
        private string title = "";
        private ChatEntity.Edefaultchart kind = ChatEntity.Edefaultchart.簇状柱状图;
        private string argumentName = "";
        private List<string> categories = new List<string>();
        private List<string> series = new List<string>();
        //values[系列][分类]
        private double[][] values = new double[0][];

        public BPMChartControl()
        {
            // Double buffering avoids flicker, and ResizeRedraw repaints the whole control on each
            // resize, because the layout depends on its size.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.White;
        }

        /// <summary>
        /// 设置要画的数据并重画
        /// </summary>
        public void SetData(string title, ChatEntity.Edefaultchart kind, string argumentName,
            List<string> categories, List<string> series, double[][] values)
        {
            this.title = title ?? "";
            this.kind = kind;
            this.argumentName = argumentName ?? "";
            // The lists and the array are stored by reference, not copied; PageInit builds new
            // ones on each call.
            this.categories = categories;
            this.series = series;
            this.values = values;
            // Invalidate only queues a repaint; the drawing itself happens later in OnPaint.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Painting uses the full client area, while the exports call Draw with the bounds of
            // their own bitmap.
            Draw(e.Graphics, this.ClientRectangle);
        }

        #region "====================  绘制  ===================="
        /// <summary>
        /// 在 bounds 内画整张图：上方标题，右侧图例，其余为绘图区
        /// </summary>
        public void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, bounds);
            // The mapping below changes only this local copy, not the stored kind.
            ChatEntity.Edefaultchart type = kind;
            //立体图画成平面图
            if (type == ChatEntity.Edefaultchart.立体柱状图) type = ChatEntity.Edefaultchart.簇状柱状图;
            if (type == ChatEntity.Edefaultchart.立体饼状图) type = ChatEntity.Edefaultchart.饼状图;
            // A value cast from an integer outside the enum's range falls back to clustered bars,
            // so the later branches only see known kinds.
            if (type < ChatEntity.Edefaultchart.簇状柱状图 || type > ChatEntity.Edefaultchart.立体饼状图) type = ChatEntity.Edefaultchart.簇状柱状图;

            float top = bounds.Top + 6;
            using (Font titleFont = new Font(this.Font.FontFamily, this.Font.Size + 4, FontStyle.Bold))
            {
                // Without a title no space is reserved, and the chart area starts six pixels below
                // the top.
                if (title != "")
                {
                    SizeF size = g.MeasureString(title, titleFont, bounds.Width);
                    g.DrawString(title, titleFont, Brushes.Black, new RectangleF(bounds.Left, top, bounds.Width, size.Height), Centered());
                    top += size.Height + 6;
                }
            }
            RectangleF area = new RectangleF(bounds.Left + 6, top, bounds.Width - 12, bounds.Bottom - top - 6);
            // Empty categories or series end the drawing after the message, so DrawPies and
            // DrawAxes never divide by a zero count.
            if (categories.Count == 0 || series.Count == 0)
            {
                g.DrawString("无数据", this.Font, Brushes.Gray, area, Centered());
                return;
            }

            //图例：饼状图为分类，其余为系列
            List<string> legend = type == ChatEntity.Edefaultchart.饼状图 ? categories : series;
            float legendWidth = 0;
            foreach (string text in legend)
            {
                // Each entry needs its text width plus 24 pixels for the colour square and gaps.
                // The widest entry sets the legend width, which is capped at a third of the area.
                legendWidth = Math.Max(legendWidth, g.MeasureString(text, this.Font).Width + 24);
            }
            legendWidth = Math.Min(legendWidth, area.Width / 3);
            float lineHeight = this.Font.GetHeight(g) + 4;
            // The legend is centred vertically. If it is taller than the area, it starts at the
            // top, and the loop stops at the first entry that would cross the bottom, so the rest
            // are not shown.
            float y = area.Top + Math.Max(0, (area.Height - lineHeight * legend.Count) / 2);
            for (int i = 0; i < legend.Count && y + lineHeight <= area.Bottom + 1; i++, y += lineHeight)
            {
                float x = area.Right - legendWidth;
                using (SolidBrush brush = new SolidBrush(Palette[i % Palette.Length]))
                {
                    g.FillRectangle(brush, x, y + (lineHeight - 10) / 2, 10, 10);
                }
                g.DrawString(legend[i], this.Font, Brushes.Black, new RectangleF(x + 14, y + 2, legendWidth - 14, lineHeight), Trimmed());
            }
            // The legend column and a 10-pixel gap are taken off the right side before the chart
            // itself is drawn.
            area.Width -= legendWidth + 10;

            if (type == ChatEntity.Edefaultchart.饼状图)
            {
                DrawPies(g, area);
            }
            else
            {
                DrawAxes(g, area, type);
            }
        }

        /// <summary>
        /// 饼状图：每个系列一个饼，扇区为分类
        /// </summary>
        private void DrawPies(Graphics g, RectangleF area)
        {
            int count = series.Count;
            // Up to three pies sit in one row; with more, the grid is roughly square, so 5 series
            // give cols = ceil(sqrt 5) = 3 and rows = (5 + 2) / 3 = 2.
            int cols = count <= 3 ? count : (int)Math.Ceiling(Math.Sqrt(count));
            int rows = (count + cols - 1) / cols;
            float cellWidth = area.Width / cols, cellHeight = area.Height / rows;
            float textHeight = this.Font.GetHeight(g) + 4;
            for (int s = 0; s < count; s++)
            {
                RectangleF cell = new RectangleF(area.Left + s % cols * cellWidth, area.Top + s / cols * cellHeight, cellWidth, cellHeight);
                // The pie takes 85% of the smaller side of its cell, after one text line is
                // reserved below it for the series name, and is never smaller than 10 pixels.
                float diameter = Math.Max(10, Math.Min(cell.Width, cell.Height - textHeight) * 0.85f);
                RectangleF pie = new RectangleF(cell.Left + (cell.Width - diameter) / 2, cell.Top + (cell.Height - textHeight - diameter) / 2, diameter, diameter);
                double total = 0;
                // Slices use absolute values, so a negative value gets a slice of its size; values
                // 3 and -1 give 75% and 25%.
                foreach (double value in values[s]) total += Math.Abs(value);
                // A start of -90 degrees puts the first slice at twelve o'clock, and the slices
                // follow clockwise.
                float start = -90;
                for (int c = 0; c < categories.Count && total > 0; c++)
                {
                    float sweep = (float)(Math.Abs(values[s][c]) / total * 360);
                    if (sweep <= 0) continue;
                    using (SolidBrush brush = new SolidBrush(Palette[c % Palette.Length]))
                    {
                        g.FillPie(brush, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                    }
                    g.DrawPie(Pens.White, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                    // Only slices of at least 14 degrees, about 3.9%, get a label, placed along
                    // the slice's middle angle at 32% of the diameter from the centre. sweep / 3.6
                    // turns degrees into percent, so 90 degrees shows 25%.
                    if (sweep >= 14)
                    {
                        double angle = (start + sweep / 2) * Math.PI / 180;
                        PointF center = new PointF(pie.X + pie.Width / 2 + (float)(Math.Cos(angle) * diameter * 0.32),
                            pie.Y + pie.Height / 2 + (float)(Math.Sin(angle) * diameter * 0.32));
                        g.DrawString((sweep / 3.6).ToString("0.#") + "%", this.Font, Brushes.White,
                            new RectangleF(center.X - 40, center.Y - 10, 80, 20), Centered());
                    }
                    start += sweep;
                }
                // A series whose values are all zero gets only a grey outline.
                if (total <= 0) g.DrawEllipse(Pens.Gray, pie);
                g.DrawString(series[s], this.Font, Brushes.Black, new RectangleF(cell.Left, pie.Bottom + 2, cell.Width, textHeight), Centered());
            }
        }

        /// <summary>
        /// 有坐标轴的图：柱状图、折线图、面积图（含堆积、百分比）
        /// </summary>
        private void DrawAxes(Graphics g, RectangleF area, ChatEntity.Edefaultchart type)
        {
            // stacked covers both the stacked and the percent kinds; percent also rescales each
            // category to its share of the absolute total.
            bool stacked = type == ChatEntity.Edefaultchart.堆积柱状图 || type == ChatEntity.Edefaultchart.百分比柱状图 || type == ChatEntity.Edefaultchart.堆积面积图 || type == ChatEntity.Edefaultchart.百分比面积图;
            bool percent = type == ChatEntity.Edefaultchart.百分比柱状图 || type == ChatEntity.Edefaultchart.百分比面积图;
            int sCount = series.Count, cCount = categories.Count;

            //每个点的下沿和上沿：堆积时正负值分别累加，否则从 0 起
            double[][] low = new double[sCount][], high = new double[sCount][];
            double min = 0, max = 0;
            for (int s = 0; s < sCount; s++)
            {
                low[s] = new double[cCount];
                high[s] = new double[cCount];
            }
            for (int c = 0; c < cCount; c++)
            {
                double total = 0, positive = 0, negative = 0;
                // The percent base is the sum of absolute values; 3, -2 and 4 give a total of 9
                // and shares of 33.3, -22.2 and 44.4.
                for (int s = 0; s < sCount; s++) total += Math.Abs(values[s][c]);
                for (int s = 0; s < sCount; s++)
                {
                    double value = values[s][c];
                    if (percent) value = total == 0 ? 0 : value / total * 100;
                    // Stacking keeps separate running totals above and below zero, so 3, -2 and 4
                    // give bars 0..3, 0..-2 and 3..7; bars that are not stacked all start at 0.
                    double bottom = !stacked ? 0 : value >= 0 ? positive : negative;
                    low[s][c] = bottom;
                    high[s][c] = bottom + value;
                    if (value >= 0) positive += value; else negative += value;
                    // min and max start at 0, so the axis range always includes zero.
                    min = Math.Min(min, high[s][c]);
                    max = Math.Max(max, high[s][c]);
                }
            }
            // The step aims at about five gridlines; min -2 and max 7 give raw 1.8, step 2 and an
            // axis from -2 to 8.
            double step = NiceStep((max - min) / 5);
            double from = Math.Floor(min / step) * step, to = Math.Ceiling(max / step) * step;
            // When all values are zero, from and to are both 0, so one step is added; this keeps
            // to - from non-zero where toY divides by it.
            if (to <= from) to = from + step;
            // Whole-number steps show no decimals, finer steps show up to four, and percent charts
            // add a literal % sign.
            string format = (step >= 1 ? "#,##0" : "#,##0.####") + (percent ? "'%'" : "");

            //纵轴刻度宽度，横轴文字高度
            float labelWidth = 0;
            // Going half a step past the bound keeps the last tick even when repeated addition
            // drifts in floating point.
            for (double v = from; v <= to + step / 2; v += step)
            {
                labelWidth = Math.Max(labelWidth, g.MeasureString(v.ToString(format), this.Font).Width);
            }
            float textHeight = this.Font.GetHeight(g) + 4;
            // The plot leaves room for tick labels on the left, half a line at the top, one line
            // below for the categories, and one more line when there is an argument name.
            RectangleF plot = new RectangleF(area.Left + labelWidth + 6, area.Top + textHeight / 2, area.Width - labelWidth - 12,
                area.Height - textHeight * (argumentName == "" ? 1.5f : 2.5f));
            // A plot that is too small is not drawn at all, which leaves only the title and the
            // legend.
            if (plot.Width < 10 || plot.Height < 10) return;
            Func<double, float> toY = v => plot.Bottom - (float)((v - from) / (to - from) * plot.Height);
            // Each category gets an equal slot, and toX returns the middle of slot c.
            float slot = plot.Width / cCount;
            Func<int, float> toX = c => plot.Left + slot * (c + 0.5f);

            //网格线和刻度
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            for (double v = from; v <= to + step / 2; v += step)
            {
                float y = toY(v);
                g.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
                g.DrawString(v.ToString(format), this.Font, Brushes.Black, new RectangleF(area.Left, y - textHeight / 2, labelWidth + 2, textHeight), right);
            }
            right.Dispose();
            for (int c = 0; c < cCount; c++)
            {
                g.DrawString(categories[c], this.Font, Brushes.Black, new RectangleF(plot.Left + slot * c, plot.Bottom + 3, slot, textHeight), Trimmed(StringAlignment.Center));
            }
            if (argumentName != "")
            {
                g.DrawString(argumentName, this.Font, Brushes.DimGray, new RectangleF(plot.Left, plot.Bottom + textHeight + 3, plot.Width, textHeight), Centered());
            }

            for (int s = 0; s < sCount; s++)
            {
                Color color = Palette[s % Palette.Length];
                // Plain areas are filled more transparently (alpha 150) than stacked or percent
                // areas (220), so overlapping series stay visible.
                using (SolidBrush brush = new SolidBrush(color))
                using (SolidBrush fill = new SolidBrush(Color.FromArgb(type == ChatEntity.Edefaultchart.面积图 ? 150 : 220, color)))
                using (Pen pen = new Pen(color, 2))
                {
                    // This depends on the enum order: kinds up to 百分比柱状图 are bars, kinds up to
                    // 梯级折线图 are lines, and the kinds left after Draw's mapping are areas.
                    if (type <= ChatEntity.Edefaultchart.百分比柱状图)
                    {
                        //柱状图：簇状时每个分类内并排，堆积时叠放
                        float width = stacked ? slot * 0.6f : slot * 0.8f / sCount;
                        for (int c = 0; c < cCount; c++)
                        {
                            // Clustered bars share 80% of the slot among the series, starting 10%
                            // in; with slot 100 and 2 series, each bar is 40 wide and series 1
                            // spans 50 to 90 within the slot. Stacked bars are 60% of the slot and
                            // centred.
                            float x = stacked ? toX(c) - width / 2 : plot.Left + slot * (c + 0.1f) + width * s;
                            float y1 = toY(Math.Max(low[s][c], high[s][c])), y2 = toY(Math.Min(low[s][c], high[s][c]));
                            // A negative value has high below low, so the top edge comes from the
                            // larger of the two; the 0.5-pixel minimum keeps a zero value visible
                            // as a hairline.
                            g.FillRectangle(brush, x, y1, width, Math.Max(y2 - y1, 0.5f));
                        }
                    }
                    else if (type <= ChatEntity.Edefaultchart.梯级折线图)
                    {
                        //折线图，梯级折线图先横后竖
                        List<PointF> points = new List<PointF>();
                        for (int c = 0; c < cCount; c++)
                        {
                            // Before each real point, the step line adds a point at the new x with
                            // the previous height, which gives a horizontal run followed by a
                            // vertical rise.
                            if (type == ChatEntity.Edefaultchart.梯级折线图 && c > 0) points.Add(new PointF(toX(c), toY(high[s][c - 1])));
                            points.Add(new PointF(toX(c), toY(high[s][c])));
                        }
                        // DrawLines needs at least two points, so a single category draws only its
                        // marker.
                        if (points.Count > 1) g.DrawLines(pen, points.ToArray());
                        for (int c = 0; c < cCount; c++)
                        {
                            g.FillEllipse(brush, toX(c) - 3, toY(high[s][c]) - 3, 6, 6);
                        }
                    }
                    else
                    {
                        //面积图：上沿从左到右，下沿从右到左；只有一个分类时铺满整个宽度
                        List<PointF> polygon = new List<PointF>();
                        // The polygon traces the upper edge from left to right and the lower edge
                        // from right to left. With one category, x runs from the plot's left edge
                        // to its right edge, and the index is clamped to 0, so both ends use that
                        // value.
                        Func<int, float> areaX = c => cCount == 1 ? (c == 0 ? plot.Left : plot.Right) : toX(c);
                        int last = cCount == 1 ? 1 : cCount - 1;
                        for (int c = 0; c <= last; c++) polygon.Add(new PointF(areaX(c), toY(high[s][Math.Min(c, cCount - 1)])));
                        for (int c = last; c >= 0; c--) polygon.Add(new PointF(areaX(c), toY(low[s][Math.Min(c, cCount - 1)])));
                        g.FillPolygon(fill, polygon.ToArray());
                        // Only the upper edge gets an outline; it is made of the first last + 1
                        // points.
                        g.DrawLines(pen, polygon.GetRange(0, last + 1).ToArray());
                    }
                }
            }
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            // The baseline is drawn at zero clamped into from..to, and that range always holds
            // zero because min and max start at 0.
            g.DrawLine(Pens.Gray, plot.Left, toY(Math.Max(from, Math.Min(0, to))), plot.Right, toY(Math.Max(from, Math.Min(0, to))));
        }

        /// <summary>取 1、2、5 乘 10 的幂作为刻度间隔</summary>
        private static double NiceStep(double raw)
        {
            // Zero, NaN or infinite input gives a step of 1.
            if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw)) return 1;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double fraction = raw / power;
            // The step is the smallest of 1, 2, 5 or 10 times the power of ten that is not below
            // raw; 23 gives power 10, fraction 2.3 and step 50, and 0.18 gives 0.2.
            return (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * power;
        }

        //文字格式各建一个，反复使用
        private static StringFormat centered;
        /// <summary>
        /// One cached format is kept per StringAlignment, indexed by its integer value (Near,
        /// Center and Far map to 0, 1 and 2); the formats are shared by all instances and are never
        /// disposed.
        /// </summary>
        private static readonly StringFormat[] trimmed = new StringFormat[3];

        private static StringFormat Centered()
        {
            return centered ?? (centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        }

        private static StringFormat Trimmed(StringAlignment alignment = StringAlignment.Near)
        {
            return trimmed[(int)alignment] ?? (trimmed[(int)alignment] = new StringFormat(StringFormatFlags.NoWrap) { Alignment = alignment, Trimming = StringTrimming.EllipsisCharacter });
        }
        #endregion

        #region "====================  导出  ===================="
        /// <summary>
        /// 把图画成 PNG：用控件当前大小，控件未显示过时用 800×450
        /// </summary>
        public byte[] ExportToPng()
        {
            // A control smaller than 200 by 150, including one that has never been laid out, is
            // rendered at 800 by 450 instead.
            bool shown = this.Width >= 200 && this.Height >= 150;
            int width = shown ? this.Width : 800;
            int height = shown ? this.Height : 450;
            using (Bitmap bitmap = new Bitmap(width, height))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Draw(g, new Rectangle(0, 0, width, height));
                }
                // The Graphics is disposed before Save, so all drawing on the bitmap is finished
                // by then.
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 导出为 Rtf 文件：一个段落，内嵌 PNG 图片（\pngblip）
        /// </summary>
        public void ExportToRtf(string filePath)
        {
            byte[] png = ExportToPng();
            // RTF needs the picture's pixel size, which is read back from the PNG header.
            Size size = PngSize(png);
            StringBuilder rtf = new StringBuilder();
            rtf.Append(@"{\rtf1\ansi\ansicpg936\deff0{\fonttbl{\f0\fnil\fcharset134 SimSun;}}").Append("\r\n");
            // picw and pich are in pixels. picwgoal and pichgoal are in twips, and 15 twips per
            // pixel shows the image at its pixel size at 96 dpi.
            rtf.Append(@"\pard\qc{\pict\pngblip\picw").Append(size.Width).Append(@"\pich").Append(size.Height)
                .Append(@"\picwgoal").Append(size.Width * 15).Append(@"\pichgoal").Append(size.Height * 15).Append("\r\n");
            for (int i = 0; i < png.Length; i++)
            {
                // The PNG is written as lowercase hex, 64 bytes per line, which keeps the whole
                // file ASCII.
                rtf.Append(png[i].ToString("x2"));
                if (i % 64 == 63) rtf.Append("\r\n");
            }
            rtf.Append("}\\par\r\n}");
            File.WriteAllText(filePath, rtf.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// 导出为 Html 文件：图片以 base64 内嵌在 img 中
        /// </summary>
        public void ExportToHtml(string filePath)
        {
            // The title is escaped for both the page title and the alt text; the PNG is inlined as
            // a data URI, so the file needs no other file.
            string html = "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\">\r\n<title>" + Encode(title) + "</title>\r\n</head>\r\n<body>\r\n"
                + "<img alt=\"" + Encode(title) + "\" src=\"data:image/png;base64," + Convert.ToBase64String(ExportToPng()) + "\">\r\n</body>\r\n</html>\r\n";
            // UTF8Encoding(true) writes a byte order mark in addition to the meta charset.
            File.WriteAllText(filePath, html, new UTF8Encoding(true));
        }

        /// <summary>
        /// 导出为 Excel 可打开的 Html 工作表：标题、数据表（行为分类，列为系列），
        /// 图片另存为同名的 .png 文件放在旁边并在表下引用
        /// </summary>
        public void ExportToXls(string filePath)
        {
            // The image is saved next to the output as name_chart.png, so report.xls gives
            // report_chart.png. The sheet refers to it by file name only, so the two files have to
            // stay together.
            string pngPath = Path.ChangeExtension(filePath, null) + "_chart.png";
            File.WriteAllBytes(pngPath, ExportToPng());
            StringBuilder html = new StringBuilder();
            // The Office namespaces let Excel open this HTML as a worksheet; x:num below marks
            // cells as numbers.
            html.Append("<html xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns=\"http://www.w3.org/TR/REC-html40\">\r\n");
            html.Append("<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n<title>").Append(Encode(title)).Append("</title>\r\n</head>\r\n<body>\r\n");
            html.Append("<table border=\"1\">\r\n<tr><th colspan=\"").Append(series.Count + 1).Append("\">").Append(Encode(title)).Append("</th></tr>\r\n<tr><th>")
                .Append(Encode(argumentName)).Append("</th>");
            foreach (string name in series) html.Append("<th>").Append(Encode(name)).Append("</th>");
            html.Append("</tr>\r\n");
            // Rows are categories and columns are series, which is the transpose of
            // values[series][category].
            for (int c = 0; c < categories.Count; c++)
            {
                html.Append("<tr><td>").Append(Encode(categories[c])).Append("</td>");
                for (int s = 0; s < series.Count; s++)
                {
                    // The invariant culture writes a dot as the decimal separator, whatever the
                    // machine's locale.
                    html.Append("<td x:num>").Append(values[s][c].ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("</td>");
                }
                html.Append("</tr>\r\n");
            }
            html.Append("</table>\r\n<br>\r\n<img src=\"").Append(Encode(Path.GetFileName(pngPath))).Append("\">\r\n</body>\r\n</html>\r\n");
            File.WriteAllText(filePath, html.ToString(), new UTF8Encoding(true));
        }

        /// <summary>Html 转义，中文原样写出</summary>
        private static string Encode(string text)
        {
            // & is replaced first, so the entities added afterwards are not escaped again; all
            // other characters, Chinese included, pass through unchanged.
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>从 PNG 文件头读出宽高</summary>
        private static Size PngSize(byte[] png)
        {
            // Reads big-endian 32-bit integers. In a PNG, the 8-byte signature and the IHDR length
            // and type fields put the width at byte 16 and the height at byte 20.
            Func<int, int> read = i => (png[i] << 24) | (png[i + 1] << 16) | (png[i + 2] << 8) | png[i + 3];
            return new Size(read(16), read(20));
        }
        #endregion
    }
}
