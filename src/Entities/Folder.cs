/*
 * Exposes folder operations as static calls, each forwarding to a method of the same name on the
 * type named by the string "SynergyServer.Entities.Folder" through Executor.Run. Every wrapper
 * puts its parameters into an object array in declaration order and passes a Type array that lists
 * the same parameter types in the same order. It then converts the returned object to the declared
 * return type: with as for reference types and with a direct cast for value types. No state is
 * kept between calls; the caller's IDatabase, and IClient where present, travel with the other
 * arguments. Any exception from the call or from the cast is replaced by a plain Exception whose
 * message names the Folder method and repeats the original message.
 */
using System;
using System.Collections.Generic;
using Contracts;
using Contracts.Databases;
using Contracts.Data;
using Contracts.ServiceContracts;

namespace SynergyServerScripting.Entities
{
    /// <summary>
    /// Static class with no fields, so calls do not affect one another through this class. Every
    /// public method follows the same try, pack, Executor.Run, convert, catch-and-rethrow pattern.
    /// The folder logic runs in the target methods; this class only shapes the arguments and
    /// converts the results.
    /// </summary>
    [global::System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class Folder
    {
      //--------------Scripted Methods-----------------

        public static FoundFolderResult GetFolderIDFromURIPath(string uri_path, EntityID user_id, IDatabase db)
        {
            try
            {
                // The order in this array must match the Type array below one to one. Swapping
                // uri_path and user_id here would send values whose runtime types disagree with
                // the signature being declared.
                object[] args = { uri_path, user_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderIDFromURIPath",
                    new Type[] { typeof(string), typeof(EntityID), typeof(IDatabase) }, args) as FoundFolderResult;
            }
            catch (Exception e)
            {
                // The new Exception is built from the message text alone, so the caught exception
                // is not attached as its InnerException. For example, a failure with message "x"
                // reaches the caller as "Unable to run scripted method
                // Folder::GetFolderIDFromURIPath, Error :-x".
                throw new Exception("Unable to run scripted method Folder::GetFolderIDFromURIPath, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// This overload passes explicit groups and project_roles lists along with the user. A
        /// later overload calls the same target name with only folder_id, user_id and db. In the
        /// calls themselves, only the Type array and argument count tell the two apart.
        /// </summary>
        public static RoleAccessType GetUserAccess(EntityID folder_id, EntityID user_id, List<EntityID> groups, List<EntityID> project_roles, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, groups, project_roles, db };
                // The result is unboxed directly to RoleAccessType. A null return throws
                // NullReferenceException, and a boxed value of an unrelated type throws
                // InvalidCastException. Both happen inside the try, so they surface as the wrapped
                // Exception, not as a default access value.
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.Folder", "GetUserAccess",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(List<EntityID>), typeof(List<EntityID>), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetUserAccess, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// The result is cast with as EntityID, so the caller must check for null. A missing result
        /// is not reported as an error by this wrapper.
        /// </summary>
        public static EntityID GetProjectIDForRootFolder(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetProjectIDForRootFolder",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetProjectIDForRootFolder, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// Forwards folder_id and file_name. The returned object is unboxed to bool, so a null
        /// return makes this method throw rather than read as false.
        /// </summary>
        public static bool ContainsFile(EntityID folder_id, string file_name, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, file_name, db };
                return (bool)Executor.Run("SynergyServer.Entities.Folder", "ContainsFile",
                    new Type[] { typeof(EntityID), typeof(string), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::ContainsFile, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Hands back whatever list object the target returns, cast with as. To the caller, an
        /// empty list and a null result are different outcomes.
        /// </summary>
        public static List<AttributeInfo> GetFolderAttributes(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderAttributes",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Void wrapper: the object returned by Executor.Run is discarded, so the only sign of
        /// failure is the wrapped Exception from the catch block. The extensions list is declared
        /// as List&lt;String&gt;, which is the same type as List&lt;string&gt;.
        /// </summary>
        public static void SetFolderFileAttribute(EntityID folder_id, AttributeInfo info, List<String> extensions, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, info, extensions, user_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetFolderFileAttribute",
                    new Type[] { typeof(EntityID), typeof(AttributeInfo), typeof(List<String>), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetFolderFileAttribute, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// Takes two EntityID values in a row, folder_id then attrib_id. Because both have the same
        /// type, the Type array cannot detect them being passed in the wrong order.
        /// </summary>
        public static List<String> GetFolderFileAttributeExtensions(EntityID folder_id, EntityID attrib_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, attrib_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileAttributeExtensions",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args) as List<String>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileAttributeExtensions, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// The returned dictionary is keyed by AttributeInfo objects. Key lookups on it use
        /// AttributeInfo's own equality, which this wrapper neither sets nor checks.
        /// </summary>
        public static Dictionary<AttributeInfo, List<String>> GetFolderFileAttributesAndExtensions(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileAttributesAndExtensions",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as Dictionary<AttributeInfo, List<String>>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileAttributesAndExtensions, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Sends folder_id, info, user_id and db. Unlike SetFolderFileAttribute, there is no
        /// extensions list, so this Type array has four entries instead of five.
        /// </summary>
        public static void SetFolderFileChangeAttribute(EntityID folder_id, AttributeInfo info, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, info, user_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetFolderFileChangeAttribute",
                    new Type[] { typeof(EntityID), typeof(AttributeInfo), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetFolderFileChangeAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Three EntityID parameters go in folder, attribute, user order. The Type array lists
        /// EntityID three times, so mixing them up still matches the declared signature.
        /// </summary>
        public static void RemoveFolderAttribute(EntityID folder_id, EntityID attribute_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, attribute_id, user_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "RemoveFolderAttribute",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::RemoveFolderAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Has the same parameter list as SetFolderFileChangeAttribute, so only the method name
        /// string tells the two calls apart. Copying one wrapper to make another means changing
        /// both the name string and the text in the catch.
        /// </summary>
        public static void SetFolderAttribute(EntityID folder_id, AttributeInfo info, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, info, user_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetFolderAttribute",
                    new Type[] { typeof(EntityID), typeof(AttributeInfo), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetFolderAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The two flags get_initial and check_parent are boxed into the array in that order.
        /// Swapping them would still match the Type array of two bools while reversing their
        /// meaning.
        /// </summary>
        public static List<AttributeInfo> GetFolderFileChangeAttributes(EntityID folder_id, bool get_initial, bool check_parent, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, get_initial, check_parent, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileChangeAttributes",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(IDatabase) }, args) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileChangeAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Passes a TDConnectionContext along with the folder and user. The context object goes
        /// into the array unchanged and is named explicitly in the Type array between EntityID and
        /// IDatabase.
        /// </summary>
        public static List<EntityID> GetVisibleTDProjects(EntityID folder_id, EntityID user_id, TDConnectionContext context, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, context, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetVisibleTDProjects",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(TDConnectionContext), typeof(IDatabase) }, args) as List<EntityID>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetVisibleTDProjects, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Takes a ProjectFolder, not an id, as its first argument, plus a source IDatabase and an
        /// IClient. The result is the EntityID returned by the target, or null if nothing usable
        /// comes back.
        /// </summary>
        public static EntityID ReplicateFolder(ProjectFolder info, EntityID parent_folder_id, EntityID new_project, bool is_root_folder, EntityID user_id, IDatabase src_db, IClient client)
        {
            try
            {
                object[] args = { info, parent_folder_id, new_project, is_root_folder, user_id, src_db, client };
                return Executor.Run("SynergyServer.Entities.Folder", "ReplicateFolder",
                    new Type[] { typeof(ProjectFolder), typeof(EntityID), typeof(EntityID), typeof(bool), typeof(EntityID), typeof(IDatabase), typeof(IClient) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::ReplicateFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The CheckOutInfo result is cast with as. Null can mean the target returned null or
        /// returned some other type, and the caller cannot tell these apart.
        /// </summary>
        public static CheckOutInfo GetActiveCheckout(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetActiveCheckout", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as CheckOutInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetActiveCheckout, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Takes nine arguments, and its Type array runs over two lines. Each entry there must stay
        /// in step with the args array built below, including the String description and int
        /// version in the middle.
        /// </summary>
        public static EntityID CheckInFolder(EntityID folder_id, bool keep_check_out, EntityID user_id, bool recursive, String description,
                int version, bool parent_is_deleted, IDatabase db, Dictionary<EntityID, FolderState> states)
        {
            try
            {
                // version is an int and is boxed here. The states dictionary comes last, after db,
                // while in most wrappers in this class db closes the list.
                object[] args = { folder_id, keep_check_out, user_id, recursive, description, version, parent_is_deleted, db, states };
                return Executor.Run("SynergyServer.Entities.Folder", "CheckInFolder",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(EntityID), typeof(bool), typeof(String),
                        typeof(int), typeof(bool), typeof(IDatabase), typeof(Dictionary<EntityID, FolderState>) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::CheckInFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Forwards folder_id with an int version. The list of EntityID values comes back cast with
        /// as, so a wrong type or null result gives null.
        /// </summary>
        public static List<EntityID> GetFileChangesForManagedFolder(EntityID folder_id, int version, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, version, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFileChangesForManagedFolder",
                    new Type[] { typeof(EntityID), typeof(int), typeof(IDatabase) }, args) as List<EntityID>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFileChangesForManagedFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Has the same (EntityID, int, IDatabase) signature as GetFileChangesForManagedFolder and
        /// GetFolderChangeID. Only the method name string decides which target runs.
        /// </summary>
        public static ManagedFolderChangeData GetChangeDetails(EntityID folder_id, int version, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, version, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetChangeDetails",
                    new Type[] { typeof(EntityID), typeof(int), typeof(IDatabase) }, args) as ManagedFolderChangeData;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetChangeDetails, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Passes description and a FolderState value after the user. The returned EntityID is cast
        /// with as, giving null when the target returns nothing usable.
        /// </summary>
        public static EntityID CreateManagedFolderChange(EntityID folder_id, int version, EntityID user_id, String description, FolderState state, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, version, user_id, description, state, db };
                return Executor.Run("SynergyServer.Entities.Folder", "CreateManagedFolderChange",
                    new Type[] { typeof(EntityID), typeof(int), typeof(EntityID), typeof(String), typeof(FolderState), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::CreateManagedFolderChange, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Third wrapper with the folder_id and version signature. It returns an EntityID through
        /// as rather than a list or a details object.
        /// </summary>
        public static EntityID GetFolderChangeID(EntityID folder_id, int version, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, version, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderChangeID",
                    new Type[] { typeof(EntityID), typeof(int), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderChangeID, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Unboxes to int. Unboxing requires the boxed type to match, so a target returning, say, a
        /// boxed long would make this cast throw InvalidCastException, which the catch then wraps.
        /// </summary>
        public static int GetLatestVersion(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return (int)Executor.Run("SynergyServer.Entities.Folder", "GetLatestVersion",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetLatestVersion, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// client_machine_id is sent as a String. recursive sits between user_id and
        /// client_machine_id in both the args array and the Type array.
        /// </summary>
        public static CheckOutInfo CheckoutFolder(EntityID folder_id, EntityID user_id, bool recursive, String client_machine_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, recursive, client_machine_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "CheckoutFolder",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(String), typeof(IDatabase) }, args) as CheckOutInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::CheckoutFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// One of three lookups (users, groups, roles) with the same parameters. Each differs only
        /// in the target name and the list element type used in the as cast.
        /// </summary>
        public static List<UserAccessInfo> GetAllUserAccess(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetAllUserAccess",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<UserAccessInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetAllUserAccess, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same shape as GetAllUserAccess; a null or wrongly typed result gives a null
        /// List&lt;GroupAccessInfo&gt;.
        /// </summary>
        public static List<GroupAccessInfo> GetAllGroupAccess(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetAllGroupAccess",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<GroupAccessInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetAllGroupAccess, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same shape again, for RoleAccessInfo lists; the catch text names GetAllRoleAccess so a
        /// failure can be traced to this lookup.
        /// </summary>
        public static List<RoleAccessInfo> GetAllRoleAccess(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetAllRoleAccess",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<RoleAccessInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetAllRoleAccess, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same signature as GetProjectIDForRootFolder but calls a different target name, so the
        /// two are not interchangeable even though both take a folder id and return an EntityID.
        /// </summary>
        public static EntityID GetProjectID(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetProjectID", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetProjectID, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// initial_id is placed in the array as given, including null, without any check here. The
        /// bool optional sits between the two EntityID arguments that precede it and the one that
        /// follows.
        /// </summary>
        public static void AttachAttributeToFolder(EntityID folder_id, EntityID attribute_id, bool optional, EntityID initial_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, attribute_id, optional, initial_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "AttachAttributeToFolder",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::AttachAttributeToFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// First of three setters with the shape (EntityID, bool, IDatabase). The bool inherits is
        /// boxed and forwarded, and nothing is returned.
        /// </summary>
        public static void SetInheritsPermissions(EntityID folder_id, bool inherits, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, inherits, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetInheritsPermissions",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetInheritsPermissions, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same shape as SetInheritsPermissions, sent to the target named
        /// SetInheritsFileAttributes.
        /// </summary>
        public static void SetInheritsFileAttributes(EntityID folder_id, bool inherits, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, inherits, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetInheritsFileAttributes",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetInheritsFileAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same shape again. The catch text names SetInheritsFileNamingRules, which is the only way
        /// to tell which of the three setters failed.
        /// </summary>
        public static void SetInheritsFileNamingRules(EntityID folder_id, bool inherits, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, inherits, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetInheritsFileNamingRules",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetInheritsFileNamingRules, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Forwards the new name as a String with the folder id. The whole Run call sits on one
        /// line, with its Type array inline.
        /// </summary>
        public static void SetFolderName(EntityID folder_id, String name, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, name, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetFolderName", new Type[] { typeof(EntityID), typeof(String), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetFolderName, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Unboxes the result to bool. A null result throws instead of being treated as false, and
        /// the throw is wrapped like any other failure.
        /// </summary>
        public static bool HasFileExtensionsSet(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return (bool)Executor.Run("SynergyServer.Entities.Folder", "HasFileExtensionsSet",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::HasFileExtensionsSet, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Unlike most wrappers here, the folder id is not the first parameter: ext comes before
        /// folder_id, and the Type array follows the same order.
        /// </summary>
        public static bool IsFileExtensionAllowed(String ext, EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { ext, folder_id, db };
                return (bool)Executor.Run("SynergyServer.Entities.Folder", "IsFileExtensionAllowed",
                    new Type[] { typeof(String), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::IsFileExtensionAllowed, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns the extension list cast with as, so a null result is passed on to the caller as
        /// null.
        /// </summary>
        public static List<String> GetAllowableFileExtensions(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetAllowableFileExtensions",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<String>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetAllowableFileExtensions, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Sends the extensions list with the folder id. Because the method is void, the caller
        /// learns of failure only through the wrapped Exception.
        /// </summary>
        public static void SetAllowableFolderFileExtensions(EntityID folder_id, List<String> extensions, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, extensions, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetAllowableFolderFileExtensions",
                    new Type[] { typeof(EntityID), typeof(List<String>), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetAllowableFolderFileExtensions, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Overload that takes only a user id; the version below adds a project restriction under
        /// the same target name.
        /// </summary>
        public static List<CheckoutEntity> GetActiveUserCheckouts(EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { user_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetActiveUserCheckouts",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<CheckoutEntity>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetActiveUserCheckouts, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Adds restrict_to_project_id between user_id and db, giving a three-entry Type array
        /// instead of two. This is how the call differs from the overload above.
        /// </summary>
        public static List<CheckoutEntity> GetActiveUserCheckouts(EntityID user_id, EntityID restrict_to_project_id, IDatabase db)
        {
            try
            {
                object[] args = { user_id, restrict_to_project_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetActiveUserCheckouts",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args) as List<CheckoutEntity>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetActiveUserCheckouts, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same parameters as the one-user GetActiveUserCheckouts overload but sent to a different
        /// target name, and the result is cast with as to List&lt;CheckoutEntity&gt;.
        /// </summary>
        public static List<CheckoutEntity> GetActiveUserCheckoutsClosingRules(EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { user_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetActiveUserCheckoutsClosingRules",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<CheckoutEntity>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetActiveUserCheckoutsClosingRules, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Two-argument overload; the one below adds get_project_path, and both go to the target
        /// name GetFolderPath.
        /// </summary>
        public static String GetFolderPath(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderPath",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as String;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderPath, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The extra bool get_project_path is placed between folder_id and db. The catch message
        /// matches the other overload's, so the text does not show which one failed.
        /// </summary>
        public static String GetFolderPath(EntityID folder_id, bool get_project_path, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, get_project_path, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderPath",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args) as String;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderPath, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns a name-to-id dictionary cast with as. The lookup rules for its keys are whatever
        /// comparer the returned dictionary was built with.
        /// </summary>
        public static Dictionary<string, EntityID> GetFolderFileNamesAndIDs(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileNamesAndIDs",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as Dictionary<string, EntityID>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileNamesAndIDs, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Here the StringComparer comes after db, not before it, and the Type array follows the
        /// same order. The comparer object is forwarded as given.
        /// </summary>
        public static Dictionary<string, EntityID> GetFolderFileNamesAndIDs(EntityID folder_id, IDatabase db, StringComparer comparer)
        {
            try
            {
                object[] args = { folder_id, db, comparer };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileNamesAndIDs",
                    new Type[] { typeof(EntityID), typeof(IDatabase), typeof(StringComparer) }, args) as Dictionary<string, EntityID>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileNamesAndIDs, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// after_date is a DateTime and is boxed into the array. retrieve_attributes comes before
        /// it in both arrays.
        /// </summary>
        public static List<FileInfo> GetChangedFolderFiles(EntityID folder_id, EntityID user_id, bool retrieve_attributes, DateTime after_date, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, retrieve_attributes, after_date, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetChangedFolderFiles",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(DateTime), typeof(IDatabase) }, args) as List<FileInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetChangedFolderFiles, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Overload without a user; the next one inserts user_id after folder_id. Both cast the
        /// result with as to List&lt;FileInfo&gt;.
        /// </summary>
        public static List<FileInfo> GetFolderFiles(EntityID folder_id, bool retrieve_attributes, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFiles",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args) as List<FileInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFiles, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// user_id sits second, so the Type array starts with two EntityID entries. An argument
        /// swapped with folder_id would still match the signature.
        /// </summary>
        public static List<FileInfo> GetFolderFiles(EntityID folder_id, EntityID user_id, bool retrieve_attributes, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFiles",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(IDatabase) }, args) as List<FileInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFiles, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// dest_is_folder is forwarded as a boxed bool between destination_id and user_id. The
        /// wrapper itself does nothing with it.
        /// </summary>
        public static void MoveFolder(EntityID folder_id, EntityID destination_id, bool dest_is_folder, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, destination_id, dest_is_folder, user_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "MoveFolder",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::MoveFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Gets the IDs of the files in this folder
        /// </summary>
        public static IEnumerable<EntityID> GetFolderFileIDs(EntityID folder_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, db };
                // Cast with as IEnumerable<EntityID>, so any returned sequence type that
                // implements that interface, such as a list, is passed through as the same object.
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileIDs",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args) as IEnumerable<EntityID>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileIDs, Error :-" + e.Message);
            }
        }


        /// <summary>
        /// Adds constraint id on a change folder attribute
        /// </summary>
        public static void AddChangeAttribute(EntityID folder_id, EntityID attribute_id, bool optional, long? constraint_id, IDatabase db)
        {
            try
            {
                // Boxing a long? that has no value stores null in this array; one with a value
                // stores a boxed long. The Type array still declares typeof(long?) for that slot.
                object[] args = { folder_id, attribute_id, optional, constraint_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "AddChangeAttribute",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(long?), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::AddChangeAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Adds change folder attribute
        /// </summary>
        public static void AddChangeAttribute(EntityID folder_id, EntityID attribute_id, bool optional, IDatabase db)
        {
            try
            {
                // Four-argument overload with no constraint value. The Type array has no long?
                // entry, which is what separates this call from the one above.
                object[] args = { folder_id, attribute_id, optional, db };
                Executor.Run("SynergyServer.Entities.Folder", "AddChangeAttribute",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::AddChangeAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Overload without a version; the later overload inserts an int folder_version before db
        /// under the same target name.
        /// </summary>
        public static List<ProjectFolder> GetSubFolders(EntityID folder_id, bool retrieve_attributes, bool ignore_deleted_managed_folders, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, retrieve_attributes, ignore_deleted_managed_folders, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetSubFolders",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(IDatabase) }, args) as List<ProjectFolder>;

            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetSubFolders, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Unboxes the result to bool, so a null or non-bool return throws inside the try and is
        /// rewrapped.
        /// </summary>
        public static bool DoesFolderHaveIssuedFiles(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return (bool)Executor.Run("SynergyServer.Entities.Folder", "DoesFolderHaveIssuedFiles", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::DoesFolderHaveIssuedFiles, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// folder_version is boxed as an int after the two flags. It is the only difference from
        /// the earlier GetSubFolders call.
        /// </summary>
        public static List<ProjectFolder> GetSubFolders(EntityID folder_id, bool retrieve_attributes, bool ignore_deleted_managed_folders, int folder_version, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, retrieve_attributes, ignore_deleted_managed_folders, folder_version, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetSubFolders",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(int), typeof(IDatabase) }, args) as List<ProjectFolder>;

            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetSubFolders, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns child ids only, cast with as to List&lt;EntityID&gt;.
        /// </summary>
        public static List<EntityID> GetSubFolderIDs(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetSubFolderIDs",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<EntityID>;

            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetSubFolderIDs, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns a dictionary keyed by string name. If the target returns another dictionary
        /// type, such as one keyed by EntityID, the as cast yields null.
        /// </summary>
        public static Dictionary<string, EntityID> GetSubFolderIDsAndNames(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetSubFolderIDsAndNames",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as Dictionary<string, EntityID>;

            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetSubFolderIDsAndNames, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Declares the first slot as typeof(string), while the parameter is written String. Both
        /// name the same type, so the Type array is unaffected.
        /// </summary>
        public static EntityID GetTDProjectID(String name, EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { name, folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetTDProjectID",
                    new Type[] { typeof(string), typeof(EntityID), typeof(IDatabase) }, args) as EntityID;

            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetTDProjectID, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Looks up one child by folder_name under folder_id, with ignore_deleted_managed_folders
        /// as a boxed bool. The EntityID result is null if nothing usable is returned.
        /// </summary>
        public static EntityID GetSubFolder(EntityID folder_id, String folder_name, bool ignore_deleted_managed_folders, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, folder_name, ignore_deleted_managed_folders, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetSubFolder",
                    new Type[] { typeof(EntityID), typeof(String), typeof(bool), typeof(IDatabase) }, args) as EntityID;

            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetSubFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// retrieve_attributes is forwarded as a boxed bool. The ProjectFolder result comes back
        /// through as.
        /// </summary>
        public static ProjectFolder GetFolder(EntityID folder_id, bool retrieve_attributes, IDatabase db)
        {

            try
            {
                object[] args = { folder_id, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolder",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args) as ProjectFolder;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolder, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// The ids go as a HashSet&lt;EntityID&gt;, and the Type array names that exact generic
        /// type. This overload has no attributes flag.
        /// </summary>
        public static List<ProjectFolder> GetFolders(HashSet<EntityID> folder_ids, IDatabase db)
        {
            try
            {
                object[] args = { folder_ids, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolders",
                    new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, args) as List<ProjectFolder>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolders, Error :-" + e.Message);
            }
        }


        /// <summary>
        /// Adds get_attributes between the set and db. Otherwise it is the same call as the
        /// overload above.
        /// </summary>
        public static List<ProjectFolder> GetFolders(HashSet<EntityID> folder_ids, bool get_attributes, IDatabase db)
        {
            try
            {
                object[] args = { folder_ids, get_attributes, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolders",
                    new Type[] { typeof(HashSet<EntityID>), typeof(bool), typeof(IDatabase) }, args) as List<ProjectFolder>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolders, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns the parent id through as. The caller should expect null wherever the target
        /// yields nothing.
        /// </summary>
        public static EntityID GetParentFolderID(EntityID folder_id, IDatabase db)
        {

            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetParentFolderID",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetParentFolderID, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// Takes a project id, not a folder id, and a retrieve_attributes flag. The result is a
        /// list of ProjectFolder objects.
        /// </summary>
        public static List<ProjectFolder> GetProjectRootFolders(EntityID project_id, bool retrieve_attributes, IDatabase db)
        {
            try
            {
                object[] args = { project_id, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetProjectRootFolders",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args) as List<ProjectFolder>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetProjectRootFolders, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// Same project lookup as GetProjectRootFolders, but it returns ids only and takes no
        /// attributes flag.
        /// </summary>
        public static List<EntityID> GetProjectRootFolderIDs(EntityID project_id, IDatabase db)
        {
            try
            {
                object[] args = { project_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetProjectRootFolderIDs",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<EntityID>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetProjectRootFolderIDs, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// folder_name comes first, before project_id. The single ProjectFolder result is cast with
        /// as.
        /// </summary>
        public static ProjectFolder GetProjectRootFolder(String folder_name, EntityID project_id, bool retrieve_attributes, IDatabase db)
        {

            try
            {
                object[] args = { folder_name, project_id, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetProjectRootFolder",
                    new Type[] { typeof(String), typeof(EntityID), typeof(bool), typeof(IDatabase) }, args) as ProjectFolder;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetProjectRootFolder, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// Eight arguments in the order name, parent, project, two inherit flags, folder_type,
        /// contact_id, db. The new folder's id comes back through as.
        /// </summary>
        public static EntityID CreateFolder(String folder_name, EntityID parent_folder, EntityID project_id, bool inherit_permissions, bool inherit_file_attribs, FolderType folder_type, EntityID contact_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_name, parent_folder, project_id, inherit_permissions, inherit_file_attribs, folder_type, contact_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "CreateFolder",
                    new Type[] { typeof(String), typeof(EntityID), typeof(EntityID), typeof(bool), typeof(bool), typeof(FolderType), typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::CreateFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same as the overload above with an extra folder_id at the front. That gives two Type
        /// arrays that differ by their first entry: EntityID here, String there.
        /// </summary>
        public static EntityID CreateFolder(EntityID folder_id, String folder_name, EntityID parent_folder, EntityID project_id, bool inherit_permissions, bool inherit_file_attribs, FolderType folder_type, EntityID contact_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, folder_name, parent_folder, project_id, inherit_permissions, inherit_file_attribs, folder_type, contact_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "CreateFolder",
                    new Type[] { typeof(EntityID), typeof(String), typeof(EntityID), typeof(EntityID), typeof(bool), typeof(bool), typeof(FolderType), typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::CreateFolder, Error :-" + e.Message);
            }
        }



        /// <summary>
        /// Overload that resolves path within project_id. The next overload drops the project and
        /// sends only path and db.
        /// </summary>
        public static EntityID GetFolderIDFromPath(String path, EntityID project_id, IDatabase db)
        {
            try
            {
                object[] args = { path, project_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderIDFromPath",
                    new Type[] { typeof(String), typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderIDFromPath, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Two-argument overload of GetFolderIDFromPath. It shares the catch text with the project
        /// overload.
        /// </summary>
        public static EntityID GetFolderIDFromPath(String path, IDatabase db)
        {
            try
            {
                object[] args = { path, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderIDFromPath",
                    new Type[] { typeof(String), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderIDFromPath, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Takes a change id rather than a folder id and returns the folder's EntityID through as.
        /// </summary>
        public static EntityID GetFolderIDFromChangeID(EntityID change_id, IDatabase db)
        {
            try
            {
                object[] args = { change_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderIDFromChangeID",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderIDFromChangeID, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Resolves folder_name under parent_folder. The name comes before the parent id in both
        /// arrays.
        /// </summary>
        public static EntityID GetFolderID(String folder_name, EntityID parent_folder, IDatabase db)
        {
            try
            {
                object[] args = { folder_name, parent_folder, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderID",
                    new Type[] { typeof(String), typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderID, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// Unboxes to bool. A null result raises an exception here, which is caught and rewrapped.
        /// </summary>
        public static bool InheritsFromParent(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return (bool)Executor.Run("SynergyServer.Entities.Folder", "InheritsFromParent",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::InheritsFromParent, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Three-argument GetUserAccess, without group or role lists. It uses the same unbox to
        /// RoleAccessType and the same catch text as the five-argument overload.
        /// </summary>
        public static RoleAccessType GetUserAccess(EntityID folder_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, db };
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.Folder", "GetUserAccess",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetUserAccess, Error :-" + e.Message);
            }

        }

        /// <summary>
        /// Forwards a whole List&lt;AttributeInfo&gt; in one call. Nothing is returned, so a
        /// failure only shows as the wrapped Exception.
        /// </summary>
        public static void SetFolderAttributeValues(EntityID folder_id, List<AttributeInfo> attribs, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, attribs, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetFolderAttributeValues",
                    new Type[] { typeof(EntityID), typeof(List<AttributeInfo>), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetFolderAttributeValues, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// The path comes back as a Queue&lt;EntityPathPart&gt; via as. The parameter is named id,
        /// not folder_id, and is sent first, followed by user_id.
        /// </summary>
        public static Queue<EntityPathPart> GetEntityPath(EntityID id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { id, user_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetEntityPath",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args) as Queue<EntityPathPart>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetEntityPath, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The recursive flag is forwarded as a boxed bool. The method is void, so it reports no
        /// per-file outcome to the caller.
        /// </summary>
        public static void RegenAllFilePreviews(EntityID folder_id, bool recursive, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, recursive, db };
                Executor.Run("SynergyServer.Entities.Folder", "RegenAllFilePreviews",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::RegenAllFilePreviews, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Eight-argument ExportFolder. The three booleans come before parent_dir, and both db and
        /// client are passed at the end.
        /// </summary>
        public static void ExportFolder(EntityID folder_id, bool recursive, bool all_file_versions, bool include_deleted_files, String parent_dir, EntityID user_id,
                IDatabase db, IClient client)
        {
            try
            {
                object[] args = { folder_id, recursive, all_file_versions, include_deleted_files, parent_dir, user_id, db, client };
                Executor.Run("SynergyServer.Entities.Folder", "ExportFolder",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(bool), typeof(String), typeof(EntityID), typeof(IDatabase), typeof(IClient) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::ExportFolder, Error :-" + e.Message);
            }
        }


        /// <summary>
        /// Twelve-argument overload. exclude_file_func and exclude_sub_folder_func are delegate
        /// objects placed in the array like any other argument; this wrapper never calls them
        /// itself.
        /// </summary>
        public static void ExportFolder(EntityID folder_id, bool recursive, bool all_file_versions, bool include_deleted_files, bool overwrite,
                                        bool create_parent_folder, String parent_dir, Func<EntityID, bool> exclude_file_func,
                                        Func<EntityID, bool> exclude_sub_folder_func, EntityID user_id, IDatabase db, IClient client)
        {
            try
            {
                // The order here must match the Type array exactly: five bools, then parent_dir,
                // the two Func<EntityID, bool> values, user_id, db and client.
                object[] args = { folder_id, recursive, all_file_versions, include_deleted_files, overwrite,
                                create_parent_folder, parent_dir, exclude_file_func, exclude_sub_folder_func, user_id, db, client };
                Executor.Run("SynergyServer.Entities.Folder", "ExportFolder",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(String), typeof(Func<EntityID, bool>),
                        typeof(Func<EntityID, bool>), typeof(EntityID), typeof(IDatabase), typeof(IClient) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::ExportFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Takes only the file change ids and db. The next overload adds an explicit
        /// folder_change_id at the front under the same target name.
        /// </summary>
        public static void AssociateManagedFolderChangeWithFileChanges(IEnumerable<EntityID> file_changes, IDatabase db)
        {
            try
            {
                object[] args = { file_changes, db };
                Executor.Run("SynergyServer.Entities.Folder", "AssociateManagedFolderChangeWithFileChanges",
                    new Type[] { typeof(IEnumerable<EntityID>), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::AssociateManagedFolderChangeWithFileChanges, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Adds folder_change_id before the sequence. The Type array grows by one leading EntityID
        /// entry.
        /// </summary>
        public static void AssociateManagedFolderChangeWithFileChanges(EntityID folder_change_id, IEnumerable<EntityID> file_changes, IDatabase db)
        {
            try
            {
                object[] args = { folder_change_id, file_changes, db };
                Executor.Run("SynergyServer.Entities.Folder", "AssociateManagedFolderChangeWithFileChanges",
                    new Type[] { typeof(EntityID), typeof(IEnumerable<EntityID>), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::AssociateManagedFolderChangeWithFileChanges, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// start_char and end_char are boxed char values placed after pattern. The result is a
        /// List&lt;String&gt; cast with as.
        /// </summary>
        public static List<String> GetFolderFileNames(EntityID folder_id, EntityID user_id, String pattern, char start_char, char end_char, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, pattern, start_char, end_char, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileNames",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(String), typeof(char), typeof(char), typeof(IDatabase) }, args) as List<String>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileNames, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Unboxes to long, which needs a boxed long. A boxed int returned by the target would make
        /// this cast throw InvalidCastException inside the try.
        /// </summary>
        public static long GetFileCount(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return (long)Executor.Run("SynergyServer.Entities.Folder", "GetFileCount",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFileCount, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The out parameters are filled from the args array after Run returns. If Run throws, they
        /// are never assigned, which the compiler allows because the method then exits by throwing.
        /// </summary>
        public static void GetPopularAttributes(double popularity_ratio, EntityID folder_id, bool wants_change_attribs, IDatabase db,
            out Dictionary<EntityID, AttributeInfo> file_attribs, out Dictionary<EntityID, AttributeInfo> change_attribs)
        {
            try
            {
                // The two trailing nulls reserve the by-reference slots. The Type array marks
                // those slots with MakeByRefType, so the declared signature has two
                // Dictionary<EntityID, AttributeInfo> by-reference parameters.
                object[] args = { popularity_ratio, folder_id, wants_change_attribs, db, null, null };
                Executor.Run("SynergyServer.Entities.Folder", "GetPopularAttributes",
                    new Type[] { typeof(double), typeof(EntityID), typeof(bool), typeof(IDatabase), typeof(Dictionary<EntityID, AttributeInfo>).MakeByRefType(),
                        typeof(Dictionary<EntityID, AttributeInfo>).MakeByRefType() }, args);
                // Reads the first out value back from the same array. It relies on the target's
                // result for that slot being stored in args[4]; if it is still null or of another
                // type, file_attribs is null.
                file_attribs = args[4] as Dictionary<EntityID, AttributeInfo>;
                // Same read-back for change_attribs from args[5]. It is null if the slot was left
                // as the null placeholder.
                change_attribs = args[5] as Dictionary<EntityID, AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetPopularAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Unboxes the result to int, with the same rules on null and mismatched boxed types as
        /// GetLatestVersion.
        /// </summary>
        public static int GetCurrentManagedFolderVersion(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return (int)Executor.Run("SynergyServer.Entities.Folder", "GetCurrentManagedFolderVersion",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetCurrentManagedFolderVersion, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The only wrapper here that takes just the database. Its args and Type arrays each hold a
        /// single entry.
        /// </summary>
        public static void ClearUserFolderLayouts(IDatabase db)
        {
            try
            {
                object[] args = { db };
                Executor.Run("SynergyServer.Entities.Folder", "ClearUserFolderLayouts", new Type[] { typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::ClearUserFolderLayouts, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Forwards the recursive and purge_files flags with db and client. Nothing is returned,
        /// and a failure arrives as the wrapped Exception.
        /// </summary>
        public static void PurgeFolder(EntityID folder_id, bool recursive, bool purge_files, IDatabase db, IClient client)
        {

            try
            {
                object[] args = { folder_id, recursive, purge_files, db, client };
                Executor.Run("SynergyServer.Entities.Folder", "PurgeFolder",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(IDatabase), typeof(IClient) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::PurgeFolder, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// type is a FolderType value sent between folder_id and recursive. user_id comes after the
        /// flag.
        /// </summary>
        public static void SetFolderType(EntityID folder_id, FolderType type, bool recursive, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, type, recursive, user_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetFolderType",
                    new Type[] { typeof(EntityID), typeof(FolderType), typeof(bool), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetFolderType, Error :-" + e.Message);
            }
        }
        
        /// <summary>
        /// Sends only folder_id and db on one line. No result is read back.
        /// </summary>
        public static void CancelCheckOut(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "CancelCheckOut", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::CancelCheckOut, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Unboxes to FolderType directly, so a null return throws inside the try and is wrapped,
        /// rather than yielding a default enum value.
        /// </summary>
        public static FolderType GetFolderType(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return (FolderType)Executor.Run("SynergyServer.Entities.Folder", "GetFolderType",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderType, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Converts the result with as string. A non-string result becomes null, not an exception.
        /// </summary>
        public static String GetFolderName(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderName", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as string;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderName, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The first parameter is named project_id but fills the EntityID slot exactly as the
        /// folder ids do elsewhere. attrib_name follows it.
        /// </summary>
        public static AttributeValue GetFolderAttributeValue(EntityID project_id, String attrib_name, IDatabase db)
        {
            try
            {
                object[] args = { project_id, attrib_name, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderAttributeValue",
                    new Type[] { typeof(EntityID), typeof(String), typeof(IDatabase) }, args) as AttributeValue;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderAttributeValue, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// First of four Index overloads that share the target name and the same catch text, so an
        /// error message does not show which overload ran.
        /// </summary>
        public static void Index(EntityID folder_id, bool index_folders, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, index_folders, db };
                Executor.Run("SynergyServer.Entities.Folder", "Index",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::Index, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Adds index_files after index_folders, giving two bool entries before IDatabase in the
        /// Type array.
        /// </summary>
        public static void Index(EntityID folder_id, bool index_folders, bool index_files, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, index_folders, index_files, db };
                Executor.Run("SynergyServer.Entities.Folder", "Index",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::Index, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Takes a ProjectFolder object instead of an id, with a single flag index_sub_folders.
        /// </summary>
        public static void Index(ProjectFolder info, bool index_sub_folders, IDatabase db)
        {
            try
            {
                object[] args = { info, index_sub_folders, db };
                Executor.Run("SynergyServer.Entities.Folder", "Index",
                    new Type[] { typeof(ProjectFolder), typeof(bool), typeof(IDatabase) }, args);

            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::Index, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// ProjectFolder overload with both index_sub_folders and index_files. The Type array
        /// begins with ProjectFolder, which sets it apart from the id-based pair.
        /// </summary>
        public static void Index(ProjectFolder info, bool index_sub_folders, bool index_files, IDatabase db)
        {
            try
            {
                object[] args = { info, index_sub_folders, index_files, db };
                Executor.Run("SynergyServer.Entities.Folder", "Index",
                    new Type[] { typeof(ProjectFolder), typeof(bool), typeof(bool), typeof(IDatabase) }, args);

            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::Index, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The EntityAttributeCache is passed last, after db, and forwarded as given. The result is
        /// cast to List&lt;SourcedAttributeInfo&gt;.
        /// </summary>
        public static List<SourcedAttributeInfo> FlattenAttributes(EntityID folder_id, bool include_folder_attribs, bool include_projects, IDatabase db, EntityAttributeCache cache)
        {
            try
            {
                object[] args = { folder_id, include_folder_attribs, include_projects, db, cache };
                return Executor.Run("SynergyServer.Entities.Folder", "FlattenAttributes",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(IDatabase), typeof(EntityAttributeCache) }, args) as List<SourcedAttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::FlattenAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Overload without an extension filter. The next one inserts ext between folder_id and
        /// get_initial.
        /// </summary>
        public static List<AttributeInfo> GetFolderFileAttributes(EntityID folder_id, bool get_initial, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, get_initial, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileAttributes",
                    new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// ext is declared with typeof(string) while the next wrapper uses typeof(String); both are
        /// the same type.
        /// </summary>
        public static List<AttributeInfo> GetFolderFileAttributes(EntityID folder_id, String ext, bool get_initial, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, ext, get_initial, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileAttributes",
                    new Type[] { typeof(EntityID), typeof(string), typeof(bool), typeof(IDatabase) }, args) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileAttributes, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same arguments as the ext overload of GetFolderFileAttributes, but sent to a separate
        /// target name.
        /// </summary>
        public static List<AttributeInfo> GetFolderFileAttributesWithInheritance(EntityID folder_id, String ext, bool get_initial, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, ext, get_initial, db };
                return Executor.Run("SynergyServer.Entities.Folder", "GetFolderFileAttributesWithInheritance",
                    new Type[] { typeof(EntityID), typeof(String), typeof(bool), typeof(IDatabase) }, args) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetFolderFileAttributesWithInheritance, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Three EntityID arguments in folder, attribute, user order. Like the other removers, a
        /// mix-up among them is not caught by the Type array.
        /// </summary>
        public static void RemoveFolderFileChangeAttribute(EntityID folder_id, EntityID attribute_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, attribute_id, user_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "RemoveFolderFileChangeAttribute",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::RemoveFolderFileChangeAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same shape as RemoveFolderFileChangeAttribute and RemoveFolderAttribute. Only the target
        /// name string differs.
        /// </summary>
        public static void RemoveFolderFileAttribute(EntityID folder_id, EntityID attribute_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, attribute_id, user_id, db };
                Executor.Run("SynergyServer.Entities.Folder", "RemoveFolderFileAttribute",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::RemoveFolderFileAttribute, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Takes no folder id, only a name and db. The list result is cast with as.
        /// </summary>
        public static List<AttributeInfo> FindAttributesByName(String name, IDatabase db)
        {
            try
            {
                object[] args = { name, db };
                return Executor.Run("SynergyServer.Entities.Folder", "FindAttributesByName",
                    new Type[] { typeof(String), typeof(IDatabase) }, args) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::FindAttributesByName, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// allowed and denied are both RoleAccessType and are sent in that order. Because they
        /// share a type, swapping them would still match the signature.
        /// </summary>
        public static void SetUserAccess(EntityID folder_id, EntityID user_id, RoleAccessType allowed, RoleAccessType denied, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, user_id, allowed, denied, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetUserAccess",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(RoleAccessType), typeof(RoleAccessType), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetUserAccess, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same shape as SetUserAccess. The second EntityID is a group_id.
        /// </summary>
        public static void SetGroupAccess(EntityID folder_id, EntityID group_id, RoleAccessType allowed, RoleAccessType denied, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, group_id, allowed, denied, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetGroupAccess",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(RoleAccessType), typeof(RoleAccessType), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetGroupAccess, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same shape again, with a role_id in the second slot.
        /// </summary>
        public static void SetRoleAccess(EntityID folder_id, EntityID role_id, RoleAccessType allowed, RoleAccessType denied, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, role_id, allowed, denied, db };
                Executor.Run("SynergyServer.Entities.Folder", "SetRoleAccess",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(RoleAccessType), typeof(RoleAccessType), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::SetRoleAccess, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Unboxes the result to RoleAccessType. A null return throws inside the try and is
        /// rewrapped.
        /// </summary>
        public static RoleAccessType GetGroupAccess(EntityID folder_id, EntityID group_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, group_id, db };
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.Folder", "GetGroupAccess",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetGroupAccess, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Same signature and cast as GetGroupAccess but a different target name, so the two can
        /// return different values for the same inputs.
        /// </summary>
        public static RoleAccessType GetGroupAccessOld(EntityID folder_id, EntityID group_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, group_id, db };
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.Folder", "GetGroupAccessOld",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetGroupAccessOld, Error :-" + e.Message);
            }
        }

        public static List<BasicFileInfo> GetBasicFileInfoRecursive(EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] args = { folder_id, db };
                // Uses a direct reference cast, not as. A null result still passes as null, but an
                // object of another type throws InvalidCastException, which is then wrapped.
                return (List<BasicFileInfo>)Executor.Run("SynergyServer.Entities.Folder", "GetBasicFileInfoRecursive",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Folder::GetBasicFileInfoRecursive, Error :-" + e.Message);
            }
        }


    }
}
