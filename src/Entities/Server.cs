/*
 * Forwards server operations to `Executor.Run`: indexing, server identity, settings, event
 * queuing, logging, report formats and the admin logo. Each call names a target class and method
 * by string and passes a Type array plus an object array of arguments. Methods with a return value
 * cast the returned object with `as`, so a result of any other type becomes null rather than
 * throwing. Any exception from the call is replaced by a plain `Exception` that names the target
 * and carries the original message. The class has no fields, so the methods share no state and can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Contracts;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;
using Contracts.Events;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class Server
    {
        public static OperationResponse IndexForumPost(EntityID forum_post, bool index_now, IDatabase db)
        {
            // Each slot here must line up with the same index in the Type array passed below.
            // Index 0 is `EntityID`, 1 is `bool` and 2 is `IDatabase`, so reordering one array
            // without the other pairs arguments with the wrong types.
            object [] parms=new object[3];
            parms[0]=forum_post;
            parms[1]=index_now;
            parms[2]=db;
            try
            {
                // The target is named only by strings, so renaming the target class or method is
                // not caught at compile time. The `as` cast yields null if the returned object is
                // not an `OperationResponse`.
                OperationResponse result = Executor.Run("SynergyServer.IndexManager","IndexForumPost",new Type[]{typeof(EntityID),typeof(bool),typeof(IDatabase)},parms) as OperationResponse;
                return result;
            }
            catch (Exception ex)
            {
                // Only the caught exception's message text is kept. The new `Exception` has no
                // inner exception, so callers see `System.Exception` rather than the original type
                // or stack trace.
                throw new Exception("Unable to run scripted method IndexManager::IndexForumPost, Error :-"+ex.Message);
            }
        }
        public static OperationResponse IndexFile(FileInfo file, EntityID project_id, EntityID file_change_id, int version, EntityID change_owner_id, DateTime change_time, string extension, string file_to_index, bool data_is_indexed, IDatabase db, bool index_now)
        {
            // Eleven slots in parameter order, with `db` at index 9 and `index_now` last at index
            // 10.
            object [] parms=new object[11];
            parms[0]=file;
            parms[1]=project_id;
            parms[2]=file_change_id;
            parms[3]=version;
            parms[4]=change_owner_id;
            parms[5]=change_time;
            parms[6]=extension;
            parms[7]=file_to_index;
            parms[8]=data_is_indexed;
            parms[9]=db;
            parms[10]=index_now;
            try
            {
                // This call and the eight-argument `IndexFile` below pass the same class and
                // method strings. Only the argument count and this Type array tell them apart.
                OperationResponse result = Executor.Run("SynergyServer.IndexManager","IndexFile",new Type[]{typeof(FileInfo),typeof(EntityID),typeof(EntityID),typeof(int),typeof(EntityID),typeof(DateTime),typeof(string),typeof(string),typeof(bool),typeof(IDatabase),typeof(bool)},parms) as OperationResponse;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method IndexManager::IndexFile, Error :-"+ex.Message);
            }
        }
        /// <summary>
        /// Shorter overload without `project_id`, `change_owner_id` and `change_time`, so positions
        /// shift. For example, `version` sits at index 2 here but at index 3 in the overload above.
        /// </summary>
        public static OperationResponse IndexFile(FileInfo file, EntityID file_change_id, int version, string extension, string file_to_index, bool data_is_indexed, IDatabase db, bool index_now)
        {
            object [] parms=new object[8];
            parms[0]=file;
            parms[1]=file_change_id;
            parms[2]=version;
            parms[3]=extension;
            parms[4]=file_to_index;
            parms[5]=data_is_indexed;
            parms[6]=db;
            parms[7]=index_now;
            try
            {
                OperationResponse result = Executor.Run("SynergyServer.IndexManager","IndexFile",new Type[]{typeof(FileInfo),typeof(EntityID),typeof(int),typeof(string),typeof(string),typeof(bool),typeof(IDatabase),typeof(bool)},parms) as OperationResponse;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method IndexManager::IndexFile, Error :-"+ex.Message);
            }
        }
        public static EntityID ResolveServerID(EntityID id, IDatabase db)
        {
            object [] parms=new object[2];
            parms[0]=id;
            parms[1]=db;
            try
            {
                // A non-`EntityID` result comes back as null, just as a null from the target
                // would, so callers cannot tell the two apart.
                EntityID result = Executor.Run("SynergyServer.ServerManager","ResolveServerID",new Type[]{typeof(EntityID),typeof(IDatabase)},parms) as EntityID;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ServerManager::ResolveServerID, Error :-"+ex.Message);
            }
        }
        public static ServerID GetServerID()
        {
            // An empty argument array and an empty Type array describe a call with no parameters.
            object [] parms=new object[0];
            try
            {
                ServerID result = Executor.Run("SynergyServer.ServerManager","GetServerID",new Type[]{},parms) as ServerID;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ServerManager::GetServerID, Error :-"+ex.Message);
            }
        }
        public static void SetSetting(string name, string value, IDatabase db)
        {
            object [] parms=new object[3];
            parms[0]=name;
            parms[1]=value;
            parms[2]=db;
            try
            {
                // Whatever `Run` returns is discarded; the caller learns of a failure only through
                // the wrapped exception.
                Executor.Run("SynergyServer.ServerManager","SetSetting",new Type[]{typeof(string),typeof(string),typeof(IDatabase)},parms);            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ServerManager::SetSetting, Error :-"+ex.Message);
            }
        }
        public static string GetSetting(string name)
        {
            // Unlike `SetSetting`, this passes only the name and no database.
            object [] parms=new object[1];
            parms[0]=name;
            try
            {
                // `as string` turns any non-string result into null, indistinguishable from a null
                // setting value returned by the target.
                string result = Executor.Run("SynergyServer.ServerManager","GetSetting",new Type[]{typeof(string)},parms) as string;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ServerManager::GetSetting, Error :-"+ex.Message);
            }
        }
        public static OperationResponse QueueEventFromScript(EventData ev_data, EntityID user_id, IDatabase db)
        {
            object [] parms=new object[3];
            parms[0]=ev_data;
            parms[1]=user_id;
            parms[2]=db;
            try
            {
                OperationResponse result = Executor.Run("SynergyServer.ServerManager","QueueEventFromScript",new Type[]{typeof(EventData),typeof(EntityID),typeof(IDatabase)},parms) as OperationResponse;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ServerManager::QueueEventFromScript, Error :-"+ex.Message);
            }
        }
        /// <summary>
        /// Same target method as the three-argument overload, with `wait_for_finish` appended as a
        /// fourth argument and `typeof(bool)` as a fourth type.
        /// </summary>
        public static OperationResponse QueueEventFromScript(EventData ev_data, EntityID user_id, IDatabase db, bool wait_for_finish)
        {
            object [] parms=new object[4];
            parms[0]=ev_data;
            parms[1]=user_id;
            parms[2]=db;
            parms[3]=wait_for_finish;
            try
            {
                OperationResponse result = Executor.Run("SynergyServer.ServerManager","QueueEventFromScript",new Type[]{typeof(EventData),typeof(EntityID),typeof(IDatabase),typeof(bool)},parms) as OperationResponse;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ServerManager::QueueEventFromScript, Error :-"+ex.Message);
            }
        }
        public static void LogMessage(string log_message, LogLevel level)
        {
            object [] parms=new object[2];
            parms[0]=log_message;
            // The enum value is boxed into the object array; `typeof(LogLevel)` below must name
            // the same enum type.
            parms[1]=level;
            try
            {
                // The result is discarded, and an exception from this logging call propagates
                // wrapped rather than being swallowed.
                Executor.Run("SynergyServer.ServerManager","LogMessage",new Type[]{typeof(string),typeof(LogLevel)},parms);            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method ServerManager::LogMessage, Error :-"+ex.Message);
            }
        }
        public static List<SimpleReportFormat> GetSimpleReportFormats(EntityID project_id, SimpleReportType report, IDatabase db)
        {
            object [] parms=new object[3];
            parms[0]=project_id;
            parms[1]=report;
            parms[2]=db;
            try
            {
                // The `as` cast succeeds only if the returned object is a
                // `List<SimpleReportFormat>` or a subclass of it; any other collection type yields
                // null.
                List<SimpleReportFormat> result = Executor.Run("SynergyServer.Entities.Report","GetSimpleReportFormats",new Type[]{typeof(EntityID),typeof(SimpleReportType),typeof(IDatabase)},parms) as List<SimpleReportFormat>;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method Report::GetSimpleReportFormats, Error :-"+ex.Message);
            }
        }
        public static string GetSimpleReportXSLT(EntityID format_id, IDatabase db)
        {
            object [] parms=new object[2];
            parms[0]=format_id;
            parms[1]=db;
            try
            {
                // The target class differs from the `ServerManager` targets above, but the
                // wrapping and null-on-mismatch behaviour are the same.
                string result = Executor.Run("SynergyServer.Entities.Report","GetSimpleReportXSLT",new Type[]{typeof(EntityID),typeof(IDatabase)},parms) as string;
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method Report::GetSimpleReportXSLT, Error :-"+ex.Message);
            }
        }
        public static byte[] GetCompanyLogo(IDatabase db)
        {
            object [] parms=new object[1];
            parms[0]=db;
            try
            {
                // A result of any type other than `byte[]` yields null, as does a null from the
                // target.
                byte[] result = Executor.Run("SynergyServer.Entities.Admin","GetCompanyLogo",new Type[]{typeof(IDatabase)},parms) as byte[];
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method Admin::GetCompanyLogo, Error :-"+ex.Message);
            }
        }
    }
}
