/*
 * Routes license-history logging and queries to SynergyServer.Entities.LicenseHistory through
 * Executor.Run. Each method builds an argument array in the order of its Type array.
 * LogLicenseHistory keeps no result, while the two query methods convert theirs with as, which
 * gives null for a null or differently typed return. Failures reach the caller as a plain
 * Exception naming LicenseHistory and the method.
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
    public static class LicenseHistory
    {
        /// <summary>
        /// From the caller's side only an exception signals that logging failed, because no result
        /// of the call is kept.
        /// </summary>
        public static void LogLicenseHistory(LicenseInfo license_info, IDatabase db)
        {
            try
            {
                object[] args = { license_info, db };
                Executor.Run("SynergyServer.Entities.LicenseHistory", "LogLicenseHistory", new Type[] { typeof(LicenseInfo), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicenseHistory::LogLicenseHistory, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// start and end are sent unchecked, so an inverted range reaches the callee exactly as
        /// given.
        /// </summary>
        public static List<LicenseLogInfo> GetLicenseLogsWithinDateRange(DateTime start, DateTime end, IDatabase db)
        {
            try
            {
                object[] args = { start, end, db };
                object retval = Executor.Run("SynergyServer.Entities.LicenseHistory", "GetLicenseLogsWithinDateRange", new Type[] { typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, args);
                return retval as List<LicenseLogInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicenseHistory::GetLicenseLogsWithinDateRange, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns a single LicenseLogInfo for the given instant, or null when the call returns
        /// null or another type.
        /// </summary>
        public static LicenseLogInfo GetLicenseStatusAtAGivenDateTime(DateTime date_time, IDatabase db)
        {
            try
            {
                object[] args = { date_time, db };
                object retval = Executor.Run("SynergyServer.Entities.LicenseHistory", "GetLicenseStatusAtAGivenDateTime", new Type[] { typeof(DateTime), typeof(IDatabase) }, args);
                return retval as LicenseLogInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicenseHistory::GetLicenseStatusAtAGivenDateTime, Error :-" + e.Message);
            }
        }

    }
}
