/*
 * Forwards file operations to methods that are looked up at run time. Each public method packs its
 * arguments into an object array. It pairs that array with a Type array that lists the declared
 * parameter types in the same order. It then hands both to Executor.Run with the target name
 * "SynergyServer.Entities.File" and its own method name. Reference results are converted with an
 * as cast, which yields null on a mismatch, while bool, int and RoleAccessType results use a
 * direct cast that throws instead. Any exception, a failed cast included, is replaced by a new
 * Exception whose text names the method and appends the caught message.
 */
#region Directives

using System;
using System.Collections.Generic;

using Contracts.Data;
using Contracts.Databases;

#endregion

namespace SynergyServerScripting.Entities
{
    /// <summary>
    /// Represents the main server scripting class for managing file entities. Note that method documentation can be 
    /// found in the FileDbProvider class, which this class replicates functionality of so that methods can easily be 
    /// transferred back and forth where required.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class File
    {
        #region Methods
        /// <summary>
        /// Sends seven arguments to the target in declaration order, gatherer included. It returns
        /// nothing, so anything gathered is not handed back by this method itself.
        /// </summary>
        public static void SearchAndGatherFiles(SearchQuery query, EntityID user_id, EntityID limit_id, SearchLimitOption limit_option, bool inherit_attributes, IDatabase db, FileGatherer gatherer)
        {
            // The try covers both building the array and the call, so a failure in either surfaces
            // as the wrapped exception. For example, an inner message "Timeout expired" reaches
            // the caller as "Unable to run scripted method File::SearchAndGatherFiles, Error
            // :-Timeout expired". Only that message text of the original is kept, and the new
            // exception is a plain System.Exception.
            try
            {
                // inherit_attributes is boxed as it enters the object array. Null references are
                // stored as they are, because nothing here checks arguments before forwarding
                // them.
                object[] parameters = new object[] { query, user_id, limit_id, limit_option, inherit_attributes, db, gatherer };
                // The Type array must stay in step with the parameters array: same length, same
                // order. Adding or reordering a parameter means editing both, or the call names a
                // signature that does not match the values it carries.
                Executor.Run("SynergyServer.Entities.File", "SearchAndGatherFiles", new Type[] { typeof(SearchQuery), typeof(EntityID), typeof(EntityID), typeof(SearchLimitOption), typeof(bool), typeof(IDatabase), typeof(FileGatherer) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::SearchAndGatherFiles, Error :-" + e.Message); }
        }


        /// <summary>
        /// Three-argument overload of GetUserAccess. It uses the same method name as the next
        /// overload, so only the Type array {EntityID, EntityID, IDatabase} tells the two calls
        /// apart at the target.
        /// </summary>
        public static RoleAccessType GetUserAccess(EntityID file_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, user_id, db };
                // The result is cast directly rather than tested with as. A return that cannot be
                // converted throws inside the try and is reported as a failed scripted call
                // instead of being handed back.
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.File", "GetUserAccess", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetUserAccess, Error :-" + e.Message); }
        }

        /// <summary>
        /// Adds search_upward between user_id and db. The typeof(bool) in third place of the Type
        /// array is what selects this four-parameter variant.
        /// </summary>
        public static RoleAccessType GetUserAccess(EntityID file_id, EntityID user_id, bool search_upward, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, user_id, search_upward, db };
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.File", "GetUserAccess", new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetUserAccess, Error :-" + e.Message); }
        }

        /// <summary>
        /// Returns null when the target returns null or anything other than an EntityID, because of
        /// the as cast. Callers need a null check before using the id.
        /// </summary>
        public static EntityID GetFileID(string file_name, EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_name, folder_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileID", new Type[] { typeof(string), typeof(EntityID), typeof(IDatabase) }, parameters) as EntityID;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileID, Error :-" + e.Message); }
        }

        /// <summary>
        /// Three bools sit next to each other: all_file_versions, include_deleted_files and
        /// overwrite. They are passed by position, so swapping two at a call site still compiles
        /// but changes the request sent to the target.
        /// </summary>
        public static void ExportFile(EntityID file_id, bool all_file_versions, bool include_deleted_files, bool overwrite, string folder_dir, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, all_file_versions, include_deleted_files, overwrite, folder_dir, user_id, db };
                Executor.Run("SynergyServer.Entities.File", "ExportFile", new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(bool), typeof(string), typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::ExportFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// file_names is forwarded as given, duplicates included. The result is read as a HashSet,
        /// so it holds each EntityID at most once. It is null if the target returns some other
        /// collection type.
        /// </summary>
        public static HashSet<EntityID> GetFileIDs(List<string> file_names, EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_names, folder_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileIDs", new Type[] { typeof(List<string>), typeof(EntityID), typeof(IDatabase) }, parameters) as HashSet<EntityID>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileIDs, Error :-" + e.Message); }
        }

        /// <summary>
        /// Single-file form of MarkMultipleFilesAsModified. Both return nothing and signal failure
        /// only through the wrapped exception.
        /// </summary>
        public static void MarkAsModified(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                Executor.Run("SynergyServer.Entities.File", "MarkAsModified", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::MarkAsModified, Error :-" + e.Message); }
        }

        /// <summary>
        /// An empty or null set is forwarded unchanged; this method does not short-circuit either
        /// case.
        /// </summary>
        public static void MarkMultipleFilesAsModified(HashSet<EntityID> file_ids, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_ids, db };
                Executor.Run("SynergyServer.Entities.File", "MarkMultipleFilesAsModified", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::MarkMultipleFilesAsModified, Error :-" + e.Message); }
        }

        /// <summary>
        /// The returned object is unboxed straight to bool. A null return therefore throws
        /// NullReferenceException inside the try and becomes the wrapped Exception, never false.
        /// </summary>
        public static bool CheckInFile(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return (bool)Executor.Run("SynergyServer.Entities.File", "CheckInFile", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::CheckInFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// Set-based counterpart of CheckInFile. It returns one bool for the whole set, not one per
        /// file.
        /// </summary>
        public static bool CheckInFileList(HashSet<EntityID> file_ids, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_ids, db };
                return (bool)Executor.Run("SynergyServer.Entities.File", "CheckInFileList", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::CheckInFileList, Error :-" + e.Message); }
        }

        /// <summary>
        /// client_machine_id travels as a plain string beside the file and user ids. The
        /// CheckOutInfo result comes back through as, so it is null whenever the target yields no
        /// CheckOutInfo.
        /// </summary>
        public static CheckOutInfo CheckoutFile(EntityID file_id, EntityID user_id, string client_machine_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, user_id, client_machine_id, db };
                return Executor.Run("SynergyServer.Entities.File", "CheckoutFile", new Type[] { typeof(EntityID), typeof(EntityID), typeof(string), typeof(IDatabase) }, parameters) as CheckOutInfo;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::CheckoutFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// First of three GetFileInfo overloads, told apart only by their Type arrays. This one has
        /// no version parameter: {EntityID, bool, IDatabase}.
        /// </summary>
        public static FileInfo GetFileInfo(EntityID file_id, bool retrieve_attributes, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileInfo", new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, parameters) as FileInfo;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileInfo, Error :-" + e.Message); }
        }

        /// <summary>
        /// file_versions maps each file id to an int; dictionary keys are unique, so each file
        /// appears with a single int. The List&lt;FileInfo&gt; result is null if the target returns
        /// another type.
        /// </summary>
        public static List<FileInfo> GetUpdatedFiles(Dictionary<EntityID, int> file_versions, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_versions, db };
                return Executor.Run("SynergyServer.Entities.File", "GetUpdatedFiles", new Type[] { typeof(Dictionary<EntityID, int>), typeof(IDatabase) }, parameters) as List<FileInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetUpdatedFiles, Error :-" + e.Message); }
        }

        /// <summary>
        /// Two-argument ReindexFile. The overload below adds version and
        /// extract_content_before_queue.
        /// </summary>
        public static void ReindexFile(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                Executor.Run("SynergyServer.Entities.File", "ReindexFile", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::ReindexFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// version is boxed as an int. The Type array {EntityID, int, bool, IDatabase} is what
        /// separates this call from the two-argument ReindexFile at the target.
        /// </summary>
        public static void ReindexFile(EntityID file_id, int version, bool extract_content_before_queue, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, version, extract_content_before_queue, db };
                Executor.Run("SynergyServer.Entities.File", "ReindexFile", new Type[] { typeof(EntityID), typeof(int), typeof(bool), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::ReindexFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// Adds an int version after file_id. The Type array {EntityID, int, bool, IDatabase} keeps
        /// it distinct from the GetFileInfo overload that has no version.
        /// </summary>
        public static FileInfo GetFileInfo(EntityID file_id, int version, bool retrieve_attributes, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, version, retrieve_attributes, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileInfo", new Type[] { typeof(EntityID), typeof(int), typeof(bool), typeof(IDatabase) }, parameters) as FileInfo;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileInfo, Error :-" + e.Message); }
        }

        /// <summary>
        /// Fullest GetFileInfo form, with retrieve_attributes then retrieve_workflows as two
        /// adjacent bools. The values array must list them in declared order, because the Type
        /// array cannot tell two bools apart.
        /// </summary>
        public static FileInfo GetFileInfo(EntityID file_id, int version, bool retrieve_attributes, bool retrieve_workflows, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, version, retrieve_attributes, retrieve_workflows, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileInfo", new Type[] { typeof(EntityID), typeof(int), typeof(bool), typeof(bool), typeof(IDatabase) }, parameters) as FileInfo;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileInfo, Error :-" + e.Message); }
        }

        /// <summary>
        /// Same inputs and result type as GetBasicFileInfoList below, but it calls a different
        /// target method name. The compiler does not check that string, so a misspelling only shows
        /// at run time.
        /// </summary>
        public static List<BasicFileInfo> GetBasicFileInfoListWithLinkedFiles(HashSet<EntityID> file_ids, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_ids, db };
                return Executor.Run("SynergyServer.Entities.File", "GetBasicFileInfoListWithLinkedFiles", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, parameters) as List<BasicFileInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetBasicFileInfoListWithLinkedFiles, Error :-" + e.Message); }
        }

        /// <summary>
        /// A null result, whether from a null return or an unexpected return type, is passed back
        /// to the caller rather than raised.
        /// </summary>
        public static List<BasicFileInfo> GetBasicFileInfoList(HashSet<EntityID> file_ids, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_ids, db };
                return Executor.Run("SynergyServer.Entities.File", "GetBasicFileInfoList", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, parameters) as List<BasicFileInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetBasicFileInfoList, Error :-" + e.Message); }
        }

        /// <summary>
        /// The only method here that takes a ServerID. It goes first in both arrays, ahead of the
        /// file and attribute ids, which are both EntityID and so are ordered only by position.
        /// </summary>
        public static void AttachCustomFileAttribute(ServerID server_id, EntityID file_id, EntityID attribute_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { server_id, file_id, attribute_id, db };
                Executor.Run("SynergyServer.Entities.File", "AttachCustomFileAttribute", new Type[] { typeof(ServerID), typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::AttachCustomFileAttribute, Error :-" + e.Message); }
        }

        /// <summary>
        /// Reads back a List&lt;AttributeInfo&gt; for one file id; the result is null if the target
        /// gives anything else.
        /// </summary>
        public static List<AttributeInfo> GetCustomFileAttributes(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetCustomFileAttributes", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as List<AttributeInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetCustomFileAttributes, Error :-" + e.Message); }
        }

        /// <summary>
        /// Returns null through the as cast both when the target returns null and when it returns
        /// another type. A caller cannot tell these two cases apart.
        /// </summary>
        public static CheckOutInfo GetActiveCheckout(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetActiveCheckout", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as CheckOutInfo;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetActiveCheckout, Error :-" + e.Message); }
        }

        /// <summary>
        /// The result pairs each EntityID with a CheckOutInfo, in a List of Tuple. Anything not
        /// convertible to List&lt;Tuple&lt;EntityID, CheckOutInfo&gt;&gt; reaches the caller as
        /// null.
        /// </summary>
        public static List<Tuple<EntityID, CheckOutInfo>> GetActiveCheckoutInfoForFileList(HashSet<EntityID> file_ids, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_ids, db };
                return Executor.Run("SynergyServer.Entities.File", "GetActiveCheckoutInfoForFileList", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, parameters) as List<Tuple<EntityID, CheckOutInfo>>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetActiveCheckoutInfoForFileList, Error :-" + e.Message); }
        }

        /// <summary>
        /// Unboxes to int, so only a boxed int passes. A boxed long or a null throws inside the try
        /// and is rethrown as the wrapped Exception.
        /// </summary>
        public static int GetCurrentVersionNumber(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return (int)Executor.Run("SynergyServer.Entities.File", "GetCurrentVersionNumber", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetCurrentVersionNumber, Error :-" + e.Message); }
        }

        /// <summary>
        /// The result is typed as IEnumerable&lt;FileHistory&gt;, so any list or array of
        /// FileHistory passes the as cast. If it is a lazy sequence, enumeration happens after this
        /// method returns and outside its try.
        /// </summary>
        public static IEnumerable<FileHistory> GetFileHistory(EntityID file_id, bool retrieve_file_attributes, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, retrieve_file_attributes, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileHistory", new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, parameters) as IEnumerable<FileHistory>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileHistory, Error :-" + e.Message); }
        }

        /// <summary>
        /// ext is forwarded as a string between the two bools check_extensions and get_initial. ext
        /// is not checked here.
        /// </summary>
        public static List<AttributeInfo> GetSystemFileAttribute(bool check_extensions, string ext, bool get_initial, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { check_extensions, ext, get_initial, db };
                return Executor.Run("SynergyServer.Entities.File", "GetSystemFileAttribute", new Type[] { typeof(bool), typeof(string), typeof(bool), typeof(IDatabase) }, parameters) as List<AttributeInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetSystemFileAttribute, Error :-" + e.Message); }
        }

        /// <summary>
        /// Identifies the file by name plus project and folder ids rather than by a file id. Both
        /// ids are EntityID, so only their position keeps them apart.
        /// </summary>
        public static List<AttributeInfo> GetAttachedFileAttributes(string file_name, EntityID project_id, EntityID folder_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_name, project_id, folder_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetAttachedFileAttributes", new Type[] { typeof(string), typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, parameters) as List<AttributeInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetAttachedFileAttributes, Error :-" + e.Message); }
        }

        /// <summary>
        /// Maps one attribute id to a List&lt;string&gt;; the result is null when the target
        /// returns another type.
        /// </summary>
        public static List<string> GetSystemFileAttributeExtensions(EntityID attrib_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { attrib_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetSystemFileAttributeExtensions", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as List<string>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetSystemFileAttributeExtensions, Error :-" + e.Message); }
        }

        /// <summary>
        /// user_id travels with attrib_id. Nothing is returned, so failure is signalled only by the
        /// wrapped exception.
        /// </summary>
        public static void DeleteSystemFileAttribute(EntityID attrib_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { attrib_id, user_id, db };
                Executor.Run("SynergyServer.Entities.File", "DeleteSystemFileAttribute", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::DeleteSystemFileAttribute, Error :-" + e.Message); }
        }

        /// <summary>
        /// Pairs an AttributeInfo with a List&lt;string&gt; of extensions.
        /// GetSystemFileAttributesAndExtensions below returns the same pairing as a Dictionary.
        /// </summary>
        public static void SetSystemFileAttribute(AttributeInfo info, List<string> extensions, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { info, extensions, user_id, db };
                Executor.Run("SynergyServer.Entities.File", "SetSystemFileAttribute", new Type[] { typeof(AttributeInfo), typeof(List<string>), typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::SetSystemFileAttribute, Error :-" + e.Message); }
        }

        /// <summary>
        /// Only db is passed, so the Type array has a single entry. The result is keyed by
        /// AttributeInfo, so lookups in it depend on how AttributeInfo defines equality and
        /// hashing.
        /// </summary>
        public static Dictionary<AttributeInfo, List<string>> GetSystemFileAttributesAndExtensions(IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { db };
                return Executor.Run("SynergyServer.Entities.File", "GetSystemFileAttributesAndExtensions", new Type[] { typeof(IDatabase) }, parameters) as Dictionary<AttributeInfo, List<string>>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetSystemFileAttributesAndExtensions, Error :-" + e.Message); }
        }

        /// <summary>
        /// Takes a whole FileInfo plus a folder and a user. The EntityID result is null if the
        /// target returns null or a non-EntityID value.
        /// </summary>
        public static EntityID ReplicateFile(FileInfo info, EntityID folder_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { info, folder_id, user_id, db };
                return Executor.Run("SynergyServer.Entities.File", "ReplicateFile", new Type[] { typeof(FileInfo), typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, parameters) as EntityID;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::ReplicateFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// Unboxes the result directly to bool, so a missing result raises an exception here and
        /// never reads as false.
        /// </summary>
        public static bool HasFileBeenIssued(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return (bool)Executor.Run("SynergyServer.Entities.File", "HasFileBeenIssued", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::HasFileBeenIssued, Error :-" + e.Message); }
        }

        /// <summary>
        /// One-id overload. The next one adds project_id, which changes the Type array to
        /// {EntityID, EntityID, IDatabase}.
        /// </summary>
        public static List<CheckoutEntity> GetActiveUserCheckouts(EntityID user_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { user_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetActiveUserCheckouts", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as List<CheckoutEntity>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetActiveUserCheckouts, Error :-" + e.Message); }
        }

        /// <summary>
        /// user_id stays first and project_id second. Both are EntityID, so neither the compiler
        /// nor the Type array catches them being swapped at a call site.
        /// </summary>
        public static List<CheckoutEntity> GetActiveUserCheckouts(EntityID user_id, EntityID project_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { user_id, project_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetActiveUserCheckouts", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, parameters) as List<CheckoutEntity>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetActiveUserCheckouts, Error :-" + e.Message); }
        }

        /// <summary>
        /// version is a required int here, unlike ReindexFile and GetFileInfo, which each offer a
        /// form without it.
        /// </summary>
        public static void RegenPreview(EntityID file_id, int version, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, version, db };
                Executor.Run("SynergyServer.Entities.File", "RegenPreview", new Type[] { typeof(EntityID), typeof(int), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::RegenPreview, Error :-" + e.Message); }
        }

        /// <summary>
        /// Returns the path through an as string cast, so a null or non-string return reaches the
        /// caller as null.
        /// </summary>
        public static string GetLinkedFileSourcePath(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetLinkedFileSourcePath", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as string;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetLinkedFileSourcePath, Error :-" + e.Message); }
        }

        /// <summary>
        /// Same arguments as GetLinkedFileSourcePath, but yields an EntityID rather than a path
        /// string.
        /// </summary>
        public static EntityID GetLinkedFileSource(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetLinkedFileSource", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as EntityID;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetLinkedFileSource, Error :-" + e.Message); }
        }

        /// <summary>
        /// HasBeenLinkedTo and IsLinkedFile have identical signatures and differ only in the target
        /// method name string. Any typo in that string is not caught by the compiler.
        /// </summary>
        public static bool HasBeenLinkedTo(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return (bool)Executor.Run("SynergyServer.Entities.File", "HasBeenLinkedTo", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::HasBeenLinkedTo, Error :-" + e.Message); }
        }

        /// <summary>
        /// Same shape as HasBeenLinkedTo. A null return throws instead of reading as false.
        /// </summary>
        public static bool IsLinkedFile(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return (bool)Executor.Run("SynergyServer.Entities.File", "IsLinkedFile", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::IsLinkedFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// Passes an IClient after db, unlike most methods here, where db closes the argument list.
        /// Both arrays must keep client last.
        /// </summary>
        public static void PurgeFile(EntityID file_id, EntityID purge_project_id, IDatabase db, Contracts.ServiceContracts.IClient client)
        {
            try
            {
                object[] parameters = new object[] { file_id, purge_project_id, db, client };
                Executor.Run("SynergyServer.Entities.File", "PurgeFile", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase), typeof(Contracts.ServiceContracts.IClient) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::PurgeFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// Takes a List&lt;EntityID&gt; rather than a HashSet like the other methods that accept
        /// several file ids, so duplicate ids are forwarded as given.
        /// </summary>
        public static void PurgeFiles(List<EntityID> file_ids, EntityID purge_project_id, IDatabase db, Contracts.ServiceContracts.IClient client)
        {
            try
            {
                object[] parameters = new object[] { file_ids, purge_project_id, db, client };
                Executor.Run("SynergyServer.Entities.File", "PurgeFiles", new Type[] { typeof(List<EntityID>), typeof(EntityID), typeof(IDatabase), typeof(Contracts.ServiceContracts.IClient) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::PurgeFiles, Error :-" + e.Message); }
        }

        #region Standard attributes

        /// <summary>
        /// attribs maps EntityID to AttributeSearchContext. GetStandardSearchAttributes below
        /// returns data keyed the other way, grouping AttributeInfo lists under
        /// AttributeSearchContext.
        /// </summary>
        public static void SetStandardSearchAttributes(Dictionary<EntityID, AttributeSearchContext> attribs, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { attribs, db };
                Executor.Run("SynergyServer.Entities.File", "SetStandardSearchAttributes", new Type[] { typeof(Dictionary<EntityID, AttributeSearchContext>), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::SetStandardSearchAttributes, Error :-" + e.Message); }
        }

        /// <summary>
        /// Flat-list form of SetStandardSearchAttributes. A null or empty list is forwarded
        /// unchecked.
        /// </summary>
        public static void SetStandardFlatSearchAttributes(List<FlatSearchAttribute> attribs, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { attribs, db };
                Executor.Run("SynergyServer.Entities.File", "SetStandardFlatSearchAttributes", new Type[] { typeof(List<FlatSearchAttribute>), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::SetStandardFlatSearchAttributes, Error :-" + e.Message); }
        }

        /// <summary>
        /// Takes nothing but db; the result is null if the target returns another type.
        /// </summary>
        public static Dictionary<AttributeSearchContext, List<AttributeInfo>> GetStandardSearchAttributes(IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { db };
                return Executor.Run("SynergyServer.Entities.File", "GetStandardSearchAttributes", new Type[] { typeof(IDatabase) }, parameters) as Dictionary<AttributeSearchContext, List<AttributeInfo>>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetStandardSearchAttributes, Error :-" + e.Message); }
        }

        /// <summary>
        /// Read counterpart of SetStandardFlatSearchAttributes, with only db passed.
        /// </summary>
        public static List<FlatSearchAttribute> GetStandardFlatSearchAttributes(IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { db };
                return Executor.Run("SynergyServer.Entities.File", "GetStandardFlatSearchAttributes", new Type[] { typeof(IDatabase) }, parameters) as List<FlatSearchAttribute>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetStandardFlatSearchAttributes, Error :-" + e.Message); }
        }

        #endregion // Standard attributes

        #region Add file

        /// <summary>
        /// Seven-argument PerformAddFile. add_time is a DateTime struct and is boxed into the
        /// array. file_name and file_to_add are both strings, so the Type array cannot catch them
        /// swapped.
        /// </summary>
        public static FileInfo PerformAddFile(string file_name, EntityID folder_id, EntityID user_id, string file_to_add, FileChangeData change_data, DateTime add_time, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_name, folder_id, user_id, file_to_add, change_data, add_time, db };
                return Executor.Run("SynergyServer.Entities.File", "PerformAddFile", new Type[] { typeof(string), typeof(EntityID), typeof(EntityID), typeof(string), typeof(FileChangeData), typeof(DateTime), typeof(IDatabase) }, parameters) as FileInfo;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::PerformAddFile, Error :-" + e.Message); }
        }

        /// <summary>
        /// Inserts allow_workflow before db. The extra typeof(bool) is what separates this overload
        /// from the seven-argument one at the target.
        /// </summary>
        public static FileInfo PerformAddFile(string file_name, EntityID folder_id, EntityID user_id, string file_to_add, FileChangeData change_data, DateTime add_time, bool allow_workflow, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_name, folder_id, user_id, file_to_add, change_data, add_time, allow_workflow, db };
                return Executor.Run("SynergyServer.Entities.File", "PerformAddFile", new Type[] { typeof(string), typeof(EntityID), typeof(EntityID), typeof(string), typeof(FileChangeData), typeof(DateTime), typeof(bool), typeof(IDatabase) }, parameters) as FileInfo;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::PerformAddFile, Error :-" + e.Message); }
        }

        #endregion // Add file

        /// <summary>
        /// folder_id comes before user_id. Both are EntityID, so their order is checked neither by
        /// the compiler nor by the Type array.
        /// </summary>
        public static List<FileInfo> GetUserFolderCheckouts(EntityID folder_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { folder_id, user_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetUserFolderCheckouts", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, parameters) as List<FileInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetUserFolderCheckouts, Error :-" + e.Message); }
        }

        /// <summary>
        /// Returns FileInfo objects for a user, rather than the CheckoutEntity list that
        /// GetActiveUserCheckouts returns.
        /// </summary>
        public static List<FileInfo> GetUserCheckouts(EntityID user_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { user_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetUserCheckouts", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as List<FileInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetUserCheckouts, Error :-" + e.Message); }
        }

        /// <summary>
        /// project_id precedes user_id, followed by recurse_into_subprojects, which is boxed as a
        /// bool.
        /// </summary>
        public static List<FileInfo> GetUserProjectCheckouts(EntityID project_id, EntityID user_id, bool recurse_into_subprojects, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { project_id, user_id, recurse_into_subprojects, db };
                return Executor.Run("SynergyServer.Entities.File", "GetUserProjectCheckouts", new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(IDatabase) }, parameters) as List<FileInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetUserProjectCheckouts, Error :-" + e.Message); }
        }

        #region Role access

        /// <summary>
        /// allowed and denied are both RoleAccessType, so their order in the values array is the
        /// only thing keeping them apart.
        /// </summary>
        public static void SetUserAccess(EntityID file_id, EntityID user_id, RoleAccessType allowed, RoleAccessType denied, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, user_id, allowed, denied, db };
                Executor.Run("SynergyServer.Entities.File", "SetUserAccess", new Type[] { typeof(EntityID), typeof(EntityID), typeof(RoleAccessType), typeof(RoleAccessType), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::SetUserAccess, Error :-" + e.Message); }
        }

        /// <summary>
        /// Mirrors SetUserAccess with a group id in second place; only the target method name
        /// string differs.
        /// </summary>
        public static void SetGroupAccess(EntityID file_id, EntityID group_id, RoleAccessType allowed, RoleAccessType denied, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, group_id, allowed, denied, db };
                Executor.Run("SynergyServer.Entities.File", "SetGroupAccess", new Type[] { typeof(EntityID), typeof(EntityID), typeof(RoleAccessType), typeof(RoleAccessType), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::SetGroupAccess, Error :-" + e.Message); }
        }

        /// <summary>
        /// Uses a direct RoleAccessType cast, unlike the as casts elsewhere, so an unconvertible
        /// return throws inside the try.
        /// </summary>
        public static RoleAccessType GetGroupAccess(EntityID file_id, EntityID group_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, group_id, db };
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.File", "GetGroupAccess", new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, parameters);
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetGroupAccess, Error :-" + e.Message); }
        }

        /// <summary>
        /// Returns List&lt;RoleAccessInfo&gt;. The next two methods take the same arguments and
        /// return user- and group-specific lists.
        /// </summary>
        public static List<RoleAccessInfo> GetAllRoleAccess(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetAllRoleAccess", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as List<RoleAccessInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetAllRoleAccess, Error :-" + e.Message); }
        }

        /// <summary>
        /// The result is null when the target's value is not a List&lt;UserAccessInfo&gt;.
        /// </summary>
        public static List<UserAccessInfo> GetAllUserAccess(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetAllUserAccess", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as List<UserAccessInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetAllUserAccess, Error :-" + e.Message); }
        }

        /// <summary>
        /// Group counterpart of GetAllUserAccess. A failure is reported with GetAllGroupAccess in
        /// the message.
        /// </summary>
        public static List<GroupAccessInfo> GetAllGroupAccess(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetAllGroupAccess", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as List<GroupAccessInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetAllGroupAccess, Error :-" + e.Message); }
        }

        #endregion // Role access

        /// <summary>
        /// Reads one name as a string. GetFileNamesForListOfFiles does the same for a whole set in
        /// one call.
        /// </summary>
        public static string GetFileName(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileName", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as string;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileName, Error :-" + e.Message); }
        }

        /// <summary>
        /// The result maps ids to names. Indexing it throws KeyNotFoundException for any id it
        /// lacks, so TryGetValue suits callers who cannot be sure every id resolved.
        /// </summary>
        public static Dictionary<EntityID, string> GetFileNamesForListOfFiles(HashSet<EntityID> file_ids, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_ids, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileNamesForListOfFiles", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, parameters) as Dictionary<EntityID, string>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileNamesForListOfFiles, Error :-" + e.Message); }
        }

        /// <summary>
        /// No file id is involved; only the name string and db are passed on.
        /// </summary>
        public static List<AttributeInfo> FindAttributesByName(string name, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { name, db };
                return Executor.Run("SynergyServer.Entities.File", "FindAttributesByName", new Type[] { typeof(string), typeof(IDatabase) }, parameters) as List<AttributeInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::FindAttributesByName, Error :-" + e.Message); }
        }

        /// <summary>
        /// cache follows db, and it is the only EntityAttributeCache parameter in the class.
        /// include_file_attribs is boxed as a bool.
        /// </summary>
        public static List<SourcedAttributeInfo> FlattenAttributes(EntityID file_id, bool include_file_attribs, IDatabase db, EntityAttributeCache cache)
        {
            try
            {
                object[] parameters = new object[] { file_id, include_file_attribs, db, cache };
                return Executor.Run("SynergyServer.Entities.File", "FlattenAttributes", new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase), typeof(EntityAttributeCache) }, parameters) as List<SourcedAttributeInfo>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::FlattenAttributes, Error :-" + e.Message); }
        }

        /// <summary>
        /// Returns null through as whenever no EntityID comes back.
        /// </summary>
        public static EntityID GetFileProject(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileProject", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as EntityID;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileProject, Error :-" + e.Message); }
        }

        /// <summary>
        /// Maps file ids to project ids. A null result means the target returned null or another
        /// type.
        /// </summary>
        public static Dictionary<EntityID, EntityID> GetProjectIdsForFiles(HashSet<EntityID> file_ids, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_ids, db };
                return Executor.Run("SynergyServer.Entities.File", "GetProjectIdsForFiles", new Type[] { typeof(HashSet<EntityID>), typeof(IDatabase) }, parameters) as Dictionary<EntityID, EntityID>;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetProjectIdsForFiles, Error :-" + e.Message); }
        }

        /// <summary>
        /// Folder counterpart of GetFileProject, with the same arguments and the same EntityID
        /// result handling.
        /// </summary>
        public static EntityID GetFileFolder(EntityID file_id, IDatabase db)
        {
            try
            {
                object[] parameters = new object[] { file_id, db };
                return Executor.Run("SynergyServer.Entities.File", "GetFileFolder", new Type[] { typeof(EntityID), typeof(IDatabase) }, parameters) as EntityID;
            }
            catch (Exception e) { throw new Exception("Unable to run scripted method File::GetFileFolder, Error :-" + e.Message); }
        }

        #endregion // Methods
    }
}
