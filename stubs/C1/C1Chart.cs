// Stand-in for ComponentOne's C1Chart control, written from the callers in src/ (not from the maker's
// code or documentation). It draws, with GDI+, its chart groups' series on the chart area's axes:
// group 0 against AxisY (left), group 1 against AxisY2 (right), both against AxisX; an XYPlot group as
// lines with symbols, a Bar group as bars. Axes take Min/Max/UnitMajor when set (else the data's
// range), annotate with dates (DateManual + AnnoFormatString) or numbers, and draw their major grid.
// PropBag is kept as a plain string: the callers set every property they rely on in code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum { XYPlot, Bar }
    public enum FormatEnum { NumericGeneral, DateManual }
    public enum LinePatternEnum { Solid, Dash }
    public enum CompassEnum { South }
    public enum SymbolShapeEnum { Box, None }

    public class C1Chart : Control, ISupportInitialize
    {
        int initDepth;
        volatile bool invalidatePending;

        public C1Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw, true);
            Header = new Title(this);
            Footer = new Title(this);
            ChartArea = new Area(this);
            ChartGroups = new ChartGroupCollection(this);
            BackColor = Color.White;
        }

        public Title Header { get; }
        public Title Footer { get; }
        public Area ChartArea { get; }
        public ChartGroupCollection ChartGroups { get; }
        public object DataSource { get; set; }
        public string PropBag { get; set; }

        public void BeginInit() => initDepth++;

        public void EndInit()
        {
            if (initDepth > 0) initDepth--;
            Changed();
        }

        internal void Changed()
        {
            if (initDepth > 0 || !IsHandleCreated || IsDisposed) return;
            if (!InvokeRequired) { Invalidate(); return; }
            if (invalidatePending) return;
            invalidatePending = true;
            try { BeginInvoke(new MethodInvoker(() => { invalidatePending = false; Invalidate(); })); }
            catch (Exception) { invalidatePending = false; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try { Draw(e.Graphics); }
            catch (Exception) { /* series replaced while drawing; the change repaints again */ }
            base.OnPaint(e); // the form's own Paint handlers draw on top
        }

        struct AxisScale
        {
            public double Min, Max, Unit;
            public bool FromMin;     // ticks from Min (a unit the caller chose), else at multiples of Unit
            public float From, To;   // pixels for Min and Max
            public float Map(double v) => (float)(From + (v - Min) / (Max - Min) * (To - From));
        }

        void Draw(Graphics g)
        {
            g.Clear(BackColor);
            Rectangle area = ClientRectangle;
            int lh = Font.Height;
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                if (Header.Visible && !string.IsNullOrEmpty(Header.Text))
                {
                    DrawCentered(g, Header.Text, bold, new Rectangle(area.Left, area.Top + 2, area.Width, lh + 2));
                    area = Rectangle.FromLTRB(area.Left, area.Top + lh + 6, area.Right, area.Bottom);
                }
                if (Footer.Visible && !string.IsNullOrEmpty(Footer.Text))
                {
                    DrawCentered(g, Footer.Text, Font, new Rectangle(area.Left, area.Bottom - lh - 4, area.Width, lh + 2));
                    area = Rectangle.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - lh - 6);
                }
            }
            Margins mg = ChartArea.Margins;
            area = Rectangle.FromLTRB(area.Left + mg.Left, area.Top + mg.Top, area.Right - mg.Right, area.Bottom - mg.Bottom);

            Axis ax = ChartArea.AxisX, ay = ChartArea.AxisY, ay2 = ChartArea.AxisY2;
            var groups = ChartGroups.groups;
            AxisScale sx = MakeScale(ax, groups.SelectMany(gr => gr.ChartData.SeriesList.list).Select(s => s.X.values));
            AxisScale sy = MakeScale(ay, groups[0].ChartData.SeriesList.list.Select(s => s.Y.values));
            AxisScale sy2 = MakeScale(ay2, groups[1].ChartData.SeriesList.list.Select(s => s.Y.values));

            int left = 4, right = 4, top = lh / 2 + 2, bottom = lh / 2 + 2;
            if (ay.Visible) left = LabelWidth(g, ay, sy) + 8 + (string.IsNullOrEmpty(ay.Text) ? 0 : lh + 4);
            if (ay2.Visible) right = LabelWidth(g, ay2, sy2) + 8 + (string.IsNullOrEmpty(ay2.Text) ? 0 : lh + 4);
            int xSpace = ax.Visible ? lh + 8 + (string.IsNullOrEmpty(ax.Text) ? 0 : lh + 4) : 4;
            bottom = Math.Max(bottom, xSpace);
            var plot = Rectangle.FromLTRB(area.Left + left, area.Top + top, area.Right - right, area.Bottom - bottom);
            if (plot.Width < 10 || plot.Height < 10) return;
            sx.From = plot.Left; sx.To = plot.Right;
            sy.From = sy2.From = plot.Bottom; sy.To = sy2.To = plot.Top;

            // major grid
            if (ax.Visible && ax.GridMajor.Visible)
                using (Pen p = ax.GridMajor.MakePen())
                    foreach (double t in Ticks(sx)) g.DrawLine(p, sx.Map(t), plot.Top, sx.Map(t), plot.Bottom);
            if (ay.Visible && ay.GridMajor.Visible)
                using (Pen p = ay.GridMajor.MakePen())
                    foreach (double t in Ticks(sy)) g.DrawLine(p, plot.Left, sy.Map(t), plot.Right, sy.Map(t));
            if (ay2.Visible && ay2.GridMajor.Visible)
                using (Pen p = ay2.GridMajor.MakePen())
                    foreach (double t in Ticks(sy2)) g.DrawLine(p, plot.Left, sy2.Map(t), plot.Right, sy2.Map(t));

            // series: group 1 first, so that group 0's lines lie on top
            GraphicsState state = g.Save();
            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int gi = groups.Count - 1; gi >= 0; gi--)
            {
                AxisScale ys = gi == 0 ? sy : sy2;
                foreach (ChartDataSeries s in groups[gi].ChartData.SeriesList.list)
                {
                    if (groups[gi].ChartType == Chart2DTypeEnum.Bar) DrawBars(g, s, sx, ys);
                    else DrawLines(g, s, sx, ys);
                }
            }
            g.Restore(state);

            if (ChartArea.PlotArea.Boxed) g.DrawRectangle(Pens.Gray, plot);
            DrawAxes(g, plot, sx, sy, sy2, lh);
        }

        static void DrawCentered(Graphics g, string text, Font font, Rectangle r)
        {
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(text, font, Brushes.Black, r, sf);
        }

        static AxisScale MakeScale(Axis a, IEnumerable<double[]> data)
        {
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (double[] d in data)
                foreach (double v in d)
                    if (!double.IsNaN(v) && !double.IsInfinity(v)) { lo = Math.Min(lo, v); hi = Math.Max(hi, v); }
            if (lo > hi) { lo = 0; hi = 1; }
            var s = new AxisScale { Min = double.IsNaN(a.Min) ? lo : a.Min, Max = double.IsNaN(a.Max) ? hi : a.Max };
            if (s.Max <= s.Min) { s.Min -= 1; s.Max += 1; }
            double range = s.Max - s.Min;
            s.FromMin = a.UnitMajor > 0 && range / a.UnitMajor <= 100;
            s.Unit = s.FromMin ? a.UnitMajor : NiceUnit(range, a.AnnoFormat == FormatEnum.DateManual);
            return s;
        }

        static double NiceUnit(double range, bool dates)
        {
            if (dates && range < 2)
            {
                foreach (double minutes in new double[] { 1, 2, 5, 10, 15, 30, 60, 120, 180, 360, 720, 1440 })
                    if (range / (minutes / 1440.0) <= 8) return minutes / 1440.0;
            }
            double raw = range / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), n = raw / mag;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
        }

        static IEnumerable<double> Ticks(AxisScale s)
        {
            double eps = s.Unit * 1e-6;
            double first = s.FromMin ? s.Min : Math.Ceiling((s.Min - eps) / s.Unit) * s.Unit;
            for (int k = 0; first + k * s.Unit <= s.Max + eps; k++) yield return first + k * s.Unit;
        }

        static string Anno(Axis a, double v)
        {
            if (a.AnnoFormat == FormatEnum.DateManual)
            {
                try { return DateTime.FromOADate(v).ToString(string.IsNullOrEmpty(a.AnnoFormatString) ? "g" : a.AnnoFormatString, CultureInfo.CurrentCulture); }
                catch (ArgumentException) { return string.Empty; }
            }
            return Math.Round(v, 8).ToString("G", CultureInfo.CurrentCulture);
        }

        int LabelWidth(Graphics g, Axis a, AxisScale s)
        {
            float w = 0;
            foreach (double t in Ticks(s)) w = Math.Max(w, g.MeasureString(Anno(a, t), Font).Width);
            return (int)Math.Ceiling(w);
        }

        static void DrawLines(Graphics g, ChartDataSeries s, AxisScale sx, AxisScale sy)
        {
            int n = Math.Min(s.X.values.Length, s.Y.values.Length);
            var pts = new List<PointF>();
            for (int i = 0; i < n; i++)
                if (!double.IsNaN(s.X.values[i]) && !double.IsNaN(s.Y.values[i]))
                    pts.Add(new PointF(sx.Map(s.X.values[i]), sy.Map(s.Y.values[i])));
            if (pts.Count > 1)
                using (var p = new Pen(s.LineStyle.Color, Math.Max(1, s.LineStyle.Thickness)) { DashStyle = s.LineStyle.DashStyle })
                    g.DrawLines(p, pts.ToArray());
            if (s.SymbolStyle.Shape == SymbolShapeEnum.Box && s.SymbolStyle.Size > 0)
                using (var b = new SolidBrush(s.SymbolStyle.Color))
                {
                    float h = s.SymbolStyle.Size / 2f;
                    foreach (PointF pt in pts) g.FillRectangle(b, pt.X - h, pt.Y - h, s.SymbolStyle.Size, s.SymbolStyle.Size);
                }
        }

        static void DrawBars(Graphics g, ChartDataSeries s, AxisScale sx, AxisScale sy)
        {
            int n = Math.Min(s.X.values.Length, s.Y.values.Length);
            double[] xs = s.X.values.Take(n).Where(v => !double.IsNaN(v)).OrderBy(v => v).ToArray();
            float w = 10;
            for (int i = 1; i < xs.Length; i++)
            {
                float dx = Math.Abs(sx.Map(xs[i]) - sx.Map(xs[i - 1]));
                if (dx > 0) w = Math.Min(w, dx);
            }
            w = Math.Max(1, w * 0.8f);
            float baseY = sy.Map(sy.Min <= 0 && sy.Max >= 0 ? 0 : sy.Min);
            using (var b = new SolidBrush(s.LineStyle.Color))
                for (int i = 0; i < n; i++)
                {
                    if (double.IsNaN(s.X.values[i]) || double.IsNaN(s.Y.values[i])) continue;
                    float x = sx.Map(s.X.values[i]), y = sy.Map(s.Y.values[i]);
                    g.FillRectangle(b, x - w / 2, Math.Min(y, baseY), w, Math.Max(1, Math.Abs(baseY - y)));
                }
        }

        void DrawAxes(Graphics g, Rectangle plot, AxisScale sx, AxisScale sy, AxisScale sy2, int lh)
        {
            Axis ax = ChartArea.AxisX, ay = ChartArea.AxisY, ay2 = ChartArea.AxisY2;
            using (var near = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
            using (var far = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (var brush = new SolidBrush(ForeColor))
            {
                if (ax.Visible)
                {
                    float y = plot.Bottom;
                    using (var p = new Pen(ForeColor, Math.Max(1, ax.Thickness))) g.DrawLine(p, plot.Left, y, plot.Right, y);
                    float ly = y + 4 + lh / 2f;
                    foreach (double t in Ticks(sx))
                    {
                        float x = sx.Map(t);
                        g.DrawLine(Pens.Gray, x, y, x, y + 3);
                        g.DrawString(Anno(ax, t), Font, brush, x, ly, center);
                    }
                    if (!string.IsNullOrEmpty(ax.Text))
                        g.DrawString(ax.Text, Font, brush, (plot.Left + plot.Right) / 2f, ly + lh + 4, center);
                }
                if (ay.Visible)
                {
                    using (var p = new Pen(ForeColor, Math.Max(1, ay.Thickness))) g.DrawLine(p, plot.Left, plot.Top, plot.Left, plot.Bottom);
                    foreach (double t in Ticks(sy)) g.DrawString(Anno(ay, t), Font, brush, plot.Left - 4, sy.Map(t), far);
                    if (!string.IsNullOrEmpty(ay.Text)) DrawRotated(g, ay.Text, brush, ChartArea.Margins.Left + lh / 2f + 2, (plot.Top + plot.Bottom) / 2f, -90, center);
                }
                if (ay2.Visible)
                {
                    using (var p = new Pen(ForeColor, Math.Max(1, ay2.Thickness))) g.DrawLine(p, plot.Right, plot.Top, plot.Right, plot.Bottom);
                    foreach (double t in Ticks(sy2)) g.DrawString(Anno(ay2, t), Font, brush, plot.Right + 4, sy2.Map(t), near);
                    if (!string.IsNullOrEmpty(ay2.Text)) DrawRotated(g, ay2.Text, brush, ClientSize.Width - ChartArea.Margins.Right - lh / 2f - 2, (plot.Top + plot.Bottom) / 2f, 90, center);
                }
            }
        }

        void DrawRotated(Graphics g, string text, Brush brush, float x, float y, float angle, StringFormat sf)
        {
            GraphicsState st = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            g.DrawString(text, Font, brush, 0, 0, sf);
            g.Restore(st);
        }
    }

    public abstract class ChartPart
    {
        internal readonly C1Chart chart;
        internal ChartPart(C1Chart chart) { this.chart = chart; }
        internal void Changed() => chart?.Changed();
    }

    public class Title : ChartPart
    {
        string text = string.Empty;
        bool visible = true;
        internal Title(C1Chart chart) : base(chart) { }
        public string Text { get => text; set { text = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
    }

    public class Area : ChartPart
    {
        internal Area(C1Chart chart) : base(chart)
        {
            AxisX = new Axis(chart, true);
            AxisY = new Axis(chart, true);
            AxisY2 = new Axis(chart, false);
            PlotArea = new PlotArea(chart);
            Margins = new Margins(chart);
        }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public PlotArea PlotArea { get; }
        public Margins Margins { get; }
    }

    public class PlotArea : ChartPart
    {
        bool boxed;
        internal PlotArea(C1Chart chart) : base(chart) { }
        public bool Boxed { get => boxed; set { boxed = value; Changed(); } }
    }

    // Space in pixels between the control's edges (below the header, above the footer) and the axes.
    public class Margins : ChartPart
    {
        int top = 4, bottom = 4, left = 4, right = 4;
        internal Margins(C1Chart chart) : base(chart) { }
        public int Top { get => top; set { top = value; Changed(); } }
        public int Bottom { get => bottom; set { bottom = value; Changed(); } }
        public int Left { get => left; set { left = value; Changed(); } }
        public int Right { get => right; set { right = value; Changed(); } }
    }

    // An axis; Min, Max and UnitMajor are NaN (or 0 for the unit) until set, and then follow the data.
    // X values of dates are OLE Automation dates (DateTime.ToOADate), as the callers give Min and Max.
    public class Axis : ChartPart
    {
        double min = double.NaN, max = double.NaN, unitMajor = double.NaN;
        int thickness = 1;
        bool visible;
        FormatEnum annoFormat;
        string annoFormatString = string.Empty, text = string.Empty;
        CompassEnum compass;

        internal Axis(C1Chart chart, bool visible) : base(chart)
        {
            this.visible = visible;
            GridMajor = new ChartGridStyle(chart);
        }

        public double Min { get => min; set { min = value; Changed(); } }
        public double Max { get => max; set { max = value; Changed(); } }
        public double UnitMajor { get => unitMajor; set { unitMajor = value; Changed(); } }
        public int Thickness { get => thickness; set { thickness = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public FormatEnum AnnoFormat { get => annoFormat; set { annoFormat = value; Changed(); } }
        public string AnnoFormatString { get => annoFormatString; set { annoFormatString = value; Changed(); } }
        public string Text { get => text; set { text = value; Changed(); } }
        // Where the axis lies; the callers put the X axis South (below the plot), where it is drawn.
        public CompassEnum Compass { get => compass; set { compass = value; Changed(); } }
        public ChartGridStyle GridMajor { get; }
    }

    public class ChartLineStyle : ChartPart
    {
        Color color;
        int thickness = 1;
        LinePatternEnum pattern;
        internal ChartLineStyle(C1Chart chart, Color color) : base(chart) { this.color = color; }
        public Color Color { get => color; set { color = value; Changed(); } }
        public int Thickness { get => thickness; set { thickness = value; Changed(); } }
        public LinePatternEnum Pattern { get => pattern; set { pattern = value; Changed(); } }
        internal DashStyle DashStyle => pattern == LinePatternEnum.Dash ? DashStyle.Dash : DashStyle.Solid;
        internal Pen MakePen() => new Pen(color, Math.Max(1, thickness)) { DashStyle = DashStyle };
    }

    public class ChartGridStyle : ChartLineStyle
    {
        bool visible;
        internal ChartGridStyle(C1Chart chart) : base(chart, Color.LightGray) { }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
    }

    public class ChartSymbolStyle : ChartPart
    {
        Color color;
        int size = 5;
        SymbolShapeEnum shape;
        internal ChartSymbolStyle(C1Chart chart, Color color) : base(chart) { this.color = color; }
        public Color Color { get => color; set { color = value; Changed(); } }
        public int Size { get => size; set { size = value; Changed(); } }
        public SymbolShapeEnum Shape { get => shape; set { shape = value; Changed(); } }
    }

    public class ChartGroupCollection
    {
        internal readonly List<ChartGroup> groups;
        internal ChartGroupCollection(C1Chart chart) { groups = new List<ChartGroup> { new ChartGroup(chart), new ChartGroup(chart) }; }
        public ChartGroup this[int index] => groups[index];
    }

    public class ChartGroup : ChartPart
    {
        Chart2DTypeEnum chartType;
        internal ChartGroup(C1Chart chart) : base(chart)
        {
            ChartData = new ChartData(chart);
            HiLoData = new HiLoData();
        }
        public Chart2DTypeEnum ChartType { get => chartType; set { chartType = value; Changed(); } }
        public ChartData ChartData { get; }
        public HiLoData HiLoData { get; }
    }

    // Settings for high-low-open-close groups; the callers' groups are XYPlot and Bar, which ignore them.
    public class HiLoData
    {
        public bool FillTransparent { get; set; }
        public bool FillFalling { get; set; }
        public bool ShowOpen { get; set; }
        public bool ShowClose { get; set; }
    }

    public class ChartData
    {
        internal ChartData(C1Chart chart) { SeriesList = new ChartDataSeriesCollection(chart); }
        public ChartDataSeriesCollection SeriesList { get; }
    }

    public class ChartDataSeriesCollection : ChartPart
    {
        static readonly Color[] Palette = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Teal };
        internal readonly List<ChartDataSeries> list = new List<ChartDataSeries>();
        internal ChartDataSeriesCollection(C1Chart chart) : base(chart) { }

        public ChartDataSeries AddNewSeries()
        {
            var s = new ChartDataSeries(chart, Palette[list.Count % Palette.Length]);
            list.Add(s);
            Changed();
            return s;
        }

        public void Remove(ChartDataSeries series)
        {
            list.Remove(series);
            Changed();
        }

        public void RemoveAll()
        {
            list.Clear();
            Changed();
        }
    }

    public class ChartDataSeries
    {
        internal ChartDataSeries(C1Chart chart, Color color)
        {
            X = new ChartDataArray(chart);
            Y = new ChartDataArray(chart);
            Y1 = new ChartDataArray(chart);
            Y2 = new ChartDataArray(chart);
            Y3 = new ChartDataArray(chart);
            LineStyle = new ChartLineStyle(chart, color);
            SymbolStyle = new ChartSymbolStyle(chart, color);
        }
        public ChartDataArray X { get; }
        public ChartDataArray Y { get; }
        // The further Y values of high-low-open-close series (low, open, close); XY and bar groups draw Y.
        public ChartDataArray Y1 { get; }
        public ChartDataArray Y2 { get; }
        public ChartDataArray Y3 { get; }
        public ChartLineStyle LineStyle { get; }
        public ChartSymbolStyle SymbolStyle { get; }
    }

    public class ChartDataArray : ChartPart
    {
        internal double[] values = new double[0];
        internal ChartDataArray(C1Chart chart) : base(chart) { }

        // Takes a copy of the values: numbers, or dates (kept as OLE Automation dates).
        public void CopyDataIn(Array data)
        {
            var v = new double[data?.Length ?? 0];
            for (int i = 0; i < v.Length; i++)
            {
                object o = data.GetValue(i);
                try { v[i] = o is DateTime d ? d.ToOADate() : o == null ? double.NaN : Convert.ToDouble(o, CultureInfo.InvariantCulture); }
                catch (Exception) { v[i] = double.NaN; }
            }
            values = v;
            Changed();
        }
    }
}
