/*
 * Checks the scripted-call wrappers on Entities. Calls reach the server through the engine method
 * handed in, and server failures return as an Exception whose message names the class and method.
 * With no engine set, every call fails. The ServerTest constructor sets the engine before each
 * test, so clearing it here does not carry over.
 */
using System;
using Contracts.Databases;
using SynergyServer;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class ScriptedCallTests : ServerTest
    {
        [Fact]
        public void WrappersReachTheServerMethodsWithTheCallersArguments()
        {
            using (IDatabase db = Entities.Databases.Create())
            {
                Entities.Server.SetSetting("HostAddress", "synergy.test.invalid", db);
            }
            Assert.Equal("synergy.test.invalid", Entities.Server.GetSetting("HostAddress"));
            Entities.Server.LogMessage("hello", Contracts.Data.LogLevel.Info);
            Assert.Contains("Info: hello", ServerHost.Log);
        }

        [Fact]
        public void AServerFailureComesBackAsTheWrappersError()
        {
            var ex = Assert.Throws<Exception>(() => Entities.Databases.CreateManual("Data Source=/no/such/folder/x.db"));
            // The inner error is unwrapped: the message has the wrapper prefix but none of the
            // reflection text of a TargetInvocationException.
            Assert.StartsWith("Unable to run scripted method DBConnection::CreateManual, Error :-", ex.Message);
            Assert.DoesNotContain("target of an invocation", ex.Message);

            ex = Assert.Throws<Exception>(() => Entities.Server.GetServerID());
            // No server method matches the call, so the engine's lookup message follows the
            // prefix.
            Assert.Equal("Unable to run scripted method ServerManager::GetServerID, Error :-No scriptable method SynergyServer.ServerManager::GetServerID with those parameters", ex.Message);
        }

        [Fact]
        public void BeforeTheServerHandsInItsEngineNoCallRuns()
        {
            Executor.SetScriptEngine(null);
            var ex = Assert.Throws<Exception>(() => Entities.Server.GetSetting("HostAddress"));
            Assert.Equal("Unable to run scripted method ServerManager::GetSetting, Error :-Scripting engine not found!", ex.Message);
        }
    }
}
