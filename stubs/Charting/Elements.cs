// Stand-in for the element classes of System.Windows.Forms.DataVisualization.Charting (mono's
// assembly fails once a ChartArea is added): areas, axes, cursors, series, points, legends, holding
// the members IntegratedMonitor's panels use; Chart.cs lays them out and paints them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartElement
    {
        internal object owner;
        internal void Changed()
        {
            object o = owner;
            while (o is ChartElement e) o = e.owner;
            (o as Chart)?.Redraw();
        }
        internal void Set<T>(ref T field, T value) { field = value; Changed(); }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        public string Name { get; set; }
    }

    public abstract class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal Chart chart;
        internal abstract string Prefix { get; }
        public T this[string name] => Find(name) ?? throw new ArgumentException("No element named '" + name + "' in the collection.");
        internal T Find(string name)
        {
            foreach (T t in this) if (t.Name == name) return t;
            return null;
        }
        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                int n = Count + 1;
                while (Find(Prefix + n) != null) n++;
                item.Name = Prefix + n;
            }
            else if (Find(item.Name) != null) throw new ArgumentException("An element named '" + item.Name + "' already exists in the collection.");
            item.owner = chart;
            base.InsertItem(index, item);
            chart?.Redraw();
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal override string Prefix => "ChartArea";
        public ChartArea Add(string name)
        {
            var a = new ChartArea { Name = name };
            Add(a);
            return a;
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal override string Prefix => "Series";
        public Series Add(string name)
        {
            var s = new Series { Name = name };
            Add(s);
            return s;
        }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal override string Prefix => "Legend";
    }

    /// <summary>
    /// Only X can be set on its own here, and Width is read-only; the library's ElementPosition
    /// also has settable Y, Width and Height and a public Auto property.
    /// </summary>
    public class ElementPosition : ChartElement
    {
        RectangleF r;
        internal bool Auto = true;
        public ElementPosition() { }
        public ElementPosition(float x, float y, float width, float height) { FromRectangleF(new RectangleF(x, y, width, height)); }
        public float X { get => r.X; set { r.X = value; Auto = false; Changed(); } }
        public float Width => r.Width;
        public void FromRectangleF(RectangleF rect) { r = rect; Auto = false; Changed(); }
        public RectangleF ToRectangleF() => r;
    }

    public class ChartArea : ChartNamedElement
    {
        ElementPosition position, inner;
        public ChartArea()
        {
            Position = new ElementPosition();
            InnerPlotPosition = new ElementPosition();
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            CursorX = new Cursor { owner = this };
            CursorY = new Cursor { owner = this };
        }
        public ElementPosition Position { get => position; set { value.owner = this; Set(ref position, value); } }
        public ElementPosition InnerPlotPosition { get => inner; set { value.owner = this; Set(ref inner, value); } }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }
        /// <summary>
        /// Setting BackColor, BorderColor or AlignWithChartArea here does not redraw the chart,
        /// unlike the library, whose element setters invalidate it.
        /// </summary>
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public string AlignWithChartArea { get; set; } = "NotSet";
    }

    public class Axis : ChartElement
    {
        double minimum = double.NaN, maximum = double.NaN, interval;
        internal readonly bool isX;
        internal Axis(ChartArea area, bool x)
        {
            owner = area;
            isX = x;
            ScaleView = new AxisScaleView(this);
        }
        public double Minimum { get => minimum; set => Set(ref minimum, value); }
        public double Maximum { get => maximum; set => Set(ref maximum, value); }
        public double Interval { get => interval; set => Set(ref interval, value); }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public bool IsMarginVisible { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public AxisScaleView ScaleView { get; }
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public string Format { get; set; } = "";
    }

    public class AxisScrollBar
    {
        public double Size { get; set; } = 14;
        public ScrollBarButtonStyles ButtonStyle { get; set; }
        public bool IsPositionedInside { get; set; } = true;
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
    }

    public class AxisScaleView
    {
        readonly Axis axis;
        readonly Stack<double[]> saved = new Stack<double[]>();
        internal double viewMin = double.NaN, viewMax = double.NaN, autoMin = double.NaN, autoMax = double.NaN;
        internal AxisScaleView(Axis axis) { this.axis = axis; }
        internal bool IsZoomed => !double.IsNaN(viewMin);
        public bool Zoomable { get; set; } = true;
        public double ViewMinimum => IsZoomed ? Math.Max(viewMin, AxisMin) : AxisMin;
        public double ViewMaximum => IsZoomed ? Math.Min(viewMax, AxisMax) : AxisMax;
        double AxisMin => double.IsNaN(axis.Minimum) ? autoMin : axis.Minimum;
        double AxisMax => double.IsNaN(axis.Maximum) ? autoMax : axis.Maximum;
        public void Zoom(double viewStart, double viewEnd)
        {
            saved.Push(new[] { viewMin, viewMax });
            viewMin = Math.Min(viewStart, viewEnd);
            viewMax = Math.Max(viewStart, viewEnd);
            axis.Changed();
        }
        public void ZoomReset()
        {
            double[] s = saved.Count > 0 ? saved.Pop() : new[] { double.NaN, double.NaN };
            viewMin = s[0];
            viewMax = s[1];
            axis.Changed();
        }
    }

    public class Cursor : ChartElement
    {
        double position = double.NaN, selectionStart = double.NaN, selectionEnd = double.NaN;
        Color lineColor = Color.Red, selectionColor = Color.LightGray;
        int lineWidth = 1;
        ChartDashStyle dash = ChartDashStyle.Solid;
        public double Position { get => position; set => Set(ref position, value); }
        public double SelectionStart { get => selectionStart; set => Set(ref selectionStart, value); }
        public double SelectionEnd { get => selectionEnd; set => Set(ref selectionEnd, value); }
        public Color LineColor { get => lineColor; set => Set(ref lineColor, value); }
        public Color SelectionColor { get => selectionColor; set => Set(ref selectionColor, value); }
        public int LineWidth { get => lineWidth; set => Set(ref lineWidth, value); }
        public ChartDashStyle LineDashStyle { get => dash; set => Set(ref dash, value); }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public bool AutoScroll { get; set; } = true;
    }

    public class CustomLabel
    {
        internal double from, to;
        internal bool auto;
        public string Text { get; set; }
    }

    public class CustomLabelsCollection : Collection<CustomLabel> { }

    public class Legend : ChartNamedElement
    {
        public StringAlignment Alignment { get; set; }
        /// <summary>
        /// Docking defaults to Top here, since the enum has only that value; the library's legend
        /// docks Right by default.
        /// </summary>
        public Docking Docking { get; set; }
    }

    public class Series : ChartNamedElement
    {
        Color color, borderColor;
        int borderWidth = 1;
        SeriesChartType chartType;
        bool enabled = true;
        string chartArea = "";
        public Series() { Points = new DataPointCollection(this); }
        public Color Color { get => color; set => Set(ref color, value); }
        public Color BorderColor { get => borderColor; set => Set(ref borderColor, value); }
        public int BorderWidth { get => borderWidth; set => Set(ref borderWidth, value); }
        public SeriesChartType ChartType { get => chartType; set => Set(ref chartType, value); }
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public string ChartArea { get => chartArea; set => Set(ref chartArea, value); }
        public bool IsVisibleInLegend { get; set; } = true;
        public string ToolTip { get; set; }
        public DataPointCollection Points { get; }
        internal bool Indexed
        {
            get
            {
                foreach (DataPoint p in Points) if (p.XValue != 0) return false;
                return Points.Count > 0;
            }
        }
    }

    public class DataPoint
    {
        internal bool empty;
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string Label { get; set; }
        public string AxisLabel { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series s) { series = s; }
        public int AddXY(object xValue, params object[] yValue)
        {
            var p = new DataPoint { XValue = Number(xValue, out bool e), YValues = new double[yValue.Length] };
            p.empty = e;
            for (int i = 0; i < yValue.Length; i++)
            {
                p.YValues[i] = Number(yValue[i], out e);
                p.empty |= e;
            }
            Add(p);
            return Count - 1;
        }
        public int AddY(params object[] yValue) => AddXY(0d, yValue);
        public DataPoint FindMaxByValue(string valueName = "Y") => Extreme(valueName, 1);
        public DataPoint FindMinByValue(string valueName = "Y") => Extreme(valueName, -1);
        public DataPoint FindByValue(double value, string valueName = "Y")
        {
            foreach (DataPoint p in this) if (Value(p, valueName) == value) return p;
            return null;
        }
        DataPoint Extreme(string valueName, int sign)
        {
            DataPoint best = null;
            foreach (DataPoint p in this)
                if (best == null || sign * (Value(p, valueName) - Value(best, valueName)) > 0) best = p;
            return best;
        }
        /// <summary>
        /// Any name other than X reads the first Y value here, so "Y2" also gives YValues[0]; the
        /// library reads the named Y value, the second one for "Y2".
        /// </summary>
        static double Value(DataPoint p, string name) => name.ToUpperInvariant() == "X" ? p.XValue : p.YValues[0];
        static double Number(object o, out bool empty)
        {
            empty = false;
            if (o is string s)
            {
                if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out double d)) return d;
                empty = true;
                return 0;
            }
            if (o == null || o is DBNull)
            {
                empty = true;
                return 0;
            }
            return Convert.ToDouble(o, CultureInfo.CurrentCulture);
        }
        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }

    public class CursorEventArgs : EventArgs
    {
        internal CursorEventArgs(double newPosition) { NewPosition = newPosition; }
        public double NewPosition { get; }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(object element, ChartGraphics graphics, ElementPosition position)
        {
            ChartElement = element;
            ChartGraphics = graphics;
            Position = position;
        }
        public object ChartElement { get; }
        public ChartGraphics ChartGraphics { get; }
        public ElementPosition Position { get; }
    }

    public class ChartGraphics
    {
        readonly Chart.Frame frame;
        internal ChartGraphics(Graphics g, Chart.Frame f) { Graphics = g; frame = f; }
        public Graphics Graphics { get; }
        public double GetPositionFromAxis(string chartAreaName, AxisName axis, double axisValue)
        {
            Chart.AreaLayout l = frame.Areas[chartAreaName];
            return axis == AxisName.X ? (l.X.ToPx(axisValue) - frame.Rect.X) * 100.0 / frame.Rect.Width
                : (l.Y.ToPx(axisValue) - frame.Rect.Y) * 100.0 / frame.Rect.Height;
        }
        public PointF GetAbsolutePoint(PointF point) =>
            new PointF(frame.Rect.X + point.X * frame.Rect.Width / 100f, frame.Rect.Y + point.Y * frame.Rect.Height / 100f);
    }

    public class PrintingManager
    {
        readonly Chart chart;
        internal PrintingManager(Chart c) { chart = c; }
        public void PrintPaint(Graphics graphics, Rectangle position) { chart.Draw(graphics, position); }
    }
}
