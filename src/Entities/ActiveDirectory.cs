/*
 * Forwards three lookups to the SynergyServer.ActiveDirectoryInterface type through Executor.Run.
 * Each method packs its parameters into an object array and hands over the target method name and
 * a Type array that lists the remote parameter types in the same order. It then converts the
 * returned object with as, so a null or differently typed result reaches the caller as null rather
 * than an error. Any exception is rethrown as a plain Exception whose message names the remote
 * method.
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
    public static class ActiveDirectory
    {
        /// <summary>
        /// user_id goes first and db second, in the same order as the Type array passed alongside
        /// them.
        /// </summary>
        public static List<string> GetUserGroups(EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { user_id, db };
                object retval = Executor.Run("SynergyServer.ActiveDirectoryInterface", "GetUserGroups", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
                // Because of as, a List of some other element type, for example List<object>,
                // comes back as null here.
                return retval as List<string>;
            }
            catch (Exception e)
            {
                // Only e.Message is carried into the new exception, so callers see the remote
                // method name plus the original text, but not the original exception type or stack
                // trace.
                throw new Exception("Unable to run scripted method ActiveDirectoryInterface::GetUserGroups, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// All four filters are sent as given, nulls included, and nothing here checks them.
        /// </summary>
        public static List<UserInfo> GetADUsers(string first_name, string last_name, string windows_identity, string email)
        {
            try
            {
                object[] args = { first_name, last_name, windows_identity, email };
                // The Type array lists typeof(string) four times, so the description of the remote
                // method depends only on parameter count and order, not on which values are null.
                object retval = Executor.Run("SynergyServer.ActiveDirectoryInterface", "GetADUsers", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string) }, args);
                return retval as List<UserInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method ActiveDirectoryInterface::GetADUsers, Error :-" + e.Message);
            }
        }

        public static List<UserInfo> GetADUsersInAGroup(string group_name)
        {
            try
            {
                object[] args = { group_name };
                object retval = Executor.Run("SynergyServer.ActiveDirectoryInterface", "GetADUsersInAGroup", new Type[] { typeof(string) }, args);
                return retval as List<UserInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method ActiveDirectoryInterface::GetADUsersInAGroup, Error :-" + e.Message);
            }
        }
    }
}
