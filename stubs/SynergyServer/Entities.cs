// Stand-in for the Synergy server's entity classes: the server methods the SDK's own code calls,
// answering from the stand-in's database and file store.
using System;
using System.Collections.Generic;
using System.IO;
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
            using (var reader = DBConnection.Command(db, "SELECT AttributeID, Name FROM Attribute").ExecuteReader())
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
            using (var reader = DBConnection.Command(db, "SELECT ProjectID, AttributeID, Value FROM ProjectAttributeValue ORDER BY AttributeID").ExecuteReader())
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

        [ScriptableMethod]
        public static EntityID GetProjectIDFromPath(string project_path, bool all_parts_are_projects, IDatabase db)
        {
            object id = DBConnection.Command(db, "SELECT ProjectID FROM Project WHERE Path = ?", project_path.Trim('/')).ExecuteScalar();
            return id == null ? null : new EntityID((long)id);
        }

        [ScriptableMethod]
        public static byte[] GetProjectCoverImage(EntityID id, IDatabase db)
        {
            return DBConnection.Command(db, "SELECT CoverImage FROM Project WHERE ProjectID = ?", id.id).ExecuteScalar() as byte[];
        }
    }

    public static class TDProject
    {
        [ScriptableMethod]
        public static TDProjectInfo GetTDProjectFromPath(string path, EntityID user_id, IDatabase db)
        {
            using (var reader = DBConnection.Command(db, "SELECT TDProjectID, Version FROM TDProject WHERE Path = ?", path.Trim('/')).ExecuteReader())
            {
                return reader.Read() ? new TDProjectInfo() { id = new EntityID(reader.GetInt64(0)), version = reader.GetInt32(1) } : null;
            }
        }

        [ScriptableMethod]
        public static byte[] GetTDProjectPreviewImage(EntityID project_id, int version, IDatabase db)
        {
            return DBConnection.Command(db, "SELECT PreviewImage FROM TDProject WHERE TDProjectID = ? AND Version = ?", project_id.id, version).ExecuteScalar() as byte[];
        }
    }

    public static class Report
    {
        [ScriptableMethod]
        public static List<SimpleReportFormat> GetSimpleReportFormats(EntityID project_id, SimpleReportType report, IDatabase db)
        {
            var formats = new List<SimpleReportFormat>();
            using (var reader = DBConnection.Command(db, "SELECT FormatID, Extension FROM ReportFormat WHERE ReportType = ? ORDER BY FormatID", report.name).ExecuteReader())
            {
                while (reader.Read())
                {
                    formats.Add(new SimpleReportFormat() { format_id = new EntityID(reader.GetInt64(0)), extension = reader.GetString(1) });
                }
            }
            return formats;
        }

        [ScriptableMethod]
        public static string GetSimpleReportXSLT(EntityID format_id, IDatabase db)
        {
            return DBConnection.Command(db, "SELECT XSLT FROM ReportFormat WHERE FormatID = ?", format_id.id).ExecuteScalar() as string;
        }
    }

    public static class Admin
    {
        [ScriptableMethod]
        public static byte[] GetCompanyLogo(IDatabase db)
        {
            return DBConnection.Command(db, "SELECT Image FROM CompanyLogo").ExecuteScalar() as byte[] ?? new byte[0];
        }
    }

    public static class Folder
    {
        /// <summary>
        /// The folder of the file store that holds the file a synergy12d: URI or a server path names
        /// </summary>
        [ScriptableMethod]
        public static FoundFolderResult GetFolderIDFromURIPath(string uri_path, EntityID user_id, IDatabase db)
        {
            string path = uri_path.StartsWith("synergy12d:", StringComparison.OrdinalIgnoreCase) ? Contracts.General.GetPathWithQueryAndFragment(new Uri(uri_path)) : uri_path;
            string folder = Path.GetDirectoryName(path.Trim('/')) ?? "";
            if (!Directory.Exists(FileStore.PathOf(folder)))
            {
                return new FoundFolderResult() { success = false, error = "No folder holds " + uri_path };
            }
            return new FoundFolderResult() { success = true, folder_id = FileStore.ItemID(folder, db) };
        }
    }

    public static class File
    {
        [ScriptableMethod]
        public static EntityID GetFileID(string file_name, EntityID folder_id, IDatabase db)
        {
            string path = Path.Combine(FileStore.ItemPath(folder_id, db), file_name);
            return System.IO.File.Exists(FileStore.PathOf(path)) ? FileStore.ItemID(path, db) : null;
        }

        [ScriptableMethod]
        public static Contracts.Data.FileInfo GetFileInfo(EntityID file_id, bool retrieve_attributes, IDatabase db)
        {
            object version = DBConnection.Command(db, "SELECT Version FROM StoreItem WHERE ItemID = ?", file_id.id).ExecuteScalar();
            return version == null ? null : new Contracts.Data.FileInfo() { version = (int)(long)version };
        }
    }

    public static class FileChange
    {
        [ScriptableMethod]
        public static EntityID GetFileChangeID(EntityID file_id, int version, IDatabase db)
        {
            DBConnection.Command(db, "INSERT OR IGNORE INTO FileChange (FileID, Version) VALUES (?, ?)", file_id.id, version).ExecuteNonQuery();
            return new EntityID((long)DBConnection.Command(db, "SELECT FileChangeID FROM FileChange WHERE FileID = ? AND Version = ?", file_id.id, version).ExecuteScalar());
        }

        /// <summary>
        /// The store keeps a file's latest content only: that is the latest stored change of every version
        /// </summary>
        [ScriptableMethod]
        public static EntityID GetLatestStoredFileChange(EntityID file_id, int version, IDatabase db)
        {
            return GetFileChangeID(file_id, version, db);
        }

        /// <summary>
        /// A stored file is its own preview: text, image or page by its extension
        /// </summary>
        [ScriptableMethod]
        public static FilePreviewType GetPreviewType(EntityID file_change_id, IDatabase db)
        {
            string path = FileStore.ChangePath(file_change_id, db);
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".txt":
                    return FilePreviewType.Txt;
                case ".png":
                    return FilePreviewType.Png;
                case ".html":
                    return FilePreviewType.Html;
                default:
                    throw new Exception("No preview stored for " + path);
            }
        }
    }
}
