/*
 * Configures a chart in code: it sets the title and legend, adds a secondary Y axis, fixes the
 * primary Y and X axis ranges, and then adds a bar series and a line series of four points each.
 * Each axis has AutoRange turned off, so the limits set here are the ones shown.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using System.Windows.Media;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            SetUpRadChart();
            SetUpSecondaryYAxis();
            SetUpPrimaryYAxis();
            SetUpXAxis();

            // Each point is built as (X, Y): 10000 is the cycle count and 0 is the frequency.
            DataSeries dataSeries1 = new DataSeries();
            dataSeries1.Add(new DataPoint(10000, 0));
            dataSeries1.Add(new DataPoint(20000, 10));
            dataSeries1.Add(new DataPoint(30000, 20));
            dataSeries1.Add(new DataPoint(40000, 30));
            // Drawn as bars; the second series uses a line definition, so both appear over the
            // same cycle values.
            dataSeries1.Definition = new BarSeriesDefinition();
            RadChart1.DefaultView.ChartArea.DataSeries.Add(dataSeries1);

            DataSeries dataSeries2 = new DataSeries();
            dataSeries2.Add(new DataPoint(10000, 0));
            dataSeries2.Add(new DataPoint(20000, 5));
            dataSeries2.Add(new DataPoint(30000, 10));
            dataSeries2.Add(new DataPoint(40000, 15));
            dataSeries2.Definition = new LineSeriesDefinition();
            RadChart1.DefaultView.ChartArea.DataSeries.Add(dataSeries2);
        }

        private void SetUpRadChart()
        {
            RadChart1.DefaultView.ChartTitle.Content = "Histogram";
            // The legend sits at the bottom, with no border and a transparent background.
            RadChart1.DefaultView.ChartLegendPosition = Telerik.Windows.Controls.Dock.Bottom;
            RadChart1.DefaultView.ChartLegend.BorderThickness = new Thickness(0);
            RadChart1.DefaultView.ChartLegend.Background = new SolidColorBrush(Colors.Transparent);
        }

        private void SetUpXAxis()
        {
            RadChart1.DefaultView.ChartArea.AxisX.Title = "Cycles";
            RadChart1.DefaultView.ChartArea.AxisX.AutoRange = false;
            RadChart1.DefaultView.ChartArea.AxisX.MinValue = 10000;
            // From 10000 to 260000 in steps of 10000 gives 26 labels, while the data only fills
            // 10000 to 40000.
            RadChart1.DefaultView.ChartArea.AxisX.MaxValue = 260000;
            RadChart1.DefaultView.ChartArea.AxisX.Step = 10000;
            RadChart1.DefaultView.ChartArea.AxisX.DefaultLabelFormat = "#VAL";
            // Rotating the labels by -90 makes them vertical, so the 26 long numbers fit side by
            // side.
            RadChart1.DefaultView.ChartArea.AxisX.LabelRotationAngle = -90;
        }

        private void SetUpPrimaryYAxis()
        {
            // The primary axis is fixed at 0 to 180 in steps of 20, which gives 10 major marks.
            RadChart1.DefaultView.ChartArea.AxisY.AutoRange = false;
            RadChart1.DefaultView.ChartArea.AxisY.MinValue = 0;
            RadChart1.DefaultView.ChartArea.AxisY.MaxValue = 180;
            RadChart1.DefaultView.ChartArea.AxisY.Step = 20;
            RadChart1.DefaultView.ChartArea.AxisY.DefaultLabelFormat = "#VAL";
            RadChart1.DefaultView.ChartArea.AxisY.Title = "Frequency";
        }

        private void SetUpSecondaryYAxis()
        {
            AxisY axis = new AxisY();
            // The name "RAM" is how this extra axis is identified among the chart's additional Y
            // axes.
            axis.AxisName = "RAM";
            axis.Title = "Frequency in %";
            axis.AutoRange = false;
            axis.MinValue = 0;
            // From 0 to 1.2 in steps of 0.2 gives 7 marks: 0, 0.2, and so on up to 1.2.
            axis.MaxValue = 1.2;
            axis.Step = 0.2;
            // The p2 format shows each value as a percentage with two decimals, so 0.2 appears as
            // 20.00 %.
            axis.DefaultLabelFormat = "#VAL{p2}";
            RadChart1.DefaultView.ChartArea.AdditionalYAxes.Add(axis);
        }

    }
}
