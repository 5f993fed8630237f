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
    }
}
