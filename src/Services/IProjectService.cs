/*
 * Returns, per job ID, a list of attribute ID and value pairs for the requested attributes, read
 * through the given database.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Services
{
	public interface IProjectService
	{
		Dictionary<EntityID, List<Tuple<EntityID, AttributeValue>>> GetProjectAttributeValues(HashSet<EntityID> job_ids, HashSet<EntityID> attribute_ids, IDatabase db);
	}
}
