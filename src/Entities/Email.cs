/*
 * Wraps email stamp and email template operations. Each method passes its arguments to
 * Executor.Run with a matching Type array and converts the object result back. Reference results
 * use as-casts that give null on a type mismatch, while AddEmailTemplate unboxes an Int64 with a
 * direct cast that throws on null or another type. The two GetEmailTemplate overloads take an
 * Int32 id or a string name, are told apart by their Type arrays, and return different types. Any
 * failure is rewrapped in an Exception whose message names the Email method.
 */
namespace SynergyServerScripting.Entities
{
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    
    using Contracts.Databases;
    using Contracts.Data;

    /// <summary>
    /// Class with scripted static wrappers for the methods available in SynergyServer.Entities.Email
    /// </summary>
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    public static class Email
    {
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::AddNewStamp
        /// </summary>
        public static EntityID AddNewStamp(EmailStamp stamp,EntityID user_id,IDatabase db)
        {
            try
            {
                // The stamp object is passed by reference, followed by user_id and db.
                object[] parameter_list = new object[]
                {
                    stamp,user_id,db
                };

                // The new stamp's EntityID comes back through an as-cast, so null means no
                // EntityID was returned.
                return Executor.Run("SynergyServer.Entities.Email", "AddNewStamp",
                                    new Type[]
                                    {
                                       typeof(EmailStamp),typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list) as EntityID;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::AddNewStamp, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::UpdateStamp
        /// </summary>
        public static void UpdateStamp(EmailStamp stamp,EntityID user_id,IDatabase db)
        {
            try
            {
                // This uses the same argument shape as AddNewStamp, but Run's return value is
                // discarded.
                object[] parameter_list = new object[]
                {
                    stamp,user_id,db
                };

                Executor.Run("SynergyServer.Entities.Email", "UpdateStamp",
                                    new Type[]
                                    {
                                       typeof(EmailStamp),typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::UpdateStamp, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::DeleteStamp
        /// </summary>
        public static void DeleteStamp(EntityID id,IDatabase db)
        {
            try
            {
                // Only the stamp id and database are passed, with the id boxed as EntityID.
                object[] parameter_list = new object[]
                {
                    id,db
                };

                Executor.Run("SynergyServer.Entities.Email", "DeleteStamp",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::DeleteStamp, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::GetStamps
        /// </summary>
        public static List<EmailStamp> GetStamps(IDatabase db)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    db
                };

                // A result that is not exactly List<EmailStamp> comes back as null.
                return Executor.Run("SynergyServer.Entities.Email", "GetStamps",
                                    new Type[]
                                    {
                                       typeof(IDatabase)
                                    },
                                    parameter_list) as List<EmailStamp>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::GetStamps, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::AddEmailTemplate
        /// </summary>
        public static System.Int64 AddEmailTemplate(EmailTemplate t,IDatabase db)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    t,db
                };

                // Unboxing requires the exact boxed type. If Run returned a boxed Int32 such as
                // 42, this Int64 cast would throw InvalidCastException even though the value fits.
                // A null result throws NullReferenceException. The catch rewraps both.
                return (System.Int64)Executor.Run("SynergyServer.Entities.Email", "AddEmailTemplate",
                                    new Type[]
                                    {
                                       typeof(EmailTemplate),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::AddEmailTemplate, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::UpdateEmailTemplate
        /// </summary>
        public static void UpdateEmailTemplate(EmailTemplate t,IDatabase db)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    t,db
                };

                Executor.Run("SynergyServer.Entities.Email", "UpdateEmailTemplate",
                                    new Type[]
                                    {
                                       typeof(EmailTemplate),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::UpdateEmailTemplate, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::DeleteEmailTemplate
        /// </summary>
        public static void DeleteEmailTemplate(System.Int32 id,IDatabase db)
        {
            try
            {
                // The id here is an Int32, so a long id taken from AddEmailTemplate must be
                // explicitly converted. Only values up to 2147483647 carry over unchanged.
                object[] parameter_list = new object[]
                {
                    id,db
                };

                // Run's result is ignored for the delete.
                Executor.Run("SynergyServer.Entities.Email", "DeleteEmailTemplate",
                                    new Type[]
                                    {
                                       typeof(System.Int32),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::DeleteEmailTemplate, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::GetEmailTemplate
        /// </summary>
        public static EmailTemplate GetEmailTemplate(System.Int32 id,IDatabase db)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    id,db
                };

                // This Int32-keyed overload returns an EmailTemplate. The string-keyed overload
                // below returns a BaseParseableEmailTemplate.
                return Executor.Run("SynergyServer.Entities.Email", "GetEmailTemplate",
                                    new Type[]
                                    {
                                       typeof(System.Int32),typeof(IDatabase)
                                    },
                                    parameter_list) as EmailTemplate;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::GetEmailTemplate, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::GetEmailTemplate
        /// </summary>
        public static BaseParseableEmailTemplate GetEmailTemplate(string name,IDatabase db,Boolean return_stock_if_not_found)
        {
            try
            {
                // In this overload db comes second and the Boolean flag third, unlike most
                // wrappers where IDatabase is last. The Type array keeps that same order.
                object[] parameter_list = new object[]
                {
                    name,db,return_stock_if_not_found
                };

                // The result is converted with an as-cast to BaseParseableEmailTemplate, so null
                // covers both a null result and a mismatched type.
                return Executor.Run("SynergyServer.Entities.Email", "GetEmailTemplate",
                                    new Type[]
                                    {
                                       typeof(string),typeof(IDatabase),typeof(Boolean)
                                    },
                                    parameter_list) as BaseParseableEmailTemplate;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::GetEmailTemplate, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Email::GetEmailTemplates
        /// </summary>
        public static List<EmailTemplate> GetEmailTemplates(IDatabase db,Boolean get_stock_if_not_available)
        {
            try
            {
                // db leads and the Boolean flag follows, mirroring the Type entries.
                object[] parameter_list = new object[]
                {
                    db,get_stock_if_not_available
                };

                // A result that is not exactly List<EmailTemplate> comes back as null.
                return Executor.Run("SynergyServer.Entities.Email", "GetEmailTemplates",
                                    new Type[]
                                    {
                                       typeof(IDatabase),typeof(Boolean)
                                    },
                                    parameter_list) as List<EmailTemplate>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Email::GetEmailTemplates, Error :-" + e.Message);
            }
        }
    }
}
