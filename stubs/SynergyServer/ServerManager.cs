// Stand-in for the Synergy server's ServerManager and ScriptManager: settings kept in the database,
// and the server log (the console, kept for a caller to read).
using System;
using Contracts.Data;
using Contracts.Databases;
using Databases;
using SynergyServerScripting;

namespace SynergyServer
{
    public static class ServerManager
    {
        [ScriptableMethod]
        public static string GetSetting(string name)
        {
            using (var db = DBConnection.Create())
            {
                return DBConnection.Command(db, "SELECT Value FROM Setting WHERE Name = ?", name).ExecuteScalar() as string;
            }
        }

        [ScriptableMethod]
        public static void SetSetting(string name, string value, IDatabase db)
        {
            DBConnection.Command(db, "INSERT OR REPLACE INTO Setting (Name, Value) VALUES (?, ?)", name, value).ExecuteNonQuery();
        }

        [ScriptableMethod]
        public static void LogMessage(string log_message, LogLevel level)
        {
            ServerHost.WriteLog(level + ": " + log_message);
        }
    }

    public static class ScriptManager
    {
        [ScriptableMethod]
        public static void LogTaskMessage(Guid task_id, string message, ServerTaskLogLevel log_level)
        {
            ServerHost.WriteLog(log_level + ": task " + task_id + ": " + message);
        }
    }
}
