/*
 * Declare the report contracts. IBaseReport carries the shared metadata, the input list and a
 * per-user access check. IEntityReport adds an entity type and generates a report for one entity
 * ID, checking access for both the reported-on entity and the reporter. IReport generates without
 * an entity. Both take string-keyed ScriptInput values, an output file string and the database.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;

namespace SynergyServerScripting
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public interface IBaseReport
    {
		string GetName();
		string GetDescription();
		Guid GetGuid();
		List<string> GetExtensions();
		IEnumerable<ScriptInput> GetInputs();

		bool CanUserAccess(EntityID user_id, IDatabase database);
    }

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IEntityReport : IBaseReport
    {
		EntityType EntityType { get; }

        OperationResponse GenerateReport(EntityID entity_id, Dictionary<string, ScriptInput> inputs, string output_file, IDatabase database);
		bool CanUserAccess(EntityID reporting_on_id, EntityID reporter_id, IDatabase database);
    }

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IReport : IBaseReport
    {
		OperationResponse GenerateReport(Dictionary<string, ScriptInput> inputs, string output_file, IDatabase database);
    }
}
