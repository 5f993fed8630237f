/*
 * Forwards document-management calls to Executor.Run in the same way as the other wrappers. Two
 * GetDocumentManager overloads also hand back an error message through an out parameter. For
 * those, the out slot is seeded with null in the argument array and described with MakeByRefType.
 * After Run returns, the slot is read back into err_message. The other methods pass their
 * arguments through and convert the result with a Boolean unboxing cast or with as-casts to a
 * dictionary or a list.
 */
namespace SynergyServerScripting.Entities
{
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    
    using Contracts.Databases;
    using Contracts.Data;
    using Contracts.DocManagement;

    /// <summary>
    /// Class with scripted static wrappers for the methods available in SynergyServer.Entities.DocumentManagement
    /// </summary>
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    public static class DocumentManagement
    {
        /// <summary>
        /// Call the method SynergyServer.Entities.DocumentManagement::GetDocumentManager
        /// </summary>
        public static IDocManager GetDocumentManager(string file,string physical_name,bool read_only,out string err_message)
        {
            // If Run throws, err_message is never assigned. C# allows this because the method then
            // leaves by throwing the wrapped Exception.
            try
            {
                // The fourth slot starts as null as the placeholder for the out string. Its index,
                // 3, must match the read after the call.
                object[] parameter_list = new object[]
                {
                    file,physical_name,read_only,null
                };

                // typeof(string).MakeByRefType() describes the fourth parameter as a string passed
                // by reference, which is how an out parameter appears in a signature. The result
                // is held in a local so that the out value can be read before returning.
                var result = Executor.Run("SynergyServer.Entities.DocumentManagement", "GetDocumentManager",
                                    new Type[]
                                    {
                                       typeof(string),typeof(string),typeof(bool),typeof(string).MakeByRefType()
                                    },
                                    parameter_list) as IDocManager;
                // The code reads the error text from slot 3 after Run returns, so it relies on Run
                // writing the out value back into this same array. If the slot holds anything
                // other than a string, err_message stays null.
                err_message = parameter_list[3] as string;
                // This overload returns the document manager, which may be null after the as-cast.
                return result;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method DocumentManagement::GetDocumentManager, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.DocumentManagement::GetDocumentManager
        /// </summary>
        public static IDocManager GetDocumentManager(string file,bool read_only,out string err_message)
        {
            try
            {
                // This overload has no physical_name, so the out placeholder moves to index 2.
                object[] parameter_list = new object[]
                {
                    file,read_only,null
                };

                // The by-ref string type is now third, matching the shorter signature.
                var result = Executor.Run("SynergyServer.Entities.DocumentManagement", "GetDocumentManager",
                                    new Type[]
                                    {
                                       typeof(string),typeof(bool),typeof(string).MakeByRefType()
                                    },
                                    parameter_list) as IDocManager;
                // Index 2 here must shift along with any change to the parameter list above, or
                // the wrong slot would be read.
                err_message = parameter_list[2] as string;
                return result;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method DocumentManagement::GetDocumentManager, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.DocumentManagement::IsManageableDocumentFile
        /// </summary>
        public static Boolean IsManageableDocumentFile(string file)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    file
                };

                // This is a direct Boolean unboxing cast. A null result throws
                // NullReferenceException and a different boxed type throws InvalidCastException,
                // and the catch below rewraps both.
                return (Boolean)Executor.Run("SynergyServer.Entities.DocumentManagement", "IsManageableDocumentFile",
                                    new Type[]
                                    {
                                       typeof(string)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method DocumentManagement::IsManageableDocumentFile, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.DocumentManagement::GetReferencedFiles
        /// </summary>
        public static Dictionary<DocumentType,List<EntityID>> GetReferencedFiles(EntityID file_id,System.Int32 version,IDatabase db)
        {
            try
            {
                // version is a 32-bit int boxed between file_id and db, matching
                // typeof(System.Int32).
                object[] parameter_list = new object[]
                {
                    file_id,version,db
                };

                // The as-cast needs exactly Dictionary<DocumentType,List<EntityID>>. Any other
                // dictionary type, including another implementation of the same interface, becomes
                // null.
                return Executor.Run("SynergyServer.Entities.DocumentManagement", "GetReferencedFiles",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(System.Int32),typeof(IDatabase)
                                    },
                                    parameter_list) as Dictionary<DocumentType,List<EntityID>>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method DocumentManagement::GetReferencedFiles, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.DocumentManagement::GetReferencedFileInfoListByDate
        /// </summary>
        public static List<ReferenceInfo> GetReferencedFileInfoListByDate(EntityID file_id,System.Int32 version,System.DateTime max_ref_date,IDatabase db)
        {
            try
            {
                // max_ref_date is boxed as a DateTime, and its Kind value is carried along
                // unchanged.
                object[] parameter_list = new object[]
                {
                    file_id,version,max_ref_date,db
                };

                // Four Type entries keep the date in third position, ahead of db.
                return Executor.Run("SynergyServer.Entities.DocumentManagement", "GetReferencedFileInfoListByDate",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(System.Int32),typeof(System.DateTime),typeof(IDatabase)
                                    },
                                    parameter_list) as List<ReferenceInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method DocumentManagement::GetReferencedFileInfoListByDate, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.DocumentManagement::GetReferencedFileInfoList
        /// </summary>
        public static List<ReferenceInfo> GetReferencedFileInfoList(EntityID file_id,System.Int32 version,IDatabase db)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    file_id,version,db
                };

                // This is the same call shape as GetReferencedFiles but targets
                // GetReferencedFileInfoList, and a result that is not a List<ReferenceInfo> comes
                // back as null.
                return Executor.Run("SynergyServer.Entities.DocumentManagement", "GetReferencedFileInfoList",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(System.Int32),typeof(IDatabase)
                                    },
                                    parameter_list) as List<ReferenceInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method DocumentManagement::GetReferencedFileInfoList, Error :-" + e.Message);
            }
        }
    }
}
