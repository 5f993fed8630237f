/*
 * Defines what a connector describer exposes, from name and default mappings to feature support
 * and its assembly's file name. The generic form ties it to engine type T and redeclares three
 * members; one public method in an implementer satisfies both.
 */
using System.Collections.Generic;
using System.Reflection;
using Contracts.Data;

namespace SynergyServerScripting.Connectors
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
	public interface IConnectorDescriber
	{
		string GetFriendlyName();
		IList<ConnectorConfigInfo> GetDefaultConfig();
		IList<ConnectorDefaultMapping> GetDefaultMappings();
		byte[] GetLogoSmall(ILogger logger);
		byte[] GetLogoLarge(ILogger logger);
		string GetDownloadLink();
		ConnectorManualModeSetup GetTestModeSetup();
		ConnectorCustomFieldSettings GetCustomFieldSettings();
		bool ConnectionTestSupported();

		string InAssemblyNamed();
	}

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public interface IConnectorDescriber<T> : IConnectorDescriber where T : IConnectorEngine
	{
		string GetFriendlyName();
		IList<ConnectorConfigInfo> GetDefaultConfig();
		IList<ConnectorDefaultMapping> GetDefaultMappings();
	}
}
