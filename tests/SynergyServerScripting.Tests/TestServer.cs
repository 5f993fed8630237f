using System;
using System.IO;
using SynergyServer;
using SynergyServerScripting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SynergyServerScripting.Tests
{
    /// <summary>
    /// Plays the server's part as the example does: a fresh data folder for each test, the engine handed in.
    /// </summary>
    public abstract class ServerTest
    {
        protected ServerTest()
        {
            ServerHost.Start(Path.Combine(Path.GetTempPath(), "synergy-tests-data"));
            Executor.SetScriptEngine(typeof(ServerHost).GetMethod("RunScriptedMethod"));
        }

        protected static void Execute(string sql, params object[] args)
        {
            using (var db = Entities.Databases.Create())
            {
                var cmd = db.CreateCommand(sql);
                foreach (object arg in args)
                {
                    cmd.AddParameter("?", arg);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Puts a file into the server's file store at that server path
        /// </summary>
        protected static void Store(string server_path, byte[] contents)
        {
            string path = Path.Combine(ServerHost.DataFolder, "store", server_path.Trim('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, contents);
        }
    }
}
