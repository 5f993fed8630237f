/*
 * Declares the exceptions connector code raises: MappingException for a source field without a
 * usable attribute mapping, and a serializable ConnectorOutOfDateException, which CheckVersion
 * throws when revisions differ or cannot be read.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace SynergyServerScripting.Connectors
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class MappingException : Exception
	{
		public MappingException(string message) : base(message)
		{
		}
	}

	[Serializable]
	public class ConnectorOutOfDateException : Exception
	{
		public ConnectorOutOfDateException()
		{
		}

		public ConnectorOutOfDateException(string message)
			: base(message)
		{
		}

		public ConnectorOutOfDateException(string message, Exception inner)
			: base(message, inner)
		{
		}

		public ConnectorOutOfDateException(Exception inner)
			: base("You appear to be using an out of date connector. Download the most recent connector from the oblazo Synergy website and try again.", inner)
		{
		}

		/// <summary>
		/// Serialization constructor, needed for the exception to be deserialized.
		/// </summary>
		protected ConnectorOutOfDateException(
			SerializationInfo info,
			StreamingContext context)
			: base(info, context)
		{
		}
	}
}
