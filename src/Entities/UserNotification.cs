/*
 * Forwards three static methods to Executor.Run under the type name
 * "SynergyServer.Entities.UserNotification", passing each argument in an object array alongside a
 * parallel array of the declared parameter types. Sequence results are converted with as, and any
 * failure is rethrown as a plain Exception naming the method, with the original message appended.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Entities
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class UserNotification
  {
    /// <summary>
    /// The as conversion accepts any returned object that implements
    /// IEnumerable&lt;UserNotificationEventType&gt;, such as a list or a set; null or anything else
    /// comes back as null.
    /// </summary>
    public static IEnumerable<UserNotificationEventType> GetNotifications(EntityID user_id, EntityType src_type, EntityID source_id, IDatabase db)
    {
      try
      {
          object[] args = { user_id, src_type, source_id, db };
          return Executor.Run("SynergyServer.Entities.UserNotification", "GetNotifications", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityType), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args) as System.Collections.Generic.IEnumerable<Contracts.Data.UserNotificationEventType>;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method UserNotification::GetNotifications, Error :-" + ex.Message);
      }
    }

    /// <summary>
    /// Because event_types is a HashSet, duplicate event types cannot reach the call, and an empty
    /// set is forwarded unchanged; nothing is returned.
    /// </summary>
    public static void SetUserNotification(EntityID user_id, EntityType src_type, EntityID source_id, HashSet<UserNotificationEventType> event_types, IDatabase db)
    {
      try
      {
          object[] args = { user_id, src_type, source_id, event_types, db };
          Executor.Run("SynergyServer.Entities.UserNotification", "SetUserNotification", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityType), typeof(Contracts.Data.EntityID), typeof(System.Collections.Generic.HashSet<Contracts.Data.UserNotificationEventType>), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method UserNotification::SetUserNotification, Error :-" + ex.Message);
      }
    }

    /// <summary>
    /// Returns null, not an empty sequence, when Executor.Run yields null or a non-matching type.
    /// </summary>
    public static IEnumerable<EntityID> GetUsersToNotifyForEvent(EntityType type, EntityID src_id, IDatabase db)
    {
      try
      {
          object[] args = { type, src_id, db };
          return Executor.Run("SynergyServer.Entities.UserNotification", "GetUsersToNotifyForEvent", new System.Type[] { typeof(Contracts.Data.EntityType), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args) as System.Collections.Generic.IEnumerable<Contracts.Data.EntityID >;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method UserNotification::GetUsersToNotifyForEvent, Error :-" + ex.Message);
      }
    }
  }
}
