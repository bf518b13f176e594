using System.Collections.Generic;
using System.Drawing;

namespace VBusinessGraphics
{
    /// <summary>
    /// One named, coloured series of a bar chart: a value per category label.
    /// </summary>
    public class TVBarChartSeries
    {
        public TVBarChartStyle Style;
        public string Name;
        public Color Color;
        public KeyValuePair<string, double>[] ChartValues = new KeyValuePair<string, double>[0];

        public TVBarChartSeries(TVBarChartStyle style, string name, Color color)
        {
            Style = style;
            Name = name;
            Color = color;
        }
    }
}
