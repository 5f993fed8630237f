// Stand-in for the Synergy server's entity classes: the server methods the SDK's own code calls,
// answering from the stand-in's database and file store.
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Contracts.Databases;
using Databases;
using SynergyServerScripting;

namespace SynergyServer.Entities
{
    public static class Attribute
    {
        [ScriptableMethod]
        public static List<Tuple<EntityID, string>> GetAttributeNames(List<EntityID> ids, IDatabase db)
        {
            var names = new Dictionary<EntityID, string>();
            using (var reader = ((DBCommand)db.CreateCommand("SELECT AttributeID, Name FROM Attribute")).ExecuteReader())
            {
                while (reader.Read())
                {
                    names[new EntityID(reader.GetInt64(0))] = reader.GetString(1);
                }
            }
            return ids.Where(names.ContainsKey).Select(id => Tuple.Create(id, names[id])).ToList();
        }
    }

    public static class Project
    {
        [ScriptableMethod]
        public static Dictionary<EntityID, List<Tuple<EntityID, AttributeValue>>> GetProjectAttributeValues(HashSet<EntityID> project_ids, HashSet<EntityID> attribute_ids, IDatabase db)
        {
            var values = project_ids.ToDictionary(id => id, id => new List<Tuple<EntityID, AttributeValue>>());
            using (var reader = ((DBCommand)db.CreateCommand("SELECT ProjectID, AttributeID, Value FROM ProjectAttributeValue ORDER BY AttributeID")).ExecuteReader())
            {
                while (reader.Read())
                {
                    var project_id = new EntityID(reader.GetInt64(0));
                    var attribute_id = new EntityID(reader.GetInt64(1));
                    if (values.ContainsKey(project_id) && attribute_ids.Contains(attribute_id))
                    {
                        values[project_id].Add(Tuple.Create(attribute_id, new AttributeValue() { Value = reader.GetValue(2) }));
                    }
                }
            }
            return values;
        }
    }
}
