/*
 * Wraps a ZedGraph control to build bar, pie and line charts and render them to a bitmap, with an
 * optional data table drawn to the right of the chart. Each Add method adds a curve to the pane
 * and also records its values under its title for the table, keeping the titles in the order they
 * were added. SaveToBitmap recalculates the axes and renders the pane. When the DataTable settings
 * are visible, it combines the chart and the table into one bitmap. Dispose releases the control
 * and ignores any error from doing so.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;
using System.Drawing;
using System.Reflection;

namespace SynergyServerScripting.Reports
{
    [Obfuscation(Exclude = true)]
    public class Graph : IDisposable
    {
        private ZedGraphControl _graph = new ZedGraphControl();
        /// <summary>
        /// Holds the values for each title for the table. _data_set_order keeps the titles in the
        /// order they were added, and that order sets the table's column order.
        /// </summary>
        private Dictionary<string, double[]> _graph_data_sets = new Dictionary<string, double[]>();
        private List<string> _data_set_order = new List<string>();
        private DataTable _dt = new DataTable();
        /// <summary>
        /// A shared 1x1 bitmap used only to get a Graphics for measuring text. It is static, so
        /// every Graph instance uses the same one unless it is replaced through MeasureBitmap.
        /// </summary>
        private static Bitmap _measure_bitmap = new Bitmap(1, 1);

        public Graph()
        {
            _graph.GraphPane.Title.IsVisible = false;
        }

        public void Dispose()
        {
            try
            {
                _graph.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Accepts six hex digits with or without a leading '#'. For example, "#FF8000" gives red
        /// 255, green 128 and blue 0 at full opacity. Any other length throws, and characters that
        /// are not hex digits throw from int.Parse.
        /// </summary>
        public static Color FromHex(string hex)
        {
            if (hex.StartsWith("#"))
            {
                hex = hex.Substring(1);
            }
            if (hex.Length != 6)
            {
                throw new Exception("Color not valid");
            }

            return Color.FromArgb(int.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber),
                int.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber),
                int.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber));
        }

        public bool ShowLegend
        {
            get
            {
                return _graph.GraphPane.Legend.IsVisible;
            }
            set
            {
                _graph.GraphPane.Legend.IsVisible = value;
            }
        }

        public DataTable DataTable
        {
            get
            {
                return _dt;
            }
        }

        /// <summary>
        /// A null x array lets ZedGraph use its default x positions. The bar is filled solidly with
        /// the single colour.
        /// </summary>
        public void AddBar(string title, Color color, double[] y_vals)
        {
            _graph_data_sets[title] = y_vals;
            _data_set_order.Add(title);
            var bar = _graph.GraphPane.AddBar(title, null, y_vals, color);
            bar.Bar.Fill = new Fill(color, color, color);
        }

        /// <summary>
        /// The table stores the value times 100, so a 0.25 slice shows as 25 in the table, while
        /// the pie slice itself gets the raw value.
        /// </summary>
        public void AddPieSegment(string title, string label, double value, Color color, bool show_label = true)
        {
            _graph_data_sets[title] = new double[] { value * 100 };
            _data_set_order.Add(title);
            PieItem pie = _graph.GraphPane.AddPieSlice(value, color, 0, label);
            pie.LabelDetail.IsVisible = show_label;
            pie.LabelType = PieLabelType.Name_Value_Percent;
        }

        /// <summary>
        /// float_size sets the size of the symbol drawn at each point; it defaults to 2.
        /// </summary>
        public void AddLine(string title, Color color, double[] points, float float_size = 2)
        {
            _graph_data_sets[title] = points;
            _data_set_order.Add(title);
            LineItem myCurve = _graph.GraphPane.AddCurve(title, null, points, color);
            myCurve.Symbol.Size = float_size;

        }

        public void SetAxes(string x_title, string y_title)
        {
            _graph.GraphPane.XAxis.Title.Text = x_title;
            _graph.GraphPane.YAxis.Title.Text = y_title;
        }

        /// <summary>
        /// A text-type axis makes ZedGraph use these strings as category labels. DrawDataTable also
        /// uses them as its row labels, one row per label.
        /// </summary>
        public void SetXAxisLabels(List<string> labels)
        {
            _graph.GraphPane.XAxis.Type = AxisType.Text;
            _graph.GraphPane.XAxis.Scale.TextLabels = labels.ToArray();
        }

        public void SetYAxisLabels(List<string> labels)
        {
            _graph.GraphPane.YAxis.Type = AxisType.Text;
            _graph.GraphPane.YAxis.Scale.TextLabels = labels.ToArray();
        }

        public ZedGraphControl UnderlyingGraph
        {
            get
            {
                return _graph;
            }
        }

        public static Bitmap MeasureBitmap
        {
            get
            {
                return _measure_bitmap;
            }
            set
            {
                _measure_bitmap = value;
            }
        }

        /// <summary>
        /// AxisChange runs first so the scales fit the current curves. When the table is hidden,
        /// the pane is rendered at the full requested size.
        /// </summary>
        public Bitmap SaveToBitmap(int width, int height, int dpi, bool anti_alias = true)
        {
            _graph.GraphPane.AxisChange();
            if (!_dt.Visible)
            {
                return _graph.GraphPane.GetImage(width, height, dpi, anti_alias);
            }

            // For example, a width of 1000 with TableRatio 0.5 gives a 500-pixel chart on the
            // left, and the table gets (int)(1000*0.5)=500 pixels to its right.
            int new_width = width - (int)(width * _dt.TableRatio);
            int new_height = height;

            Bitmap bitmap = _graph.GraphPane.GetImage(new_width, new_height, dpi, anti_alias);
            Bitmap combinedBitmap = new Bitmap(width, height);
            combinedBitmap.SetResolution(dpi, dpi);

            using (Graphics g = Graphics.FromImage(combinedBitmap))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                g.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));

                if (_dt.Visible)
                {
                    DrawDataTable(combinedBitmap.Height, bitmap.Width, (int)(combinedBitmap.Width * _dt.TableRatio), g);
                }
            }
            // The chart image has been copied into combinedBitmap, so it is released here. The
            // caller owns the returned bitmap.
            bitmap.Dispose();
            return combinedBitmap;
        }

        /// <summary>
        /// Draws the table 42 pixels to the right of the chart: first a title bar, then one row per
        /// label. The label column takes half the table width, and the rest is split evenly among
        /// the data sets in the order they were added.
        /// </summary>
        private void DrawDataTable(int height, int graph_width, int table_width, Graphics g)
        {
            float x = graph_width + 2;
            float table_x = x + 40;
            float y = 0;

            using (Graphics measure_g = Graphics.FromImage(MeasureBitmap))
            {
                SizeF data_size = measure_g.MeasureString("M", _dt.DataTextFont);
                SizeF label_size = measure_g.MeasureString("M", _dt.LabelTextFont);

                // The row height is the taller of "M" in the data and label fonts, plus 5 pixels
                // of padding.
                float row_height = Math.Max(data_size.Height, label_size.Height) + 5;
                float border_width = _dt.BorderPen.Width;

                // The title bar is at least 50 pixels tall, however small the title font is.
                float title_height = Math.Max(measure_g.MeasureString("M", _dt.TitleFont).Height, 50);

                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                StringFormat center_format = new StringFormat();
                center_format.LineAlignment = StringAlignment.Center;
                center_format.Alignment = StringAlignment.Center;

                using (Brush title_background_brush = new SolidBrush(_dt.TitleBackgroundColour))
                {
                    using (Brush title_foreground_brush = new SolidBrush(_dt.TitleForegroundColour))
                    {
                        g.FillRectangle(title_background_brush, new RectangleF(table_x, 0, table_width - 2, title_height));
                        g.DrawString(_dt.Title, _dt.TitleFont, title_foreground_brush, new RectangleF(table_x, 0, table_width - 2, title_height), center_format);
                    }
                }
                center_format.Dispose();

                y += title_height;

                // With no data sets, only the title bar is drawn. Returning here also avoids a
                // division by zero in the column width below.
                if (_graph_data_sets.Count == 0) { return; }

                float label_col_width = table_width / 2f;
                // For example, a table width of 500 with two data sets gives a 250-pixel label
                // column and two 125-pixel data columns.
                float data_col_width = (table_width - label_col_width) / _graph_data_sets.Count;

                g.DrawLine(_dt.BorderPen, table_x, y, table_width - border_width + table_x, y);

                StringFormat center_left = new StringFormat();
                center_left.Alignment = StringAlignment.Center;
                center_left.LineAlignment = StringAlignment.Center;

                using (Brush brush_label_colour = new SolidBrush(_dt.LabelColour))
                {
                    using (Brush brush_data_colour = new SolidBrush(_dt.DataColour))
                    {
                        // Without x-axis labels, a row for each value of the first data set, unlabelled
                        string[] labels = _graph.GraphPane.XAxis.Scale.TextLabels ?? new string[_graph_data_sets[_data_set_order[0]].Length];
                        for (int i = 0; i < labels.Length; i++)
                        {
                            string label = labels[i];
                            x = table_x;

                            //Row border and right edge
                            g.DrawLine(_dt.BorderPen, x, y + row_height, x + table_width - border_width - 2, y + row_height);
                            g.DrawLine(_dt.BorderPen, x + table_width - border_width - 2, y, x + table_width - border_width - 2, y + row_height);

                            //Label
                            g.DrawString(label, _dt.LabelTextFont, brush_label_colour, new RectangleF(x, y, label_col_width, row_height), center_left);
                            x += label_col_width;

                            for (int j = 0; j < _graph_data_sets.Count; j++)
                            {
                                var data_set_string = _data_set_order[j];
                                // Row i reads index i of every data set, so each array needs at
                                // least as many values as there are labels. A shorter array throws
                                // IndexOutOfRangeException.
                                double data = _graph_data_sets[data_set_string][i];

                                g.DrawLine(_dt.BorderPen, x, y, x, y + row_height);
                                g.DrawString(data.ToString(), _dt.DataTextFont, brush_data_colour, new RectangleF(x, y, data_col_width, row_height), center_left);
                                x += data_col_width;
                            }

                            y += row_height;
                        }
                    }
                }
                center_left.Dispose();
            }
        }

    }
}
