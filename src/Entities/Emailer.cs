/*
 * Offers four SendEmail overloads that forward to Executor.Run on a mailer type name. They differ
 * only in whether a sender ContactInfo leads the arguments and whether an IDatabase trails them.
 * Each one builds a Type array whose length and order match its argument array, and that pair
 * identifies the target overload. None of them returns a value, so a send that gets through Run
 * shows only as the absence of an exception.
 */
namespace SynergyServerScripting.Entities
{
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    
    using Contracts.Databases;
    using Contracts.Data;

    /// <summary>
    /// Class with scripted static wrappers for the methods available in SynergyServer.Emailer
    /// </summary>
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    public static class Emailer
    {
        /// <summary>
        /// Call the method SynergyServer.Emailer::SendEmail
        /// </summary>
        public static void SendEmail(EmailTemplate template,List<ContactInfo> to,List<ContactInfo> cc,Boolean wait,IDatabase db)
        {
            try
            {
                // to and cc are both List<ContactInfo>, so swapping them here would still match
                // the Type array. Their order must be kept by hand.
                object[] parameter_list = new object[]
                {
                    template,to,cc,wait,db
                };

                // The wait flag is only forwarded; this wrapper does not wait or poll, and it
                // discards Run's return value.
                Executor.Run("SynergyServer.Emailer", "SendEmail",
                                    new Type[]
                                    {
                                       typeof(EmailTemplate),typeof(List<ContactInfo>),typeof(List<ContactInfo>),typeof(Boolean),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Emailer::SendEmail, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Emailer::SendEmail
        /// </summary>
        public static void SendEmail(EmailTemplate template,List<ContactInfo> to,List<ContactInfo> cc,Boolean wait)
        {
            try
            {
                // This variant drops db, so both arrays have four entries ending with the Boolean.
                object[] parameter_list = new object[]
                {
                    template,to,cc,wait
                };

                // The four-entry Type array is what selects this overload over the five-entry one
                // with IDatabase.
                Executor.Run("SynergyServer.Emailer", "SendEmail",
                                    new Type[]
                                    {
                                       typeof(EmailTemplate),typeof(List<ContactInfo>),typeof(List<ContactInfo>),typeof(Boolean)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Emailer::SendEmail, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Emailer::SendEmail
        /// </summary>
        public static void SendEmail(ContactInfo from,EmailTemplate template,List<ContactInfo> to,List<ContactInfo> cc,Boolean wait)
        {
            try
            {
                // Here the sender contact comes first, ahead of template, and there is no database
                // argument.
                object[] parameter_list = new object[]
                {
                    from,template,to,cc,wait
                };

                Executor.Run("SynergyServer.Emailer", "SendEmail",
                                    new Type[]
                                    {
                                       typeof(ContactInfo),typeof(EmailTemplate),typeof(List<ContactInfo>),typeof(List<ContactInfo>),typeof(Boolean)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Emailer::SendEmail, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Emailer::SendEmail
        /// </summary>
        public static void SendEmail(ContactInfo from,EmailTemplate template,List<ContactInfo> to,List<ContactInfo> cc,Boolean wait,IDatabase db)
        {
            try
            {
                // This is the fullest variant: sender first, database last, six entries in both
                // arrays.
                object[] parameter_list = new object[]
                {
                    from,template,to,cc,wait,db
                };

                Executor.Run("SynergyServer.Emailer", "SendEmail",
                                    new Type[]
                                    {
                                       typeof(ContactInfo),typeof(EmailTemplate),typeof(List<ContactInfo>),typeof(List<ContactInfo>),typeof(Boolean),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                // The message names only Emailer::SendEmail, so it does not say which of the four
                // overloads failed.
                throw new Exception("Unable to run scripted method Emailer::SendEmail, Error :-" + e.Message);
            }
        }
    }
}
