/*
 * Draws a clustered bar chart. Each AddSeries call adds a series and Clear empties them, and both
 * repaint the control. OnPaint draws the title, takes the categories from the first series, capped
 * at ChartMaxVisibleSeriesValues, and scales every bar to the largest absolute value among the
 * visible values. Each category's bars sit side by side in one slot, with the first series' key
 * below them, and a 120-pixel legend on the right lists the series colours and names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VBusinessGraphics
{
    /// <summary>
    /// A clustered bar chart: per category (the labels of the first series) one bar per series, scaled to the
    /// largest value, with a title and a legend.
    /// </summary>
    public class TVChartControl : Control
    {
        private readonly List<TVBarChartSeries> mSeries = new List<TVBarChartSeries>();

        public int ChartMaxVisibleSeriesValues { get; set; }
        public string ChartTitleText { get; set; }

        public TVChartControl()
        {
            // By default, at most 12 categories are drawn.
            ChartMaxVisibleSeriesValues = 12;
            ChartTitleText = "";
            // Double buffering avoids flicker on each repaint.
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void Clear()
        {
            mSeries.Clear();
            Invalidate();
        }

        public void AddSeries(TVBarChartSeries series)
        {
            mSeries.Add(series);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.DrawString(ChartTitleText, Font, Brushes.Black, 4, 4);
            // With no series, or an empty first series, only the title is drawn.
            if (mSeries.Count == 0 || mSeries[0].ChartValues.Length == 0)
                return;
            // For example, 20 values with a setting of 12 give 12 categories, and a setting of 0
            // or less still gives 1.
            int categories = Math.Min(mSeries[0].ChartValues.Length, Math.Max(1, ChartMaxVisibleSeriesValues));
            double max = 0;
            // A shorter series contributes only the values it has.
            foreach (TVBarChartSeries s in mSeries)
                for (int i = 0; i < Math.Min(categories, s.ChartValues.Length); i++)
                    max = Math.Max(max, Math.Abs(s.ChartValues[i].Value));
            // When every value is zero, max becomes 1 to avoid dividing by zero, and all bars get
            // zero height.
            if (max == 0)
                max = 1;
            // Bars run between y 24 and 40 pixels above the bottom edge, and the right 120 pixels
            // are kept for the legend.
            int top = 24, bottom = Height - 40, legend = 120;
            // For example, a width of 600 with 12 categories gives (600-120-8)/12 ≈ 39.3 pixels
            // per slot.
            float slot = (Width - legend - 8) / (float)categories;
            // Four pixels of each slot stay free as a gap; with 3 series a 39.3-pixel slot gives
            // bars about 11.8 pixels wide, never less than 1.
            float bar = Math.Max(1f, (slot - 4) / mSeries.Count);
            for (int c = 0; c < categories; c++)
            {
                float x = 4 + c * slot;
                for (int s = 0; s < mSeries.Count; s++)
                {
                    if (c >= mSeries[s].ChartValues.Length)
                        continue;
                    // Negative values are drawn as upward bars of their absolute size.
                    float h = (float)(Math.Abs(mSeries[s].ChartValues[c].Value) / max * (bottom - top));
                    using (Brush brush = new SolidBrush(mSeries[s].Color))
                        g.FillRectangle(brush, x + s * bar, bottom - h, bar, h);
                }
                // Category labels always come from the first series' keys.
                g.DrawString(mSeries[0].ChartValues[c].Key, Font, Brushes.Black, x, bottom + 4);
            }
            for (int s = 0; s < mSeries.Count; s++)
            {
                using (Brush brush = new SolidBrush(mSeries[s].Color))
                    g.FillRectangle(brush, Width - legend, top + s * 16, 10, 10);
                g.DrawString(mSeries[s].Name, Font, Brushes.Black, Width - legend + 14, top + s * 16 - 2);
            }
        }
    }
}
