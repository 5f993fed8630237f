// Stand-in for the Synergy server, which loads the SDK and runs scripts. Not the server's code: it
// keeps its state in one data folder (a SQLite database made from schema.sql, and a file store) and
// hands the SDK a script engine that runs the [ScriptableMethod]s of its classes by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using SynergyServerScripting;

namespace SynergyServer
{
    public static class ServerHost
    {
        private static readonly List<string> _log = new List<string>();

        public static string DataFolder { get; private set; }

        public static string DatabasePath
        {
            get
            {
                return Path.Combine(DataFolder, "synergy.db");
            }
        }

        /// <summary>
        /// Lines the server has logged since it started
        /// </summary>
        public static List<string> Log
        {
            get
            {
                lock (_log)
                {
                    return _log.ToList();
                }
            }
        }

        /// <summary>
        /// Starts the server on a fresh data folder: the database from the schema, general storage.
        /// </summary>
        public static void Start(string data_folder)
        {
            if (Directory.Exists(data_folder))
            {
                Directory.Delete(data_folder, true);
            }
            Directory.CreateDirectory(data_folder);
            DataFolder = data_folder;
            lock (_log)
            {
                _log.Clear();
            }

            string general_storage = Path.Combine(data_folder, "GeneralStorage");
            Directory.CreateDirectory(general_storage);
            Directory.CreateDirectory(Path.Combine(data_folder, "store"));
            using (var schema = new StreamReader(typeof(ServerHost).Assembly.GetManifestResourceStream("schema.sql")))
            {
                using (var db = Databases.DBConnection.Create())
                {
                    db.CreateCommand(schema.ReadToEnd()).ExecuteNonQuery();
                    ServerManager.SetSetting("GeneralStorage", general_storage, db);
                }
            }
        }

        internal static void WriteLog(string line)
        {
            Console.WriteLine(line);
            lock (_log)
            {
                _log.Add(line);
            }
        }

        /// <summary>
        /// The script engine the server hands to Executor.SetScriptEngine: runs the scriptable static
        /// method of that name and exact parameter types on the very argument array (out values come back).
        /// </summary>
        public static object RunScriptedMethod(string class_name, string method_name, Type[] types, object[] args)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(class_name)).FirstOrDefault(t => t != null);
            MethodInfo method = type == null ? null : type.GetMethod(method_name, BindingFlags.Public | BindingFlags.Static, null, types, null);
            if (method == null || !method.IsDefined(typeof(ScriptableMethod), false))
            {
                throw new MissingMethodException("No scriptable method " + class_name + "::" + method_name + " with those parameters");
            }

            try
            {
                return method.Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
