/*
 * Gives connector describers a base class: they report a connector's name, default configuration
 * and mappings, logos and download link for the engine type T. Subclasses must supply the name,
 * configuration, mappings and link. Every other feature defaults to off or null, so a subclass
 * overrides only what it supports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Contracts;
using Contracts.Data;

namespace SynergyServerScripting.Connectors
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public abstract class BaseConnectorDescriber<T> : MarshalByRefObject, IConnectorDescriber<T> where T : IConnectorEngine
	{
		public abstract string GetFriendlyName();
		public abstract IList<ConnectorConfigInfo> GetDefaultConfig();
		public abstract IList<ConnectorDefaultMapping> GetDefaultMappings();
		public virtual byte[] GetLogoSmall(ILogger logger)
		{
			return null;
		}
		public virtual byte[] GetLogoLarge(ILogger logger)
		{
			return null;
		}
		public abstract string GetDownloadLink();

		/// <summary>
		/// Reads the whole stream into an array, or returns null for a null stream; disposing the
		/// BinaryReader also closes the stream.
		/// </summary>
		protected static byte[] GetResourceImageBytes(Stream stream)
		{
			if (stream != null)
			{
				using (var binReader = new BinaryReader(stream))
				{
					return binReader.ReadBytes((int) stream.Length);
				}
			}
			return null;
		}

		public virtual ConnectorManualModeSetup GetTestModeSetup()
		{
			var response = new ConnectorManualModeSetup();
			response.IsSupported = false;

			return response;
		}

		public virtual ConnectorCustomFieldSettings GetCustomFieldSettings()
		{
			var response = new ConnectorCustomFieldSettings();
			response.IsSupported = false;

			return response;
		}

		public virtual bool ConnectionTestSupported()
		{
			return false;
		}

		public string InAssemblyNamed()
		{
			return Contracts.IO.Path.GetFileName(GetType().Assembly.Location);
		}
	}
}
