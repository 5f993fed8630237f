using System;
using System.Collections.Generic;

using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Entities
{
	/// <summary>
	/// Static interface class to script methods that relate User objects
	/// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class User
	{
        /// <summary>
        /// Gets the number of users within the database
        /// </summary>
        /// <param name="db">Database connection</param>
        /// <returns>The number of users</returns>
        public static int GetNumberOfUsers(IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { db };

            // Finally call scripted method
            try
            {
                // Every wrapper in this class forwards to the scripted method of the same name on
                // "SynergyServer.Entities.User". It passes the values in callParameters together
                // with a Type array that lists their declared types. The two arrays must stay in
                // step: position n of callParameters is described by position n of the Type array.
                // The (int) cast unboxes the result. A null result, or a boxed value of another
                // type such as a long, throws inside the try and so reaches the catch below.
                return ((int)Executor.Run("SynergyServer.Entities.User", "GetNumberOfUsers", new Type[] { typeof(IDatabase) }, callParameters));
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception holding the method name and the
                // inner message only. This covers the script, the call itself and the cast. The
                // inner exception object and its type are not attached, so callers can only tell
                // failures apart by their text.
                throw new Exception("Unable to run scripted method User::GetNumberOfUsers, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets all the user's IDs
        /// </summary>
        /// <param name="db">Database connection</param>
        /// <returns></returns>
        public static List<EntityID> GetAllUserIDs(IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { db };

            // Finally call scripted method
            try
            {
                // The "as" cast gives null instead of throwing when the script returns null or
                // anything that is not a List<EntityID>, such as an array of IDs. A null here
                // therefore does not by itself mean there are no users.
                return (Executor.Run("SynergyServer.Entities.User", "GetAllUserIDs", new Type[] { typeof(IDatabase) }, callParameters) as List<EntityID>);
            }
            catch (Exception e)
            {
                // The message repeats the scripted method name. Keep it in step with the name
                // string above so logged failures point at the right method.
                throw new Exception("Unable to run scripted method User::GetAllUserIDs, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the contact information of all the users
        /// </summary>
        /// <param name="db">Database connection</param>
        /// <returns></returns>
        public static List<ContactInfo> GetAllUserContacts(IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { db };

            // Finally call scripted method
            try
            {
                // As with the other list results, a null comes back rather than an exception when
                // the returned object is not a List<ContactInfo>.
                return (Executor.Run("SynergyServer.Entities.User", "GetAllUserContacts", new Type[] { typeof(IDatabase) }, callParameters) as List<ContactInfo>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetAllUserContacts, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets all the user's IDs that are system admins
        /// </summary>
        /// <param name="db">Database connection</param>
        /// <returns></returns>
        public static List<EntityID> GetAllSystemAdminUserIDs(IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { db };

            // Finally call scripted method
            try
            {
                return (Executor.Run("SynergyServer.Entities.User", "GetAllSystemAdminUserIDs", new Type[] { typeof(IDatabase) }, callParameters) as List<EntityID>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetAllSystemAdminUserIDs, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns true if we only want to allow users to have their own password
        /// </summary>
        /// <param name="db">Database connection</param>
        /// <returns></returns>
        public static bool DoUsersRequireCustomPasswords(IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { db };

            // Finally call scripted method
            try
            {
                // Unboxing to bool means a null result throws instead of reading as false. A
                // missing answer therefore always surfaces as the wrapped exception below.
                return ((bool)Executor.Run("SynergyServer.Entities.User", "DoUsersRequireCustomPasswords", new Type[] { typeof(IDatabase) }, callParameters));
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::DoUsersRequireCustomPasswords, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the value of the custom attribute for the given user 
        /// </summary>
        /// <param name="user_id">User ID</param>
        /// <param name="attrib_name">Attribute name</param>
        /// <param name="db">Database connection</param>
        /// <returns>The attribute value, null if it can not be found</returns>
        public static AttributeValue GetUserAttributeValue(EntityID user_id, string attrib_name, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, attrib_name, db };

            // Finally call scripted method
            try
            {
                // The Type array order (EntityID, string, IDatabase) mirrors callParameters. A
                // null return covers two cases that cannot be told apart here: the attribute not
                // being found, as the summary says, and a result that is not an AttributeValue.
                return (Executor.Run("SynergyServer.Entities.User", "GetUserAttributeValue", new Type[] { typeof(EntityID), typeof(string), typeof(IDatabase) }, callParameters) as AttributeValue);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetUserAttributeValue, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Finds the attributes with the given name and returns them
        /// </summary>
        /// <param name="name">Attribute name</param>
        /// <param name="db">Database connection</param>
        /// <returns>List of attributes</returns>
        public static List<AttributeInfo> FindAttributesByName(string name, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { name, db };

            // Finally call scripted method
            try
            {
                // The Type array is built from declared types, not from the runtime values. A null
                // name is still described as typeof(string).
                return (Executor.Run("SynergyServer.Entities.User", "FindAttributesByName", new Type[] { typeof(string), typeof(IDatabase) }, callParameters) as List<AttributeInfo>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::FindAttributesByName, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets all the groups that the given user is a member of
        /// </summary>
        /// <param name="user_id">User ID</param>
        /// <param name="db">Database connection</param>
        /// <returns>List of group IDs</returns>
        public static List<EntityID> GetGroupMembership(EntityID user_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, db };

            // Finally call scripted method
            try
            {
                return (Executor.Run("SynergyServer.Entities.User", "GetGroupMembership", new Type[] { typeof(EntityID), typeof(IDatabase) }, callParameters) as List<EntityID>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetGroupMembership, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns all the file server IDs that the given user has access to
        /// </summary>
        /// <param name="user_id">User ID</param>
        /// <param name="db">Database connection</param>
        /// <returns>List server IDs</returns>
        public static List<int> GetFileServerIDsForUser(EntityID user_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, db };

            // Finally call scripted method
            try
            {
                // List<int> must match exactly. A List<long> or List<uint> from the script is a
                // different type, and the "as" cast then yields null rather than an error.
                return (Executor.Run("SynergyServer.Entities.User", "GetFileServerIDsForUser", new Type[] { typeof(EntityID), typeof(IDatabase) }, callParameters) as List<int>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetFileServerIDsForUser, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the user ID that is associated with the given identity
        /// NOTE: At the moment we are only supporting domain profiles
        /// </summary>
        /// <param name="identity">User identity string</param>
        /// <param name="server_id">The server ID that the profile relates to</param>
        /// <param name="db">Database connection</param>
        /// <returns>The user ID, will return null if the user doesn't exist</returns>
        public static EntityID GetUserID(string identity, ServerID server_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { identity, server_id, db };

            // Finally call scripted method
            try
            {
                // Null means an unknown user, per the summary. Null also results when the script
                // returns something other than an EntityID, so callers cannot distinguish the two
                // cases from this value alone.
                return (Executor.Run("SynergyServer.Entities.User", "GetUserID", new Type[] { typeof(string), typeof(ServerID), typeof(IDatabase) }, callParameters) as EntityID);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetUserID, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets information about the given user
        /// </summary>
        /// <param name="user_id">User ID</param>
        /// <param name="retrieve_attributes">True if we should also retrieve the user's attributes</param>
        /// <param name="db">Database connection</param>
        /// <returns>User information on success, null otherwise</returns>
        public static UserInfo GetUserInfo(EntityID user_id, bool retrieve_attributes, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, retrieve_attributes, db };

            // Finally call scripted method
            try
            {
                // retrieve_attributes is boxed into the object array. Its slot in the Type array
                // stays typeof(bool), which keeps the signature second-position bool.
                return (Executor.Run("SynergyServer.Entities.User", "GetUserInfo", new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, callParameters) as UserInfo);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetUserInfo, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets information about the given user list
        /// </summary>
        /// <param name="user_ids">The users IDs to get information about</param>
        /// <param name="db">Database connection</param>
        /// <returns>The basic user information</returns>
        public static List<UserInfo> GetBasicUserInfoForUserList(HashSet<EntityID> user_ids, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_ids, db };

            // Finally call scripted method
            try
            {
                // Because the parameter is a HashSet, duplicate IDs have already collapsed before
                // the call, as far as EntityID equality allows.
                return (Executor.Run("SynergyServer.Entities.User", "GetBasicUserInfoForUserList", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, callParameters) as List<UserInfo>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetBasicUserInfoForUserList, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Updates the given user
        /// </summary>
        /// <param name="id">ID of user to update</param>
        /// <param name="first_name">New user's first name</param>
        /// <param name="last_name">New user's last name</param>
        /// <param name="email">New user's email address</param>
        /// <param name="windows_identity">User Windows identity (Optional)</param>
        /// <param name="db">Database connection</param>
        public static void UpdateUser(EntityID id, string first_name, string last_name, string email, string windows_identity, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { id, first_name, last_name, email, windows_identity, db };

            // Finally call scripted method
            try
            {
                // Four string parameters run in a row here. The Type array cannot catch a swap of
                // first_name, last_name, email and windows_identity, so their order in
                // callParameters must mirror the scripted method exactly. Any return value is
                // discarded.
                Executor.Run("SynergyServer.Entities.User", "UpdateUser", new Type[] { typeof(EntityID), typeof(string), typeof(string), typeof(string), typeof(string), typeof(IDatabase) }, callParameters);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::UpdateUser, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Sets the given user's password
        /// </summary>
        /// <param name="user_id">User ID</param>
        /// <param name="password">New user password</param>
        /// <param name="db">Database connection</param>
        public static void SetUserPassword(EntityID user_id, string password, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, password, db };

            // Finally call scripted method
            try
            {
                // This wrapper applies no check or transformation to password. The string reaches
                // the scripted method exactly as given.
                Executor.Run("SynergyServer.Entities.User", "SetUserPassword", new Type[] { typeof(EntityID), typeof(string), typeof(IDatabase) }, callParameters);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::SetUserPassword, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Creates a user and returns it
        /// </summary>
        /// <param name="first_name">User's first name</param>
        /// <param name="last_name">User's last name</param>
        /// <param name="email">User's email</param>
        /// <param name="identity">User identity string</param>
        /// <param name="db">Database connection</param>
        /// <returns>New user ID</returns>
        public static EntityID CreateUser(string first_name, string last_name, string email, string identity, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { first_name, last_name, email, identity, db };

            // Finally call scripted method
            try
            {
                // This overload and the one below share the scripted name "CreateUser". Only the
                // Type arrays tell them apart: four strings plus IDatabase here, and EntityID,
                // string, IDatabase below. Neither array may be edited to look like the other.
                return (Executor.Run("SynergyServer.Entities.User", "CreateUser", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(IDatabase) }, callParameters) as EntityID);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::CreateUser, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Creates a user as a duplicate of an existing contact
        /// </summary>
        /// <param name="contact_id">Contact that this user will be based on</param>
        /// <param name="identity">User identity string</param>
        /// <param name="db">Database connection</param>
        /// <returns>New user's IDs</returns>
        public static EntityID CreateUser(EntityID contact_id, string identity, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { contact_id, identity, db };

            // Finally call scripted method
            try
            {
                // The leading typeof(EntityID) is what separates this contact-based overload from
                // the four-string form above.
                return (Executor.Run("SynergyServer.Entities.User", "CreateUser", new Type[] { typeof(EntityID), typeof(string), typeof(IDatabase) }, callParameters) as EntityID);
            }
            catch (Exception e)
            {
                // Both CreateUser overloads produce identical error text, so the message alone
                // does not show which of them failed.
                throw new Exception("Unable to run scripted method User::CreateUser, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Deletes a custom system user attribute.
        /// NOTE: This removes all usages of the attribute from all user records
        /// </summary>
        /// <param name="attrib_id">Custom attribute ID to remove</param>
        /// <param name="user_id">User ID</param>
        /// <param name="db">Database connection</param>
        public static void DeleteSystemUserAttribute(EntityID attrib_id, EntityID user_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { attrib_id, user_id, db };

            // Finally call scripted method
            try
            {
                // attrib_id and user_id are both EntityID. Swapping them in callParameters would
                // still match the Type array and would pass the wrong IDs without any error at
                // this layer.
                Executor.Run("SynergyServer.Entities.User", "DeleteSystemUserAttribute", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, callParameters);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::DeleteSystemUserAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Sets the given custom user attribute as a required system attribute that all users should have
        /// </summary>
        /// <param name="attribute">Custom attribute to set</param>
        /// <param name="db">Database connection</param>
        public static void SetSystemUserAttribute(AttributeInfo attribute, EntityID user_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { attribute, user_id, db };

            // Finally call scripted method
            try
            {
                // The argument order is AttributeInfo, EntityID, IDatabase. Nothing comes back, so
                // success is known only by the absence of an exception.
                Executor.Run("SynergyServer.Entities.User", "SetSystemUserAttribute", new Type[] { typeof(AttributeInfo), typeof(EntityID), typeof(IDatabase) }, callParameters);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::SetSystemUserAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns a list of custom attributes that all users are required to have.
        /// This also includes users that are groups
        /// </summary>
        /// <param name="get_initial">True if you want the initial attribute set, then it will return the original user attributes from when the database was initialized</param>
        /// <param name="db">Database connection</param>
        /// <returns>List of attribute information</returns>
        public static List<AttributeInfo> GetSystemUserAttributes(bool get_initial, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { get_initial, db };

            // Finally call scripted method
            try
            {
                // Both the initial and the current attribute sets come from the same scripted
                // method; get_initial is the only switch.
                return (Executor.Run("SynergyServer.Entities.User", "GetSystemUserAttributes", new Type[] { typeof(bool), typeof(IDatabase) }, callParameters) as List<AttributeInfo>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetSystemUserAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Removes the given attribute association from the given user id or user group
        /// This can also be a system attribute and is a way to remove such attributes as we are not allowed to use <code>SetUserAttribute</code> to remove them
        /// </summary>
        /// <param name="attribute_value_id">ID of the attribute value to remove</param>
        /// <param name="type">Which value type should we remove</param>
        /// <param name="user_id">User ID to modify</param>
        /// <param name="db">Database connection</param>
        public static void RemoveUserAttribute(EntityID attribute_value_id, AttributeType type, EntityID user_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { attribute_value_id, type, user_id, db };

            // Finally call scripted method
            try
            {
                // The order is value ID, AttributeType, user ID. The two EntityID arguments sit
                // apart, but their meaning still depends on position alone.
                Executor.Run("SynergyServer.Entities.User", "RemoveUserAttribute", new Type[] { typeof(EntityID), typeof(AttributeType), typeof(EntityID), typeof(IDatabase) }, callParameters);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::RemoveUserAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Sets the given attribute association to the given user id or user group with the value provided.  A new attribute value
        /// will be added if one doesn't exist for the given attribute
        /// </summary>
        /// <param name="attrib">Attribute to set</param>
        /// <param name="user_id">User ID to modify</param>
        /// <param name="value">Value to attribute to associate with the user</param>
        /// <param name="db">Database connection</param>
        public static void SetUserAttribute(AttributeInfo attrib, EntityID user_id, AttributeValue value, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { attrib, user_id, value, db };

            // Finally call scripted method
            try
            {
                // The order AttributeInfo, EntityID, AttributeValue, IDatabase differs from
                // RemoveUserAttribute, which takes the value ID first. Each Type array is matched
                // to its own method and cannot be shared.
                Executor.Run("SynergyServer.Entities.User", "SetUserAttribute", new Type[] { typeof(AttributeInfo), typeof(EntityID), typeof(AttributeValue), typeof(IDatabase) }, callParameters);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::SetUserAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets a list of all the custom attributes associated to the given user
        /// </summary>
        /// <param name="user_id">User id</param>
        /// <param name="db">Database connection</param>
        /// <returns>List of attributes with value</returns>
        public static List<AttributeInfo> GetAllUserAttributes(EntityID user_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, db };

            // Finally call scripted method
            try
            {
                // The result is a list of AttributeInfo, not AttributeValue. A list of the wrong
                // element type gives null from the "as" cast.
                return (Executor.Run("SynergyServer.Entities.User", "GetAllUserAttributes", new Type[] { typeof(EntityID), typeof(IDatabase) }, callParameters) as List<AttributeInfo>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetAllUserAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Sets the user as a super user, team packages don't support multi administrators so this should be used with care
        /// </summary>
        /// <param name="user_id">User ID</param>
        /// <param name="is_admin">True if they should be a super admin</param>
        /// <param name="db">Database connection</param>
        public static void SetSystemAdmin(EntityID user_id, bool is_admin, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, is_admin, db };

            // Finally call scripted method
            try
            {
                // This wrapper does not count existing administrators or check anything before
                // forwarding. The caution in the summary rests with the caller.
                Executor.Run("SynergyServer.Entities.User", "SetSystemAdmin", new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, callParameters);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::SetSystemAdmin, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Checks if the given user is a sysadmin
        /// </summary>
        /// <param name="user_id">User ID</param>
        /// <param name="db">Database connection</param>
        /// <returns>True if they are a sysadmin, false otherwise</returns>
        public static bool IsSystemAdmin(EntityID user_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, db };

            // Finally call scripted method
            try
            {
                // As with the other bool results, a null or non-bool result throws and is wrapped,
                // rather than reading as false.
                return ((bool)Executor.Run("SynergyServer.Entities.User", "IsSystemAdmin", new Type[] { typeof(EntityID), typeof(IDatabase) }, callParameters));
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::IsSystemAdmin, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Checks if the given user is a job creator
        /// Job Creators must be allowed to create jobs
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool IsJobCreator(EntityID user_id, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, db };

            // Finally call scripted method
            try
            {
                // Same unboxing rule as IsSystemAdmin: a non-bool result raises the wrapped
                // exception.
                return ((bool)Executor.Run("SynergyServer.Entities.User", "IsJobCreator", new Type[] { typeof(EntityID), typeof(IDatabase) }, callParameters));
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::IsJobCreator, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Sets the user as a job creator
        /// </summary>
        /// <param name="user_id">User ID</param>
        /// <param name="is_job_creator">True if they should be a job creator</param>
        /// <param name="db">Database connection</param>
        public static void SetJobCreator(EntityID user_id, bool is_job_creator, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, is_job_creator, db };

            // Finally call scripted method
            try
            {
                // The shape matches SetSystemAdmin: user ID, bool flag, database. Nothing is
                // returned.
                Executor.Run("SynergyServer.Entities.User", "SetJobCreator", new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, callParameters);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::SetJobCreator, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the last 10 items that were changed in Synergy
        /// </summary>
        /// <param name="user_id">User's ID</param>
        /// <param name="start_date">start of the date range</param>
        /// <param name="end_date">The end of the date range</param>
        /// <param name="db">Database connection</param>
        /// <returns>last 10 jobs, task, etc, edited by a user</returns>
        public static List<Tuple<DateTime, EntityID, string, int>> Get10LastChangedItems(EntityID user_id, DateTime start_date, DateTime end_date, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, start_date, end_date, db };

            // Finally call scripted method
            try
            {
                // The count of ten lives only in the scripted method name. This wrapper neither
                // trims nor checks the list length. The tuple element types (DateTime, EntityID,
                // string, int) must match exactly, or the cast yields null.
                return (Executor.Run("SynergyServer.Entities.User", "Get10LastChangedItems", new Type[] { typeof(EntityID), typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, callParameters) as List<Tuple<DateTime, EntityID, string, int>>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::Get10LastChangedItems, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the 10 most popular jobs in the given date range
        /// </summary>
        /// <param name="user_id">User's ID</param>
        /// <param name="start_date">start of the date range</param>
        /// <param name="end_date">The end of the date range</param>
        /// <param name="db">Database connection</param>
        /// <returns>10 most popular job IDs/Names</returns>
        public static List<Tuple<EntityID, string>> Get10MostPopularJobs(EntityID user_id, DateTime start_date, DateTime end_date, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { user_id, start_date, end_date, db };

            // Finally call scripted method
            try
            {
                // start_date and end_date are both DateTime. Passing them in the wrong order would
                // still match the Type array.
                return (Executor.Run("SynergyServer.Entities.User", "Get10MostPopularJobs", new Type[] { typeof(EntityID), typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, callParameters) as List<Tuple<EntityID, string>>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::Get10MostPopularJobs, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the number of file changes and the last change time
        /// </summary>
        /// <param name="start_date">start of the date range</param>
        /// <param name="end_date">The end of the date range</param>
        /// <param name="db">Database connection</param>
        /// <returns>A list of users, with number of changes, and the date of last change</returns>
        public static List<Tuple<EntityID, long, DateTime>> GetNumberOfFileChangesAndLastChangeTimeByUser(DateTime start_date, DateTime end_date, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { start_date, end_date, db };

            // Finally call scripted method
            try
            {
                // The count in each tuple is typed long. A script returning int counts would
                // produce a Tuple<EntityID, int, DateTime>, a different type, so the "as" cast
                // would give null.
                return (Executor.Run("SynergyServer.Entities.User", "GetNumberOfFileChangesAndLastChangeTimeByUser", new Type[] { typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, callParameters) as List<Tuple<EntityID, long, DateTime>>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetNumberOfFileChangesAndLastChangeTimeByUser, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the number of TDProject changes and the last change time
        /// </summary>
        /// <param name="start_date">start of the date range</param>
        /// <param name="end_date">The end of the date range</param>
        /// <param name="db">Database connection</param>
        /// <returns>A list of users, with number of changes, and the date of last change</returns>
        public static List<Tuple<EntityID, long, DateTime>> GetNumberOfTDProjectChangesAndLastChangeTimeByUser(DateTime start_date, DateTime end_date, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { start_date, end_date, db };

            // Finally call scripted method
            try
            {
                // The signature and tuple shape are the same as the file-change query above. Only
                // the scripted method name differs.
                return (Executor.Run("SynergyServer.Entities.User", "GetNumberOfTDProjectChangesAndLastChangeTimeByUser", new Type[] { typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, callParameters) as List<Tuple<EntityID, long, DateTime>>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetNumberOfTDProjectChangesAndLastChangeTimeByUser, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the number of task changes and the last change time
        /// </summary>
        /// <param name="start_date">start of the date range</param>
        /// <param name="end_date">The end of the date range</param>
        /// <param name="db">Database connection</param>
        /// <returns>A list of users, with number of changes, and the date of last change</returns>
        public static List<Tuple<EntityID, long, DateTime>> GetNumberOfTaskChangesAndLastChangeTimeByUser(DateTime start_date, DateTime end_date, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { start_date, end_date, db };

            // Finally call scripted method
            try
            {
                // The signature and tuple shape are the same as the file-change query. The long
                // count applies here as well.
                return (Executor.Run("SynergyServer.Entities.User", "GetNumberOfTaskChangesAndLastChangeTimeByUser", new Type[] { typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, callParameters) as List<Tuple<EntityID, long, DateTime>>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetNumberOfTaskChangesAndLastChangeTimeByUser, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the number of logins in given date range, and the last login time
        /// </summary>
        /// <param name="start_date">start of the date range</param>
        /// <param name="end_date">The end of the date range</param>
        /// <param name="db">Database connection</param>
        /// <returns>A list of users, with number of logins, and the date of last login</returns>
        public static List<Tuple<EntityID, long, DateTime>> GetNumberOfLoginsAndLastLoginTimeInGivenDateRange(DateTime start_date, DateTime end_date, IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { start_date, end_date, db };

            // Finally call scripted method
            try
            {
                // The tuple shape is the same as the change queries. Here the long holds the
                // number of logins in the range.
                return (Executor.Run("SynergyServer.Entities.User", "GetNumberOfLoginsAndLastLoginTimeInGivenDateRange", new Type[] { typeof(DateTime), typeof(DateTime), typeof(IDatabase) }, callParameters) as List<Tuple<EntityID, long, DateTime>>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetNumberOfLoginsAndLastLoginTimeInGivenDateRange, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets a list of user's and the list of modules they have a permission to access in Team Desk and Developer
        /// </summary>
        /// <param name="db">Database connection</param>
        /// <returns>list of users and their  modules</returns>
        public static List<Tuple<EntityID, List<System.Guid>>> GetUserModules(IDatabase db)
        {
            // Set up our parameters
            object[] callParameters = { db };

            // Finally call scripted method
            try
            {
                // The nested generic must match at both levels. An inner Guid[] instead of
                // List<Guid> would make the whole cast yield null.
                return (Executor.Run("SynergyServer.Entities.User", "GetUserModules", new Type[] { typeof(IDatabase) }, callParameters) as List<Tuple<EntityID, List<System.Guid>>>);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method User::GetUserModules, Error :-" + e.Message);
            }
        }
    }
}
