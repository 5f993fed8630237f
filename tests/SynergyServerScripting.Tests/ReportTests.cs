/*
 * Checks that entity and global reports build an XML document, then either save it raw for .xml or
 * run it through the XSLT stored for their report type and extension. Before each test the
 * constructor empties the output folder, stores an .html format for Job summary and a .csv format
 * for another type, puts a shared template in the file store and sets a host address. Two small
 * report subclasses supply the document content: one can throw on demand, and the other records
 * the inputs it was given. The Generate helper runs the entity report for entity 12, so the job is
 * named from that id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;
using SynergyServerScripting.Reports;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class ReportTests : ServerTest
    {
        /// <summary>
        /// Writes the job name, the size through the fn helper function, both passed parameters,
        /// and a note from a template reachable only through the include. One output therefore
        /// shows that the helper functions, the parameters and the file store all reached the
        /// transform.
        /// </summary>
        private const string HTML_XSLT = @"<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns:fn='http://www.oblazo.com/schema/xml12dSynergy-1.0/Functions' exclude-result-prefixes='fn'>
  <xsl:include href='synergy12d://synergy/Templates/common.xsl'/>
  <xsl:param name='use_functions'/>
  <xsl:param name='working_dir'/>
  <xsl:output method='html'/>
  <xsl:template match='/Report'>
    <html><body>
      <h1><xsl:value-of select='Job/@name'/></h1>
      <p class='size'><xsl:value-of select='fn:FormatFileSize(number(Job/@size))'/></p>
      <p class='params'><xsl:value-of select='$use_functions'/>;<xsl:value-of select='$working_dir'/></p>
      <xsl:call-template name='note'/>
    </body></html>
  </xsl:template>
</xsl:stylesheet>";

        /// <summary>
        /// An embedded C# script sleeps 1500 ms inside the transform, which keeps one transform
        /// running long enough for a second report to start alongside it.
        /// </summary>
        private const string SLOW_XSLT = @"<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns:msxsl='urn:schemas-microsoft-com:xslt' xmlns:wait='urn:wait'>
  <msxsl:script language='C#' implements-prefix='wait'>public string For(double ms) { System.Threading.Thread.Sleep((int)ms); return ""waited""; }</msxsl:script>
  <xsl:output method='text'/>
  <xsl:template match='/'><xsl:value-of select='wait:For(1500)'/></xsl:template>
</xsl:stylesheet>";

        /// <summary>
        /// The constructor stores this at Templates/common.xsl, where the include in HTML_XSLT
        /// finds it; it supplies the named note template.
        /// </summary>
        private const string COMMON_XSL = @"<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>
  <xsl:template name='note'><p class='note'>From the file store</p></xsl:template>
</xsl:stylesheet>";

        /// <summary>
        /// Its report type is named Job summary, matching the ReportFormat rows the tests insert,
        /// so it picks up those stylesheets.
        /// </summary>
        private class JobReport : EntityXSLTReport
        {
            /// <summary>
            /// When set, DoGenerateReport throws it before adding anything, which drives the
            /// failure path.
            /// </summary>
            public Exception fail_with;

            public JobReport() : base(default(EntityType), new SimpleReportType() { name = "Job summary" })
            {
            }

            public override string GetName() { return "Job summary"; }
            public override string GetDescription() { return ""; }
            public override Guid GetGuid() { return Guid.Empty; }
            public override IEnumerable<ScriptInput> GetInputs() { return new List<ScriptInput>(); }
            public override bool CanUserAccess(EntityID user_id, IDatabase database) { return true; }
            public override bool CanUserAccess(EntityID reporting_on_id, EntityID reporter_id, IDatabase database) { return true; }

            /// <summary>
            /// Adds one Job element named from the entity id, with a size of 1536 bytes that the
            /// HTML stylesheet shows as 1.5 KB.
            /// </summary>
            public override void DoGenerateReport(EntityID id, XmlDocument doc, XmlElement parent_elem, Dictionary<string, ScriptInput> inputs, IDatabase db)
            {
                if (fail_with != null)
                {
                    throw fail_with;
                }
                XmlElement job = doc.CreateElement("Job");
                job.SetAttribute("name", "Bridge " + id);
                job.SetAttribute("size", "1536");
                parent_elem.AppendChild(job);
            }
        }

        /// <summary>
        /// Also uses the Job summary type, so it sees the same stored formats even though its name
        /// is Tasks.
        /// </summary>
        private class TaskReport : GlobalXSLTReport
        {
            /// <summary>
            /// Keeps the dictionary DoGenerateReport received, so a test can inspect inputs that
            /// the base class added.
            /// </summary>
            public Dictionary<string, ScriptInput> inputs_seen;

            public TaskReport() : base(new SimpleReportType() { name = "Job summary" })
            {
            }

            public override string GetName() { return "Tasks"; }
            public override string GetDescription() { return ""; }
            public override Guid GetGuid() { return Guid.Empty; }
            public override IEnumerable<ScriptInput> GetInputs() { return new List<ScriptInput>(); }
            public override bool CanUserAccess(EntityID user_id, IDatabase database) { return true; }

            /// <summary>
            /// Names the job after the number of inputs received and gives it a size of 2048 bytes,
            /// shown as 2 KB.
            /// </summary>
            public override void DoGenerateReport(XmlDocument doc, XmlElement parent_elem, Dictionary<string, ScriptInput> inputs, IDatabase db)
            {
                inputs_seen = inputs;
                XmlElement job = doc.CreateElement("Job");
                job.SetAttribute("name", inputs.Count + " inputs");
                job.SetAttribute("size", "2048");
                parent_elem.AppendChild(job);
            }
        }

        private readonly string _output_dir = Path.Combine(Path.GetTempPath(), "synergy-tests-reports");

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and leaves an
        /// empty output folder and the same stored formats.
        /// </summary>
        public ReportTests()
        {
            if (Directory.Exists(_output_dir))
            {
                Directory.Delete(_output_dir, true);
            }
            Directory.CreateDirectory(_output_dir);
            // The 'Other' .csv row belongs to another report type, so GetExtensions for Job
            // summary must leave it out.
            Execute("INSERT INTO ReportFormat (ReportType, Extension, XSLT) VALUES ('Job summary', '.html', ?), ('Other', '.csv', '')", HTML_XSLT);
            Store("Templates/common.xsl", Encoding.UTF8.GetBytes(COMMON_XSL));
            using (IDatabase db = Entities.Databases.Create())
            {
                // This setting becomes the host attribute on the report's root element.
                Entities.Server.SetSetting("HostAddress", "synergy.test.invalid", db);
            }
        }

        /// <summary>
        /// The extension of file_name decides between raw XML and a stored XSLT; entity 12 with no
        /// inputs gives a job named Bridge 12.
        /// </summary>
        private OperationResponse Generate(IEntityReport report, string file_name)
        {
            using (IDatabase db = Entities.Databases.Create())
            {
                return report.GenerateReport(new EntityID(12), new Dictionary<string, ScriptInput>(), Path.Combine(_output_dir, file_name), db);
            }
        }

        [Fact]
        public void AnEntityReportOffersTheServersFormatsAndXml()
        {
            // Only the .html format belongs to Job summary; .xml is added on top of it for the raw
            // document.
            Assert.Equal(new[] { ".html", ".xml" }, new JobReport().GetExtensions());
        }

        [Fact]
        public void AnEntityReportWritesItsRawDocumentToXml()
        {
            Assert.True(Generate(new JobReport(), "job.xml").Ok);
            var doc = new XmlDocument();
            doc.Load(Path.Combine(_output_dir, "job.xml"));
            // The root carries the host setting, MetaData names the application, and the Job
            // element from DoGenerateReport follows.
            Assert.Equal("synergy.test.invalid", doc.DocumentElement.GetAttribute("host"));
            Assert.Equal("Contoso Suite", ((XmlElement)doc.SelectSingleNode("/Report/MetaData/Application")).GetAttribute("name"));
            Assert.Equal("Bridge 12", ((XmlElement)doc.SelectSingleNode("/Report/Job")).GetAttribute("name"));
        }

        [Fact]
        public void AnEntityReportTransformsToAStoredFormatWithTheHelperFunctionsAndTheFileStore()
        {
            // Fills the target with 10000 characters, more than the HTML output, so the last
            // assertion shows the file is replaced and no old bytes are left after the end.
            System.IO.File.WriteAllText(Path.Combine(_output_dir, "job.html"), new string('x', 10000));
            Assert.True(Generate(new JobReport(), "job.html").Ok);
            string html = System.IO.File.ReadAllText(Path.Combine(_output_dir, "job.html"));
            Assert.Contains("<h1>Bridge 12</h1>", html);
            // 1536 bytes formatted by the helper function as 1.5 KB.
            Assert.Contains("<p class=\"size\">1.5 KB</p>", html);
            // use_functions arrives as 1, and working_dir as the helper functions' assembly path.
            Assert.Contains("<p class=\"params\">1;" + new XSLTHelperFunctions().AssemblyPath + "</p>", html);
            // This paragraph can only come from the included template, which is resolved through
            // the file store.
            Assert.Contains("<p class=\"note\">From the file store</p>", html);
            Assert.DoesNotContain("x", html.Substring(html.LastIndexOf("</html>")));
        }

        [Fact]
        public void AFailingReportAnswersAnErrorAndAnUnknownFormatWritesNothing()
        {
            // The thrown exception's message becomes the response message, and the .xml file is
            // not created.
            OperationResponse response = Generate(new JobReport() { fail_with = new Exception("no job data") }, "job.xml");
            Assert.False(response.Ok);
            Assert.Equal("no job data", response.Message);
            Assert.False(System.IO.File.Exists(Path.Combine(_output_dir, "job.xml")));

            // No ReportFormat row exists for .pdf, so the report fails with this message and
            // writes no file.
            response = Generate(new JobReport(), "job.pdf");
            Assert.Equal(new object[] { false, "No XSLT found for extension .pdf" }, new object[] { response.Ok, response.Message });
            Assert.False(System.IO.File.Exists(Path.Combine(_output_dir, "job.pdf")));

            // An XSLT of only a space counts as missing, the same as having no row.
            Execute("INSERT INTO ReportFormat (ReportType, Extension, XSLT) VALUES ('Job summary', '.txt', ' ')");
            response = Generate(new JobReport(), "job.txt");
            Assert.Equal(new object[] { false, "No XSLT found for extension .txt" }, new object[] { response.Ok, response.Message });
        }

        [Fact]
        public void ReportsTransformingTogetherLeaveTheCurrentDirectoryAsTheyFoundIt()
        {
            // Because both reports use the Job summary type, each .txt transform takes at least
            // 1500 ms.
            Execute("INSERT INTO ReportFormat (ReportType, Extension, XSLT) VALUES ('Job summary', '.txt', ?)", SLOW_XSLT);
            string curr_path = Environment.CurrentDirectory;
            // Sets a known current directory so the test can check afterwards that both transforms
            // put it back.
            Environment.CurrentDirectory = _output_dir;
            try
            {
                var entity_report = System.Threading.Tasks.Task.Run(() => Generate(new JobReport(), "job.txt"));
                // Waits until the entity report's transform has changed the current directory, or
                // has finished, so the global report starts while the first transform is still
                // running.
                SpinWait.SpinUntil(() => Environment.CurrentDirectory != _output_dir || entity_report.IsCompleted);
                var global_report = System.Threading.Tasks.Task.Run(() =>
                {
                    using (IDatabase db = Entities.Databases.Create())
                    {
                        // The global report needs a CurrentUser input; the last test shows that it
                        // fails without one.
                        var user = new PrimitiveScriptInput("CurrentUser", "", true, PrimitiveScriptInputType.IntegerList);
                        return new TaskReport().GenerateReport(new Dictionary<string, ScriptInput>() { { "CurrentUser", user } }, Path.Combine(_output_dir, "tasks.txt"), db);
                    }
                });
                Assert.True(entity_report.Result.Ok && global_report.Result.Ok);
                // Both transforms changed and restored the current directory while overlapping,
                // and it must end at the value set before they started.
                Assert.Equal(_output_dir, Environment.CurrentDirectory);
                // With text output, the file holds only the script's return value.
                Assert.Equal("waited", System.IO.File.ReadAllText(Path.Combine(_output_dir, "tasks.txt")));
            }
            finally
            {
                // The current directory is shared by the whole process, so it is restored for the
                // tests that follow.
                Environment.CurrentDirectory = curr_path;
            }
        }

        [Fact]
        public void AGlobalReportAddsTheTasksInputFromTheCurrentUserAndTransforms()
        {
            var report = new TaskReport();
            Assert.Equal(new[] { ".html", ".xml" }, report.GetExtensions());
            var user = new PrimitiveScriptInput("CurrentUser", "The user running it", true, PrimitiveScriptInputType.IntegerList);
            // Same truncation check as for the entity report: the 10000 characters are longer than
            // the output.
            System.IO.File.WriteAllText(Path.Combine(_output_dir, "tasks.html"), new string('x', 10000));
            using (IDatabase db = Entities.Databases.Create())
            {
                Assert.True(report.GenerateReport(new Dictionary<string, ScriptInput>() { { "CurrentUser", user } }, Path.Combine(_output_dir, "tasks.html"), db).Ok);
                // A missing .pdf row and an empty .txt XSLT fail with the same message as for
                // entity reports.
                OperationResponse response = report.GenerateReport(new Dictionary<string, ScriptInput>() { { "CurrentUser", user } }, Path.Combine(_output_dir, "tasks.pdf"), db);
                Assert.Equal(new object[] { false, "No XSLT found for extension .pdf" }, new object[] { response.Ok, response.Message });
                Execute("INSERT INTO ReportFormat (ReportType, Extension, XSLT) VALUES ('Job summary', '.txt', '')");
                response = report.GenerateReport(new Dictionary<string, ScriptInput>() { { "CurrentUser", user } }, Path.Combine(_output_dir, "tasks.txt"), db);
                Assert.Equal(new object[] { false, "No XSLT found for extension .txt" }, new object[] { response.Ok, response.Message });
            }
            // The base class added a Tasks input, a PrimitiveScriptInput that copies CurrentUser's
            // name, description and optional flag; with CurrentUser that makes the two inputs in
            // the job name.
            ScriptInput tasks = report.inputs_seen["Tasks"];
            Assert.IsType<PrimitiveScriptInput>(tasks);
            Assert.Equal(new object[] { "CurrentUser", "The user running it", true }, new object[] { tasks.name, tasks.description, tasks.is_optional });
            string html = System.IO.File.ReadAllText(Path.Combine(_output_dir, "tasks.html"));
            Assert.Contains("<h1>2 inputs</h1>", html);
            // 2048 bytes formatted as 2 KB.
            Assert.Contains("<p class=\"size\">2 KB</p>", html);
            Assert.DoesNotContain("x", html.Substring(html.LastIndexOf("</html>")));

            using (IDatabase db = Entities.Databases.Create())
            {
                // Without a CurrentUser input the global report does not succeed, even for raw
                // XML.
                Assert.False(report.GenerateReport(new Dictionary<string, ScriptInput>(), Path.Combine(_output_dir, "none.xml"), db).Ok);
            }
        }
    }
}
