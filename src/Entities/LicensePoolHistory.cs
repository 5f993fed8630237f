/*
 * Forwards license-pool history writes and reads to SynergyServer.Entities.LicensePoolHistory
 * through Executor.Run. LogLicensePoolHistory takes a pool id and the modifying user, whereas
 * LogGenericPoolHistory takes a LicensePoolLogInfo the caller has already built. Of the three
 * readers, one takes a pool and a date range, one a pool and an instant, and one only an instant.
 * Arguments go in the order of each call's Type array, results are converted with as, and any
 * exception is rethrown naming LicensePoolHistory and the method.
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
    public static class LicensePoolHistory
    {
        /// <summary>
        /// The pool is passed by its long id instead of as an object, with modified_by in the
        /// second slot.
        /// </summary>
        public static void LogLicensePoolHistory(long licence_pool_id, EntityID modified_by, IDatabase db)
        {
            try
            {
                object[] args = { licence_pool_id, modified_by, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePoolHistory", "LogLicensePoolHistory", new Type[] { typeof(long), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePoolHistory::LogLicensePoolHistory, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The caller-built LicensePoolLogInfo is sent as it is, and nothing here fills in or
        /// checks its fields.
        /// </summary>
        public static void LogGenericPoolHistory(LicensePoolLogInfo info, IDatabase db)
        {
            try
            {
                object[] args = { info, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePoolHistory", "LogGenericPoolHistory", new Type[] { typeof(LicensePoolLogInfo), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePoolHistory::LogGenericPoolHistory, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Narrows to one pool as well as a range, and start and end are sent unchecked in that
        /// order.
        /// </summary>
        public static List<LicensePoolLogInfo> GetLicensePoolLogsWithinDateRangeForLicensePool(long license_pool_id, DateTime start, DateTime end, IDatabase db)
        {
            try
            {
                object[] args = { license_pool_id, start, end, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePoolHistory", "GetLicensePoolLogsWithinDateRangeForLicensePool", new Type[] { typeof(long), typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, args);
                return retval as List<LicensePoolLogInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePoolHistory::GetLicensePoolLogsWithinDateRangeForLicensePool, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The single-pool form returns one entry, or null when the result is null or not a
        /// LicensePoolLogInfo.
        /// </summary>
        public static LicensePoolLogInfo GetLicensePoolStatusAtAGivenDateTime(long license_pool_id, DateTime date_time, IDatabase db)
        {
            try
            {
                object[] args = { license_pool_id, date_time, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePoolHistory", "GetLicensePoolStatusAtAGivenDateTime", new Type[] { typeof(long), typeof(DateTime), typeof(IDatabase) }, args);
                return retval as LicensePoolLogInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePoolHistory::GetLicensePoolStatusAtAGivenDateTime, Error :-" + e.Message);
            }
        }


        /// <summary>
        /// This form has no pool id and returns a list, or null if the return is not a
        /// List&lt;LicensePoolLogInfo&gt;.
        /// </summary>
        public static List<LicensePoolLogInfo> GetLicensePoolStatusesAtAGivenDateTime(DateTime date_time, IDatabase db)
        {
            try
            {
                object[] args = { date_time, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePoolHistory", "GetLicensePoolStatusesAtAGivenDateTime", new Type[] { typeof(DateTime), typeof(IDatabase) }, args);
                return retval as List<LicensePoolLogInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePoolHistory::GetLicensePoolStatusesAtAGivenDateTime, Error :-" + e.Message);
            }
        }

    }
}
