/*
 * Checks the Task base class through a subclass with a fixed GUID whose PerformTask runs a
 * supplied delegate. Run records the run in the ScriptedTask table, logs start and end lines
 * tagged with the task's GUID, and answers what PerformTask returns. IsRunning is cleared
 * afterwards, even when PerformTask throws. ShouldRun(true) follows the schedule given to Create,
 * and ShouldRun(false) covers runs on demand.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;
using SynergyServer;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class TaskTests : ServerTest
    {
        private class ScriptTask : Task
        {
            public Func<Dictionary<string, ScriptInput>, OperationResponse> perform;
            /// <summary>
            /// Starts true and is overwritten inside PerformTask, so reading false shows the check
            /// ran during a run.
            /// </summary>
            public bool should_run_while_running = true;

            public ScriptTask() : base(new Guid("11111111-2222-3333-4444-555555555555"))
            {
            }

            public override string GetName()
            {
                return "Nightly";
            }

            public override string GetDescription()
            {
                return "";
            }

            public override void GetEntitiesToLock(IEntityLocks locks, IDatabase db)
            {
            }

            protected override OperationResponse PerformTask(EntityID user_id, Dictionary<string, ScriptInput> inputs, IDatabase db)
            {
                // During a run IsRunning is true and neither kind of ShouldRun allows another run,
                // so a correct base class makes this false.
                should_run_while_running = ShouldRun(false) || ShouldRun(true) || !IsRunning;
                return perform(inputs);
            }
        }

        /// <summary>
        /// Builds the line Run logs for this task: level, the task GUID, then the message.
        /// </summary>
        private static string TaskLine(string level, string message)
        {
            return level + ": task 11111111-2222-3333-4444-555555555555: " + message;
        }

        [Fact]
        public void RunRecordsTheRunLogsItAndAnswersPerformTasksResponse()
        {
            var response = new OperationResponse() { Message = "done" };
            Dictionary<string, ScriptInput> seen = null;
            var task = new ScriptTask() { perform = inputs => { seen = inputs; return response; } };
            // Create with one time gives no schedule, so the task only runs on demand.
            task.Create(DateTime.MinValue);
            var input = new PrimitiveScriptInput("Users", "", false, PrimitiveScriptInputType.IntegerList);

            using (IDatabase db = Entities.Databases.Create())
            {
                Assert.Same(response, task.Run(null, new[] { input }, db));
                // A second run must update the same ScriptedTask row, which keeps the count at
                // one.
                task.Run(null, new[] { input }, db);

                var cmd = db.CreateCommand("SELECT COUNT(*) FROM ScriptedTask WHERE TaskID = ?");
                cmd.AddParameter("?", task.GetGuid());
                Assert.Equal(1L, cmd.ExecuteScalar());
            }
            Assert.Same(input, seen["Users"]);
            Assert.False(task.should_run_while_running);
            Assert.False(task.IsRunning);
            Assert.True(DateTime.UtcNow - task.GetLastRunTime() < TimeSpan.FromMinutes(1));
            // Only the first two lines are checked, because the second run appends more.
            Assert.Equal(new[] { TaskLine("info", "Starting task Nightly"), TaskLine("info", "Task finished") }, ServerHost.Log.GetRange(0, 2));
        }

        [Fact]
        public void AFailedResponseIsLoggedAsAnError()
        {
            var task = new ScriptTask() { perform = inputs => OperationResponse.Error(3, "no data") };
            task.Create(DateTime.MinValue);
            using (IDatabase db = Entities.Databases.Create())
            {
                Assert.False(task.Run(null, new ScriptInput[0], db).Ok);
            }
            // The failed response's message is logged at error level in place of the finished
            // line.
            Assert.Equal(new[] { TaskLine("info", "Starting task Nightly"), TaskLine("error", "no data") }, ServerHost.Log);
        }

        [Fact]
        public void APerformTaskThatThrowsFailsTheRun()
        {
            var task = new ScriptTask() { perform = inputs => { throw new InvalidOperationException("boom"); } };
            task.Create(DateTime.MinValue);
            using (IDatabase db = Entities.Databases.Create())
            {
                var ex = Assert.Throws<Exception>(() => task.Run(null, new ScriptInput[0], db));
                // A throwing PerformTask becomes an Exception wrapping its message, an error log
                // line, and IsRunning cleared.
                Assert.Equal("Unable to run task! Error :- boom", ex.Message);
            }
            Assert.Equal(TaskLine("error", "Error running task! Error :- boom"), ServerHost.Log[1]);
            Assert.False(task.IsRunning);
        }

        [Fact]
        public void ShouldRunFollowsTheScheduleOrTheManualMode()
        {
            var manual = new ScriptTask();
            manual.Create(DateTime.MinValue);
            // With no schedule, the scheduled check never passes while a run on demand is allowed.
            Assert.False(manual.ShouldRun(true));
            Assert.True(manual.ShouldRun(false));

            var scheduled = new ScriptTask() { perform = inputs => new OperationResponse() };
            // Started a minute ago, hourly, never run: due now.
            scheduled.Create(DateTime.UtcNow.AddMinutes(-1), TimeSpan.FromHours(1), DateTime.MinValue);
            Assert.True(scheduled.ShouldRun(true));
            using (IDatabase db = Entities.Databases.Create())
            {
                scheduled.Run(null, new ScriptInput[0], db);
            }
            // The run just done puts the next one an hour away.
            Assert.False(scheduled.ShouldRun(true));

            // A third time two hours back, more than the one-hour interval, makes the task due
            // again.
            scheduled.Create(DateTime.UtcNow.AddMinutes(-1), TimeSpan.FromHours(1), DateTime.UtcNow.AddHours(-2));
            Assert.True(scheduled.ShouldRun(true));

            var not_started = new ScriptTask();
            // A start an hour from now is not yet due.
            not_started.Create(DateTime.UtcNow.AddHours(1), TimeSpan.FromHours(1), DateTime.MinValue);
            Assert.False(not_started.ShouldRun(true));
        }
    }
}
