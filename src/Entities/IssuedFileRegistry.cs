/*
 * Forwards one report query, made of two EntityID lists and a date range, to
 * SynergyServer.Entities.IssuedFileRegistry through Executor.Run, and returns the result as a
 * List<IssueFileReportData>, or null if the call returns anything else.
 */
using Contracts;
using Contracts.Data;
using Contracts.Data.Reporting;
using Contracts.Databases;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class IssuedFileRegistry
    {
        public static List<IssueFileReportData> GetIssuedFileReportData(List<EntityID> job_ids, List<EntityID> contact_ids, DateTime start_date_time_utc, DateTime end_date_time_utc, IDatabase db)
        {
            try
            {
                // The two DateTime values are boxed into the array as they are, and nothing here
                // converts them to UTC or checks that the start comes before the end.
                object[] args = { job_ids, contact_ids, start_date_time_utc, end_date_time_utc, db };
                object retval = Executor.Run("SynergyServer.Entities.IssuedFileRegistry", "GetIssuedFileReportData", new Type[] { typeof(List<EntityID>), typeof(List<EntityID>), typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, args);
                return retval as List<IssueFileReportData>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method IssuedFileRegistry::GetIssuedFileReportData, Error :-" + e.Message);
            }
        }


    }
}
