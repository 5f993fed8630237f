using System;


using Contracts;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Entities
{
    /// <summary>
    /// Provide database connection scripted methods.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers=true)]
    public static class Databases
    {

//############################################################
// Public Functions
//############################################################

        /// <summary>
        /// Create a new database object that will be able to connect to the current database.
        /// </summary>
        /// <returns></returns>
        public static IDatabase Create() 
        {
            // Both Create overloads call the same scripted method name, and the Type array is what
            // selects this parameterless one. Any failure, including one raised inside the
            // scripted method, surfaces as a plain Exception that carries only the inner message.
            try
            {
                return Executor.Run("Databases.DBConnection", "Create", new Type[0], new object[0]) as IDatabase;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method DBConnection::Create, Error :-" + e.Message);
            }
        }

        //############################################################

        /// <summary>
        /// Create a new database object that will be able to connect to the current database.
        /// Specify whether or not to use transactions when executing db transactions.
        /// </summary>
        /// <param name="use_transaction">Use transaction?</param>
        /// <returns></returns>
        public static IDatabase Create(bool use_transaction)
        {
            try
            {
                // use_transaction is boxed into the argument array. The typeof(bool) entry must
                // stay in step with it, or the bool overload is not matched.
                return Executor.Run("Databases.DBConnection", "Create", new Type[] { typeof(bool) }, new object[] { use_transaction }) as IDatabase;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method DBConnection::Create, Error :-" + e.Message);
            }
        }

        //############################################################

        /// <summary>
        /// Create a new database object that will connect using the connection string.
        /// Use this method when you want specify the db to connect to.
        /// </summary>
        /// <param name="conn_str"></param>
        /// <returns></returns>
        public static IDatabase CreateManual(string conn_str)
        {
            try
            {
                // conn_str is forwarded as given, null included. The as cast yields null, rather
                // than throwing, when the result is not an IDatabase.
                return Executor.Run("Databases.DBConnection", "CreateManual", new Type[] { typeof(string) }, new object[] { conn_str }) as IDatabase;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method DBConnection::CreateManual, Error :-" + e.Message);
            }
        }
    }
}
