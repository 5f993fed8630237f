/*
 * Exposes group operations (member lookups, membership changes, creating, updating, deleting and
 * searching groups) as static methods. Each method forwards to the same-named method on the type
 * named "SynergyServer.Entities.Group" through Executor.Run. Every method follows one pattern: it
 * copies its arguments in declared order into an object array, builds a Type array listing the
 * same parameter types in the same order, and passes the type name, method name and both arrays to
 * Executor.Run. Results are converted with the as operator. Any exception is caught and rethrown
 * as a plain Exception naming the method. No state is kept between calls; the database handle
 * travels as an argument every time.
 */
using System.Reflection;
using System.Collections.Generic;
using System;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class Group
    {
        /// <summary>
        /// Because the result is converted with as rather than a cast, this returns null instead of
        /// throwing when Executor.Run yields null or an object that is not a List of EntityID.
        /// </summary>
        public static List<Contracts.Data.EntityID> GetGroupMembers(Contracts.Data.EntityID group_id, Contracts.Databases.IDatabase db)
        {
			try
			{
				// The object array and the Type array must agree slot for slot: slot 0 is the
				// group id and slot 1 the database.
				object[] parameters = new object[2];
                parameters[0] = group_id;
                parameters[1] = db;
				
				// The list-taking overload below sends the same method name and differs only in
				// this Type array, so this array is the only part of the call that tells the two
				// apart.
				return Executor.Run("SynergyServer.Entities.Group", "GetGroupMembers", new Type[]{ typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as List<Contracts.Data.EntityID>;
			}
			catch (Exception e)
			{
				// Only e.Message is copied into the new exception; the caught exception is not
				// attached as InnerException, so its type and stack trace do not reach the caller.
				throw new Exception("Unable to run scripted method Group::GetGroupMembers, Error :-" + e.Message);
			}
        }

		/// <summary>
		/// Expects a HashSet back rather than a List, so an id can appear at most once in the
		/// result; any other returned type becomes null through as.
		/// </summary>
		public static HashSet<Contracts.Data.EntityID> GetGroupMembers(List<Contracts.Data.EntityID> group_ids, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = group_ids;
				parameters[1] = db;
				
				// The List of EntityID entry in this Type array is what distinguishes this call
				// from the single-id GetGroupMembers above.
				return Executor.Run("SynergyServer.Entities.Group", "GetGroupMembers", new Type[]{ typeof(List<Contracts.Data.EntityID>), typeof(Contracts.Databases.IDatabase) }, parameters) as HashSet<Contracts.Data.EntityID>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetGroupMembers, Error :-" + e.Message);
			}
        }

        /// <summary>
        /// Takes the same arguments as GetUserGroupMembershipIDs below, but converts the result to
        /// a list of GroupInfo records instead of a list of ids.
        /// </summary>
        public static List<Contracts.Data.GroupInfo> GetUserGroupMembership(Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
                parameters[0] = user_id;
                parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetUserGroupMembership", new Type[]{ typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as List<Contracts.Data.GroupInfo>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetUserGroupMembership, Error :-" + e.Message);
			}
        }

		public static List<Contracts.Data.EntityID> GetUserGroupMembershipIDs(Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = user_id;
				parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetUserGroupMembershipIDs", new Type[]{ typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as List<Contracts.Data.EntityID>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetUserGroupMembershipIDs, Error :-" + e.Message);
			}
        }

		/// <summary>
		/// Each element of the result is a tuple pairing an EntityID with a list of GroupInfo; null
		/// comes back if the returned object is not that exact generic list type.
		/// </summary>
		public static List<Tuple<Contracts.Data.EntityID, List<Contracts.Data.GroupInfo>>> GetUserGroupMembershipForUsers(HashSet<Contracts.Data.EntityID> user_ids, Contracts.Databases.IDatabase db, bool check_cache)
        {
			try
			{
				object[] parameters = new object[3];
				parameters[0] = user_ids;
				parameters[1] = db;
				// check_cache is a value type, so storing it in the object array boxes it, while
				// the Type array still declares bool for the third position.
				parameters[2] = check_cache;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetUserGroupMembershipForUsers", new Type[]{ typeof(HashSet<Contracts.Data.EntityID>), typeof(Contracts.Databases.IDatabase), typeof(bool) }, parameters) as List<Tuple<Contracts.Data.EntityID, List<Contracts.Data.GroupInfo>>>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetUserGroupMembershipForUsers, Error :-" + e.Message);
			}
        }

        /// <summary>
        /// Void wrappers discard whatever Executor.Run returns, so a failure reaches the caller
        /// only as the rethrown exception.
        /// </summary>
        public static void AddGroupMembership(Contracts.Data.EntityID group_id, Contracts.Data.EntityID user_id, Contracts.Data.EntityID adder_id, Contracts.Databases.IDatabase db)
        {
			try
			{
				// Three of the four parameters are EntityID. Swapping group_id, user_id or
				// adder_id in this array would still match the Type array, so nothing in the call
				// would detect the mistake.
				object[] parameters = new object[4];
                parameters[0] = group_id;
                parameters[1] = user_id;
                parameters[2] = adder_id;
                parameters[3] = db;

                Executor.Run("SynergyServer.Entities.Group", "AddGroupMembership", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::AddGroupMembership, Error :-" + e.Message);
			}
        }

        /// <summary>
        /// group_id and user_id share a type, so their slot order alone decides which id is the
        /// group and which the user.
        /// </summary>
        public static void DeleteGroupMembership(Contracts.Data.EntityID group_id, Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[3];
                parameters[0] = group_id;
                parameters[1] = user_id;
                parameters[2] = db;

                Executor.Run("SynergyServer.Entities.Group", "DeleteGroupMembership", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::DeleteGroupMembership, Error :-" + e.Message);
			}
        }

        /// <summary>
        /// A null name is stored in the array as null while the Type array still declares string,
        /// so the declared types, not the runtime values, describe the signature.
        /// </summary>
        public static Contracts.Data.EntityID GetGroupIDByName(string name, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
                parameters[0] = name;
                parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetGroupIDByName", new Type[]{ typeof(string), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.EntityID;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetGroupIDByName, Error :-" + e.Message);
			}
        }

		/// <summary>
		/// The result is converted to a Dictionary keyed by string with EntityID values; a
		/// different returned type yields null.
		/// </summary>
		public static Dictionary<string, Contracts.Data.EntityID> DoSimpleSearch(string search, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = search;
				parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "DoSimpleSearch", new Type[]{ typeof(string), typeof(Contracts.Databases.IDatabase) }, parameters) as Dictionary<string, Contracts.Data.EntityID>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::DoSimpleSearch, Error :-" + e.Message);
			}
        }


        /// <summary>
        /// The whole GroupInfo object goes into the array as a single argument, and nothing is
        /// returned to the caller.
        /// </summary>
        public static void UpdateGroup(Contracts.Data.GroupInfo group, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = group;
				parameters[1] = db;
				
				Executor.Run("SynergyServer.Entities.Group", "UpdateGroup", new Type[]{ typeof(Contracts.Data.GroupInfo), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::UpdateGroup, Error :-" + e.Message);
			}
        }

        public static Contracts.Data.GroupInfo GetGroup(Contracts.Data.EntityID id, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = id;
				parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetGroup", new Type[]{ typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.GroupInfo;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetGroup, Error :-" + e.Message);
			}
        }

        public static List<Contracts.Data.GroupInfo> GetGroupsByName(List<string> group_names, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = group_names;
				parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetGroupsByName", new Type[]{ typeof(List<string>), typeof(Contracts.Databases.IDatabase) }, parameters) as List<Contracts.Data.GroupInfo>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetGroupsByName, Error :-" + e.Message);
			}
        }


        public static List<Contracts.Data.GroupInfo> GetGroups(List<Contracts.Data.EntityID> group_ids, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = group_ids;
				parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetGroups", new Type[]{ typeof(List<Contracts.Data.EntityID>), typeof(Contracts.Databases.IDatabase) }, parameters) as List<Contracts.Data.GroupInfo>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetGroups, Error :-" + e.Message);
			}
        }

        /// <summary>
        /// A null file_server_id boxes to a null array entry and a non-null one boxes to a plain
        /// int. The Type array reports int? in both cases.
        /// </summary>
        public static Contracts.Data.EntityID AddGroup(string group, Contracts.Databases.IDatabase db, int? file_server_id)
        {
			try
			{
				object[] parameters = new object[3];
				parameters[0] = group;
				parameters[1] = db;
				parameters[2] = file_server_id;
				
				return Executor.Run("SynergyServer.Entities.Group", "AddGroup", new Type[]{ typeof(string), typeof(Contracts.Databases.IDatabase), typeof(int?) }, parameters) as Contracts.Data.EntityID;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::AddGroup, Error :-" + e.Message);
			}
        }

        /// <summary>
        /// Sends only the id and database; any effect on the group's memberships depends on the
        /// called method, since this wrapper does nothing else.
        /// </summary>
        public static void DeleteGroup(Contracts.Data.EntityID id, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = id;
				parameters[1] = db;
				
				Executor.Run("SynergyServer.Entities.Group", "DeleteGroup", new Type[]{ typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::DeleteGroup, Error :-" + e.Message);
			}
        }

        public static void ClearGroupMembership(Contracts.Data.EntityID id, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = id;
				parameters[1] = db;
				
				Executor.Run("SynergyServer.Entities.Group", "ClearGroupMembership", new Type[]{ typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::ClearGroupMembership, Error :-" + e.Message);
			}
        }

		/// <summary>
		/// This one-argument overload and the string-taking overload below share the remote name
		/// GetAllGroups and are told apart only by their Type arrays.
		/// </summary>
		public static List<Contracts.Data.GroupInfo> GetAllGroups(Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[1];
				parameters[0] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetAllGroups", new Type[]{ typeof(Contracts.Databases.IDatabase) }, parameters) as List<Contracts.Data.GroupInfo>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetAllGroups, Error :-" + e.Message);
			}
		}

        /// <summary>
        /// Here name is placed before db, matching the string-then-IDatabase order declared in the
        /// Type array.
        /// </summary>
        public static List<Contracts.Data.GroupInfo> GetAllGroups(string name, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = name;
				parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Group", "GetAllGroups", new Type[]{ typeof(string), typeof(Contracts.Databases.IDatabase) }, parameters) as List<Contracts.Data.GroupInfo>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Group::GetAllGroups, Error :-" + e.Message);
			}
		}
    }
}
