// Stand-in for the Synergy server's file store: a folder tree in the data folder (a server path is a
// path under it), its folders and files known by ids kept in the database.
using System;
using System.IO;
using Contracts.Data;
using Contracts.Databases;
using Databases;
using SynergyServerScripting;

namespace SynergyServer
{
    public static class FileServerManager
    {
        [ScriptableMethod]
        public static string RetrieveTempFileFromStore(EntityID id, IDatabase db)
        {
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + Path.GetExtension(FileStore.ItemPath(id, db)));
            System.IO.File.Copy(FileStore.PathOf(FileStore.ItemPath(id, db)), temp);
            return temp;
        }

        [ScriptableMethod]
        public static string RetrieveTempFilePreviewFromStore(EntityID id, IDatabase db)
        {
            return RetrieveTempFileFromStore(id, db);
        }

        [ScriptableMethod]
        public static bool RetrieveFileFromStore(EntityID file_change_id, IDatabase db, out FileRetrieval retrieval_details, out string error_message)
        {
            retrieval_details = null;
            error_message = null;
            string path = FileStore.ChangePath(file_change_id, db);
            if (path == null || !System.IO.File.Exists(FileStore.PathOf(path)))
            {
                error_message = "File change " + file_change_id + " is not in the store";
                return false;
            }
            var file_id = new EntityID((long)DBConnection.Command(db, "SELECT FileID FROM FileChange WHERE FileChangeID = ?", file_change_id.id).ExecuteScalar());
            retrieval_details = new FileRetrieval() { path_to_file = RetrieveTempFileFromStore(file_id, db), delete_after = true };
            return true;
        }
    }

    internal static class FileStore
    {
        public static string PathOf(string store_path)
        {
            return Path.Combine(ServerHost.DataFolder, "store", store_path);
        }

        public static EntityID ItemID(string store_path, IDatabase db)
        {
            DBConnection.Command(db, "INSERT OR IGNORE INTO StoreItem (Path) VALUES (?)", store_path).ExecuteNonQuery();
            return new EntityID((long)DBConnection.Command(db, "SELECT ItemID FROM StoreItem WHERE Path = ?", store_path).ExecuteScalar());
        }

        public static string ItemPath(EntityID id, IDatabase db)
        {
            return DBConnection.Command(db, "SELECT Path FROM StoreItem WHERE ItemID = ?", id.id).ExecuteScalar() as string;
        }

        public static string ChangePath(EntityID file_change_id, IDatabase db)
        {
            return DBConnection.Command(db, "SELECT Path FROM StoreItem JOIN FileChange ON FileID = ItemID WHERE FileChangeID = ?", file_change_id.id).ExecuteScalar() as string;
        }
    }
}
