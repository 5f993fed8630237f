/*
 * Exposes the TDProject operations as static methods that forward their arguments to Executor.Run,
 * together with the target type name "SynergyServer.Entities.TDProject", a method name and an
 * explicit list of parameter types. Methods with a result convert Run's returned object to their
 * declared return type, and void methods discard it. No state is kept between calls: each method
 * builds its own argument array, and the database handle, plus a logger or client where present,
 * is passed along as an ordinary argument. Overloads send the same method name and differ only in
 * the Type array. Any exception raised while running or converting is replaced by a new Exception
 * naming TDProject and the method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SynergyServerScripting.Entities
{
    #region Auto-Generated code
    using System;
    using System.Reflection;
    using Contracts.Data;
    using Contracts.Databases;
    using Contracts.ServiceContracts;

    /// <summary>
    /// Static and without fields, so nothing is cached here: two calls with identical arguments
    /// each reach Executor.Run separately, and the methods can be called in any order.
    /// </summary>
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    public static class TDProject
    {
        /// <summary>
        /// Sends file_id, share_name, user_id and db in that order. The result is converted with
        /// as, so a null result, or one that is not an EntityID, comes back as null rather than
        /// throwing, and callers have to test for null.
        /// </summary>
        public static EntityID ShareElement(EntityID file_id, String share_name, EntityID user_id, IDatabase db)
        {
            try
            {
                // The object array must line up with the Type array on the next line position by
                // position. The two EntityID slots (file_id first, user_id third) have the same
                // type, so swapping them would still match the declared types and would not be
                // caught here.
                object[] args = new object[] { file_id, share_name, user_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "ShareElement", new Type[] { typeof(EntityID), typeof(String), typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                // Only the message text is kept. The caught exception is not attached as an inner
                // exception, so its type and stack trace do not reach the caller. For an inner
                // message "timeout" the text becomes "Unable to run scripted method
                // TDProject::ShareElement, Error :-timeout", with no space after the separator.
                throw new Exception("Unable to run scripted method TDProject::ShareElement, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Passes both server strings through unchanged. The logger is handed over as an ordinary
        /// argument, and nothing in this wrapper writes to it.
        /// </summary>
        public static void PerformServerShareMigration(String from_server, String to_server, EntityID user_id, ILogger logger, IDatabase db)
        {
            try
            {
                object[] args = new object[] { from_server, to_server, user_id, logger, db };
                // The value returned by Run is discarded, so the only signal of success to the
                // caller is that no exception was thrown.
                Executor.Run("SynergyServer.Entities.TDProject", "PerformServerShareMigration", new Type[] { typeof(String), typeof(String), typeof(EntityID), typeof(ILogger), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::PerformServerShareMigration, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// get_initial is boxed into the object array. Its declared type still travels separately
        /// as typeof(Boolean) in the Type list.
        /// </summary>
        public static List<AttributeInfo> GetSystemTDProjectAttributes(Boolean get_initial, IDatabase db)
        {
            try
            {
                // Because the Type array states each parameter type explicitly, a null argument in
                // args, which has no runtime type of its own, still has a declared type.
                object[] args = new object[] { get_initial, db };
                // Anything that is not a List<AttributeInfo>, null included, becomes null here. An
                // empty list and a null result are therefore different outcomes for callers.
                return Executor.Run("SynergyServer.Entities.TDProject", "GetSystemTDProjectAttributes", new Type[] { typeof(Boolean), typeof(IDatabase) }, args) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetSystemTDProjectAttributes, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Looks up by project id plus a name string. The answer is an AttributeInfo or, by the as
        /// conversion, null.
        /// </summary>
        public static AttributeInfo GetAttributeByName(EntityID proj_id, String attrib_name, IDatabase db)
        {
            try
            {
                object[] args = new object[] { proj_id, attrib_name, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetAttributeByName", new Type[] { typeof(EntityID), typeof(String), typeof(IDatabase) }, args) as AttributeInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetAttributeByName, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// retrieve_attributes travels as a boxed Boolean in the second slot, between the project
        /// id and the database. The wrapper does not act on it itself.
        /// </summary>
        public static TDProjectInfo GetTDProjectInfo(EntityID proj_id, Boolean retrieve_attributes, IDatabase db)
        {
            try
            {
                object[] args = new object[] { proj_id, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectInfo", new Type[] { typeof(EntityID), typeof(Boolean), typeof(IDatabase) }, args) as TDProjectInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectInfo, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// version (Int32) and change_type (TDProjectChangeType) are passed by value and boxed into
        /// the array. The EntityID returned is whatever Run produced, or null.
        /// </summary>
        public static EntityID CreateTDProjectChange(EntityID td_project_id, Int32 version, TDProjectChangeType change_type, EntityID contact_id, String description, IDatabase db)
        {
            try
            {
                // Six arguments need six Type entries. Adding a parameter means extending both
                // arrays at the same index, or they fall out of step.
                object[] args = new object[] { td_project_id, version, change_type, contact_id, description, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "CreateTDProjectChange", new Type[] { typeof(EntityID), typeof(Int32), typeof(TDProjectChangeType), typeof(EntityID), typeof(String), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::CreateTDProjectChange, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Has no result: Run's return value is dropped, and desc is forwarded as given, including
        /// null.
        /// </summary>
        public static void CreateSnapshot(EntityID td_project_id, EntityID user_id, String desc, IDatabase db)
        {
            try
            {
                object[] args = new object[] { td_project_id, user_id, desc, db };
                Executor.Run("SynergyServer.Entities.TDProject", "CreateSnapshot", new Type[] { typeof(EntityID), typeof(EntityID), typeof(String), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::CreateSnapshot, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// parent_is_folder is only forwarded in the second slot. The wrapper does not check it
        /// against parent_id or project_name.
        /// </summary>
        public static EntityID GetTDProjectID(EntityID parent_id, Boolean parent_is_folder, String project_name, IDatabase db)
        {
            try
            {
                object[] args = new object[] { parent_id, parent_is_folder, project_name, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectID", new Type[] { typeof(EntityID), typeof(Boolean), typeof(String), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectID, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Takes the same argument shape as GetAllUserAccess below (project id, then database).
        /// Only the method name string and the list element type used in the as conversion differ.
        /// </summary>
        public static List<RoleAccessInfo> GetAllRoleAccess(EntityID project_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { project_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetAllRoleAccess", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<RoleAccessInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetAllRoleAccess, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// A result of any type other than List&lt;UserAccessInfo&gt; becomes null, so a role list
        /// could never be returned through this method.
        /// </summary>
        public static List<UserAccessInfo> GetAllUserAccess(EntityID project_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { project_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetAllUserAccess", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<UserAccessInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetAllUserAccess, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The Type entry is the closed generic List&lt;AttributeInfo&gt;. A null attribs list
        /// still sends that declared type, with a null value in the args slot.
        /// </summary>
        public static void SetTDProjectAttributeValues(EntityID td_project_id, List<AttributeInfo> attribs, IDatabase db)
        {
            try
            {
                object[] args = new object[] { td_project_id, attribs, db };
                Executor.Run("SynergyServer.Entities.TDProject", "SetTDProjectAttributeValues", new Type[] { typeof(EntityID), typeof(List<AttributeInfo>), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::SetTDProjectAttributeValues, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Here the attribute object comes first and no project id is passed, unlike
        /// SetTDProjectAttributeValues, which targets one project.
        /// </summary>
        public static void SetSystemTDProjectAttribute(AttributeInfo attribute, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { attribute, user_id, db };
                Executor.Run("SynergyServer.Entities.TDProject", "SetSystemTDProjectAttribute", new Type[] { typeof(AttributeInfo), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::SetSystemTDProjectAttribute, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Same parameter shape as GetAllRoleAccess, but with a different method name and list
        /// type. Compare GetSystemTDProjectAttributes, which takes a Boolean instead of a project
        /// id.
        /// </summary>
        public static List<AttributeInfo> GetTDProjectAttributes(EntityID project_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { project_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectAttributes", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectAttributes, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The DateTime is boxed as given, including its Kind. No conversion to or from local time
        /// happens in this wrapper.
        /// </summary>
        public static List<TDProjectHistory> GetChangeLog(EntityID proj_id, DateTime date, IDatabase db)
        {
            try
            {
                object[] args = new object[] { proj_id, date, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetChangeLog", new Type[] { typeof(EntityID), typeof(DateTime), typeof(IDatabase) }, args) as List<TDProjectHistory>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetChangeLog, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Pairs a project id with an Int32 version, the same pair CreateTDProjectChange takes, and
        /// returns the result of the as conversion to TDProjectChangeData, or null.
        /// </summary>
        public static TDProjectChangeData GetTDProjectChangeDetails(EntityID td_project_id, Int32 version, IDatabase db)
        {
            try
            {
                object[] args = new object[] { td_project_id, version, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectChangeDetails", new Type[] { typeof(EntityID), typeof(Int32), typeof(IDatabase) }, args) as TDProjectChangeData;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectChangeDetails, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Takes the attribute id and user id, both EntityID, so their order in the two arrays
        /// cannot be checked by type.
        /// </summary>
        public static void DeleteSystemTDProjectAttribute(EntityID attrib_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { attrib_id, user_id, db };
                Executor.Run("SynergyServer.Entities.TDProject", "DeleteSystemTDProjectAttribute", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::DeleteSystemTDProjectAttribute, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The first argument is a share id, the same kind of value GetShareIDFromFileID returns
        /// and the grant and revoke wrappers below accept.
        /// </summary>
        public static void UnshareElement(EntityID share_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { share_id, user_id, db };
                Executor.Run("SynergyServer.Entities.TDProject", "UnshareElement", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::UnshareElement, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The group and user variants have identical Type arrays, since both ids are EntityID.
        /// Only the method name string separates them, so a user id passed here is not rejected by
        /// this wrapper.
        /// </summary>
        public static void GrantGroupAccessToSharedElement(EntityID share_id, EntityID group_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { share_id, group_id, db };
                Executor.Run("SynergyServer.Entities.TDProject", "GrantGroupAccessToSharedElement", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GrantGroupAccessToSharedElement, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Mirrors GrantGroupAccessToSharedElement with user_id in the second slot. Success shows
        /// only as the absence of an exception.
        /// </summary>
        public static void GrantUserAccessToSharedElement(EntityID share_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { share_id, user_id, db };
                Executor.Run("SynergyServer.Entities.TDProject", "GrantUserAccessToSharedElement", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GrantUserAccessToSharedElement, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Same argument layout as the grant wrappers. Only the method name string selects revoke
        /// rather than grant.
        /// </summary>
        public static void RevokeGroupAccessToSharedElement(EntityID share_id, EntityID group_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { share_id, group_id, db };
                Executor.Run("SynergyServer.Entities.TDProject", "RevokeGroupAccessToSharedElement", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::RevokeGroupAccessToSharedElement, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Share id first, user id second. Both are EntityID, so mixing up the two at a call site
        /// is not detected here.
        /// </summary>
        public static void RevokeUserAccessToSharedElement(EntityID share_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { share_id, user_id, db };
                Executor.Run("SynergyServer.Entities.TDProject", "RevokeUserAccessToSharedElement", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::RevokeUserAccessToSharedElement, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Maps a file id to a share id. A null or non-EntityID result comes back as null, which
        /// callers must handle before passing it on to UnshareElement or the access methods.
        /// </summary>
        public static EntityID GetShareIDFromFileID(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetShareIDFromFileID", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetShareIDFromFileID, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The database comes before the IClient in both arrays, unlike the db-last order of most
        /// wrappers here. Copying another wrapper's arrays would misplace the client.
        /// </summary>
        public static void PurgeTDProject(EntityID td_proj_id, IDatabase db, IClient client)
        {
            try
            {
                object[] args = new object[] { td_proj_id, db, client };
                Executor.Run("SynergyServer.Entities.TDProject", "PurgeTDProject", new Type[] { typeof(EntityID), typeof(IDatabase), typeof(IClient) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::PurgeTDProject, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// after_date is boxed and sent between the parent project id and the database. The list
        /// returned is the as conversion of Run's result, or null.
        /// </summary>
        public static List<EntityID> GetChangedTDProjects(EntityID parent_project, DateTime after_date, IDatabase db)
        {
            try
            {
                object[] args = new object[] { parent_project, after_date, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetChangedTDProjects", new Type[] { typeof(EntityID), typeof(DateTime), typeof(IDatabase) }, args) as List<EntityID>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetChangedTDProjects, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Uses a direct cast instead of as. A non-null result of another type throws inside the
        /// try and is reported through the catch, rather than becoming a default value.
        /// </summary>
        public static TDElementType GetElementType(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { file_id, db };
                return (TDElementType)Executor.Run("SynergyServer.Entities.TDProject", "GetElementType", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetElementType, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Goes from a share id back to a file id, the inverse pair of GetShareIDFromFileID. The
        /// result is null when Run returns nothing usable.
        /// </summary>
        public static EntityID GetFileIDForShare(EntityID share_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { share_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetFileIDForShare", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetFileIDForShare, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Takes a folder id and returns an EntityID or null. There is no Boolean flag here, unlike
        /// GetTDProjectID.
        /// </summary>
        public static EntityID GetTDProjectIDForFolder(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { folder_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectIDForFolder", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectIDForFolder, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// This overload and the next share the method name. The Type array here has three entries
        /// and no by-ref entry, which is what separates the two calls.
        /// </summary>
        public static EntityID GetTDProjectForShare(EntityID share_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { share_id, user_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectForShare", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectForShare, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The out parameter is filled from the argument array after Run returns, rather than being
        /// written directly.
        /// </summary>
        public static EntityID GetTDProjectForShare(EntityID share_id, EntityID user_id, IDatabase db, out EntityID file_id)
        {
            try
            {
                // The fourth slot starts as null and serves as the holder for the out value.
                object[] args = new object[] { share_id, user_id, db, null };
                // MakeByRefType marks the fourth parameter as by-reference (EntityID&). Without it
                // the Type list would describe a plain EntityID parameter.
                Object ret_val = Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectForShare", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase), typeof(EntityID).MakeByRefType() }, args);
                // Reads the out value back from the same array that was passed in. If the slot is
                // still null or holds something other than an EntityID, file_id is null. If Run
                // throws, this line is never reached.
                file_id = args[3] as EntityID;
                return ret_val as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectForShare, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// This overload takes a TDProjectInfo where the next one takes an EntityID. The first
        /// entry of the Type array is the only difference between the two calls.
        /// </summary>
        public static FileInfo GetTDProjectFileInfo(TDProjectInfo info, Boolean project_folder, String file_name, Boolean retrieve_attributes, IDatabase db)
        {
            try
            {
                object[] args = new object[] { info, project_folder, file_name, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectFileInfo", new Type[] { typeof(TDProjectInfo), typeof(Boolean), typeof(String), typeof(Boolean), typeof(IDatabase) }, args) as FileInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectFileInfo, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// project_folder and retrieve_attributes are both boxed Booleans, at positions two and
        /// four. Swapping them would still match the declared types.
        /// </summary>
        public static FileInfo GetTDProjectFileInfo(EntityID project_id, Boolean project_folder, String file_name, Boolean retrieve_attributes, IDatabase db)
        {
            try
            {
                object[] args = new object[] { project_id, project_folder, file_name, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectFileInfo", new Type[] { typeof(EntityID), typeof(Boolean), typeof(String), typeof(Boolean), typeof(IDatabase) }, args) as FileInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectFileInfo, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Returns the raw byte array from Run, or null if Run returns something else. No copy or
        /// check of the bytes is made here.
        /// </summary>
        public static byte[] GetTDProjectPreviewImage(EntityID project_id, Int32 version, IDatabase db)
        {
            try
            {
                object[] args = new object[] { project_id, version, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectPreviewImage", new Type[] { typeof(EntityID), typeof(Int32), typeof(IDatabase) }, args) as byte[];
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectPreviewImage, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// A direct cast to Boolean is an unboxing. A null result throws NullReferenceException and
        /// a result of another type throws InvalidCastException, and both are wrapped by the catch
        /// below instead of yielding false.
        /// </summary>
        public static Boolean HasAttribute(EntityID project_id, EntityID attribute_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { project_id, attribute_id, db };
                return (Boolean)Executor.Run("SynergyServer.Entities.TDProject", "HasAttribute", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::HasAttribute, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Takes the same arguments as HasAttribute, project id and attribute id, with no user id.
        /// </summary>
        public static void RemoveTDProjectAttribute(EntityID project_id, EntityID attribute_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { project_id, attribute_id, db };
                Executor.Run("SynergyServer.Entities.TDProject", "RemoveTDProjectAttribute", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::RemoveTDProjectAttribute, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The path string is forwarded as given, with no trimming or null check, and the result is
        /// a TDProjectInfo or null.
        /// </summary>
        public static TDProjectInfo GetTDProjectFromPath(String path, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { path, user_id, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectFromPath", new Type[] { typeof(String), typeof(EntityID), typeof(IDatabase) }, args) as TDProjectInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectFromPath, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Eight parameters; slots four to six are three EntityIDs (project_id, folder_id,
        /// user_id). The next overload differs only in slot five, which is Boolean there.
        /// </summary>
        public static TDProjectInfo CreateTDProject(String name, TDProjectType type, Boolean from_existing, EntityID project_id, EntityID folder_id, EntityID user_id, TDProjectVersion version, IDatabase db)
        {
            try
            {
                object[] args = new object[] { name, type, from_existing, project_id, folder_id, user_id, version, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "CreateTDProject", new Type[] { typeof(String), typeof(TDProjectType), typeof(Boolean), typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(TDProjectVersion), typeof(IDatabase) }, args) as TDProjectInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::CreateTDProject, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Slot five is typeof(Boolean) here and typeof(EntityID) in the previous overload. Which
        /// overload C# picks at a call site therefore depends on the static type of the fifth
        /// argument.
        /// </summary>
        public static TDProjectInfo CreateTDProject(String name, TDProjectType type, Boolean from_existing, EntityID parent_id, Boolean parent_is_folder, EntityID user_id, TDProjectVersion version, IDatabase db)
        {
            try
            {
                object[] args = new object[] { name, type, from_existing, parent_id, parent_is_folder, user_id, version, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "CreateTDProject", new Type[] { typeof(String), typeof(TDProjectType), typeof(Boolean), typeof(EntityID), typeof(Boolean), typeof(EntityID), typeof(TDProjectVersion), typeof(IDatabase) }, args) as TDProjectInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::CreateTDProject, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The parent/flag form from the overload above with a TDCustomisationMode added just
        /// before the database, making nine entries.
        /// </summary>
        public static TDProjectInfo CreateTDProject(String name, TDProjectType type, Boolean from_existing, EntityID parent_id, Boolean parent_is_folder, EntityID user_id, TDProjectVersion version, TDCustomisationMode mode, IDatabase db)
        {
            try
            {
                object[] args = new object[] { name, type, from_existing, parent_id, parent_is_folder, user_id, version, mode, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "CreateTDProject", new Type[] { typeof(String), typeof(TDProjectType), typeof(Boolean), typeof(EntityID), typeof(Boolean), typeof(EntityID), typeof(TDProjectVersion), typeof(TDCustomisationMode), typeof(IDatabase) }, args) as TDProjectInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::CreateTDProject, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The project_id/folder_id form with a customisation mode added before db. It has nine
        /// Type entries, as does the flag-based nine-argument overload, but differs from it in slot
        /// five.
        /// </summary>
        public static TDProjectInfo CreateTDProject(String name, TDProjectType type, Boolean from_existing, EntityID project_id, EntityID folder_id, EntityID user_id, TDProjectVersion version, TDCustomisationMode customisation_mode, IDatabase db)
        {
            try
            {
                object[] args = new object[] { name, type, from_existing, project_id, folder_id, user_id, version, customisation_mode, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "CreateTDProject", new Type[] { typeof(String), typeof(TDProjectType), typeof(Boolean), typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(TDProjectVersion), typeof(TDCustomisationMode), typeof(IDatabase) }, args) as TDProjectInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::CreateTDProject, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The only CreateTDProject overload that takes a single TDProjectInfoParameters object and
        /// a DateTime. Its five-entry Type array does not overlap with the others.
        /// </summary>
        public static TDProjectInfo CreateTDProject(TDProjectInfoParameters parameters, Boolean from_existing, EntityID user_id, DateTime initial_change_date, IDatabase db)
        {
            try
            {
                object[] args = new object[] { parameters, from_existing, user_id, initial_change_date, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "CreateTDProject", new Type[] { typeof(TDProjectInfoParameters), typeof(Boolean), typeof(EntityID), typeof(DateTime), typeof(IDatabase) }, args) as TDProjectInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::CreateTDProject, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Prepends reserved_id and reserved_folder_id to the nine-argument project_id/folder_id
        /// form, giving eleven entries. Five of these are EntityID, so their order cannot be
        /// checked by type.
        /// </summary>
        public static TDProjectInfo CreateTDProject(EntityID reserved_id, EntityID reserved_folder_id, String name, TDProjectType type, Boolean from_existing, EntityID project_id, EntityID folder_id, EntityID user_id, TDProjectVersion version, TDCustomisationMode customisation_mode, IDatabase db)
        {
            try
            {
                object[] args = new object[] { reserved_id, reserved_folder_id, name, type, from_existing, project_id, folder_id, user_id, version, customisation_mode, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "CreateTDProject", new Type[] { typeof(EntityID), typeof(EntityID), typeof(String), typeof(TDProjectType), typeof(Boolean), typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(TDProjectVersion), typeof(TDCustomisationMode), typeof(IDatabase) }, args) as TDProjectInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::CreateTDProject, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Two-argument form without a project filter. The overload below adds a project id as the
        /// second entry.
        /// </summary>
        public static List<CheckoutEntity> GetActiveUserCheckouts(EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] {user_id, db};
                return Executor.Run("SynergyServer.Entities.TDProject", "GetActiveUserCheckouts", new Type[] { typeof(EntityID), typeof(IDatabase)}, args) as List<CheckoutEntity>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetActiveUserCheckouts, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The project id sits between the user id and the database. Both ids are EntityID, so
        /// swapped arguments are not detected here.
        /// </summary>
        public static List<CheckoutEntity> GetActiveUserCheckouts(EntityID user_id, EntityID project_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] {user_id, project_id, db};
                return Executor.Run("SynergyServer.Entities.TDProject", "GetActiveUserCheckouts", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase)}, args) as List<CheckoutEntity>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetActiveUserCheckouts, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Same argument shape as the two-argument GetActiveUserCheckouts. Only the method name
        /// string differs.
        /// </summary>
        public static List<CheckoutEntity> GetActiveUserCheckoutsClosingRules(EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] {user_id, db};
                return Executor.Run("SynergyServer.Entities.TDProject", "GetActiveUserCheckoutsClosingRules", new Type[] { typeof(EntityID), typeof(IDatabase)}, args) as List<CheckoutEntity>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetActiveUserCheckoutsClosingRules, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Sends project id and user id with no result. Whether anything changed can only be
        /// inferred from the absence of an exception.
        /// </summary>
        public static void ResetProjectID(EntityID td_project_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] {td_project_id, user_id, db};
                Executor.Run("SynergyServer.Entities.TDProject", "ResetProjectID", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase)}, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::ResetProjectID, Error :-" + e.Message);
            }
        }
        

        /// <summary>
        /// The overwrite flag is last in both arrays, after the IClient. The overload below adds a
        /// filter delegate after it.
        /// </summary>
        public static void ExportTDProject(EntityID id, EntityID user_id, String parent_dir, IDatabase db, IClient client, Boolean overwrite)
        {
            try
            {
                object[] args = new object[] { id, user_id, parent_dir, db, client, overwrite };
                Executor.Run("SynergyServer.Entities.TDProject", "ExportTDProject", new Type[] { typeof(EntityID), typeof(EntityID), typeof(String), typeof(IDatabase), typeof(IClient), typeof(Boolean) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::ExportTDProject, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// exclude_file_func is passed as a delegate object in the seventh slot and may be null.
        /// This wrapper never calls it itself.
        /// </summary>
        public static void ExportTDProject(EntityID id, EntityID user_id, String parent_dir, IDatabase db, IClient client, Boolean overwrite, Func<EntityID, bool> exclude_file_func)
        {
            try
            {
                object[] args = new object[] { id, user_id, parent_dir, db, client, overwrite, exclude_file_func };
                Executor.Run("SynergyServer.Entities.TDProject", "ExportTDProject", new Type[] { typeof(EntityID), typeof(EntityID), typeof(String), typeof(IDatabase), typeof(IClient), typeof(Boolean), typeof(Func<EntityID, bool>) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::ExportTDProject, Error :-" + e.Message);
            }
        }        
        /// <summary>
        /// The HashSet is sent as one argument, so duplicate ids cannot reach Run. A null or
        /// differently typed result, including a Dictionary with other type arguments, becomes
        /// null.
        /// </summary>
        public static Dictionary<EntityID,string> GetTDProjectNames(HashSet<EntityID> proj_ids, IDatabase db)
        {
            try
            {
                object[] args = new object[] { proj_ids, db };
                return Executor.Run("SynergyServer.Entities.TDProject", "GetTDProjectNames", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, args) as Dictionary<EntityID, string>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method TDProject::GetTDProjectNames, Error :-" + e.Message);
            }
        }

    }
    #endregion
}
