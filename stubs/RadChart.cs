// Stand-in for Telerik's RadChart: it works out the axis marks and prints the chart as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public enum Dock { Left, Top, Right, Bottom }

    public class RadChart : Control
    {
        public ChartView DefaultView { get; } = new ChartView();
        public override string ToString() { return DefaultView.ToString(); }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartView
    {
        public ContentControl ChartTitle { get; } = new ContentControl();
        public Dock ChartLegendPosition { get; set; }
        public Control ChartLegend { get; } = new Control();
        public ChartArea ChartArea { get; } = new ChartArea();

        public override string ToString()
        {
            var lines = new List<object> { ChartTitle, ChartArea.AxisX, ChartArea.AxisY };
            lines.AddRange(ChartArea.AdditionalYAxes);
            lines.AddRange(ChartArea.DataSeries);
            lines.Add("Legend: " + ChartLegendPosition);
            return string.Join(Environment.NewLine, lines);
        }
    }

    public class ChartArea
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public List<AxisY> AdditionalYAxes { get; } = new List<AxisY>();
        public List<DataSeries> DataSeries { get; } = new List<DataSeries>();
    }

    public class Axis
    {
        public string Title { get; set; }
        /// <summary>
        /// AutoRange is only stored here: ToString always takes the marks from MinValue, MaxValue
        /// and Step, whereas Telerik's chart with AutoRange set works the range out from the data.
        /// </summary>
        public bool AutoRange { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double Step { get; set; }
        public string DefaultLabelFormat { get; set; }

        // The marks run from MinValue to MaxValue by Step, their count taken from the range, so that
        // rounding loses no mark. "#VAL{f}" in the label format is the value in .NET format f.
        public override string ToString()
        {
            int count = (int)Math.Floor((MaxValue - MinValue) / Step + 1e-9) + 1;
            IEnumerable<string> labels = Enumerable.Range(0, count).Select(i => Regex.Replace(DefaultLabelFormat, @"#VAL(\{(.*?)\})?",
                m => (MinValue + i * Step).ToString(m.Groups[2].Value, CultureInfo.InvariantCulture)));
            return Title + ": " + string.Join(" ", labels);
        }
    }

    public class AxisX : Axis
    {
        public double LabelRotationAngle { get; set; }
    }

    public class AxisY : Axis
    {
        public string AxisName { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValue = yValue; }
        public double XValue { get; }
        public double YValue { get; }
        public override string ToString() { return FormattableString.Invariant($"({XValue}, {YValue})"); }
    }

    public class SeriesDefinition { }

    public class BarSeriesDefinition : SeriesDefinition { }

    public class LineSeriesDefinition : SeriesDefinition { }

    public class DataSeries : List<DataPoint>
    {
        public SeriesDefinition Definition { get; set; }
        public override string ToString() { return Definition.GetType().Name.Replace("SeriesDefinition", ": ") + string.Join(" ", this); }
    }
}
