/*
 * Tests of ReportHelpers and XSLTHelperFunctions, which build report HTML from templates and
 * images kept under the GeneralStorage folder and from images stored in the database. Images come
 * back as base64 data URIs, so the three bytes 1, 2, 3 stored here are expected as AQID. Rows and
 * stored files are set up through ServerTest helpers before each call.
 */
using System;
using System.IO;
using System.Text;
using SynergyServerScripting.Reports;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class ReportHelperTests : ServerTest
    {
        private static readonly byte[] _image = { 1, 2, 3 };
        private readonly XSLTHelperFunctions _functions = new XSLTHelperFunctions();

        /// <summary>
        /// Full path of a report part inside the folder named by the GeneralStorage setting.
        /// </summary>
        private static string Storage(string name)
        {
            return Path.Combine(Entities.Server.GetSetting("GeneralStorage"), name);
        }

        [Fact]
        public void ReportPartsAreReadFromGeneralStorageAndWrittenThereFromTheirDefaults()
        {
            // With no StartOfReport file the default text is expected back and also written to
            // storage; ReportStyle is written the same way.
            string start = ReportHelpers.GetStartOfReport();
            Assert.Contains("{HeaderLogo}", start);
            Assert.Equal(start, System.IO.File.ReadAllText(Storage("StartOfReport")));
            Assert.Contains(".synergy_table", ReportHelpers.GetReportStyles());
            Assert.Contains("color: #699BE2;", ReportHelpers.GetReportStyles());
            Assert.True(System.IO.File.Exists(Storage("ReportStyle")));

            System.IO.File.WriteAllText(Storage("EndOfReport"), "<footer>{FooterLogo}</footer>");
            // Once the file exists its contents are used as they stand, placeholders included.
            Assert.Equal("<footer>{FooterLogo}</footer>", ReportHelpers.GetEndOfReport());

            System.IO.File.WriteAllBytes(Storage("ReportHeaderLogo.jpg"), _image);
            // The header logo file gives AQID, and with no footer logo the end banner is an empty
            // string.
            Assert.Equal("data:image/jpg;base64,AQID", ReportHelpers.GetReportStartBanner());
            Assert.Equal("", ReportHelpers.GetReportEndBanner());

            string default_icon = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tick.png");
            System.IO.File.WriteAllBytes(default_icon, _image);
            try
            {
                // The icon is missing from storage, so the copy in the base directory is used and
                // copied into storage.
                Assert.Equal("data:image/jpg;base64,AQID", ReportHelpers.GetReportIcon("tick.png"));
                Assert.Equal(_image, System.IO.File.ReadAllBytes(Storage("tick.png")));
            }
            finally
            {
                // The default icon is removed so it cannot satisfy later tests.
                System.IO.File.Delete(default_icon);
            }
        }

        [Fact]
        public void HeaderFooterStylesAndGadgetMarkupComeThroughTheHelperFunctions()
        {
            System.IO.File.WriteAllText(Storage("StartOfReport"), "<h1>{Title}</h1><img src='{HeaderLogo}'/>");
            System.IO.File.WriteAllText(Storage("EndOfReport"), "<img src='$FooterLogo'/>");
            System.IO.File.WriteAllBytes(Storage("ReportHeaderLogo.jpg"), _image);
            System.IO.File.WriteAllBytes(Storage("ReportFooterLogo.jpg"), new byte[] { 4 });

            // The header fills {Title} with its argument and {HeaderLogo} with the header logo's
            // URI.
            Assert.Equal("<h1>Jobs</h1><img src='data:image/jpg;base64,AQID'/>", _functions.GetReportHeader("Jobs"));
            // The footer template uses $FooterLogo, and the single byte 4 encodes as BA==.
            Assert.Equal("<img src='data:image/jpg;base64,BA=='/>", _functions.GetReportFooter());
            Assert.Equal(ReportHelpers.GetReportStyles(), _functions.GetReportStyles());
            Assert.Equal("<div class='report_gadget'><div class='sub_title'>Open jobs</div>", _functions.GetReportGadgetStart("Open jobs"));
            Assert.Equal("<div class='no_width_report_gadget'><div class='sub_title'>Open jobs</div>", _functions.GetNoWidthReportGadgetStart("Open jobs"));
            Assert.Equal("</div>", _functions.GetReportGadgetEnd());
        }

        [Fact]
        public void ReadLocalFileReadsRelativeToTheServerOrRootedPaths()
        {
            string relative = "synergy-local-" + Guid.NewGuid() + ".txt";
            string in_base = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative);
            System.IO.File.WriteAllText(in_base, "local text");
            try
            {
                // A relative name is read from the base directory and a rooted path as given; a
                // missing file gives an empty string rather than an exception.
                Assert.Equal("local text", _functions.ReadLocalFile(relative));
                Assert.Equal("local text", _functions.ReadLocalFile(in_base));
                Assert.Equal("", _functions.ReadLocalFile("no-such-file.txt"));
            }
            finally
            {
                System.IO.File.Delete(in_base);
            }
        }

        [Fact]
        public void TheCompanyLogoIsTheStoredOneOrTheBanner()
        {
            // With no CompanyLogo row the fixed text comes back; the scale 0.5 becomes a width of
            // 50%.
            Assert.Equal("Report banner not found", _functions.GetCompanyLogo(0.5));
            Execute("INSERT INTO CompanyLogo (Image) VALUES (?)", _image);
            Assert.Equal("<IMG width=\"50%\" src=\"data:image/jpg;base64,AQID\"/>", _functions.GetCompanyLogo(0.5));
        }

        [Fact]
        public void ProjectCoversAndModelPreviewsComeFromTheServer()
        {
            Execute("INSERT INTO Project (Path, CoverImage) VALUES ('Jobs/Bridge', ?), ('Jobs/Road', NULL)", _image);
            // A leading slash is ignored, a project with no cover gives text, and an unknown path
            // throws.
            Assert.Equal("<IMG style=\"width: 100%; height: auto; display: block;\" src=\"data:image/jpg;base64,AQID\"/>", _functions.GetProjectCoverImage("/Jobs/Bridge"));
            Assert.Equal("No Cover Image", _functions.GetProjectCoverImage("Jobs/Road"));
            Assert.Equal("No such job found!", Assert.Throws<Exception>(() => _functions.GetProjectCoverImage("Jobs/Rail")).Message);

            Execute("INSERT INTO TDProject (Path, Version, PreviewImage) VALUES ('Jobs/Bridge Model', 3, ?), ('Jobs/Road Model', 1, NULL)", _image);
            // %20 in the asked path is expected to match the space in the stored path.
            Assert.Equal("<IMG width=\"100%\" src=\"data:image/jpg;base64,AQID\"/>", _functions.Get12dModelProjectPreview("Jobs/Bridge%20Model", 1));
            Assert.Equal("No preview", _functions.Get12dModelProjectPreview("Jobs/Road Model", 1));
        }

        [Fact]
        public void FilePreviewsFollowTheStoredFilesType()
        {
            Store("Jobs/Bridge/notes.txt", Encoding.UTF8.GetBytes("hello notes"));
            Store("Jobs/Bridge/plan.png", _image);
            Store("Jobs/Bridge/page.html", Encoding.UTF8.GetBytes("<p/>"));
            Store("Jobs/Bridge/model.dwg", _image);

            Assert.Equal("hello notes", _functions.GetPreviewImage("synergy12d://synergy/Jobs/Bridge/notes.txt"));
            Assert.Equal("<center><IMG height=\"250px\" src=\"data:image/jpg;base64,AQID\"/></center>", _functions.GetPreviewImage("Jobs/Bridge/plan.png"));
            Assert.Equal("<iframe style=\"width: 100%; height: 100%; overflow-x: hidden; overflow-y: scroll;\" src=\"data:text/html;base64,PHAvPg==\"></iframe>", _functions.GetPreviewImage("/Jobs/Bridge/page.html"));
            Assert.Equal("No Preview", _functions.GetPreviewImage("Jobs/Bridge/model.dwg"));
            Assert.Equal("No Preview", _functions.GetPreviewImage("Jobs/Bridge/missing.txt"));
            Assert.Equal("No Preview", _functions.GetPreviewImage("Jobs/Rail/notes.txt"));
        }

        [Fact]
        public void GetImageAnswersTheStoredImageOrNamesWhatIsMissing()
        {
            Store("Jobs/Bridge/logo.png", _image);
            Assert.Equal("<IMG src=\"data:image/jpg;base64,AQID\">", _functions.GetImage("synergy12d://synergy/Jobs/Bridge/logo.png"));
            // Unlike the previews, GetImage throws, with different messages for a missing folder
            // and a missing file.
            Assert.Equal("No such folder exists - Jobs/Rail/logo.png", Assert.Throws<Exception>(() => _functions.GetImage("Jobs/Rail/logo.png")).Message);
            Assert.Equal("Unable to find file, Jobs/Bridge/none.png", Assert.Throws<Exception>(() => _functions.GetImage("Jobs/Bridge/none.png")).Message);
        }

        [Fact]
        public void FileSizesAndTheStylesheetPath()
        {
            // 1536 bytes over 1024 gives 1.5 KB.
            Assert.Equal("1.5 KB", _functions.FormatFileSize(1536));
            // AssemblyPath with the css folder and stylesheet name appended.
            Assert.Equal(_functions.AssemblyPath + "/css/synergy_report_style.css", _functions.GetCSSPath());
        }
    }
}
