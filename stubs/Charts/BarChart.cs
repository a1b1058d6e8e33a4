// Stand-in for the suite's web chart controls: a bar chart that draws its bars, month labels and
// axis labels on a System.Drawing Graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Welririx.UI.Web.Controls
{
    /// <summary>The areas of a drawn image that a web page can link; the stand-in collects their rectangles.</summary>
    public class ClientImageMap
    {
        public List<RectangleF> Areas = new List<RectangleF>();
    }
}

namespace Welririx.UI.Web.Controls.Charts
{
    /// <summary>Colours of a chart.</summary>
    public class ChartVisualSettings
    {
        private readonly Dictionary<int, Color> m_dicItemColors = new Dictionary<int, Color>();

        public Color BackgroundColor = Color.White;

        public void SetItemColor(int p_iItem, Color p_oColor)
        {
            m_dicItemColors[p_iItem] = p_oColor;
        }

        public Color GetItemColor(int p_iItem)
        {
            Color l_oColor;
            return m_dicItemColors.TryGetValue(p_iItem, out l_oColor) ? l_oColor : Color.SteelBlue;
        }
    }
}

namespace Welririx.UI.Web.Controls.Charts.BarChart
{
    using Welririx.UI.Web.Controls;

    /// <summary>One series of bars.</summary>
    public class BarChartItem
    {
        public string Label;
        public List<double> Values = new List<double>();
    }

    public class BarChart
    {
        public ChartVisualSettings VisualSettings = new ChartVisualSettings();
        public List<BarChartItem> Items = new List<BarChartItem>();
        public List<string> XLabels = new List<string>();
        public string XLabel = string.Empty;
        public string YLabel = string.Empty;

        /// <summary>Labels the bars with month names: count months from the first, by step.</summary>
        public void SetMonthXLabels(int p_iFirstMonth, int p_iStep, int p_iCount, CultureInfo p_oCulture)
        {
            XLabels.Clear();
            for (int i = 0; i < p_iCount; i++)
            {
                int l_iMonth = ((p_iFirstMonth - 1 + i * p_iStep) % 12 + 12) % 12 + 1;
                XLabels.Add(p_oCulture.DateTimeFormat.GetAbbreviatedMonthName(l_iMonth));
            }
        }

        /// <summary>Draws the background, axes, bars and labels into the rectangle.</summary>
        public void Draw(Graphics p_oGraphics, ClientImageMap p_oMap, RectangleF p_oBounds)
        {
            using (Font l_oFont = new Font(FontFamily.GenericSansSerif, 7f))
            using (SolidBrush l_oBackground = new SolidBrush(VisualSettings.BackgroundColor))
            {
                p_oGraphics.FillRectangle(l_oBackground, p_oBounds);
                RectangleF l_oPlot = new RectangleF(p_oBounds.Left + 40, p_oBounds.Top + 10, p_oBounds.Width - 50, p_oBounds.Height - 45);
                p_oGraphics.DrawLine(Pens.Black, l_oPlot.Left, l_oPlot.Bottom, l_oPlot.Right, l_oPlot.Bottom);
                p_oGraphics.DrawLine(Pens.Black, l_oPlot.Left, l_oPlot.Top, l_oPlot.Left, l_oPlot.Bottom);

                double l_dMax = 0;
                int l_iBars = 0;
                foreach (BarChartItem l_oItem in Items)
                {
                    foreach (double l_dValue in l_oItem.Values) l_dMax = Math.Max(l_dMax, l_dValue);
                    l_iBars = Math.Max(l_iBars, l_oItem.Values.Count);
                }
                p_oGraphics.DrawString(l_dMax.ToString("0.##", CultureInfo.CurrentCulture), l_oFont, Brushes.Black, p_oBounds.Left + 2, l_oPlot.Top);
                if (l_iBars > 0 && Items.Count > 0)
                {
                    float l_fSlot = l_oPlot.Width / l_iBars;
                    float l_fBar = l_fSlot / (Items.Count + 1);
                    for (int l_iItem = 0; l_iItem < Items.Count; l_iItem++)
                    {
                        using (SolidBrush l_oBrush = new SolidBrush(VisualSettings.GetItemColor(l_iItem)))
                        {
                            for (int i = 0; i < Items[l_iItem].Values.Count; i++)
                            {
                                float l_fHeight = l_dMax > 0 ? (float)(Items[l_iItem].Values[i] / l_dMax * l_oPlot.Height) : 0f;
                                RectangleF l_oBar = new RectangleF(l_oPlot.Left + i * l_fSlot + (l_iItem + 0.5f) * l_fBar, l_oPlot.Bottom - l_fHeight, l_fBar, l_fHeight);
                                p_oGraphics.FillRectangle(l_oBrush, l_oBar);
                                if (p_oMap != null) p_oMap.Areas.Add(l_oBar);
                            }
                        }
                    }
                    for (int i = 0; i < XLabels.Count && i < l_iBars; i++)
                    {
                        p_oGraphics.DrawString(XLabels[i], l_oFont, Brushes.Black, l_oPlot.Left + i * l_fSlot, l_oPlot.Bottom + 2);
                    }
                }
                p_oGraphics.DrawString(XLabel, l_oFont, Brushes.Black, l_oPlot.Left + l_oPlot.Width / 2 - 10, p_oBounds.Bottom - 14);
                p_oGraphics.DrawString(YLabel, l_oFont, Brushes.Black, p_oBounds.Left + 2, l_oPlot.Top + l_oPlot.Height / 2);
            }
        }
    }
}
