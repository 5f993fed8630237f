/*
 * Exposes file-change, file-naming and file-store operations as static methods that hand each call
 * to Executor.Run by class name, method name and an explicit parameter-type list, so the work
 * itself is done by code looked up at run time. Every method follows the same path: pack the
 * arguments into an object array in declared order, pass a matching Type array, then cast the
 * returned object back to the declared return type. Out parameters are described as by-ref types,
 * left null in the array before the call and read back from the same slots afterwards. Any
 * exception, including a failed cast, is replaced by a plain Exception whose message names the
 * target class and method followed by the original message.
 */
namespace SynergyServerScripting.Entities
{
	using System;
	using System.IO;
	using System.Reflection.Emit;
	using System.Collections.Generic;
	using Contracts.Data;
	using Contracts.Databases;

	/// <summary>
	/// Static class with no fields; every member forwards to the class name
	/// SynergyServer.Entities.FileChange and passes db through as the last argument.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class FileChange
    {
		/// <summary>
		/// Returns nothing, so an exception is the only sign of failure; whatever Executor.Run
		/// returns is discarded.
		/// </summary>
		public static void RegeneratePreview(Contracts.Data.EntityID file_change_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				// Argument order must match the Type array on the next line position by position;
				// swapping file_change_id and db here would pair each value with the wrong
				// declared type.
				object[] parameters = new object[] { file_change_id, db };
				// The Type array states the signature explicitly; this matters because an element
				// of parameters may be null and then carries no runtime type of its own.
				Executor.Run("SynergyServer.Entities.FileChange", "RegeneratePreview", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				// Only ex.Message is carried over, so callers always catch a plain Exception
				// whatever was thrown, with text such as "Unable to run scripted method
				// FileChange::RegeneratePreview, Error :-" followed by the inner message.
				throw new Exception("Unable to run scripted method FileChange::RegeneratePreview, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Returns a bool status and also fills type from a by-ref slot; the caller receives type
		/// only when no exception is thrown.
		/// </summary>
		public static bool GetPreview(Contracts.Data.EntityID file_change_id, Contracts.Databases.IDatabase db, out Contracts.Data.FilePreviewType type)
		{
			try
			{
				// The third entry is null as a placeholder for the out value, so the array has
				// three entries to line up with the three-entry Type array.
				object[] parameters = new object[] { file_change_id, db, null };
				// MakeByRefType marks the third parameter as passed by reference, which is how an
				// out parameter is written in a Type list.
				object ret = Executor.Run("SynergyServer.Entities.FileChange", "GetPreview", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase), typeof(Contracts.Data.FilePreviewType).MakeByRefType() }, parameters);
				// The value is read from the same array after the call, so this relies on Run
				// writing the by-ref result back into parameters; unboxing to FilePreviewType
				// throws if slot 2 is still null, and the catch then wraps that exception.
				type = (Contracts.Data.FilePreviewType)parameters[2];
				// Unboxing ret to bool throws NullReferenceException on null and
				// InvalidCastException on any other boxed type; both end in the catch below.
				return (bool)ret;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetPreview, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Unlike GetPreview, the preview type comes back as the return value, so there is no
		/// by-ref slot and no bool status.
		/// </summary>
		public static Contracts.Data.FilePreviewType GetPreviewType(Contracts.Data.EntityID file_change_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_change_id, db  };
				// The direct unbox needs a boxed FilePreviewType or a boxed value of its
				// underlying integral type; a null result becomes the wrapped exception rather
				// than a default value.
				return (Contracts.Data.FilePreviewType)Executor.Run("SynergyServer.Entities.FileChange", "GetPreviewType", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetPreviewType, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// folder_version is declared long, so the Type array lists typeof(long); a caller passing
		/// an int still works because C# widens it to long before it is boxed into the array.
		/// </summary>
		public static Contracts.Data.EntityID GetManagedFolderFileChangeID(Contracts.Data.EntityID folder_id, Contracts.Data.EntityID file_id, long folder_version, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { folder_id, file_id, folder_version, db };
				// The as cast yields null both when the call returns null and when it returns some
				// other type, so callers see one null for both cases.
				return Executor.Run("SynergyServer.Entities.FileChange", "GetManagedFolderFileChangeID", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(long), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.EntityID;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetManagedFolderFileChangeID, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Takes only the folder, with no date argument, in contrast to GetFolderFileChanges below.
		/// </summary>
		public static System.Collections.Generic.List<Contracts.Data.EntityID> GetLastFolderFileChanges(Contracts.Data.EntityID folder_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { folder_id, db };
				// As with every list-returning wrapper here, a null or mismatched return becomes
				// null rather than an exception.
				return Executor.Run("SynergyServer.Entities.FileChange", "GetLastFolderFileChanges", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as System.Collections.Generic.List<Contracts.Data.EntityID>;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetLastFolderFileChanges, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// after_date is a DateTime struct boxed into the array by value; its Kind is passed
		/// unchanged, so whether it is read as UTC or local is left to the called code.
		/// </summary>
		public static System.Collections.Generic.List<Contracts.Data.EntityID> GetFolderFileChanges(Contracts.Data.EntityID folder_id, System.DateTime after_date, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { folder_id, after_date, db };
				return Executor.Run("SynergyServer.Entities.FileChange", "GetFolderFileChanges", new Type[] { typeof(Contracts.Data.EntityID), typeof(System.DateTime), typeof(Contracts.Databases.IDatabase) }, parameters) as System.Collections.Generic.List<Contracts.Data.EntityID>;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetFolderFileChanges, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Same (EntityID, DateTime, IDatabase) signature as GetFolderFileChanges, with a file ID
		/// in place of a folder ID, so only the method name string tells the two calls apart.
		/// </summary>
		public static System.Collections.Generic.List<Contracts.Data.EntityID> GetFileChanges(Contracts.Data.EntityID file_id, System.DateTime after_date, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_id, after_date, db };
				return Executor.Run("SynergyServer.Entities.FileChange", "GetFileChanges", new Type[] { typeof(Contracts.Data.EntityID), typeof(System.DateTime), typeof(Contracts.Databases.IDatabase) }, parameters) as System.Collections.Generic.List<Contracts.Data.EntityID>;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetFileChanges, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Batch form of GetFileChanges: the HashSet input holds no duplicate file IDs under its
		/// comparer, and the result maps each key ID to a list of change IDs.
		/// </summary>
		public static System.Collections.Generic.Dictionary<Contracts.Data.EntityID, System.Collections.Generic.List<Contracts.Data.EntityID>> GetFileChangesForListOfFiles(System.Collections.Generic.HashSet<Contracts.Data.EntityID> file_ids, System.DateTime after_date, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_ids, after_date, db };
				// The as cast accepts only this closed Dictionary type or a subclass of it; any
				// other result, including another dictionary type, gives null.
				return Executor.Run("SynergyServer.Entities.FileChange", "GetFileChangesForListOfFiles", new Type[] { typeof(System.Collections.Generic.HashSet<Contracts.Data.EntityID>), typeof(System.DateTime), typeof(Contracts.Databases.IDatabase) }, parameters) as System.Collections.Generic.Dictionary<Contracts.Data.EntityID, System.Collections.Generic.List<Contracts.Data.EntityID>>;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetFileChangesForListOfFiles, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// name is a reference type, so a null name can sit in the array; the typeof(string) entry
		/// still describes its slot.
		/// </summary>
		public static System.Collections.Generic.List<Contracts.Data.AttributeInfo> FindAttributesByName(string name, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { name, db };
				return Executor.Run("SynergyServer.Entities.FileChange", "FindAttributesByName", new Type[] { typeof(string), typeof(Contracts.Databases.IDatabase) }, parameters) as System.Collections.Generic.List<Contracts.Data.AttributeInfo>;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::FindAttributesByName, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Like the other void wrappers, any value returned by Run is ignored and only an exception
		/// signals failure.
		/// </summary>
		public static void SetFileChangeAttribute(Contracts.Data.EntityID project_id, Contracts.Data.AttributeInfo info, Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { project_id, info, user_id, db };
				Executor.Run("SynergyServer.Entities.FileChange", "SetFileChangeAttribute", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.AttributeInfo), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::SetFileChangeAttribute, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// The result is unboxed as int, so it must be a boxed int exactly; a boxed long of 3, for
		/// example, would throw InvalidCastException and surface as the wrapped exception.
		/// </summary>
		public static int GetFileChangeVersion(Contracts.Data.EntityID file_change_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_change_id, db };
				return (int)Executor.Run("SynergyServer.Entities.FileChange", "GetFileChangeVersion", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetFileChangeVersion, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Takes a file change ID and returns an EntityID via as, so an unmatched or null result
		/// reaches the caller as null.
		/// </summary>
		public static Contracts.Data.EntityID GetFileID(Contracts.Data.EntityID file_change_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_change_id, db };
				return Executor.Run("SynergyServer.Entities.FileChange", "GetFileID", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.EntityID;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetFileID, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Takes a file ID plus an int version and returns an EntityID, the reverse direction in
		/// its arguments to GetFileID above.
		/// </summary>
		public static Contracts.Data.EntityID GetFileChangeID(Contracts.Data.EntityID file_id, int version, Contracts.Databases.IDatabase db)
		{
			try
			{
				// version is boxed as int, matching typeof(int) in the Type array; the two must
				// agree for the stated signature to describe the call.
				object[] parameters = new object[] { file_id, version, db };
				return Executor.Run("SynergyServer.Entities.FileChange", "GetFileChangeID", new Type[] { typeof(Contracts.Data.EntityID), typeof(int), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.EntityID;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetFileChangeID, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Eight arguments are packed in declared order and must stay aligned with the eight
		/// entries of the Type array; adding a parameter means changing both arrays together, with
		/// db kept last.
		/// </summary>
		public static Contracts.Data.EntityID AddChange(Contracts.Data.ServerID server_id, Contracts.Data.EntityID file_id, int version, Contracts.Data.EntityID user_id, Contracts.Data.FileChangeType change_type, string change_message, System.DateTime file_modified_utc, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { server_id, file_id, version, user_id, change_type, change_message, file_modified_utc, db };
				// change_type is boxed as a FileChangeType enum and file_modified_utc as a
				// DateTime, each paired with its own typeof entry in the same position.
				return Executor.Run("SynergyServer.Entities.FileChange", "AddChange", new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID),typeof(int), typeof(Contracts.Data.EntityID), typeof(Contracts.Data.FileChangeType), typeof(string), typeof(System.DateTime), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.EntityID;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::AddChange, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Returns a FileChangeInfo via as; null covers both a null result and a result of another
		/// type.
		/// </summary>
		public static Contracts.Data.FileChangeInfo GetFileChangeInfo(Contracts.Data.EntityID change_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { change_id, db };
				return Executor.Run("SynergyServer.Entities.FileChange", "GetFileChangeInfo", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.FileChangeInfo;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetFileChangeInfo, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// The result is unboxed as FileChangeType, the same enum type that AddChange accepts as
		/// change_type, so a null result throws and is wrapped.
		/// </summary>
		public static Contracts.Data.FileChangeType GetFileChangeStatus(Contracts.Data.EntityID change_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { change_id, db };
				return (Contracts.Data.FileChangeType)Executor.Run("SynergyServer.Entities.FileChange", "GetFileChangeStatus", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetFileChangeStatus, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// First of two overloads that send the same method name string; since the names match, the
		/// Type arrays are the only part of the call besides the values that differ, so each must
		/// match its own parameter list exactly.
		/// </summary>
		public static void AddFileAttributesForFileChange(Contracts.Data.ServerID server_id, Contracts.Data.EntityID project_id, Contracts.Data.EntityID folder_id, string name, Contracts.Data.EntityID file_change_id, System.Collections.Generic.Dictionary<Contracts.Data.EntityID, Contracts.Data.AttributeInfo> attribs, Contracts.Databases.IDatabase db)
		{
			try
			{
				// Seven values in declared order, from server_id to db, matching the seven-entry
				// Type array below.
				object[] parameters = new object[] { server_id, project_id, folder_id, name, file_change_id, attribs, db };
				Executor.Run("SynergyServer.Entities.FileChange", "AddFileAttributesForFileChange", new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(string), typeof(Contracts.Data.EntityID), typeof(System.Collections.Generic.Dictionary<Contracts.Data.EntityID, Contracts.Data.AttributeInfo>), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::AddFileAttributesForFileChange, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Shorter overload: takes the attributes as an AttributeValueCollection and has no
		/// project, folder or name arguments.
		/// </summary>
		public static void AddFileAttributesForFileChange(Contracts.Data.ServerID server_id, Contracts.Data.EntityID file_change_id, Contracts.Data.AttributeValueCollection attribs, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { server_id, file_change_id, attribs, db };
				Executor.Run("SynergyServer.Entities.FileChange", "AddFileAttributesForFileChange", new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID), typeof(Contracts.Data.AttributeValueCollection), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				// The error text is identical for both overloads, so the message alone does not
				// show which one failed.
				throw new Exception("Unable to run scripted method FileChange::AddFileAttributesForFileChange, Error :-" + ex.Message);
			}
		}

	}
	
	
	
	
	/// <summary>
	/// Forwards naming requests to SynergyServer.Entities.FileNamingRules; both members use the
	/// method name SuggestName with seven parameters each.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class FileNamingRules
	{
		/// <summary>
		/// This overload takes a file extension and a list of rule IDs; both overloads share the
		/// types of their first four slots (string, string, EntityID, EntityID), so their Type
		/// arrays differ only from the fifth slot on.
		/// </summary>
		public static string SuggestName(string ext, string supplied_data, Contracts.Data.EntityID folder_id, Contracts.Data.EntityID user_id, bool increment_counter, System.Collections.Generic.List<Contracts.Data.EntityID> rule_ids, Contracts.Databases.IDatabase db)
		{
			try
			{
				// increment_counter is boxed as bool and rule_ids is passed as the list reference
				// itself.
				object[] parameters = new object[] { ext, supplied_data, folder_id, user_id, increment_counter, rule_ids, db };
				return Executor.Run("SynergyServer.Entities.FileNamingRules", "SuggestName", new Type[] { typeof(string), typeof(string), typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(bool), typeof(System.Collections.Generic.List<Contracts.Data.EntityID>), typeof(Contracts.Databases.IDatabase) }, parameters) as string;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileNamingRules::SuggestName, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// This overload takes the rule as a string plus a project ID, instead of a list of rule
		/// IDs.
		/// </summary>
		public static string SuggestName(string rule, string supplied_data, Contracts.Data.EntityID project_id, Contracts.Data.EntityID folder_id, Contracts.Data.EntityID user_id, bool increment_counter, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { rule, supplied_data, project_id, folder_id, user_id, increment_counter, db };
				return Executor.Run("SynergyServer.Entities.FileNamingRules", "SuggestName", new Type[] { typeof(string), typeof(string), typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(bool), typeof(Contracts.Databases.IDatabase) }, parameters) as string;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileNamingRules::SuggestName, Error :-" + ex.Message);
			}
		}

	}
	
	
	/// <summary>
	/// Groups file-storage wrappers but routes them to three class names: FileServerManager for
	/// storing and retrieving, FileStoreManager for lookups, store IDs, store info and preview
	/// regeneration, and Entities.FileChange for GetLatestStoredFileChange; each error message
	/// names the routed class, not FileStore.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class FileStore
	{
		/// <summary>
		/// Void call; path is passed as a plain string with no checks here.
		/// </summary>
		public static void StoreFileInStore(Contracts.Data.EntityID change_id, string path, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { change_id, path, db };
				Executor.Run("SynergyServer.FileServerManager", "StoreFileInStore", new Type[] { typeof(Contracts.Data.EntityID), typeof(string), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileServerManager::StoreFileInStore, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Two out values come back through slots 2 and 3; both are read with as, so a null or
		/// wrong-typed slot sets the out value to null instead of throwing, unlike the enum out
		/// value in FileChange.GetPreview.
		/// </summary>
		public static bool RetrieveFileFromStore(Contracts.Data.EntityID file_change_id, Contracts.Databases.IDatabase db, out Contracts.Data.FileRetrieval retrieval_details, out string error_message)
		{
			try
			{
				object[] parameters = new object[] { file_change_id, db, null, null };
				// Both by-ref entries are built with MakeByRefType, and the array holds four
				// entries to match the four-entry Type array.
				object ret = Executor.Run("SynergyServer.FileServerManager", "RetrieveFileFromStore", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase), typeof(Contracts.Data.FileRetrieval).MakeByRefType(), typeof(string).MakeByRefType() }, parameters);
				retrieval_details = parameters[2] as Contracts.Data.FileRetrieval;
				error_message = parameters[3] as string;
				// The bool result is unboxed directly, so a null return throws and is wrapped even
				// though the out values were already read.
				return (bool)ret;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileServerManager::RetrieveFileFromStore, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Same protocol as RetrieveFileFromStore, with the method name
		/// RetrieveFilePreviewFromStore.
		/// </summary>
		public static bool RetrieveFilePreviewFromStore(Contracts.Data.EntityID file_change_id, Contracts.Databases.IDatabase db, out Contracts.Data.FileRetrieval retrieval_details, out string error_message)
		{
			try
			{
				object[] parameters = new object[] { file_change_id, db, null, null };
				object ret = Executor.Run("SynergyServer.FileServerManager", "RetrieveFilePreviewFromStore", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase), typeof(Contracts.Data.FileRetrieval).MakeByRefType(), typeof(string).MakeByRefType() }, parameters);
				retrieval_details = parameters[2] as Contracts.Data.FileRetrieval;
				error_message = parameters[3] as string;
				return (bool)ret;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileServerManager::RetrieveFilePreviewFromStore, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Returns a string via as, so a non-string or null result becomes null.
		/// </summary>
		public static string RetrieveTempFileFromStore(Contracts.Data.EntityID id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { id, db };
				return Executor.Run("SynergyServer.FileServerManager", "RetrieveTempFileFromStore", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as string;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileServerManager::RetrieveTempFileFromStore, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Same shape as RetrieveTempFileFromStore, with the method name
		/// RetrieveTempFilePreviewFromStore.
		/// </summary>
		public static string RetrieveTempFilePreviewFromStore(Contracts.Data.EntityID id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { id, db };
				return Executor.Run("SynergyServer.FileServerManager", "RetrieveTempFilePreviewFromStore", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as string;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileServerManager::RetrieveTempFilePreviewFromStore, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Routed to FileStoreManager, while FileChange.GetFileChangeID takes the same (EntityID,
		/// int, IDatabase) arguments but names the FileChange class.
		/// </summary>
		public static Contracts.Data.EntityID GetLatestFileChange(Contracts.Data.EntityID file_id, int version, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_id, version, db };
				return Executor.Run("SynergyServer.FileStoreManager", "GetLatestFileChange", new Type[] { typeof(Contracts.Data.EntityID), typeof(int), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.EntityID;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileStoreManager::GetLatestFileChange, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// The result is unboxed as long, so it must be a boxed long; a boxed int would throw
		/// InvalidCastException and surface as the wrapped exception.
		/// </summary>
		public static long GetFileStoreID(string name, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { name, db };
				return (long)Executor.Run("SynergyServer.FileStoreManager", "GetFileStoreID", new Type[] { typeof(string), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileStoreManager::GetFileStoreID, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// First of two RegenFilePreview overloads, keyed by a file change ID; the result is cast
		/// straight to bool, so a null result throws rather than returning false.
		/// </summary>
		public static bool RegenFilePreview(Contracts.Data.EntityID file_change_id, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_change_id, db };
				return (bool)Executor.Run("SynergyServer.FileStoreManager", "RegenFilePreview", new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileStoreManager::RegenFilePreview, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Second overload, keyed by file ID plus int version; the typeof(int) in the second slot
		/// is what separates its signature from the first.
		/// </summary>
		public static bool RegenFilePreview(Contracts.Data.EntityID file_id, int version, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_id, version, db };
				return (bool)Executor.Run("SynergyServer.FileStoreManager", "RegenFilePreview", new Type[] { typeof(Contracts.Data.EntityID), typeof(int), typeof(Contracts.Databases.IDatabase) }, parameters);
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileStoreManager::RegenFilePreview, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// fetch_remote_settings is boxed as bool and passed first, ahead of db.
		/// </summary>
		public static System.Collections.Generic.List<Contracts.Data.FileStoreInfo> GetFileStoreInfo(bool fetch_remote_settings, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { fetch_remote_settings, db };
				return Executor.Run("SynergyServer.FileStoreManager", "GetFileStoreInfo", new Type[] { typeof(bool), typeof(Contracts.Databases.IDatabase) }, parameters) as System.Collections.Generic.List<Contracts.Data.FileStoreInfo>;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileStoreManager::GetFileStoreInfo, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Sent to SynergyServer.Entities.FileChange even though it sits in FileStore, which is why
		/// its error text names FileChange.
		/// </summary>
		public static Contracts.Data.EntityID GetLatestStoredFileChange(Contracts.Data.FileInfo finfo, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { finfo, db };
				return Executor.Run("SynergyServer.Entities.FileChange", "GetLatestStoredFileChange", new Type[] { typeof(Contracts.Data.FileInfo), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.EntityID;
			}
			catch(System.Exception ex)
			{
				throw new Exception("Unable to run scripted method FileChange::GetLatestStoredFileChange, Error :-" + ex.Message);
			}
		}

		/// <summary>
		/// Second overload, keyed by file_ID and version instead of a FileInfo object; the first
		/// Type entry is what separates the two signatures.
		/// </summary>
		public static Contracts.Data.EntityID GetLatestStoredFileChange(Contracts.Data.EntityID file_ID, int version, Contracts.Databases.IDatabase db)
		{
			try
			{
				object[] parameters = new object[] { file_ID, version, db };
				return Executor.Run("SynergyServer.Entities.FileChange", "GetLatestStoredFileChange", new Type[] { typeof(Contracts.Data.EntityID), typeof(int), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.EntityID;
			}
			catch(System.Exception ex)
			{
				// As everywhere else, only the inner message survives in the wrapped exception.
				throw new Exception("Unable to run scripted method FileChange::GetLatestStoredFileChange, Error :-" + ex.Message);
			}
		}

	}
	
	
}
