// Stand-in for the LiveCharts.Wpf package (namespaces LiveCharts and LiveCharts.Wpf), which no
// registry here serves. It holds only the members that RadioChem calls. It is a plain stand-in of
// the renderer: the chart draws each line series as a polyline, with the first and last X labels
// and the largest Y value as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace LiveCharts
{
    /// <summary>
    /// The values of one series.
    /// </summary>
    public class ChartValues<T> : List<T>
    {
        public ChartValues(IEnumerable<T> values) : base(values)
        {
        }
    }

    /// <summary>
    /// The series of one chart.
    /// </summary>
    public class SeriesCollection : List<Wpf.LineSeries>
    {
    }
}

namespace LiveCharts.Wpf
{
    /// <summary>
    /// A series drawn as a line through its values.
    /// </summary>
    public class LineSeries
    {
        public string Title { get; set; }

        public IEnumerable<double> Values { get; set; }

        public Geometry PointGeometry { get; set; }
    }

    /// <summary>
    /// An axis of a chart. It is a Freezable, so that its bindings find the chart's DataContext.
    /// </summary>
    public class Axis : Freezable
    {
        public static readonly DependencyProperty LabelsProperty =
            DependencyProperty.Register(nameof(Labels), typeof(IList<string>), typeof(Axis));

        public static readonly DependencyProperty LabelFormatterProperty =
            DependencyProperty.Register(nameof(LabelFormatter), typeof(Func<double, string>), typeof(Axis));

        public IList<string> Labels
        {
            get => (IList<string>)GetValue(LabelsProperty);
            set => SetValue(LabelsProperty, value);
        }

        public Func<double, string> LabelFormatter
        {
            get => (Func<double, string>)GetValue(LabelFormatterProperty);
            set => SetValue(LabelFormatterProperty, value);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new Axis();
        }
    }

    /// <summary>
    /// A chart of line series over an X and a Y axis.
    /// </summary>
    public class CartesianChart : FrameworkElement
    {
        public static readonly DependencyProperty SeriesProperty =
            DependencyProperty.Register(nameof(Series), typeof(SeriesCollection), typeof(CartesianChart),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        // The axes are values of dependency properties, so that their bindings find the chart's
        // DataContext and a change of an axis redraws the chart.
        private static readonly DependencyProperty AxisXProperty =
            DependencyProperty.Register(nameof(AxisX), typeof(FreezableCollection<Axis>), typeof(CartesianChart),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private static readonly DependencyProperty AxisYProperty =
            DependencyProperty.Register(nameof(AxisY), typeof(FreezableCollection<Axis>), typeof(CartesianChart),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public CartesianChart()
        {
            SetValue(AxisXProperty, new FreezableCollection<Axis>());
            SetValue(AxisYProperty, new FreezableCollection<Axis>());
        }

        public SeriesCollection Series
        {
            get => (SeriesCollection)GetValue(SeriesProperty);
            set => SetValue(SeriesProperty, value);
        }

        public FreezableCollection<Axis> AxisX => (FreezableCollection<Axis>)GetValue(AxisXProperty);

        public FreezableCollection<Axis> AxisY => (FreezableCollection<Axis>)GetValue(AxisYProperty);

        protected override void OnRender(DrawingContext drawingContext)
        {
            const double textHeight = 16;
            double width = ActualWidth;
            double height = Math.Max(0, ActualHeight - textHeight);
            List<double[]> lines = (Series ?? new SeriesCollection())
                .Where(series => series.Values != null)
                .Select(series => series.Values.ToArray())
                .ToList();
            double max = lines.SelectMany(values => values).DefaultIfEmpty(0).Max();

            // Each series as a polyline, from the left edge to the right, 0 at the bottom and the
            // largest value at the top.
            Pen pen = new Pen(Brushes.SteelBlue, 1);
            foreach (double[] values in lines.Where(values => values.Length > 1))
            {
                StreamGeometry geometry = new StreamGeometry();
                using (StreamGeometryContext context = geometry.Open())
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        Point point = new Point(i * width / (values.Length - 1),
                                                max > 0 ? height - values[i] / max * height : height);
                        if (i == 0)
                        {
                            context.BeginFigure(point, false, false);
                        }
                        else
                        {
                            context.LineTo(point, true, false);
                        }
                    }
                }
                drawingContext.DrawGeometry(null, pen, geometry);
            }

            IList<string> labels = AxisX.FirstOrDefault()?.Labels;
            if (labels != null && labels.Count > 0)
            {
                DrawText(drawingContext, labels[0], new Point(0, height), false);
                DrawText(drawingContext, labels[labels.Count - 1], new Point(width, height), true);
            }
            Func<double, string> formatter = AxisY.FirstOrDefault()?.LabelFormatter;
            if (formatter != null && lines.Count > 0)
            {
                DrawText(drawingContext, formatter(max), new Point(0, 0), false);
            }
        }

        private void DrawText(DrawingContext drawingContext, string text, Point origin, bool alignRight)
        {
            FormattedText formatted = new FormattedText(text ?? "", CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), 11, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            if (alignRight)
            {
                origin.X -= formatted.Width;
            }
            drawingContext.DrawText(formatted, origin);
        }
    }
}
