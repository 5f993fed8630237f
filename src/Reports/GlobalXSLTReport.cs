/*
 * Produces reports that are not tied to one entity, following the same XML-then-XSLT path as the
 * entity reports. GenerateReport sets the application metadata, runs the BuildParameters hook and
 * starts the report document. It makes sure a Tasks input exists, then has the subclass write the
 * body through DoGenerateReport. The document is saved to a temporary file. That file is moved
 * into place for a .xml output, or PerformTransform applies the stylesheet stored for the report
 * format matching the output extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;
using Contracts.IO;
using System.Xml.Xsl;
using System.Reflection;
using SynergyServerScripting.Entities;

namespace SynergyServerScripting.Reports
{
    /// <summary>
    /// Subclasses provide the name, inputs, access check and body; the saving, transform and
    /// logging are shared here.
    /// </summary>
    public abstract class GlobalXSLTReport : IReport, ILogger
    {
        #region Constructor
        public GlobalXSLTReport(SimpleReportType type)
        {
            // The report type is fixed at construction and decides which stored formats and
            // stylesheets apply.
            ReportType = type;
        }
        #endregion




        #region Abstract Methods
        public abstract string GetName();        
        public abstract string GetDescription();
        public abstract Guid GetGuid();
        public abstract IEnumerable<ScriptInput> GetInputs();
        public abstract bool CanUserAccess(EntityID user_id, IDatabase database);
        /// <summary>
        /// Writes the report body under parent_elem. Unlike the entity variant it receives no
        /// entity ID, only the inputs and database.
        /// </summary>
        public abstract void DoGenerateReport(XmlDocument doc, XmlElement parent_elem, Dictionary<string, ScriptInput> inputs, IDatabase db);
        #endregion




        #region Interface Methods
        public SimpleReportType ReportType
        {
            get;
            private set;
        }
        /// <summary>
        /// Uses a database connection it opens and disposes itself. It lists each configured format
        /// extension for ReportType and then adds .xml.
        /// </summary>
        public List<string> GetExtensions()
        {
            using(var db = Databases.Create())
            {
                var rpts = Server.GetSimpleReportFormats(null, ReportType, db).Select(x => x.extension).ToList();
                rpts.Add(".xml");        // We have a extra hard coded xml option because we want the raw report output available for debugging
                return rpts;
            }
        }
        #endregion




        #region Virtual Methods
        /// <summary>
        /// Called after Parameters is recreated and before BeginReportDocument reads it, so a
        /// subclass can extend the parameters here. Empty by default.
        /// </summary>
        public virtual void BuildParameters(Dictionary<string, ScriptInput> inputs)
        {        
        }
        #endregion


        
        #region Public Methods - IReport
        public Contracts.Responses.OperationResponse GenerateReport(Dictionary<string, ScriptInput> inputs, string output_file, IDatabase db)
        {
            XmlDocument doc = new XmlDocument();
            // Recreated per call; the previous report's parameters are discarded.
            Parameters = new ReportParameters();
            ReportApplicationData app = Parameters.MetaData.Application;
            app.Application = "Contoso Suite";          
            Assembly assembly = typeof(IReport).Assembly;
            string application_build = assembly.GetName().Version.ToString();
            // Version and last write time come from the assembly defining IReport. The time is
            // converted to UTC before storing.
            DateTime build_time = Contracts.IO.File.GetLastWriteTime(assembly.Location);
            app.ApplicationBuild = application_build;
            app.ApplicationDateUTC = build_time.ToUniversalTime();
            app.ApplicationPath = Environment.CommandLine;
            app.Manufacturer = "Contoso Software";
            app.ManufacturerURL = new Uri("https://www.contoso.example/");
            app.Name = "Contoso Suite";
            BuildParameters(inputs);
            // Exceptions from BuildParameters or from starting the document are not caught here
            // and propagate to the caller.
            var root_elem = Contracts.Data.Report.BeginReportDocument(doc, Parameters, Server.GetSetting("HostAddress"));
            try
            {
                // When the caller gave no Tasks input, one is created as an integer-list input
                // with the same name, description and optional flag as CurrentUser.
                // DoGenerateReport can then rely on the key existing.
                if(!inputs.ContainsKey("Tasks"))
                {
                    // This lookup is inside the try, so inputs lacking CurrentUser come back as an
                    // error response rather than an exception.
                    PrimitiveScriptInput psi = new PrimitiveScriptInput(inputs["CurrentUser"].name, inputs["CurrentUser"].description, inputs["CurrentUser"].is_optional, PrimitiveScriptInputType.IntegerList);
                    inputs["CurrentUser"].Clone();
                    // The caller's dictionary itself gains the Tasks entry, so it is still there
                    // after this call returns.
                    inputs.Add("Tasks", psi);
                }

                DoGenerateReport(doc, root_elem, inputs, db);
            }
            catch(Exception ex) {
                // Any failure while building the body returns code -1 with the exception text, and
                // no file is written.
                return OperationResponse.Error(-1,ex.Message);
            }
            // A GUID file name under the temp path keeps each report's intermediate XML separate.
            string tmpname = Contracts.IO.Path.Combine(Contracts.TempPathHelper.Instance.TempPath, System.Guid.NewGuid().ToString());
            try
            {
                doc.Save(tmpname);
                // Case-insensitive: report.Xml is also treated as raw output and not transformed.
                if(string.Compare(Contracts.IO.Path.GetExtension(output_file), ".xml", true) == 0)
                {
                    Contracts.IO.File.Move(tmpname, output_file, false);
                    return new OperationResponse();
                }
                // Non-XML outputs go through the stylesheet for their extension. Errors there
                // return code -1 with the message.
                PerformTransform(output_file, tmpname, db);
            }
            catch(Exception ex) { return OperationResponse.Error(-1,ex.Message); }
            finally
            {
                // Runs on every exit path from the try, so it also runs after a successful move.
                Contracts.IO.File.Delete(tmpname, false);
            }
            return new OperationResponse();
        }
        #endregion




        #region Properties
        public ReportParameters Parameters { get; private set; }
        #endregion




        #region Private Methods
        /// <summary>
        /// Throws when no stored format matches the output's extension or when that format's
        /// stylesheet is blank. Otherwise it streams xml_file through the compiled stylesheet into
        /// output_file.
        /// </summary>
        private void PerformTransform(string output_file, string xml_file, IDatabase db)
        {
            // Find the matching extension
            string ext = Contracts.IO.Path.GetExtension(output_file);
            // The first format whose extension equals the output's, ignoring case, is used.
            SimpleReportFormat srf = Server.GetSimpleReportFormats(null, ReportType, db).FirstOrDefault(x => string.Compare(ext, x.extension, true) == 0);
            if(srf == null)
                throw new Exception("No XSLT found for extension " + ext);

            string xslt = Server.GetSimpleReportXSLT(srf.format_id, db);
            if(!string.IsNullOrWhiteSpace(xslt))
            {
                var xslt_transformer = new XslCompiledTransform();
                // The output file is opened before the stylesheet is compiled, so it exists,
                // possibly empty, if compilation throws.
                using(var output_stream = System.IO.File.Create(output_file))
                {
                    using(var input_stream = System.IO.File.OpenRead(xml_file))
                    {
                        using(var reader = XmlReader.Create(input_stream))
                        {
                            var rd_settings = new XmlReaderSettings();
                            // The stylesheet text may contain a DTD, which is parsed. The null
                            // resolver means no external resource is loaded while reading it.
                            rd_settings.DtdProcessing = DtdProcessing.Parse;
                            rd_settings.XmlResolver = null;
                            using(var xsl = XmlReader.Create(new StringReader(xslt), rd_settings))
                            {
                                // document() and script blocks are both enabled for the
                                // stylesheet.
                                XsltSettings full_enable = new XsltSettings();
                                full_enable.EnableDocumentFunction = true;
                                full_enable.EnableScript = true;

                                using(var resolver = new ReportXSLTResolver(this))
                                {
                                    // Compiled with a resolver constructed from this report and
                                    // disposed after the transform.
                                    xslt_transformer.Load(xsl, full_enable, resolver);
                                    XsltArgumentList args = new XsltArgumentList();
                                    // Registers the helper functions for stylesheet calls under
                                    // the given namespace. use_functions is passed as 1 alongside.
                                    args.AddExtensionObject("http://www.oblazo.com/schema/xml12dSynergy-1.0/Functions", new XSLTHelperFunctions());                    
                                    args.AddParam("use_functions","","1");

                                    // Separate instance used only for its AssemblyPath, passed as
                                    // working_dir and used as the current directory.
                                    var func = new XSLTHelperFunctions();
                                    args.AddParam("working_dir","",func.AssemblyPath);

                                    // The current directory is the process's: one transform at a time runs in the assembly's folder
                                    lock (ReportXSLTResolver._current_directory_lock)
                                    {
                                        // Same lock object as the entity report class, so a
                                        // directory change here never overlaps one there.
                                        string curr_path = Environment.CurrentDirectory;
                                        Environment.CurrentDirectory = func.AssemblyPath;
                                        try
                                        {
                                            xslt_transformer.Transform(reader, args, output_stream);
                                        }
                                        finally
                                        {
                                            // The finally puts the original directory back even
                                            // when the transform throws.
                                            Environment.CurrentDirectory = curr_path;                            
                                        }
                                    }
                                }
                            }
                        }
                    }                    
                }                
            }
            else
                throw new Exception("No XSLT found for extension " + ext);
        }
        #endregion




        #region IDisposable
        /// <summary>
        /// Nothing to release; every stream and connection is scoped inside its method.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion




        #region ILogger
        public void LogMessage(string message, LogLevel level)
        {
            SynergyServerScripting.Entities.Server.LogMessage(message, level);
        }

        public void LogException(string message, Exception ex)
        {
            // Logs as "message - exception message" at Error level, without the stack trace.
            SynergyServerScripting.Entities.Server.LogMessage(message + " - " +  ex.Message, LogLevel.Error);
        }

        public void LogException(Exception ex)
        {
            LogException("An unhandled exception occurred!", ex);
        }
        #endregion
    }
}
