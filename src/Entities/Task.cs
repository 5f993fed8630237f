/*
 * Forwards task-related calls to `Executor.Run` by class and method name, each packing its
 * arguments into an object array with a matching Type array: setting a script input, logging a
 * task message and changing assigned roles. None of these methods returns a value, so the `Run`
 * result is discarded. Any failure surfaces as a plain `Exception` that carries the target name
 * and the original message.
 */
using System;
using System.Reflection;

using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class Task
    {
        public static void SetScriptInput(Guid task_id, string name, object value)
        {
            object [] parms=new object[3];
            parms[0]=task_id;
            parms[1]=name;
            parms[2]=value;
            try
            {
                // `value` is declared as `typeof(object)`, so the argument array holds whatever
                // the caller passed, without any conversion here.
                Executor.Run("SynergyServer.ScriptManager","SetScriptInput",new Type[]{typeof(Guid),typeof(string),typeof(object)},parms);            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ScriptManager::SetScriptInput, Error :-"+ex.Message);
            }
        }
        public static void LogTaskMessage(Guid task_id, string message, ServerTaskLogLevel log_level)
        {
            object [] parms=new object[3];
            parms[0]=task_id;
            parms[1]=message;
            parms[2]=log_level;
            try
            {
                Executor.Run("SynergyServer.ScriptManager","LogTaskMessage",new Type[]{typeof(Guid),typeof(string),typeof(ServerTaskLogLevel)},parms);            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ScriptManager::LogTaskMessage, Error :-"+ex.Message);
            }
        }
        public static void ChangeAssignedRoles(EntityID from_role_id, EntityID to_role_id, IDatabase db)
        {
            object [] parms=new object[3];
            parms[0]=from_role_id;
            parms[1]=to_role_id;
            parms[2]=db;
            try
            {
                // The target string `SynergyServer.Entities.Task` is a different namespace from
                // this `SynergyServerScripting.Entities.Task`, so the call goes to another type of
                // the same short name.
                Executor.Run("SynergyServer.Entities.Task","ChangeAssignedRoles",new Type[]{typeof(EntityID),typeof(EntityID),typeof(IDatabase)},parms);            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method Task::ChangeAssignedRoles, Error :-"+ex.Message);
            }
        }
    }
}
