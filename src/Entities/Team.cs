/*
 * Forwards each static method to Executor.Run with the fixed type name
 * "SynergyServer.Entities.Team", the method's own name, an array of parameter types and an object
 * array of the arguments, so no logic runs here. In each method the two arrays list the parameters
 * in the same declared order. Results of reference type are converted with as, so a null or
 * differently typed result reaches the caller as null instead of throwing. Any exception from the
 * call or the conversion is caught and rethrown as a plain Exception whose message names Team and
 * the method and ends with the original message.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Entities
{
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class Team
	{
		/// <summary>
		/// Returns null rather than an empty list when Executor.Run yields null or anything other
		/// than a List&lt;EntityID&gt;, so callers should check before iterating.
		/// </summary>
		public static List<EntityID> GetRoleContactIDs(EntityID project_id, EntityID role_id, IDatabase db)
		{
      try
      {
          // Values go into the array in the same order as the Type entries below; a null
          // project_id or role_id is still passed as a null slot, and its Type entry still names
          // EntityID.
          object[] args = { project_id, role_id, db };
          return Executor.Run("SynergyServer.Entities.Team", "GetRoleContactIDs", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args) as System.Collections.Generic.List<Contracts.Data.EntityID >;
      }
      catch (Exception ex)
      {
          // Only ex.Message is carried over and the original exception is not attached as an inner
          // exception, so callers see a plain Exception whatever failed.
          throw new Exception("Unable to run scripted method Team::GetRoleContactIDs, Error :-" + ex.Message);
      }
		}


		/// <summary>
		/// Uses the same type name and method name as the overload above; the only difference in
		/// the forwarded call is the second Type entry, List&lt;EntityID&gt; instead of EntityID.
		/// </summary>
		public static List<EntityID> GetRoleContactIDs(EntityID project_id, List<EntityID> role_ids, IDatabase db)
		{
      try
      {
          object[] args = { project_id, role_ids, db };
          return Executor.Run("SynergyServer.Entities.Team", "GetRoleContactIDs", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(System.Collections.Generic.List<Contracts.Data.EntityID>), typeof(Contracts.Databases.IDatabase) }, args) as System.Collections.Generic.List<Contracts.Data.EntityID >;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method Team::GetRoleContactIDs, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// Whatever Executor.Run returns is discarded, so a failure shows up only as the wrapped
		/// exception.
		/// </summary>
		public static void PurgeRole(EntityID role_id, IDatabase db)
		{
      try
      {
          object[] args = { role_id, db };
          Executor.Run("SynergyServer.Entities.Team", "PurgeRole", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method Team::PurgeRole, Error :-" + ex.Message);
      }
		}

		public static void RemoveProjectRole(EntityID project_id, EntityID role_id, IDatabase db)
		{
      try
      {
          object[] args = { project_id, role_id, db };
          Executor.Run("SynergyServer.Entities.Team", "RemoveProjectRole", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method Team::RemoveProjectRole, Error :-" + ex.Message);
      }
		}

		/// <summary>
		/// typeof(string) is fixed in the Type array, so a null name is forwarded as a null slot
		/// rather than rejected here.
		/// </summary>
		public static EntityID GetRoleIDByName(string name, IDatabase db)
		{
      try
      {
          object[] args = { name, db };
          return Executor.Run("SynergyServer.Entities.Team", "GetRoleIDByName", new System.Type[] { typeof(string), typeof(Contracts.Databases.IDatabase) }, args) as Contracts.Data.EntityID;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method Team::GetRoleIDByName, Error :-" + ex.Message);
      }
		}

		public static EntityID SaveRole(RoleDefinition role, IDatabase db)
		{
      try
      {
          object[] args = { role, db };
          return Executor.Run("SynergyServer.Entities.Team", "SaveRole", new System.Type[] { typeof(Contracts.Data.RoleDefinition), typeof(Contracts.Databases.IDatabase) }, args) as Contracts.Data.EntityID;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method Team::SaveRole, Error :-" + ex.Message);
      }
		}

		public static void SetProjectRole(EntityID project_id, RoleContact role, IDatabase db)
		{
      try
      {
          object[] args = { project_id, role, db };
          Executor.Run("SynergyServer.Entities.Team", "SetProjectRole", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.RoleContact), typeof(Contracts.Databases.IDatabase) }, args);
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method Team::SetProjectRole, Error :-" + ex.Message);
      }
		}

		public static RoleDefinition GetRoleDefinition(EntityID role_id, IDatabase db)
		{
      try
      {
          object[] args = { role_id, db };
          // A null result, or one that is not a RoleDefinition, comes back as null through the as
          // conversion.
          return Executor.Run("SynergyServer.Entities.Team", "GetRoleDefinition", new System.Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, args) as Contracts.Data.RoleDefinition;
      }
      catch (Exception ex)
      {
          throw new Exception("Unable to run scripted method Team::GetRoleDefinition, Error :-" + ex.Message);
      }
		}

		}
}
