// Stand-in for the LiveCharts.Wpf package (namespaces LiveCharts and LiveCharts.Wpf), which no
// registry here serves. It holds only the members that RadioChem calls.
using System.Collections.Generic;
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
}
