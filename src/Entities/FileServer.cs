/*
 * Relays two file-server queries to the SynergyServer.Entities.FileServer type through
 * Executor.Run. Each call passes the method name, a Type array of its parameters and an argument
 * array built in that same order. Results are converted with as, so a null or unexpected return
 * comes back as null, and any exception is rethrown with the remote method named in its message.
 */
using Contracts;
using Contracts.Data;
using Contracts.Databases;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class FileServer
    {
        /// <summary>
        /// file_server_id is boxed as an int, and the typeof(int) entry in the Type array must stay
        /// in step with it.
        /// </summary>
        public static FileServerStatistics GetFileServerStatistics(int file_server_id, IDatabase db)
        {
            try
            {
                object[] args = { file_server_id, db };
                object retval = Executor.Run("SynergyServer.Entities.FileServer", "GetFileServerStatistics", new Type[] { typeof(int), typeof(IDatabase) }, args);
                return retval as FileServerStatistics;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method FileServer::GetFileServerStatistics, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// active_only is passed through unchanged, and what it selects is left to the called
        /// method.
        /// </summary>
        public static List<FileServerInfo> GetFileServers(bool active_only, IDatabase db)
        {
            try
            {
                object[] args = { active_only, db };
                object retval = Executor.Run("SynergyServer.Entities.FileServer", "GetFileServers", new Type[] { typeof(bool), typeof(IDatabase) }, args);
                return retval as List<FileServerInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method FileServer::GetFileServers, Error :-" + e.Message);
            }
        }

    }
}
