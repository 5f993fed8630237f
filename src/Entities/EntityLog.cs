/*
 * Wraps entity log writing and reading as static calls to Executor.Run. Arguments are boxed in
 * signature order, and the matching Type array describes Int64 paging values and DateTime bounds
 * exactly. List results come back through as-casts, so a mismatch yields null. Failures are
 * rethrown as an Exception naming the EntityLog method.
 */
namespace SynergyServerScripting.Entities
{
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    
    using Contracts.Databases;
    using Contracts.Data;

    /// <summary>
    /// Class with scripted static wrappers for the methods available in SynergyServer.Entities.EntityLog
    /// </summary>
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    public static class EntityLog
    {
        /// <summary>
        /// Call the method SynergyServer.Entities.EntityLog::Log
        /// </summary>
        public static void Log(EntityID id,EntityType entity_type,System.String message,EntityID contact_id,IDatabase db)
        {
            try
            {
                // id and contact_id are both EntityID, at indexes 0 and 3. The EntityType and
                // message between them keep them apart only by position.
                object[] parameter_list = new object[]
                {
                    id,entity_type,message,contact_id,db
                };

                Executor.Run("SynergyServer.Entities.EntityLog", "Log",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(EntityType),typeof(System.String),typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method EntityLog::Log, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.EntityLog::GetEntityLogForEntity
        /// </summary>
        public static List<EntityLogItem> GetEntityLogForEntity(EntityID entity_id,EntityType entity_type,System.DateTime start_date,System.DateTime end_date,System.Int64 page,System.Int64 num_entries_per_page,IDatabase db,Boolean disable_pagination)
        {
            try
            {
                // page and num_entries_per_page are boxed as Int64 to match the System.Int64
                // entries. disable_pagination sits last, after db.
                object[] parameter_list = new object[]
                {
                    entity_id,entity_type,start_date,end_date,page,num_entries_per_page,db,disable_pagination
                };

                // A result that is not exactly List<EntityLogItem> becomes null.
                return Executor.Run("SynergyServer.Entities.EntityLog", "GetEntityLogForEntity",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(EntityType),typeof(System.DateTime),typeof(System.DateTime),typeof(System.Int64),typeof(System.Int64),typeof(IDatabase),typeof(Boolean)
                                    },
                                    parameter_list) as List<EntityLogItem>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method EntityLog::GetEntityLogForEntity, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.EntityLog::GetEntityLogForContact
        /// </summary>
        public static List<EntityLogItem> GetEntityLogForContact(EntityID contact_id,EntityID limit_to_job_id,System.DateTime start_date,System.DateTime end_date,System.Int64 page,System.Int64 num_entries_per_page,IDatabase db)
        {
            try
            {
                // limit_to_job_id is a second EntityID right after contact_id, so only their order
                // separates them. There is no pagination switch in this variant.
                object[] parameter_list = new object[]
                {
                    contact_id,limit_to_job_id,start_date,end_date,page,num_entries_per_page,db
                };

                return Executor.Run("SynergyServer.Entities.EntityLog", "GetEntityLogForContact",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(EntityID),typeof(System.DateTime),typeof(System.DateTime),typeof(System.Int64),typeof(System.Int64),typeof(IDatabase)
                                    },
                                    parameter_list) as List<EntityLogItem>;
            }
            catch(Exception e)
            {
                // The rewrapped message names GetEntityLogForContact and keeps only the original
                // message text.
                throw new Exception("Unable to run scripted method EntityLog::GetEntityLogForContact, Error :-" + e.Message);
            }
        }
    }
}
