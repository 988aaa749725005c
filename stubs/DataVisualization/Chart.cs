// Stand-in for the .NET Framework's chart library (System.Windows.Forms.DataVisualization), whose
// Mono build is a skeleton that throws. It holds only the members FormCgLog uses and keeps what it is
// given: chart areas, legends, series and their points, axis bounds, view zoom and cursor position.
// It draws nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum DateTimeIntervalType { Auto, Minutes }

    public enum ChartValueType { Auto, DateTime }

    public enum SeriesChartType { Column, Spline }

    public enum MarkerStyle { None, Circle }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
        }

        internal Chart Chart { get; set; }
        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Cursor CursorX { get; } = new Cursor();
    }

    public class Axis
    {
        readonly ChartArea area;
        readonly bool isX;

        internal Axis(ChartArea area, bool isX)
        {
            this.area = area;
            this.isX = isX;
            ScaleView = new AxisScaleView(this);
        }

        /// <summary>NaN until set: the axis then spans its data.</summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; }

        IEnumerable<double> Values()
        {
            return area.Chart.Series.SelectMany(s => s.Points).Select(p => isX ? p.XValue : p.YValues[0]).DefaultIfEmpty(0);
        }

        internal double Low { get { return double.IsNaN(Minimum) ? Values().Min() : Minimum; } }
        internal double High { get { return double.IsNaN(Maximum) ? Values().Max() : Maximum; } }

        /// <summary>Maps a pixel across the chart's width to a value of the shown range.</summary>
        public double PixelPositionToValue(double position)
        {
            // The pixel is measured across the whole control width from its left edge, whereas the
            // library measures it against the chart area's inner plot position, so a given pixel
            // maps to a different value here whenever the plot area is inset.
            return ScaleView.ViewMinimum + position / area.Chart.Width * (ScaleView.ViewMaximum - ScaleView.ViewMinimum);
        }
    }

    public class AxisScaleView
    {
        readonly Axis axis;
        double start = double.NaN, end = double.NaN;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        public bool Zoomable { get; set; }
        public double ViewMinimum { get { return double.IsNaN(start) ? axis.Low : start; } }
        public double ViewMaximum { get { return double.IsNaN(end) ? axis.High : end; } }

        public void Zoom(double viewStart, double viewEnd)
        {
            if (!(viewStart < viewEnd)) throw new ArgumentException("The view must start before it ends.");
            start = viewStart;
            end = viewEnd;
        }

        public void ZoomReset()
        {
            start = end = double.NaN;
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class LabelStyle
    {
        public DateTimeIntervalType IntervalType { get; set; }
        public string Format { get; set; } = "";
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public int LineWidth { get; set; } = 1;
        public DateTimeIntervalType IntervalType { get; set; }
        public double Position { get; set; } = double.NaN;
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }

        public Series FindByName(string name)
        {
            return this.FirstOrDefault(s => s.Name == name);
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public ChartValueType XValueType { get; set; }
        public int BorderWidth { get; set; } = 1;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>A DateTime X is kept as an OLE automation date.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue);
            Add(new DataPoint { XValue = x, YValues = yValue.Select(Convert.ToDouble).ToArray() });
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }
}
