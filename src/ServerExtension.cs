/*
 * Base class for named extensions that the web client can call. A subclass passes its name and
 * Guid to the constructor and implements Check, Execute, Query and Install, each returning an
 * ExtensionResponse. GetExtensionData reads a stored string for an extension from the
 * ExtensionData table.
 */
using System;
using System.Linq;
using Contracts.Responses;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting
{
    /// <summary>
    /// These can be called from the client side web interface
    /// to perform custom actions.
    /// 
    /// Use sparingly as this can allow a large bypass to the normal flows of the system
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ServerExtension
    {
        private string _extension_name = "";
        private Guid _extension_guid = Guid.Empty;

        protected ServerExtension(string name, Guid guid)
        {
            _extension_name = name;
            _extension_guid = guid;
        }

        public abstract ExtensionResponse Check(EntityID user_id, string custom_data, IDatabase database);
        public abstract ExtensionResponse Execute(EntityID user_id, string custom_data, IDatabase database);
        public abstract ExtensionResponse Query(EntityID user_id, string custom_data, IDatabase database);
        public abstract ExtensionResponse Install(IDatabase db);

        /// <summary>
        /// Looks up FieldData for the extension Guid and field name. ExecuteScalar reads the first
        /// column of the first row, so if several rows match, only one is returned.
        /// </summary>
        public static string GetExtensionData(Guid extension_id, string field_name, IDatabase database)
        {
            // The field name is compared with LIKE, so % or _ in field_name act as wildcards. The
            // two ? parameters are positional and must be added in the order they appear.
            string sql = "SELECT FieldData FROM ExtensionData WHERE FieldName like ? AND ExtensionGUID = ?";
            var db_cmd = database.CreateCommand(sql);
            db_cmd.AddParameter("?", field_name);
            db_cmd.AddParameter("?", extension_id);

            var res = db_cmd.ExecuteScalar();
            // A missing row gives null and a NULL column gives DBNull; both are reported as null,
            // and any other value goes through ToString.
            if (res == null || res == DBNull.Value)
            {
                return null;
            }
            return res.ToString();
        }

        public string ExtensionName
        {
            get
            {
                return _extension_name;
            }
        }

        public Guid ExtensionGuid
        {
            get
            {
                return _extension_guid;
            }
        }
    }
}
