// The start: plays the Synergy server's part for one script. It starts the server stand-in on a fresh
// data folder, hands its script engine to the SDK and runs a manual task that makes scripted calls.
using System;
using System.Collections.Generic;
using System.IO;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;
using SynergyServer;
using SynergyServerScripting;

namespace Example
{
    public class RecordHostAddressTask : SynergyServerScripting.Task
    {
        /// <summary>
        /// The fixed Guid gives this task the same identity on every run.
        /// </summary>
        public RecordHostAddressTask() : base(new Guid("5f0c2a52-3a4e-4c1e-9d0e-7b1f7d7e2a10"))
        {
        }

        public override string GetName()
        {
            return "Record host address";
        }

        public override string GetDescription()
        {
            return "Stores the server's host address setting and reads it back";
        }

        /// <summary>
        /// Adds nothing to locks, so the task requests no entity locks.
        /// </summary>
        public override void GetEntitiesToLock(IEntityLocks locks, IDatabase db)
        {
        }

        /// <summary>
        /// Writes the setting through db, then reads it back by a call that takes no database, so
        /// the message reports what the server returns after the write.
        /// </summary>
        protected override OperationResponse PerformTask(EntityID user_id, Dictionary<string, ScriptInput> inputs, IDatabase db)
        {
            SynergyServerScripting.Entities.Server.SetSetting("HostAddress", "synergy.example.invalid", db);
            return new OperationResponse() { Message = "HostAddress is " + SynergyServerScripting.Entities.Server.GetSetting("HostAddress") };
        }
    }

    public static class Program
    {
        public static void Main()
        {
            // The folder name is fixed, so each run reuses the same path under the system temp
            // folder.
            ServerHost.Start(Path.Combine(Path.GetTempPath(), "synergy-example-data"));
            // GetMethod matches by name alone and returns null when no public method has that
            // name.
            Executor.SetScriptEngine(typeof(ServerHost).GetMethod("RunScriptedMethod"));

            var task = new RecordHostAddressTask();
            task.Create(DateTime.MinValue);
            using (IDatabase db = SynergyServerScripting.Entities.Databases.Create())
            {
                // Runs with a null user id and no inputs; the using block disposes db after the
                // response is printed.
                OperationResponse response = task.Run(null, new List<ScriptInput>(), db);
                Console.WriteLine("Task response: Ok=" + response.Ok + ", Message=" + response.Message);
            }
        }
    }
}
