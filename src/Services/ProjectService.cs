/*
 * Implements IProjectService by passing lookups of attribute values, for the given jobs and
 * attributes, straight to the Project entity class.
 */
using Contracts.Data;
using Contracts.Databases;
using SynergyServerScripting.Entities;
using System;
using System.Collections.Generic;

namespace SynergyServerScripting.Services
{
    public class ProjectService : IProjectService
    {
        public Dictionary<EntityID, List<Tuple<EntityID, AttributeValue>>> GetProjectAttributeValues(HashSet<EntityID> job_ids, HashSet<EntityID> attribute_ids, IDatabase db)
        {
            return SynergyServerScripting.Entities.Project.GetProjectAttributeValues(job_ids, attribute_ids, db);
        }
    }
}
