// Stand-in for the chart control of System.Windows.Forms.DataVisualization: only the members VTCM Manager calls.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Column }
    public enum MarkerStyle { None, Circle }
    public enum ChartElementType { Nothing, DataPoint }
    public enum ChartImageFormat { Bmp }
    public enum LabelMarkStyle { None }

    /// <summary>
    /// Draws one chart area (axes, titles, labels, lines or columns, markers, point labels) and
    /// a legend; HitTest and the positions use the same geometry as the drawing.
    /// </summary>
    public class Chart : Control
    {
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; }

        public Chart()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// requestedElement is ignored in this stub: any point within half its marker size plus one
        /// pixel, or within 3 pixels when it has no marker, is reported. The library returns only
        /// elements of the requested type.
        /// </summary>
        public HitTestResult HitTest(int x, int y, ChartElementType requestedElement)
        {
            HitTestResult result = new HitTestResult();
            if (ChartAreas.Count == 0) return result;
            ChartArea area = ChartAreas[0];
            UpdateRanges(area);
            RectangleF plot = PlotRect(area);
            double best = double.MaxValue;
            // The series drawn last lies on top, so it is looked at first; a point is hit on its marker.
            foreach (Series s in Series.Reverse())
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    PointF p = ToPixel(area, plot, s, i);
                    double d = Math.Sqrt((p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y));
                    bool marker = s.Points[i].MarkerStyle != MarkerStyle.None || s.MarkerStyle != MarkerStyle.None;
                    if (d <= (marker ? s.MarkerSize / 2.0 + 1 : 3) && d < best)
                    {
                        best = d;
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Series = s;
                        result.PointIndex = i;
                    }
                }
            }
            return result;
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bm = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bm)) Draw(g);
                bm.Save(imageFileName, ImageFormat.Bmp);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics);
        }

        private RectangleF PlotRect(ChartArea a)
        {
            RectangleF r = new RectangleF(a.Position.X * Width / 100, a.Position.Y * Height / 100, a.Position.Width * Width / 100, a.Position.Height * Height / 100);
            ElementPosition p = a.InnerPlotPosition;
            return new RectangleF(r.X + p.X * r.Width / 100, r.Y + p.Y * r.Height / 100, p.Width * r.Width / 100, p.Height * r.Height / 100);
        }

        private PointF ToPixel(ChartArea a, RectangleF plot, Series s, int i)
        {
            return ToPixel(a, plot, s.Points[i].XValue, s.Points[i].YValues[0]);
        }

        private static PointF ToPixel(ChartArea a, RectangleF plot, double x, double y)
        {
            double fx = (x - a.AxisX.ScaleView.ViewMinimum) / (a.AxisX.ScaleView.ViewMaximum - a.AxisX.ScaleView.ViewMinimum);
            double fy = (y - a.AxisY.ScaleView.ViewMinimum) / (a.AxisY.ScaleView.ViewMaximum - a.AxisY.ScaleView.ViewMinimum);
            return new PointF(plot.X + (float)(fx * plot.Width), plot.Bottom - (float)(fy * plot.Height));
        }

        /// <summary>An axis without a set Minimum or Maximum takes its range from the data.</summary>
        private void UpdateRanges(ChartArea a)
        {
            bool columns = Series.Any(s => s.ChartType == SeriesChartType.Column);
            double minX = double.MaxValue, maxX = double.MinValue, minY = columns ? 0 : double.MaxValue, maxY = double.MinValue;
            foreach (Series s in Series)
            {
                for (int i = 0; i < s.Points.Count; i++)
                {
                    minX = Math.Min(minX, s.Points[i].XValue); maxX = Math.Max(maxX, s.Points[i].XValue);
                    minY = Math.Min(minY, s.Points[i].YValues[0]); maxY = Math.Max(maxY, s.Points[i].YValues[0]);
                }
            }
            if (maxX < minX) { minX = 0; maxX = 1; }
            if (maxY <= minY) { maxY = minY + 1; }
            if (columns) { minX -= 1; maxX += 1; }
            a.AxisX.SetAutoRange(minX, maxX);
            a.AxisY.SetAutoRange(minY, maxY);
        }

        private void Draw(Graphics g)
        {
            g.Clear(BackColor);
            if (ChartAreas.Count == 0) return;
            ChartArea a = ChartAreas[0];
            UpdateRanges(a);
            RectangleF plot = PlotRect(a);
            using (SolidBrush back = new SolidBrush(a.BackColor)) g.FillRectangle(back, plot);
            DrawAxis(g, a, plot, a.AxisX, true);
            DrawAxis(g, a, plot, a.AxisY, false);
            Region clip = g.Clip;
            g.SetClip(RectangleF.Inflate(plot, 8, 8));
            int columnSeries = Series.Count(s => s.ChartType == SeriesChartType.Column), column = 0;
            foreach (Series s in Series)
            {
                if (s.ChartType == SeriesChartType.Column)
                {
                    float slot = plot.Width / (float)(a.AxisX.ScaleView.ViewMaximum - a.AxisX.ScaleView.ViewMinimum) * 0.8f / columnSeries;
                    using (SolidBrush b = new SolidBrush(s.Color))
                    {
                        for (int i = 0; i < s.Points.Count; i++)
                        {
                            PointF p = ToPixel(a, plot, s, i);
                            float left = p.X - slot * columnSeries / 2 + slot * column;
                            g.FillRectangle(b, left, Math.Min(p.Y, plot.Bottom), slot, Math.Abs(plot.Bottom - p.Y));
                        }
                    }
                    column++;
                }
                else if (s.BorderWidth > 0 && s.Points.Count > 1)
                {
                    using (Pen pen = new Pen(s.Color, s.BorderWidth))
                        g.DrawLines(pen, Enumerable.Range(0, s.Points.Count).Select(i => ToPixel(a, plot, s, i)).ToArray());
                }
                for (int i = 0; i < s.Points.Count; i++) DrawPoint(g, s, s.Points[i], ToPixel(a, plot, s, i));
            }
            g.Clip = clip;
            DrawLegend(g, plot);
        }

        private static void DrawPoint(Graphics g, Series s, DataPoint p, PointF at)
        {
            MarkerStyle style = p.MarkerStyle != MarkerStyle.None ? p.MarkerStyle : s.MarkerStyle;
            if (style == MarkerStyle.Circle)
            {
                Color c = p.MarkerColor.IsEmpty ? s.MarkerColor : p.MarkerColor;
                using (SolidBrush b = new SolidBrush(c))
                    g.FillEllipse(b, at.X - s.MarkerSize / 2f, at.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
            }
            string text = !string.IsNullOrEmpty(p.Label) ? p.Label : p.IsValueShownAsLabel ? p.YValues[0].ToString() : "";
            if (text.Length == 0) return;
            Color fore = p.LabelForeColor.IsEmpty ? Color.Black : p.LabelForeColor;
            SizeF size = g.MeasureString(text, p.Font);
            using (SolidBrush b = new SolidBrush(fore))
                g.DrawString(text, p.Font, b, at.X - size.Width / 2, at.Y - size.Height - s.MarkerSize / 2f);
        }

        private void DrawAxis(Graphics g, ChartArea a, RectangleF plot, Axis axis, bool isX)
        {
            double min = axis.ScaleView.ViewMinimum, max = axis.ScaleView.ViewMaximum;
            double step = axis.Interval > 0 ? axis.Interval : NiceStep(max - min);
            using (Pen grid = new Pen(Color.LightGray))
            using (SolidBrush labels = new SolidBrush(axis.LabelStyle.ForeColor))
            using (SolidBrush title = new SolidBrush(axis.TitleForeColor))
            {
                g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
                if (axis.CustomLabels.Count == 0)
                {
                    for (double v = Math.Ceiling(min / step) * step; v <= max + step / 1000; v += step)
                        DrawTick(g, a, plot, isX, v, Math.Round(v, 6).ToString(), grid, labels, axis.LabelStyle.Font);
                }
                foreach (CustomLabel l in axis.CustomLabels)
                    DrawTick(g, a, plot, isX, (l.FromPosition + l.ToPosition) / 2, l.Text, null, labels, axis.LabelStyle.Font);
                if (string.IsNullOrEmpty(axis.Title)) return;
                SizeF size = g.MeasureString(axis.Title, axis.TitleFont);
                if (isX)
                {
                    g.DrawString(axis.Title, axis.TitleFont, title, plot.X + (plot.Width - size.Width) / 2, plot.Bottom + size.Height + 4);
                    return;
                }
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                g.TranslateTransform(plot.X - size.Height * 2 - 20, plot.Y + (plot.Height + size.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(axis.Title, axis.TitleFont, title, 0, 0);
                g.Restore(state);
            }
        }

        private static void DrawTick(Graphics g, ChartArea a, RectangleF plot, bool isX, double v, string text, Pen grid, Brush labels, Font font)
        {
            PointF p = isX ? ToPixel(a, plot, v, a.AxisY.ScaleView.ViewMinimum) : ToPixel(a, plot, a.AxisX.ScaleView.ViewMinimum, v);
            SizeF size = g.MeasureString(text, font);
            if (isX)
            {
                if (grid != null) g.DrawLine(grid, p.X, plot.Y, p.X, plot.Bottom);
                g.DrawString(text, font, labels, p.X - size.Width / 2, plot.Bottom + 2);
            }
            else
            {
                if (grid != null) g.DrawLine(grid, plot.X, p.Y, plot.Right, p.Y);
                g.DrawString(text, font, labels, plot.X - size.Width - 2, p.Y - size.Height / 2);
            }
        }

        private static double NiceStep(double range)
        {
            double step = Math.Pow(10, Math.Floor(Math.Log10(range / 5)));
            return range / step > 10 ? step * (range / step > 25 ? 5 : 2) : step;
        }

        private void DrawLegend(Graphics g, RectangleF plot)
        {
            if (Legends.Count == 0) return;
            float y = plot.Y;
            float x = (ChartAreas[0].Position.Right + 1) * Width / 100;
            using (SolidBrush text = new SolidBrush(ForeColor))
            {
                foreach (Series s in Series)
                {
                    float h = g.MeasureString(s.Name, Legends[0].Font).Height;
                    using (SolidBrush b = new SolidBrush(s.Color)) g.FillRectangle(b, x, y + h / 4, h, h / 2);
                    g.DrawString(s.Name, Legends[0].Font, text, x + h + 4, y);
                    y += h + 4;
                }
            }
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        /// <summary>The area in percent of the chart; the right part is left to the legend.</summary>
        public ElementPosition Position { get; } = new ElementPosition(1, 2, 80, 96);
        /// <summary>The plot in percent of the area; the rest holds the axis labels and titles.</summary>
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition(14, 3, 84, 82);
    }

    public class ElementPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Right { get { return X + Width; } }
        public float Bottom { get { return Y + Height; } }

        public ElementPosition(float x, float y, float width, float height)
        {
            X = x; Y = y; Width = width; Height = height;
        }
    }

    public class Cursor
    {
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Axis
    {
        private double autoMin, autoMax = 1;
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public Color TitleForeColor { get; set; } = Color.Black;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Collection<CustomLabel> CustomLabels { get; } = new Collection<CustomLabel>();
        public AxisScaleView ScaleView { get; }

        public Axis()
        {
            ScaleView = new AxisScaleView(this);
        }

        internal void SetAutoRange(double min, double max)
        {
            autoMin = min;
            autoMax = max;
        }

        internal double Min { get { return double.IsNaN(Minimum) ? autoMin : Minimum; } }
        internal double Max { get { return double.IsNaN(Maximum) ? autoMax : Maximum; } }
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
    }

    /// <summary>Zooming is not offered, so the view is always the whole axis.</summary>
    public class AxisScaleView
    {
        private readonly Axis axis;
        internal AxisScaleView(Axis owner) { axis = owner; }
        public double ViewMinimum { get { return axis.Min; } }
        public double ViewMaximum { get { return axis.Max; } }
        /// <summary>
        /// This stub never zooms and its ZoomReset does nothing. In the library, a cursor with
        /// IsUserSelectionEnabled lets the user zoom the axis view by selection, and ZoomReset
        /// undoes that zoom.
        /// </summary>
        public bool IsZoomed { get { return false; } }
        public void ZoomReset() { }
    }

    public class CustomLabel
    {
        public double FromPosition { get; }
        public double ToPosition { get; }
        public string Text { get; }

        /// <summary>
        /// labelRow and markStyle are ignored in this stub, so every label is drawn on one row at
        /// the middle of its range. The library uses both.
        /// </summary>
        public CustomLabel(double fromPosition, double toPosition, string text, int labelRow, LabelMarkStyle markStyle)
        {
            FromPosition = fromPosition;
            ToPosition = toPosition;
            Text = text;
        }
    }

    public class Legend
    {
        public string Name { get; set; }
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart owner) { chart = owner; }

        /// <summary>
        /// In this stub an unknown name throws InvalidOperationException from First. The library
        /// throws ArgumentException.
        /// </summary>
        public Series this[string name] { get { return this.First(s => s.Name == name); } }

        public Series Add(string name)
        {
            Series s = new Series(chart) { Name = name };
            Add(s);
            return s;
        }
    }

    public class SmartLabelStyle
    {
        /// <summary>
        /// Enabled has no effect in this stub and defaults to false. In the library it defaults to
        /// true and moves overlapping point labels apart.
        /// </summary>
        public bool Enabled { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.SteelBlue;
        public int BorderWidth { get; set; } = 1;
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color MarkerColor { get; set; }
        public DataPointCollection Points { get; }

        internal Series(Chart owner)
        {
            Points = new DataPointCollection(owner);
        }
    }

    /// <summary>Every change of the points repaints the chart.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Chart chart;
        internal DataPointCollection(Chart owner) { chart = owner; }

        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }

        /// <summary>A point without an X value takes its place in the series, 1, 2, 3...</summary>
        public void Add(params double[] y)
        {
            Add(new DataPoint(Count + 1, y[0]));
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public object Tag { get; set; }
        public string Label { get; set; }
        public Color LabelForeColor { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public Color MarkerColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public override string ToString()
        {
            return "{X=" + XValue + ", Y=" + YValues[0] + "}";
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
    }
}
