/*
 * Fetches a scripted report by Guid from SynergyServer.ScriptManager through Executor.Run. It
 * returns the report as IBaseReport, or null when the result is null or does not implement that
 * interface, and rethrows any failure as a plain Exception naming ScriptManager.
 */
using Contracts;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Expressions.Properties;
using System;
using System.Reflection;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class Report
    {
        public static IBaseReport GetScriptedReport(Guid guid)
        {
            try
            {
                object[] args = { guid };
                object retval = Executor.Run("SynergyServer.ScriptManager", "GetScriptedReport", new Type[] { typeof(Guid) }, args);
                return retval as IBaseReport;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method ScriptManager::GetScriptedReport, Error :-" + e.Message);
            }
        }


    }
}
