/*
 * Implements IAttributeService by handing requests for the names of the given attribute IDs
 * straight to the Attribute entity class.
 */
using Contracts.Data;
using Contracts.Databases;
using SynergyServerScripting.Entities;
using System;
using System.Collections.Generic;

namespace SynergyServerScripting.Services
{
    public class AttributeService : IAttributeService
    {
        public List<Tuple<EntityID, string>> GetAttributeNames(List<EntityID> ids, IDatabase db)
        {
            return SynergyServerScripting.Entities.Attribute.GetAttributeNames(ids, db);
        }
    }
}
