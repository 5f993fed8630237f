/*
 * Gives contact operations as static methods that pass their arguments, unchanged and in order, to
 * Executor.Run along with a target type name, a method name and an array of parameter types. The
 * Type array and the argument array must stay aligned position by position, because that pair is
 * all that separates same-named overloads such as the two GetContactInfo, GetContactInfos and
 * IndexContact variants. Reference results come back through as-casts that yield null on a
 * mismatch, while the DateTime result uses a direct unboxing cast. Failures are rethrown as a
 * plain Exception whose message names the contact method.
 */
namespace SynergyServerScripting.Entities
{
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    
    using Contracts.Databases;
    using Contracts.Data;

    /// <summary>
    /// Class with scripted static wrappers for the methods available in SynergyServer.Entities.Contact
    /// </summary>
    [Obfuscation(Exclude=true, ApplyToMembers=true)]
    public static class Contact
    {
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetContactID
        /// </summary>
        public static EntityID GetContactID(string name,IDatabase db)
        {
            // The try block covers both the dispatch and the conversion of the result, so a
            // failure in either one surfaces as the same wrapped Exception.
            try
            {
                // Arguments are boxed into an object array in the same order as the Type array
                // below. A null name is passed through as a null slot, and the overload is still
                // identified by the typed array rather than by the runtime value.
                object[] parameter_list = new object[]
                {
                    name,db
                };

                // The as-cast returns null instead of throwing when Run yields null or an object
                // that is not an EntityID, so callers must test the result for null.
                return Executor.Run("SynergyServer.Entities.Contact", "GetContactID",
                                    new Type[]
                                    {
                                       typeof(string),typeof(IDatabase)
                                    },
                                    parameter_list) as EntityID;
            }
            catch(Exception e)
            {
                // Only e.Message is copied into the new Exception and no inner exception is
                // attached. Callers therefore see a plain Exception whose text starts with the
                // method name, not the original exception type.
                throw new Exception("Unable to run scripted method Contact::GetContactID, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::SetContactImage
        /// </summary>
        public static void SetContactImage(EntityID contact_id,Byte[] image_data,IDatabase db)
        {
            // Run's return value is not used here, so success shows only as the absence of an
            // exception.
            try
            {
                // This method does not copy image_data; the caller's array instance goes into the
                // argument list as is, after contact_id and before db.
                object[] parameter_list = new object[]
                {
                    contact_id,image_data,db
                };

                // The three Type entries line up with the three boxed arguments: EntityID, byte
                // array, then IDatabase.
                Executor.Run("SynergyServer.Entities.Contact", "SetContactImage",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(Byte[]),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                // The message prefix names SetContactImage, so log text can be traced back to this
                // wrapper even though the original exception type is lost.
                throw new Exception("Unable to run scripted method Contact::SetContactImage, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetContactImage
        /// </summary>
        public static Byte[] GetContactImage(EntityID contact_id,IDatabase db)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    contact_id,db
                };

                // A null result and a result that is not a byte array both reach the caller as
                // null through the as-cast, so this method cannot tell them apart.
                return Executor.Run("SynergyServer.Entities.Contact", "GetContactImage",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list) as Byte[];
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetContactImage, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetContactImageLastModifiedTime
        /// </summary>
        public static System.DateTime GetContactImageLastModifiedTime(EntityID contact_id,IDatabase db)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    contact_id,db
                };

                // DateTime is a value type and cannot be used with as, so this wrapper unboxes
                // with a direct cast. If Run returns null, the cast throws NullReferenceException,
                // and any other boxed type throws InvalidCastException. The catch below rewraps
                // both.
                return (System.DateTime)Executor.Run("SynergyServer.Entities.Contact", "GetContactImageLastModifiedTime",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetContactImageLastModifiedTime, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetAllContactInfo
        /// </summary>
        public static void GetAllContactInfo(ContactGatherer gatherer,IDatabase db)
        {
            // Run's return value is ignored, so the only results this call can hand back are
            // changes made to the gatherer instance passed in, or other side effects.
            try
            {
                // The gatherer object goes in by reference at index 0 and is typed as
                // ContactGatherer in the matching Type slot.
                object[] parameter_list = new object[]
                {
                    gatherer,db
                };

                Executor.Run("SynergyServer.Entities.Contact", "GetAllContactInfo",
                                    new Type[]
                                    {
                                       typeof(ContactGatherer),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetAllContactInfo, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetContactInfo
        /// </summary>
        public static ContactInfo GetContactInfo(EntityID contact_id,bool retrieve_attributes,IDatabase db)
        {
            // This overload and the next differ only by an extra bool. Here the three-entry Type
            // array selects the three-parameter GetContactInfo.
            try
            {
                // retrieve_attributes is boxed as a Boolean at index 1, which matches the
                // typeof(bool) entry at the same index.
                object[] parameter_list = new object[]
                {
                    contact_id,retrieve_attributes,db
                };

                // A null or mistyped result becomes null rather than an exception, because of the
                // as-cast.
                return Executor.Run("SynergyServer.Entities.Contact", "GetContactInfo",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(bool),typeof(IDatabase)
                                    },
                                    parameter_list) as ContactInfo;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetContactInfo, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetContactInfo
        /// </summary>
        public static ContactInfo GetContactInfo(EntityID contact_id,bool retrieve_attributes,bool retrieve_companies,IDatabase db)
        {
            // This four-parameter variant adds retrieve_companies right after retrieve_attributes.
            try
            {
                // Both flags are bool, so swapping retrieve_attributes and retrieve_companies here
                // would still compile and still match the Type array. Their order has to be kept
                // by hand.
                object[] parameter_list = new object[]
                {
                    contact_id,retrieve_attributes,retrieve_companies,db
                };

                // The two consecutive typeof(bool) entries at indexes 1 and 2 are what separate
                // this call from the three-parameter GetContactInfo.
                return Executor.Run("SynergyServer.Entities.Contact", "GetContactInfo",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(bool),typeof(bool),typeof(IDatabase)
                                    },
                                    parameter_list) as ContactInfo;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetContactInfo, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetContactInfos
        /// </summary>
        public static List<ContactInfo> GetContactInfos(IList<EntityID> contact_ids,bool retrieve_attributes,IDatabase db)
        {
            // This overload carries the retrieve_attributes flag, unlike the two-argument
            // GetContactInfos further down.
            try
            {
                // contact_ids is passed as whatever IList implementation the caller supplied, for
                // example an array or a List. The Type array still describes it as
                // IList<EntityID>, not as its runtime type.
                object[] parameter_list = new object[]
                {
                    contact_ids,retrieve_attributes,db
                };

                // The result is cast to the concrete List<ContactInfo>. If Run returns some other
                // IList implementation, the as-cast yields null even when data came back.
                return Executor.Run("SynergyServer.Entities.Contact", "GetContactInfos",
                                    new Type[]
                                    {
                                       typeof(IList<EntityID>),typeof(bool),typeof(IDatabase)
                                    },
                                    parameter_list) as List<ContactInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetContactInfos, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetContactInfosByEmail
        /// </summary>
        public static List<ContactInfo> GetContactInfosByEmail(HashSet<string> emails,bool retrieve_attributes,IDatabase db)
        {
            try
            {
                // emails is a HashSet, so duplicates were already collapsed by the caller's set
                // before this call, under whatever comparer that set was built with. For example,
                // with a case-insensitive comparer, two addresses that differ only in case count
                // as one entry.
                object[] parameter_list = new object[]
                {
                    emails,retrieve_attributes,db
                };

                // The Type entry names HashSet<string> exactly, not a wider set interface.
                return Executor.Run("SynergyServer.Entities.Contact", "GetContactInfosByEmail",
                                    new Type[]
                                    {
                                       typeof(HashSet<string>),typeof(bool),typeof(IDatabase)
                                    },
                                    parameter_list) as List<ContactInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetContactInfosByEmail, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetContactInfos
        /// </summary>
        public static List<ContactInfo> GetContactInfos(IList<EntityID> contact_ids,IDatabase db)
        {
            // This overload has no retrieve_attributes argument. The two-entry Type array selects
            // the two-parameter target rather than this code supplying a default flag.
            try
            {
                object[] parameter_list = new object[]
                {
                    contact_ids,db
                };

                // As with the other list wrappers, a result that is not exactly List<ContactInfo>
                // comes back as null.
                return Executor.Run("SynergyServer.Entities.Contact", "GetContactInfos",
                                    new Type[]
                                    {
                                       typeof(IList<EntityID>),typeof(IDatabase)
                                    },
                                    parameter_list) as List<ContactInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetContactInfos, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::UpdateContact
        /// </summary>
        public static void UpdateContact(EntityID id,string first_name,string last_name,string email,bool active,IDatabase db)
        {
            try
            {
                // first_name, last_name and email are three consecutive strings, so the compiler
                // cannot catch a mix-up among them. Their order here must mirror both the method
                // signature and the Type array.
                object[] parameter_list = new object[]
                {
                    id,first_name,last_name,email,active,db
                };

                // The active flag at index 4 is boxed as Boolean, and Run's return value is
                // discarded.
                Executor.Run("SynergyServer.Entities.Contact", "UpdateContact",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(string),typeof(string),typeof(string),typeof(bool),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::UpdateContact, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::CreateContact
        /// </summary>
        public static EntityID CreateContact(string first_name,string last_name,string email,IDatabase db)
        {
            try
            {
                // The strings go in as first_name, last_name, email, then db, the same order as
                // UpdateContact but without the id and active flag.
                object[] parameter_list = new object[]
                {
                    first_name,last_name,email,db
                };

                // The new contact's EntityID comes back through an as-cast, so a null result means
                // Run did not return an EntityID.
                return Executor.Run("SynergyServer.Entities.Contact", "CreateContact",
                                    new Type[]
                                    {
                                       typeof(string),typeof(string),typeof(string),typeof(IDatabase)
                                    },
                                    parameter_list) as EntityID;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::CreateContact, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::DeleteSystemContactAttribute
        /// </summary>
        public static void DeleteSystemContactAttribute(EntityID attrib_id,EntityID user_id,IDatabase db)
        {
            try
            {
                // attrib_id and user_id are both EntityID, so their positions at indexes 0 and 1
                // are the only thing that keeps them apart.
                object[] parameter_list = new object[]
                {
                    attrib_id,user_id,db
                };

                Executor.Run("SynergyServer.Entities.Contact", "DeleteSystemContactAttribute",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::DeleteSystemContactAttribute, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetSystemContactAttributes
        /// </summary>
        public static List<AttributeInfo> GetSystemContactAttributes(bool get_initial,IDatabase db)
        {
            try
            {
                // get_initial is boxed as a Boolean ahead of db.
                object[] parameter_list = new object[]
                {
                    get_initial,db
                };

                // A result other than List<AttributeInfo> turns into null.
                return Executor.Run("SynergyServer.Entities.Contact", "GetSystemContactAttributes",
                                    new Type[]
                                    {
                                       typeof(bool),typeof(IDatabase)
                                    },
                                    parameter_list) as List<AttributeInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetSystemContactAttributes, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetAllUniqueContactAttributes
        /// </summary>
        public static List<AttributeInfo> GetAllUniqueContactAttributes(IDatabase db)
        {
            try
            {
                // Even with only the database argument, a one-element array is built so that it
                // matches the one-element Type array.
                object[] parameter_list = new object[]
                {
                    db
                };

                return Executor.Run("SynergyServer.Entities.Contact", "GetAllUniqueContactAttributes",
                                    new Type[]
                                    {
                                       typeof(IDatabase)
                                    },
                                    parameter_list) as List<AttributeInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetAllUniqueContactAttributes, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::RemoveContactAttribute
        /// </summary>
        public static void RemoveContactAttribute(EntityID attribute_value_id,AttributeType type,EntityID contact_id,IDatabase db)
        {
            try
            {
                // Two EntityID values sit around the boxed AttributeType: attribute_value_id at
                // index 0 and contact_id at index 2. Swapping them would still match the Type
                // array.
                object[] parameter_list = new object[]
                {
                    attribute_value_id,type,contact_id,db
                };

                Executor.Run("SynergyServer.Entities.Contact", "RemoveContactAttribute",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(AttributeType),typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::RemoveContactAttribute, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::SetContactAttribute
        /// </summary>
        public static void SetContactAttribute(AttributeInfo attrib,EntityID contact_id,AttributeValue value,IDatabase db)
        {
            try
            {
                // The attribute definition, contact id and value are passed in that order, each
                // boxed as its declared type.
                object[] parameter_list = new object[]
                {
                    attrib,contact_id,value,db
                };

                // Run's result is ignored, so success shows only as the absence of an exception.
                Executor.Run("SynergyServer.Entities.Contact", "SetContactAttribute",
                                    new Type[]
                                    {
                                       typeof(AttributeInfo),typeof(EntityID),typeof(AttributeValue),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::SetContactAttribute, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::IndexContact
        /// </summary>
        public static void IndexContact(EntityID contact_id,bool index_now,IDatabase db)
        {
            try
            {
                // index_now is boxed as a Boolean at index 1.
                object[] parameter_list = new object[]
                {
                    contact_id,index_now,db
                };

                // The first Type entry, EntityID here and ContactInfo in the next overload, is
                // what separates the two IndexContact calls.
                Executor.Run("SynergyServer.Entities.Contact", "IndexContact",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(bool),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::IndexContact, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::IndexContact
        /// </summary>
        public static void IndexContact(ContactInfo c,bool index_now,IDatabase db)
        {
            try
            {
                // This variant passes the whole ContactInfo object instead of an id.
                object[] parameter_list = new object[]
                {
                    c,index_now,db
                };

                // typeof(ContactInfo) in the first slot selects the object-taking IndexContact
                // target.
                Executor.Run("SynergyServer.Entities.Contact", "IndexContact",
                                    new Type[]
                                    {
                                       typeof(ContactInfo),typeof(bool),typeof(IDatabase)
                                    },
                                    parameter_list);
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::IndexContact, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::GetAllContactAttributes
        /// </summary>
        public static List<AttributeInfo> GetAllContactAttributes(EntityID contact_id,IDatabase db)
        {
            try
            {
                object[] parameter_list = new object[]
                {
                    contact_id,db
                };

                // A null or mistyped result comes back as null through the as-cast.
                return Executor.Run("SynergyServer.Entities.Contact", "GetAllContactAttributes",
                                    new Type[]
                                    {
                                       typeof(EntityID),typeof(IDatabase)
                                    },
                                    parameter_list) as List<AttributeInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::GetAllContactAttributes, Error :-" + e.Message);
            }
        }
        /// <summary>
        /// Call the method SynergyServer.Entities.Contact::FindAttributesByName
        /// </summary>
        public static List<AttributeInfo> FindAttributesByName(string name,IDatabase db)
        {
            try
            {
                // name is passed unchanged, including null or empty strings, because no checks are
                // made here.
                object[] parameter_list = new object[]
                {
                    name,db
                };

                // The list result is converted with an as-cast, so a type mismatch yields null
                // rather than an exception.
                return Executor.Run("SynergyServer.Entities.Contact", "FindAttributesByName",
                                    new Type[]
                                    {
                                       typeof(string),typeof(IDatabase)
                                    },
                                    parameter_list) as List<AttributeInfo>;
            }
            catch(Exception e)
            {
                throw new Exception("Unable to run scripted method Contact::FindAttributesByName, Error :-" + e.Message);
            }
        }
    }
}
