/*
 * Tests of the connector base classes, run through JobsEngine and JobsDescriber, subclasses that
 * expose protected helpers of BaseConnectorEngine and BaseConnectorDescriber as public members. A
 * test sets the engine's public fields (revision, failure, jobs) and then calls ExtractData. The
 * tests expect that call to reject another revision, to surface a failure from MyExtractData, and
 * on a manual test run to apply test mode filtering. ListLogger records each log line as "Level:
 * message" for the assertions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using Contracts.Data;
using Contracts.Data.ImportModel;
using SynergyServerScripting.Connectors;
using Xunit;
using Attribute = Contracts.Data.ImportModel.Attribute;

namespace SynergyServerScripting.Tests
{
    public class ConnectorTests
    {
        public class ListLogger : ILogger
        {
            public List<string> lines = new List<string>();

            public void LogMessage(string message, LogLevel level)
            {
                lines.Add(level + ": " + message);
            }
        }

        public class JobsEngine : BaseConnectorEngine
        {
            /// <summary>
            /// The tests expect 9 to be the revision the server accepts; 8 makes ExtractData throw.
            /// </summary>
            public int engine_revision = 9;
            /// <summary>
            /// When set, MyExtractData throws it instead of returning a model, so a test can check
            /// how ExtractData reports the inner error.
            /// </summary>
            public Exception fail_with;
            /// <summary>
            /// Only these folders are filtered in test mode; a test adds the jobs before calling
            /// ExtractData.
            /// </summary>
            public List<Folder> jobs = new List<Folder>();

            public JobsEngine(ConnectorInfo connector_instance, ILogger logger, ConnectorRunType run_type, List<ConnectorManualModeSetting> manual_mode_settings = null, List<ConnectorMappingExclusion> mapping_exclusions = null)
                : base(connector_instance, logger, run_type, manual_mode_settings, mapping_exclusions)
            {
            }

            protected override int EngineRevision { get { return engine_revision; } }

            public override ModelRoot MyExtractData()
            {
                if (fail_with != null)
                {
                    throw fail_with;
                }
                return new ModelRoot();
            }

            protected override void ApplyTestModeFiltering(ModelRoot import_model)
            {
                // GetTestModeSetting reads the manual mode setting of that name, "J2" in the
                // manual test below; each job whose Name equals it is marked, and the list names
                // the source fields whose referenced entities are marked too, so Acme, the Client
                // of J2, is included.
                string job = GetTestModeSetting("Job");
                MarkFilterEntityIncluded(jobs, f => f.Name == job, new List<string>() { "Client", "Unmapped" });
            }

            public override ConnectorLicenseDetail GetLicenseDetail()
            {
                return new ConnectorLicenseDetail();
            }

            /// <summary>
            /// Per the tests, CreateAttrib builds an attribute for a mapped source field,
            /// ResolveMappedAttrib finds that attribute on an entity, EntityIsExcluded checks the
            /// exclusion list and CreateFolder makes a named folder with no subfolders or
            /// associations.
            /// </summary>
            public Attribute Attrib(string source_field, object value) { return CreateAttrib(source_field, value); }
            public IAttribute Mapped(AttributedImportEntity entity, string source_field) { return ResolveMappedAttrib(entity, source_field); }
            public bool Excluded(ConnectorMappingEntityType type) { return EntityIsExcluded(type); }
            public Folder Job(string name) { return CreateFolder(name, new List<Contracts.Data.ImportModel.File>(), new AttributeList()); }
        }

        public class JobsDescriber : BaseConnectorDescriber<JobsEngine>
        {
            public override string GetFriendlyName() { return "Jobs"; }
            public override IList<ConnectorConfigInfo> GetDefaultConfig() { return new List<ConnectorConfigInfo>(); }
            public override IList<ConnectorDefaultMapping> GetDefaultMappings() { return new List<ConnectorDefaultMapping>(); }
            public override string GetDownloadLink() { return ""; }
            public static byte[] ImageBytes(Stream stream) { return GetResourceImageBytes(stream); }
        }

        /// <summary>
        /// Client is mapped to attribute 5; Retired has an attribute id but a null attributeid_id,
        /// which the tests expect to count as not mapped.
        /// </summary>
        private static ConnectorInfo Mappings()
        {
            var info = new ConnectorInfo();
            info.mappings.Add(new ConnectorMappingInfo() { source_field = "Client", attributeid = new EntityID(5), attributeid_id = 5 });
            info.mappings.Add(new ConnectorMappingInfo() { source_field = "Retired", attributeid = new EntityID(6), attributeid_id = null });
            return info;
        }

        [Fact]
        public void ExtractDataAnswersTheModelOfAnEngineOfTheServersRevision()
        {
            var logger = new ListLogger();
            ModelRoot model = new JobsEngine(Mappings(), logger, ConnectorRunType.Scheduled).ExtractData();
            Assert.False(model.IsTestMode);
            // A scheduled run is not test mode, and the single log line expected names the
            // engine's application domain.
            Assert.StartsWith("Info: ConnectorEngine appdomain is ", logger.lines.Single());
        }

        [Fact]
        public void ExtractDataFailsForAnotherRevisionAndNamesTheInnermostError()
        {
            var old = new JobsEngine(Mappings(), null, ConnectorRunType.Scheduled) { engine_revision = 8 };
            // The mismatch surfaces as a plain Exception whose message is the inner exception's
            // type name, a colon and its message.
            Assert.Equal("SynergyServerScripting.Connectors.ConnectorOutOfDateException: Your version of Synergy Server and of this connector are not compatible. Download and install the correct connector version. Connector aborted.",
                Assert.Throws<Exception>(() => old.ExtractData()).Message);

            var failing = new JobsEngine(Mappings(), null, ConnectorRunType.Scheduled) { fail_with = new Exception("API failed", new InvalidOperationException("bad token")) };
            // With two levels only the innermost exception appears; the outer "API failed" is
            // dropped.
            Assert.Equal("System.InvalidOperationException: bad token", Assert.Throws<Exception>(() => failing.ExtractData()).Message);
        }

        [Fact]
        public void AManualTestRunMarksTheChosenEntityAndItsMappedValues()
        {
            var logger = new ListLogger();
            var settings = new List<ConnectorManualModeSetting>() { new ConnectorManualModeSetting() { Name = "Job", Value = "J2" } };
            var engine = new JobsEngine(Mappings(), logger, ConnectorRunType.ManualTest, settings);
            // Acme is a folder too, so it can be the Client value of each job and be marked
            // through that reference.
            var client = engine.Job("Acme");
            foreach (string name in new[] { "J1", "J2" })
            {
                var job = engine.Job(name);
                job.Attributes.Add(engine.Attrib("Client", client));
                engine.jobs.Add(job);
            }

            ModelRoot model = engine.ExtractData();

            Assert.True(model.IsTestMode);
            // The engine is expected to take the manual mode settings out of the list it was
            // given, leaving it empty.
            Assert.Empty(settings);
            // Only J2 matches the Job setting, so only it is marked among the jobs.
            Assert.Equal(new[] { false, true }, engine.jobs.Select(j => j.IncludedInTestMode));
            Assert.True(client.IncludedInTestMode);
            // Unmapped has no mapping, so filtering logs that it is skipped rather than failing
            // the run.
            Assert.Contains("Info: Source field 'Unmapped' not included in test mode - No mapping found for source field 'Unmapped'. Update connector mappings in Synergy Admin", logger.lines);
        }

        [Fact]
        public void MappedFieldsResolveToTheirAttributesAndUnmappedOnesFail()
        {
            var engine = new JobsEngine(Mappings(), null, ConnectorRunType.Scheduled);
            Attribute client = engine.Attrib("Client", "Acme");
            Assert.Equal(new EntityID(5), client.AttributeID);
            Assert.Equal("Acme", client.Value);
            // Retired is dropped because its attributeid_id is null, and Nothing has no mapping at
            // all; both give null rather than throwing.
            Assert.Null(engine.Attrib("Retired", "x"));
            Assert.Null(engine.Attrib("Nothing", "x"));

            Folder job = engine.Job("J1");
            // Resolving throws until the job holds an attribute for the field, and afterwards
            // answers that same instance.
            Assert.Throws<MappingException>(() => engine.Mapped(job, "Client"));
            job.Attributes.Add(client);
            Assert.Same(client, engine.Mapped(job, "Client"));
            Assert.Equal("No mapping found for source field 'Retired'. Update connector mappings in Synergy Admin",
                Assert.Throws<MappingException>(() => engine.Mapped(job, "Retired")).Message);
            Assert.Equal(new object[] { "J1", 0, 0 }, new object[] { job.Name, job.Folders.Count, job.Associations.Count });
        }

        [Fact]
        public void ExclusionsPreloadAttributesAndConnectionTestFollowTheDefaults()
        {
            var exclusions = new List<ConnectorMappingExclusion>() { new ConnectorMappingExclusion() { mapping_entity_type = ConnectorMappingEntityType.File } };
            var engine = new JobsEngine(Mappings(), new ListLogger(), ConnectorRunType.Scheduled, null, exclusions);
            // Only types in the exclusion list are excluded, and a null list excludes nothing.
            Assert.True(engine.Excluded(ConnectorMappingEntityType.File));
            Assert.False(engine.Excluded(ConnectorMappingEntityType.Folder));
            Assert.False(new JobsEngine(Mappings(), null, ConnectorRunType.Scheduled).Excluded(ConnectorMappingEntityType.File));

            // These are the base class defaults: no preload attributes and no connection testing.
            Assert.Null(engine.ExtractPreLoadAttributes());
            Assert.Equal("System.Exception: This connector does not support connection testing.", Assert.Throws<Exception>(() => engine.ConnectionTest()).Message);
        }

        [Fact]
        public void TheServerRunsTheEngineInAnAppDomainOfItsOwn()
        {
            // The new domain copies the current setup so it can load the test assembly.
            AppDomain domain = AppDomain.CreateDomain("Jobs connector", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The engine is built inside the other domain and used through a proxy; its
                // constructor arguments cross the domain boundary, and the logger is passed as
                // null.
                var engine = (IConnectorEngine)domain.CreateInstanceAndUnwrap(typeof(JobsEngine).Assembly.FullName, typeof(JobsEngine).FullName, false, 0, null,
                    new object[] { Mappings(), null, ConnectorRunType.Scheduled, null, null }, null, null);
                Assert.NotNull(engine.ExtractData());
                // After a call over the proxy the engine's remoting lease is expected to still be
                // active.
                Assert.Equal(LeaseState.Active, engine.GetLease().CurrentState);
            }
            finally
            {
                // Unloading in finally frees the domain and the engine in it even when an
                // assertion fails.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void TheDescriberAnswersItsDefaults()
        {
            var describer = new JobsDescriber();
            Assert.False(describer.GetTestModeSetup().IsSupported);
            Assert.False(describer.GetCustomFieldSettings().IsSupported);
            Assert.False(describer.ConnectionTestSupported());
            Assert.Null(describer.GetLogoSmall(null));
            Assert.Null(describer.GetLogoLarge(null));
            // InAssemblyNamed answers the file name of the assembly that declares the describer.
            Assert.Equal("SynergyServerScripting.Tests.dll", describer.InAssemblyNamed());
            Assert.Equal(new byte[] { 1, 2, 3 }, JobsDescriber.ImageBytes(new MemoryStream(new byte[] { 1, 2, 3 })));
            // A null stream gives null rather than an exception.
            Assert.Null(JobsDescriber.ImageBytes(null));
        }
    }
}
