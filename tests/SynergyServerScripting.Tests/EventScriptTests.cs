/*
 * Checks through reflection that every ServerEventScript handler returning OperationResponse
 * answers success carrying the client event id it was given, and that a subclass override replaces
 * just the one handler it overrides.
 */
using System.Linq;
using System.Reflection;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;
using Contracts.ServiceContracts;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class EventScriptTests
    {
        private class RefuseDeletes : ServerEventScript
        {
            public override OperationResponse OnBeforeFileDelete(EntityID file_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
            {
                return OperationResponse.Error(5, "Files are never deleted");
            }
        }

        private static OperationResponse Call(ServerEventScript script, MethodInfo handler, long client_event_id)
        {
            // Value-type parameters get their default value and the rest null; the last slot is
            // then set to the event id, which every handler is expected to take last as a long.
            object[] args = handler.GetParameters().Select(p => p.ParameterType.IsValueType ? System.Activator.CreateInstance(p.ParameterType) : null).ToArray();
            args[args.Length - 1] = client_event_id;
            return (OperationResponse)handler.Invoke(script, args);
        }

        [Fact]
        public void EveryDefaultHandlerAnswersWithTheClientEventIdAndAnOverrideReplacesOne()
        {
            var handlers = typeof(ServerEventScript).GetMethods().Where(m => m.ReturnType == typeof(OperationResponse)).ToList();
            Assert.Equal(44, handlers.Count);
            foreach (MethodInfo handler in handlers)
            {
                OperationResponse response = Call(new ServerEventScript(), handler, 77);
                Assert.True(response.Ok, handler.Name);
                Assert.Equal(77, response.ClientEventID);
            }

            var script = new RefuseDeletes();
            // The base class method is invoked on the subclass instance, so reflection dispatches
            // to the override.
            OperationResponse refused = Call(script, typeof(ServerEventScript).GetMethod("OnBeforeFileDelete"), 8);
            Assert.False(refused.Ok);
            Assert.Equal("Files are never deleted", refused.Message);
            // A handler that is not overridden keeps the default answer.
            Assert.Equal(8, Call(script, typeof(ServerEventScript).GetMethod("OnAfterFileDelete"), 8).ClientEventID);
        }
    }
}
