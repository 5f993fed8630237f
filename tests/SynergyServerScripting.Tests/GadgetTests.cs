using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Contracts.Data;
using Contracts.Databases;
using SynergyServerScripting.Gadgets;
using SynergyServerScripting.Reports;
using Xunit;
using ZedGraph;

namespace SynergyServerScripting.Tests
{
    public class GadgetTests
    {
        private class OpenJobsGadget : Gadget
        {
            /// <summary>
            /// Public so a test can check that GetInfo passes on this very list instead of a copy.
            /// </summary>
            public List<ScriptInput> inputs = new List<ScriptInput>() { new PrimitiveScriptInput("Jobs", "Jobs to count", true, PrimitiveScriptInputType.IntegerList) };

            public OpenJobsGadget() : base(new Guid("0a0b0c0d-0000-0000-0000-000000000001"))
            {
            }

            public override string Name { get { return "Open jobs"; } }
            public override string Description { get { return "Counts open jobs"; } }
            public override string Category { get { return "Jobs"; } }
            public override bool IsGlobal { get { return true; } }

            public override bool Generate(EntityID project_id, Dictionary<string, ScriptInput> inputs, EntityID user_id, IDatabase db, out GadgetData data)
            {
                data = new GadgetData();
                return true;
            }

            protected override List<ScriptInput> GetScriptInputs(IDatabase db)
            {
                return inputs;
            }
        }

        [Fact]
        public void GetInfoDescribesTheGadget()
        {
            var gadget = new OpenJobsGadget();
            // GetInfo is given a null database, which GetScriptInputs here ignores.
            GadgetInfo info = gadget.GetInfo(null);
            Assert.Equal(gadget.ID, info.id);
            Assert.Same(gadget.inputs, info.inputs);
            // Expected defaults: 522 by 522, no user sizing, header shown and height_is_max false;
            // is_global comes from the override.
            Assert.Equal(new object[] { "Open jobs", "Counts open jobs", "Jobs", 522, 522, false, true, true, false },
                new object[] { info.name, info.description, info.category, info.default_width, info.default_height, info.allow_user_sizing, info.is_global, info.show_header, info.height_is_max });
        }

        [Fact]
        public void AGraphTakesBarsPiesLinesAxesAndLegend()
        {
            using (var graph = new Graph())
            {
                graph.AddBar("Open", Color.Red, new double[] { 3, 4 });
                graph.AddLine("Trend", Color.Blue, new double[] { 1, 2 }, 5);
                // The second string becomes the slice label, and the last argument false hides the
                // label detail.
                graph.AddPieSegment("Share", "Open share", 0.25, Color.Green, false);
                graph.SetAxes("Month", "Jobs");
                graph.SetXAxisLabels(new List<string> { "Jan", "Feb" });
                graph.SetYAxisLabels(new List<string> { "few", "many" });
                graph.ShowLegend = false;

                GraphPane pane = graph.UnderlyingGraph.GraphPane;
                // The pane title is expected hidden though the test never sets it.
                Assert.False(pane.Title.IsVisible);
                Assert.False(pane.Legend.IsVisible);
                Assert.Equal(new[] { "Open", "Trend", "Open share" }, pane.CurveList.Select(c => c.Label));
                Assert.Equal(new double[] { 3, 4 }, pane.CurveList[0].Y);
                Assert.NotNull(((BarItem)pane.CurveList[0]).Bar.Fill);
                // The last AddLine argument becomes the symbol size.
                Assert.Equal(5f, ((LineItem)pane.CurveList[1]).Symbol.Size);
                var pie = (PieItem)pane.CurveList[2];
                Assert.Equal(new[] { 0.25 }, pie.Y);
                Assert.False(pie.LabelDetail.IsVisible);
                Assert.Equal(PieLabelType.Name_Value_Percent, pie.LabelType);
                Assert.Equal(new[] { "Month", "Jobs" }, new[] { pane.XAxis.Title.Text, pane.YAxis.Title.Text });
                // Setting X labels is expected to switch the X axis to text type.
                Assert.Equal(AxisType.Text, pane.XAxis.Type);
                Assert.Equal(new[] { "Jan", "Feb" }, pane.XAxis.Scale.TextLabels);
                Assert.Equal(new[] { "few", "many" }, pane.YAxis.Scale.TextLabels);
            }
        }

        [Fact]
        public void SaveToBitmapAnswersTheSizeAndResolutionWithOrWithoutTheDataTable()
        {
            using (var graph = new Graph())
            {
                graph.AddBar("Open", Color.Red, new double[] { 3, 4 });
                graph.AddBar("Closed", Color.Blue, new double[] { 1, 8 });
                graph.SetXAxisLabels(new List<string> { "Jan", "Feb" });

                Bitmap plain = graph.SaveToBitmap(400, 300, 96);
                Assert.Equal(new object[] { 400, 300, 96f }, new object[] { plain.Width, plain.Height, plain.HorizontalResolution });

                // Turning the table on must not change the asked size or resolution.
                graph.DataTable.Visible = true;
                graph.DataTable.TitleBackgroundColour = Color.FromArgb(0, 74, 128);
                Bitmap with_table = graph.SaveToBitmap(800, 600, 120);
                Assert.Equal(new object[] { 800, 600, 120f }, new object[] { with_table.Width, with_table.Height, with_table.HorizontalResolution });
                // Near the top right the pixel is expected in the table's title background colour,
                // and near the bottom left plain white.
                Assert.Equal(Color.FromArgb(0, 74, 128).ToArgb(), with_table.GetPixel(700, 10).ToArgb());
                Assert.Equal(Color.White.ToArgb(), with_table.GetPixel(10, 590).ToArgb());
                // Counts the pixels in rows 60 to 259 of column 700 that are not fully
                // transparent.
                int drawn_rows = Enumerable.Range(60, 200).Count(y => with_table.GetPixel(700, y).A != 0);
                Assert.True(drawn_rows > 0);
            }

            using (var graph = new Graph())
            {
                // A pie-only graph with the table shown is also expected to draw in that band.
                graph.AddPieSegment("Open", "Open", 0.25, Color.Red);
                graph.DataTable.Visible = true;
                Bitmap with_table = graph.SaveToBitmap(800, 600, 120);
                Assert.True(Enumerable.Range(60, 200).Count(y => with_table.GetPixel(700, y).A != 0) > 0);
            }
        }

        [Fact]
        public void FromHexReadsSixHexDigitsWithOrWithoutTheHash()
        {
            // Each pair of hex digits is one channel: 00 is 0, 4a is 74 and 80 is 128.
            Assert.Equal(Color.FromArgb(0, 74, 128), Graph.FromHex("#004a80"));
            Assert.Equal(Color.FromArgb(0, 74, 128), Graph.FromHex("004a80"));
            // Five digits is not a colour, and the message is fixed.
            Assert.Equal("Color not valid", Assert.Throws<Exception>(() => Graph.FromHex("#04a80")).Message);
        }
    }
}
