/*
 * Base class for server tasks that run either on a schedule or only on demand. One of the Create
 * overloads loads the schedule and last run time. ShouldRun uses that state and the running flag
 * to decide whether a run is due, and Run executes the subclass's PerformTask. Run stores the new
 * last-run time in the ScriptedTask table before the work starts, and writes start, finish and
 * error messages to the task log through Log.
 */
using System;
using System.Collections.Generic;
using Contracts;
using Contracts.Data;
using Contracts.Responses;
using SynergyServerScripting.Entities;
using Contracts.Databases;

namespace SynergyServerScripting
{
    /// <summary>
    /// Defines a task that will run on a scheduled basis on the server.
    /// </summary>
    public abstract class Task
    {
        /// <summary>
        /// DateTime.MinValue in _schedule_start and _last_run, and TimeSpan.MinValue in _repeat,
        /// serve as "not set" markers that Create and ShouldRun test for.
        /// </summary>
        private DateTime _schedule_start = DateTime.MinValue;
        private TimeSpan _repeat;
        private DateTime _last_run = DateTime.MinValue;
        private Guid _task_guid = Guid.Empty;
        private bool _is_manual = false;
        /// <summary>
        /// Run sets this for the whole call and clears it in its finally block, so ShouldRun
        /// refuses a second start while one is in progress.
        /// </summary>
        private bool _is_running = false;

        public Task(Guid task_guid)
        {
            _task_guid = task_guid;
        }

        public bool IsRunning
        {
            get
            {
                return _is_running;
            }
        }

        public void Create(DateTime start_time, TimeSpan repeat, DateTime last_run)
        {
            _last_run = last_run;
            _repeat = repeat;
            _schedule_start = start_time;
            if (start_time != DateTime.MinValue && repeat != TimeSpan.MinValue)
            {
                _is_manual = false;
            }
        }

        /// <summary>
        /// Marks the task as run on demand and resets the schedule to its marker values, so
        /// ShouldRun never lets the scheduler start it.
        /// </summary>
        public void Create(DateTime last_run)
        {
            _is_manual = true;
            _last_run = last_run;
            _schedule_start = DateTime.MinValue;
            _repeat = TimeSpan.MinValue;
        }

        public abstract string GetName();
        public abstract string GetDescription();
        protected abstract OperationResponse PerformTask(EntityID user_id, Dictionary<string, ScriptInput> inputs, IDatabase db);

        public virtual IEnumerable<ScriptInput> GetConfigurableInputs()
        {
            return new List<ScriptInput>();
        }

        public Guid GetGuid()
        {
            return _task_guid;
        }

        public DateTime GetLastRunTime()
        {
            return _last_run;
        }

        /// <summary>
        /// Checks run in order. A running task is never started; a manual task runs only when the
        /// request is not from the scheduler; a scheduled task that has never run waits for its
        /// start time. Otherwise the time since the last run must exceed _repeat. Example: with a
        /// one-hour repeat and a last run at 10:00 UTC, it returns false at 10:30 and true at
        /// 11:01.
        /// </summary>
        public bool ShouldRun(bool from_schedule)
        {
            if (_is_running)
            {
                return false;
            }

            if (_is_manual)
            {
                return !from_schedule;
            }

            if (_last_run == DateTime.MinValue)
            {
                // Times are compared against UtcNow, so the start time given to Create has to be
                // in UTC for this comparison to hold.
                return DateTime.UtcNow > _schedule_start;
            }

            return DateTime.UtcNow - _last_run > _repeat;
        }

        public DateTime GetStartTime()
        {
            return _schedule_start;
        }

        public TimeSpan GetRepeatTime()
        {
            return _repeat;
        }

        public void Log(string message, ServerTaskLogLevel message_level)
        {
            Entities.Task.LogTaskMessage(GetGuid(), message, message_level);
        }

        public abstract void GetEntitiesToLock(IEntityLocks locks, IDatabase db);

        public OperationResponse Run(EntityID user_id, IEnumerable<ScriptInput> inputs, IDatabase db)
        {
            try
            {
                _is_running = true;
                Dictionary<string, ScriptInput> current_inputs = new Dictionary<string, ScriptInput>();
                foreach (ScriptInput input in inputs)
                {
                    // Inputs are keyed by name; when two share a name, the later one replaces the
                    // earlier.
                    current_inputs[input.name] = input;
                }

                // Deleting the earlier row before inserting keeps one ScriptedTask row per TaskID,
                // holding the latest run time.
                string sql = "DELETE FROM ScriptedTask WHERE TaskID = ?";
                var cmd = db.CreateCommand(sql);
                cmd.AddParameter("?", _task_guid);
                cmd.ExecuteNonQuery();

                // The last-run time is recorded before PerformTask runs, so a run that fails or
                // throws still counts as a run for ShouldRun.
                _last_run = DateTime.UtcNow;

                sql = "INSERT INTO ScriptedTask (TaskID, LastRun) VALUES (?, ?)";
                var cmd2 = db.CreateCommand(sql);
                cmd2.AddParameter("?", _task_guid);
                cmd2.AddParameter("?", _last_run);
                cmd2.ExecuteNonQuery();

                Log("Starting task " + GetName(), ServerTaskLogLevel.info);
                var response = PerformTask(user_id, current_inputs, db);
                // A response that is not Ok is logged as an error but still returned to the
                // caller, not thrown.
                if (!response.Ok)
                {
                    Log(response.Message, ServerTaskLogLevel.error);
                }
                else
                {
                    Log("Task finished", ServerTaskLogLevel.info);
                }
              
                return response;
            }
            catch (Exception e)
            {
                Log("Error running task! Error :- " + e.Message, ServerTaskLogLevel.error);
                // The exception is logged, then replaced by a new one that carries only its
                // message, so the caller does not receive the original exception type or stack.
                throw new Exception("Unable to run task! Error :- " + e.Message);
            }
            finally
            {
                _is_running = false;
            }
        }
    }
}
