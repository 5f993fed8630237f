/*
 * Forwards each static method to Executor.Run under the type name
 * "SynergyServer.Entities.WebFileServer", passing the method's name, an array of parameter types
 * and an object array of the arguments in the same order. RemovePublishedFile and PublishPackage
 * are overloaded, and within each pair the forwarded calls differ only in their Type arrays and
 * argument counts. Reference-type results are converted with as and come back null on a mismatch,
 * while Guid and long results are unboxed with a direct cast, which throws instead. Each
 * exception, including a failed cast, is rethrown as a plain Exception carrying the method name
 * and the original message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Contracts.Databases;
using Contracts.ServiceContracts;

namespace SynergyServerScripting.Entities
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class WebFileServer
	{
		/// <summary>
		/// Returns null instead of an empty list if the result is null or not a
		/// List&lt;WebFileDropInfo&gt;.
		/// </summary>
		public static List<WebFileDropInfo> GetFolderWebDrops(EntityID folder_id, IDatabase db)
		{
      try
      {
          object[] args = { folder_id, db };
          return Executor.Run("SynergyServer.Entities.WebFileServer", "GetFolderWebDrops", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args) as System.Collections.Generic.List<Contracts.Data.WebFileDropInfo >;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::GetFolderWebDrops, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// The only method here that takes no IDatabase; the Type array names the IWebHook
		/// interface, not the runtime class of the object passed as h.
		/// </summary>
		public static void RegisterWebHook(IWebHook h)
		{
      try
      {
          object[] args = { h };
          Executor.Run("SynergyServer.Entities.WebFileServer", "RegisterWebHook", new System.Type[] { typeof(Contracts.Data.IWebHook) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::RegisterWebHook, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// Only db is passed in; because the result goes through as, a null settings object is a
		/// possible return.
		/// </summary>
		public static WebFileServerData GetWebServerSettings(IDatabase db)
		{
      try
      {
          object[] args = { db };
          return Executor.Run("SynergyServer.Entities.WebFileServer", "GetWebServerSettings", new System.Type[] { typeof(Contracts.Databases.IDatabase) }, args) as Contracts.Data.WebFileServerData;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::GetWebServerSettings, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// token is a Guid, a value type, so it is boxed into the array and can never be a null
		/// slot, unlike drop_info and contact_id.
		/// </summary>
		public static void SendWebFileDropInvitation(ContactInfo from, Guid token, WebFileDropInfo drop_info, EntityID contact_id, IDatabase db)
		{
      try
      {
          object[] args = { from, token, drop_info, contact_id, db };
          Executor.Run("SynergyServer.Entities.WebFileServer", "SendWebFileDropInvitation", new System.Type[] { typeof(Contracts.Data.ContactInfo), typeof(System.Guid), typeof(Contracts.Data.WebFileDropInfo), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::SendWebFileDropInvitation, Error :-" + ex.Message);
      }
		}

		public static Guid CreateWebFileDropToken(EntityID web_drop_id, EntityID contact_id, IDatabase db)
		{
      try
      {
          object[] args = { web_drop_id, contact_id, db };
          // The (Guid) cast throws NullReferenceException if Executor.Run returns null and
          // InvalidCastException if it returns anything other than a boxed Guid; both are caught
          // below and rewrapped, so a null result never turns into a default Guid.
          return (Guid)Executor.Run("SynergyServer.Entities.WebFileServer", "CreateWebFileDropToken", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::CreateWebFileDropToken, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// The attributes list is forwarded as passed in; an empty list goes through unchanged.
		/// </summary>
		public static void SetWebDropAttributes(EntityID drop_id, List<AttributeInfo> attributes, IDatabase db)
		{
      try
      {
          object[] args = { drop_id, attributes, db };
          Executor.Run("SynergyServer.Entities.WebFileServer", "SetWebDropAttributes", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(System.Collections.Generic.List<Contracts.Data.AttributeInfo>), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::SetWebDropAttributes, Error :-" + ex.Message);
      }
		}

		public static EntityID CreateWebFileDrop(EntityID folder_id, string display_name, WebFileDropCreateMode mode, string desc, int max_size, List<string> extensions, string password, bool close_after_drop, DateTime? utc_expiry, EntityID created_by_id, long? main_page_id, long? describe_page_id, IDatabase db)
		{
      try
      {
          // The thirteen parameters map one to one onto thirteen args entries and thirteen Type
          // entries, so the order must match exactly: swapping desc and password, both strings,
          // would still line up by type.
          object[] args = { folder_id, display_name, mode, desc, max_size, extensions, password, close_after_drop, utc_expiry, created_by_id, main_page_id, describe_page_id, db };
          // Nullable values are boxed as their underlying type or as null: utc_expiry = null
          // becomes a null slot, while main_page_id = 42 becomes a boxed long 42, yet the Type
          // array still names Nullable<long> for it.
          return Executor.Run("SynergyServer.Entities.WebFileServer", "CreateWebFileDrop", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(System.String), typeof(Contracts.Data.WebFileDropCreateMode), typeof(System.String), typeof(System.Int32), typeof(System.Collections.Generic.List<System.String>), typeof(System.String), typeof(System.Boolean), typeof(System.Nullable<DateTime>), typeof(Contracts.Data.EntityID), typeof(System.Nullable<long>), typeof(System.Nullable<long>), typeof(Contracts.Databases.IDatabase) }, args) as Contracts.Data.EntityID;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::CreateWebFileDrop, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// The token is the only lookup value passed besides db; a result that is null or not a
		/// WebFileDropInfo comes back as null.
		/// </summary>
		public static WebFileDropInfo GetWebFileDropInfo(Guid token, IDatabase db)
		{
      try
      {
          object[] args = { token, db };
          return Executor.Run("SynergyServer.Entities.WebFileServer", "GetWebFileDropInfo", new System.Type[] { typeof(System.Guid), typeof(Contracts.Databases.IDatabase) }, args) as Contracts.Data.WebFileDropInfo;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::GetWebFileDropInfo, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// The int version is boxed and typed as Int32, and this call shares its method name with
		/// the two-argument overload further down.
		/// </summary>
		public static void RemovePublishedFile(EntityID file_id, int version, IDatabase db)
		{
      try
      {
          object[] args = { file_id, version, db };
          Executor.Run("SynergyServer.Entities.WebFileServer", "RemovePublishedFile", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(System.Int32), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::RemovePublishedFile, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// Because the argument is a HashSet, duplicate file ids are collapsed before the call; an
		/// empty set is still forwarded.
		/// </summary>
		public static void RemovePublishedFilesList(HashSet<EntityID> file_ids, IDatabase db)
		{
      try
      {
          object[] args = { file_ids, db };
          Executor.Run("SynergyServer.Entities.WebFileServer", "RemovePublishedFilesList", new System.Type[] { typeof(System.Collections.Generic.HashSet<Contracts.Data.EntityID>), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::RemovePublishedFilesList, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// Sends the same method name as the three-argument overload above, with only EntityID and
		/// IDatabase in the Type array and no version entry.
		/// </summary>
		public static void RemovePublishedFile(EntityID file_id, IDatabase db)
		{
      try
      {
          object[] args = { file_id, db };
          Executor.Run("SynergyServer.Entities.WebFileServer", "RemovePublishedFile", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::RemovePublishedFile, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// Takes a raw long id rather than an EntityID, and it is typed as Int64 in the forwarded
		/// call.
		/// </summary>
		public static void DeactivatePublishedFile(long id, IDatabase db)
		{
      try
      {
          object[] args = { id, db };
          Executor.Run("SynergyServer.Entities.WebFileServer", "DeactivatePublishedFile", new System.Type[] { typeof(System.Int64), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::DeactivatePublishedFile, Error :-" + ex.Message);
      }
		}

		public static void DeactivatePublishedFilesList(HashSet<long> ids, IDatabase db)
		{
      try
      {
          object[] args = { ids, db };
          Executor.Run("SynergyServer.Entities.WebFileServer", "DeactivatePublishedFilesList", new System.Type[] { typeof(System.Collections.Generic.HashSet<System.Int64>), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::DeactivatePublishedFilesList, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// available is a non-nullable DateTime and is always passed as a boxed value, while
		/// page_id can become a null slot.
		/// </summary>
		public static long PublishFile(string display_name, EntityID file_id, int version, string password, DateTime available, bool always_show_landing_page, EntityID created_by_id, string description, bool track_file, long? page_id, IDatabase db)
		{
      try
      {
          object[] args = { display_name, file_id, version, password, available, always_show_landing_page, created_by_id, description, track_file, page_id, db };
          // The (long) cast unboxes the result: a boxed long 17 returns 17, but a boxed int 17
          // throws InvalidCastException and a null result throws NullReferenceException, both
          // turned into the wrapped exception below.
          return (long)Executor.Run("SynergyServer.Entities.WebFileServer", "PublishFile", new System.Type[] { typeof(System.String), typeof(Contracts.Data.EntityID), typeof(System.Int32), typeof(System.String), typeof(System.DateTime), typeof(System.Boolean), typeof(Contracts.Data.EntityID), typeof(System.String), typeof(System.Boolean), typeof(System.Nullable<long>), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::PublishFile, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// namer, db and client are the last three arguments, typed as IPublishingNamer, IDatabase
		/// and IClient whatever concrete objects are supplied.
		/// </summary>
		public static long PublishPackage(string display_name, Dictionary<EntityID, int> file_ids, string password, DateTime available, bool always_show_landing_page, EntityID created_by_id, string description, bool track_file, long? page_id, IPublishingNamer namer, IDatabase db, IClient client)
		{
      try
      {
          object[] args = { display_name, file_ids, password, available, always_show_landing_page, created_by_id, description, track_file, page_id, namer, db, client };
          return (long)Executor.Run("SynergyServer.Entities.WebFileServer", "PublishPackage", new System.Type[] { typeof(System.String), typeof(System.Collections.Generic.Dictionary<Contracts.Data.EntityID, System.Int32>), typeof(System.String), typeof(System.DateTime), typeof(System.Boolean), typeof(Contracts.Data.EntityID), typeof(System.String), typeof(System.Boolean), typeof(System.Nullable<long>), typeof(Contracts.Data.IPublishingNamer), typeof(Contracts.Databases.IDatabase), typeof(Contracts.ServiceContracts.IClient) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method WebFileServer::PublishPackage, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// Adds additional_files_to_include as a thirteenth argument with a List&lt;String&gt; Type
		/// entry; the first twelve match the overload above in order, so the two calls differ only
		/// by that trailing entry.
		/// </summary>
		public static long PublishPackage(string display_name, Dictionary<EntityID, int> file_ids, string password, DateTime available, bool always_show_landing_page, EntityID created_by_id, string description, bool track_file, long? page_id, IPublishingNamer namer, IDatabase db, IClient client, List<string> additional_files_to_include)
		{
      try
      {
          object[] args = { display_name, file_ids, password, available, always_show_landing_page, created_by_id, description, track_file, page_id, namer, db, client, additional_files_to_include };
          return (long)Executor.Run("SynergyServer.Entities.WebFileServer", "PublishPackage", new System.Type[] { typeof(System.String), typeof(System.Collections.Generic.Dictionary<Contracts.Data.EntityID, System.Int32>), typeof(System.String), typeof(System.DateTime), typeof(System.Boolean), typeof(Contracts.Data.EntityID), typeof(System.String), typeof(System.Boolean), typeof(System.Nullable<long>), typeof(Contracts.Data.IPublishingNamer), typeof(Contracts.Databases.IDatabase), typeof(Contracts.ServiceContracts.IClient), typeof(System.Collections.Generic.List<System.String>) }, args);
      }
      catch (Exception ex)
      {
          // The message is the same as the shorter overload's, so the message text alone does not
          // show which overload failed.
          throw new Exception("Unable to run scripted method WebFileServer::PublishPackage, Error :-" + ex.Message);
      }
		}
		}
}
