/*
 * Holds the settings for the data table that Graph can draw beside its chart: visibility, title,
 * fonts, colours, border pen and the share of the image width the table takes. Graph reads them
 * when rendering, and the table stays hidden until Visible is set to true.
 */
using System.Drawing;
using System.Reflection;

namespace SynergyServerScripting.Reports
{
    [Obfuscation(Exclude = true)]
    public class DataTable
    {
        public bool Visible
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public Pen BorderPen
        {
            get;
            set;
        }

        public Font DataTextFont
        {
            get;
            set;
        }

        public Font LabelTextFont
        {
            get;
            set;
        }

        public Font TitleFont
        {
            get;
            set;
        }

        public Color DataColour
        {
            get;
            set;
        }

        public Color TitleBackgroundColour
        {
            get;
            set;
        }

        public Color TitleForegroundColour
        {
            get;
            set;
        }

        public Color LabelColour
        {
            get;
            set;
        }

        /// <summary>
        /// This is the fraction of the total bitmap width given to the table. At 0.5 with a
        /// 1000-pixel image, the chart gets 500 pixels and the table 500.
        /// </summary>
        public double TableRatio
        {
            get;
            set;
        }

        public DataTable()
        {
            this.Title = "Data";
            this.Visible = false;
            this.TableRatio = 0.5;
            this.BorderPen = SystemPens.ActiveCaptionText;
            this.TitleBackgroundColour = Graph.FromHex("#004a80");
            this.TitleForegroundColour = Color.White;
            this.TitleFont = new Font(SystemFonts.CaptionFont.FontFamily, 18);
            this.LabelTextFont = new Font(SystemFonts.CaptionFont.FontFamily, 12);
            // Both properties refer to the same Font instance at first.
            this.DataTextFont = this.LabelTextFont;
            this.BorderPen = SystemPens.ActiveCaptionText;
            this.LabelColour = Color.Black;
            this.DataColour = Color.Black;
            // These two assignments come after the earlier ones in this constructor, so the title
            // starts with a blue background and black text.
            this.TitleBackgroundColour = Color.Blue;
            this.TitleForegroundColour = Color.Black;
        }
    }
}
