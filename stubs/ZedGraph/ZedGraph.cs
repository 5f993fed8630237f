// Stand-in for the ZedGraph charting library (no registry serves it). A renderer is not rebuilt:
// the pane keeps what the SDK's Graph class gives it and GetImage answers a blank white bitmap of the
// asked size and resolution; no chart is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ZedGraph
{
    public enum AxisType { Linear, Text }
    public enum PieLabelType { Name, Name_Value_Percent }

    public class Label
    {
        public string Text { get; set; }
        public bool IsVisible { get; set; } = true;
    }

    public class Legend
    {
        public bool IsVisible { get; set; } = true;
    }

    public class Scale
    {
        public string[] TextLabels { get; set; }
    }

    public class Axis
    {
        public Label Title { get; } = new Label();
        public Scale Scale { get; } = new Scale();
        public AxisType Type { get; set; }
    }

    public class XAxis : Axis { }
    public class YAxis : Axis { }

    public class Fill
    {
        public Fill(Color color1, Color color2, Color color3)
        {
        }
    }

    public class Bar
    {
        public Fill Fill { get; set; }
    }

    public class Symbol
    {
        public float Size { get; set; }
    }

    public class TextObj
    {
        public bool IsVisible { get; set; } = true;
    }

    public abstract class CurveItem
    {
        public string Label { get; set; }
        public double[] Y { get; set; }
    }

    public class BarItem : CurveItem
    {
        public Bar Bar { get; } = new Bar();
    }

    public class LineItem : CurveItem
    {
        public Symbol Symbol { get; } = new Symbol();
    }

    public class PieItem : CurveItem
    {
        public TextObj LabelDetail { get; } = new TextObj();
        public PieLabelType LabelType { get; set; }
    }

    public class GraphPane
    {
        public Label Title { get; } = new Label();
        public Legend Legend { get; } = new Legend();
        public XAxis XAxis { get; } = new XAxis();
        public YAxis YAxis { get; } = new YAxis();
        public List<CurveItem> CurveList { get; } = new List<CurveItem>();

        /// <summary>
        /// The x values and colour are dropped here, and AddCurve and AddPieSlice drop theirs too,
        /// unlike ZedGraph, which keeps them on the new item.
        /// </summary>
        public BarItem AddBar(string label, double[] x, double[] y, Color color)
        {
            return Add(new BarItem(), label, y);
        }

        public LineItem AddCurve(string label, double[] x, double[] y, Color color)
        {
            return Add(new LineItem(), label, y);
        }

        public PieItem AddPieSlice(double value, Color color, double displacement, string label)
        {
            return Add(new PieItem(), label, new[] { value });
        }

        /// <summary>
        /// Does nothing here, whereas ZedGraph recalculates the axis scale ranges from the curve
        /// data.
        /// </summary>
        public void AxisChange()
        {
        }

        public Bitmap GetImage(int width, int height, float dpi, bool anti_alias)
        {
            Bitmap bitmap = new Bitmap(width, height);
            bitmap.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
            }
            return bitmap;
        }

        private T Add<T>(T item, string label, double[] y) where T : CurveItem
        {
            item.Label = label;
            item.Y = y;
            CurveList.Add(item);
            return item;
        }
    }

    public class ZedGraphControl : IDisposable
    {
        public GraphPane GraphPane { get; } = new GraphPane();

        public void Dispose()
        {
        }
    }
}
