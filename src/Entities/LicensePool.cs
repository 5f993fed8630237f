/*
 * Offers create, edit, deactivate, lookup and group-assignment operations on license pools by
 * forwarding each to SynergyServer.Entities.LicensePool through Executor.Run. Every wrapper packs
 * its parameters into an object array whose order must match the Type array sent with it.
 * Reference results are converted with as, so they come back as null on a null or mismatched
 * return. CreateLicensePool and IsNameAlreadyTaken unbox value results instead, so they throw on
 * either case. Inside this class the name LicensePool means the class itself, so the data type is
 * written in full as Contracts.Data.LicensePool.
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
    public static class LicensePool
    {
        /// <summary>
        /// Returns whatever long value the called CreateLicensePool produces.
        /// </summary>
        public static long CreateLicensePool(Contracts.Data.LicensePool license_pool, EntityID creator_user_id, IDatabase db)
        {
            try
            {
                object[] args = { license_pool, creator_user_id, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "CreateLicensePool", new Type[] { typeof(Contracts.Data.LicensePool), typeof(EntityID), typeof(IDatabase) }, args);
                // This is unboxing, not as, so a null result throws NullReferenceException and any
                // other boxed type throws InvalidCastException. For example, a boxed int 5 cannot
                // be unboxed to long. Both errors are wrapped by the catch.
                return (long)retval;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::CreateLicensePool, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Sends the modified pool object and db, and the caller gets nothing back.
        /// </summary>
        public static void EditLicensePool(Contracts.Data.LicensePool license_pool, IDatabase db)
        {
            try
            {
                object[] args = { license_pool, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "EditLicensePool", new Type[] { typeof(Contracts.Data.LicensePool), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::EditLicensePool, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The pool is identified by a long, and the Type array must say typeof(long), because
        /// typeof(int) would describe a different parameter list.
        /// </summary>
        public static void DeactivateLicensePool(long license_pool_id, IDatabase db)
        {
            try
            {
                object[] args = { license_pool_id, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "DeactivateLicensePool", new Type[] { typeof(long), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::DeactivateLicensePool, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns null when the call yields null or anything that is not a
        /// Contracts.Data.LicensePool.
        /// </summary>
        public static Contracts.Data.LicensePool GetLicensePool(long license_pool_id, IDatabase db)
        {
            try
            {
                object[] args = { license_pool_id, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "GetLicensePool", new Type[] { typeof(long), typeof(IDatabase) }, args);
                return retval as Contracts.Data.LicensePool;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::GetLicensePool, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// String and string are the same type, so typeof(String) here is the ordinary string
        /// parameter type.
        /// </summary>
        public static bool IsNameAlreadyTaken(long license_pool_id, String name, IDatabase db)
        {
            try
            {
                object[] args = { license_pool_id, name, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "IsNameAlreadyTaken", new Type[] { typeof(long), typeof(String), typeof(IDatabase) }, args);
                // A null or non-bool result makes this unbox throw, so the caller gets the wrapped
                // Exception rather than false.
                return (bool)retval;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::IsNameAlreadyTaken, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Takes only db, whereas GetAllLicensePools below hands the active_only choice to the
        /// caller.
        /// </summary>
        public static List<Contracts.Data.LicensePool> GetAllActiveLicensePools(IDatabase db)
        {
            try
            {
                object[] args = { db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "GetAllActiveLicensePools", new Type[] { typeof(IDatabase) }, args);
                return retval as List<Contracts.Data.LicensePool>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::GetAllActiveLicensePools, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// active_only goes first and db second, matching the Type array.
        /// </summary>
        public static List<Contracts.Data.LicensePool> GetAllLicensePools(bool active_only, IDatabase db)
        {
            try
            {
                object[] args = { active_only, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "GetAllLicensePools", new Type[] { typeof(bool), typeof(IDatabase) }, args);
                return retval as List<Contracts.Data.LicensePool>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::GetAllLicensePools, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The pair is returned exactly as the callee built it, and any other shape, for example
        /// Tuple&lt;long, long&gt;, becomes null.
        /// </summary>
        public static Tuple<int, int> GetTotalMaxLimitsForLicenseClass(LicenseModule license_class, IDatabase db)
        {
            try
            {
                object[] args = { license_class, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "GetTotalMaxLimitsForLicenseClass", new Type[] { typeof(LicenseModule), typeof(IDatabase) }, args);
                return retval as Tuple<int, int>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::GetTotalMaxLimitsForLicenseClass, Error :-" + e.Message);
            }
        }

        public static List<GroupInfo> GetAllGroupsBelongToLicensePool(long license_pool_id, IDatabase db)
        {
            try
            {
                object[] args = { license_pool_id, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "GetAllGroupsBelongToLicensePool", new Type[] { typeof(long), typeof(IDatabase) }, args);
                return retval as List<GroupInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::GetAllGroupsBelongToLicensePool, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// An empty or null list of group ids is forwarded with no check.
        /// </summary>
        public static List<Contracts.Data.LicensePool> GetLicensePoolsByUserGroups(List<EntityID> user_group_ids, IDatabase db)
        {
            try
            {
                object[] args = { user_group_ids, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "GetLicensePoolsByUserGroups", new Type[] { typeof(List<EntityID>), typeof(IDatabase) }, args);
                return retval as List<Contracts.Data.LicensePool>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::GetLicensePoolsByUserGroups, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// group_ids sits between the pool id and db, the same order as in the Type array, and the
        /// caller gets nothing back.
        /// </summary>
        public static void AssignGroupsToLicensePool(long license_pool_id, List<EntityID> group_ids, IDatabase db)
        {
            try
            {
                object[] args = { license_pool_id, group_ids, db };
                object retval = Executor.Run("SynergyServer.Entities.LicensePool", "AssignGroupsToLicensePool", new Type[] { typeof(long), typeof(List<EntityID>), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method LicensePool::AssignGroupsToLicensePool, Error :-" + e.Message);
            }
        }

    }
}
