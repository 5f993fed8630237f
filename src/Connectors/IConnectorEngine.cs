/*
 * Defines the calls made on a connector engine: data and pre-load attribute extraction, license
 * details, a post-import hook, connection test, version check and the remoting lease.
 * BaseConnectorEngine implements it.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Lifetime;
using Contracts.Data;
using Contracts.Data.ImportModel;

namespace SynergyServerScripting.Connectors
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IConnectorEngine
	{
		ModelRoot ExtractData();

		List<ConnectorCustomField> ExtractPreLoadAttributes();
		ConnectorLicenseDetail GetLicenseDetail();
		void OnAfterImport();
		void ConnectionTest();
		bool SkipJobNamingRules();

		ILease GetLease();

		Dictionary<string, string> RequiredServerSettings { get; set; }

		void CheckVersion();

		int MinClientRevision { get; }
	}
}
