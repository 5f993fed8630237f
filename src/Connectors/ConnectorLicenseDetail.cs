/*
 * Holds a connector's license ID and whether a license is required, as returned by
 * GetLicenseDetail.
 */
using System;
using System.Reflection;

namespace SynergyServerScripting.Connectors
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ConnectorLicenseDetail : MarshalByRefObject
	{
		public Guid ConnectorLicenseId { get; set; }

		public bool RequiresLicense { get; set; }
	}
}
