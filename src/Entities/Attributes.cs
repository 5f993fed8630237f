using System;
using System.Collections.Generic;

using Contracts;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Entities
{
    /// <summary>
    /// Provide attribute scripted methods.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers=true)]
    public static class Attribute 
    {

//############################################################
// Public Functions
//############################################################

        /// <summary>
        /// Mark the attribute as a system attribute.
        /// </summary>
        /// <param name="table_type">Which attribute table the attribute belongs to.</param>
        /// <param name="attribute">The attribute to set as system.</param>
        /// <param name="user_id">The user to run it as.</param>
        /// <param name="db">The current database connection.</param>
        public static void SetSystemAttribute(AttributeTableType table_type, AttributeInfo attribute, EntityID user_id, IDatabase db)
        {
            // Every method here forwards to the same-named method on the
            // "SynergyServer.Entities.Attribute" type through Executor.Run. The type and method
            // strings are only checked at run time, so a rename on either side still compiles.
            try
            {
                // The Type array gives the parameter signature. It must list the same types in the
                // same order as the object array beside it, and the compiler does not check that
                // they agree.
                Executor.Run("SynergyServer.Entities.Attribute", "SetSystemAttribute",
                    new Type[] { typeof(AttributeTableType), typeof(AttributeInfo), typeof(EntityID), typeof(IDatabase) },
                    new object[] { table_type, attribute, user_id, db });
            }
            catch (Exception e)
            {
                // Any failure, including one thrown inside the target, reaches the caller as a
                // plain Exception carrying only the inner message. Callers cannot catch by the
                // original exception type, and the inner stack trace is not attached.
                throw new Exception("Unable to run scripted method Attribute::SetSystemAttribute, Error :-" + e.Message);
            }
        }

        //############################################################

        /// <summary>
        /// Get a list of all attributes that are associated to the specified entity.
        /// </summary>
        /// <param name="table_type">Which attribute table the attribute belongs to.</param>
        /// <param name="entity_id">Entity to search.</param>
        /// <param name="db">The current database connection.</param>
        /// <returns></returns>
        public static List<AttributeInfo> GetAllAttributesForEntity(AttributeTableType table_type, EntityID entity_id, IDatabase db)
        {
            try
            {
                // The "as" cast gives null rather than throwing when the runner returns null or
                // anything other than a List<AttributeInfo>, so callers must handle a null list.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetAllAttributesForEntity",
                    new Type[] { typeof(AttributeTableType), typeof(EntityID), typeof(IDatabase) },
                    new object[] { table_type, entity_id, db }) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetAllAttributesForEntity, Error :-" + e.Message);
            }
        }

        //############################################################

        /// <summary>
        /// Get a list of all basic attributes that are associated to the specified entities.
        /// </summary>
        /// <param name="table_type">Which attribute table the attribute belongs to.</param>
        /// <param name="entity_ids">Entities to get results for.</param>
        /// <param name="db">The current database connection.</param>
        /// <returns></returns>
        public static List<EntityAttributeInfo> GetBasicAttributeInfoForEntities(AttributeTableType table_type, HashSet<EntityID> entity_ids, IDatabase db)
        {
            try
            {
                // The declared parameter type is HashSet<EntityID>, so callers holding another
                // collection must build a HashSet first, and duplicate IDs are already collapsed
                // before the call.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetBasicAttributeInfoForEntities",
                    new Type[] { typeof(AttributeTableType), typeof(HashSet<EntityID>), typeof(IDatabase) },
                    new object[] { table_type, entity_ids, db }) as List<EntityAttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetBasicAttributeInfoForEntities, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Create a new attribute.
        /// </summary>
        /// <param name="server_id"></param>
        /// <param name="attrib"></param>
        /// <param name="is_custom_attribute"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID CreateAttribute(ServerID server_id, AttributeInfo attrib, bool is_custom_attribute, IDatabase db)
        {
            try
            {
                // Three overloads share the method string "CreateAttribute", and in this call only
                // the Type array tells them apart. Keep it in step with each overload's parameter
                // list.
                return Executor.Run("SynergyServer.Entities.Attribute", "CreateAttribute",
                    new Type[] { typeof(ServerID), typeof(AttributeInfo), typeof(bool), typeof(IDatabase) },
                    new object[] { server_id, attrib, is_custom_attribute, db }) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::CreateAttribute, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Create a new attribute.
        /// </summary>
        /// <param name="server_id"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="description"></param>
        /// <param name="is_custom_attribute"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID CreateAttribute(ServerID server_id, String name, AttributeType type,
            String description, bool is_custom_attribute, IDatabase db)
        {
            try
            {
                // name and description are both strings, so swapping them at a call site compiles
                // and is passed through unchanged.
                return Executor.Run("SynergyServer.Entities.Attribute", "CreateAttribute",
                    new Type[] { typeof(ServerID), typeof(string), typeof(AttributeType), typeof(string), typeof(bool), typeof(IDatabase) },
                    new object[] { server_id, name, type, description, is_custom_attribute, db }) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::CreateAttribute, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Create a new attribute.
        /// </summary>
        /// <param name="server_id"></param>
        /// <param name="name"></param>
        /// <param name="display_name"></param>
        /// <param name="type"></param>
        /// <param name="description"></param>
        /// <param name="is_non_system"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID CreateAttribute(ServerID server_id, String name, String display_name, AttributeType type,
            String description, bool is_non_system, IDatabase db)
        {
            try
            {
                // This overload takes three strings in the order name, display_name, description,
                // and the Type array mirrors that order. It differs from the overload above only
                // by the extra string in third place.
                return Executor.Run("SynergyServer.Entities.Attribute", "CreateAttribute",
                    new Type[] { typeof(ServerID), typeof(string), typeof(string), typeof(AttributeType), typeof(string), typeof(bool), typeof(IDatabase) },
                    new object[] { server_id, name, display_name, type, description, is_non_system, db }) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::CreateAttribute, Error :-" + e.Message);
            }
        }


        //############################################################
        /// <summary>
        /// Tie an attribute to a project file.
        /// </summary>
        /// <param name="project_id"></param>
        /// <param name="attribute_id"></param>
        /// <param name="optional"></param>
        /// <param name="initial_id"></param>
        /// <param name="db"></param>
        public static void AttachAttributeToProjectFile(EntityID project_id, EntityID attribute_id, bool optional, EntityID initial_id, IDatabase db)
        {
            try
            {
                // project_id and attribute_id are both EntityIDs side by side, so swapping them at
                // a call site compiles without error.
                Executor.Run("SynergyServer.Entities.Attribute", "AttachAttributeToProjectFile",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(bool), typeof(EntityID), typeof(IDatabase) },
                    new object[] { project_id, attribute_id, optional, initial_id, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::AttachAttributeToProjectFile, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Add an enum item to an attribute.
        /// </summary>
        /// <param name="server_id"></param>
        /// <param name="attribute_id"></param>
        /// <param name="value"></param>
        /// <param name="order"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID AddAttributeEnumItem(ServerID server_id, EntityID attribute_id, String value, int order, IDatabase db)
        {
            try
            {
                // The result is null when the runner returns nothing or a non-EntityID value, so
                // check it before using the new enum item ID.
                return Executor.Run("SynergyServer.Entities.Attribute", "AddAttributeEnumItem",
                    new Type[] { typeof(ServerID), typeof(EntityID), typeof(string), typeof(int), typeof(IDatabase) },
                    new object[] { server_id, attribute_id, value, order, db }) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::AddAttributeEnumItem, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Update attributes
        /// </summary>
        /// <param name="attrib"></param>
        /// <param name="db"></param>
        public static void UpdateAttributeDetails(AttributeInfo attrib, IDatabase db)
        {
            try
            {
                Executor.Run("SynergyServer.Entities.Attribute", "UpdateAttributeDetails",
                    new Type[] { typeof(AttributeInfo), typeof(IDatabase) },
                    new object[] { attrib, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::UpdateAttributeDetails, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Update the enum details for an item.
        /// </summary>
        /// <param name="enum_item_id"></param>
        /// <param name="value"></param>
        /// <param name="order"></param>
        /// <param name="db"></param>
        public static void UpdateAttributeEnumItem(EntityID enum_item_id, String value, int order, IDatabase db)
        {
            try
            {
                // Three overloads share the method string "UpdateAttributeEnumItem" and differ
                // only in their trailing parameters. In this call only the Type array tells them
                // apart.
                Executor.Run("SynergyServer.Entities.Attribute", "UpdateAttributeEnumItem",
                    new Type[] { typeof(EntityID), typeof(string), typeof(int), typeof(IDatabase) },
                    new object[] { enum_item_id, value, order, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::UpdateAttributeEnumItem, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Update the enum details for an item.
        /// </summary>
        /// <param name="enum_item_id"></param>
        /// <param name="value"></param>
        /// <param name="order"></param>
        /// <param name="display_name"></param>
        /// <param name="db"></param>
        public static void UpdateAttributeEnumItem(EntityID enum_item_id, String value, int order, String display_name, IDatabase db)
        {
            try
            {
                Executor.Run("SynergyServer.Entities.Attribute", "UpdateAttributeEnumItem",
                    new Type[] { typeof(EntityID), typeof(string), typeof(int), typeof(string), typeof(IDatabase) },
                    new object[] { enum_item_id, value, order, display_name, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::UpdateAttributeEnumItem, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Update the enum details for an item.
        /// </summary>
        /// <param name="enum_item_id"></param>
        /// <param name="value"></param>
        /// <param name="order"></param>
        /// <param name="display_name"></param>
        /// <param name="constraint_id"></param>
        /// <param name="db"></param>
        public static void UpdateAttributeEnumItem(EntityID enum_item_id, String value, int order, String display_name, long? constraint_id, IDatabase db)
        {
            try
            {
                // A null constraint_id goes into the object array as a null reference. The Type
                // array still declares long?, so the declared signature does not depend on the
                // value.
                Executor.Run("SynergyServer.Entities.Attribute", "UpdateAttributeEnumItem",
                    new Type[] { typeof(EntityID), typeof(string), typeof(int), typeof(string), typeof(long?), typeof(IDatabase) },
                    new object[] { enum_item_id, value, order, display_name, constraint_id, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::UpdateAttributeEnumItem, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Set (append/remove/update) the enum items for the attribute.
        /// </summary>
        /// <param name="parent_id"></param>
        /// <param name="enum_items"></param>
        /// <param name="db"></param>
        public static void SetEnumItems(EntityID parent_id, List<AttributeEnumItem> enum_items, IDatabase db)
        {
            try
            {
                Executor.Run("SynergyServer.Entities.Attribute", "SetEnumItems",
                    new Type[] { typeof(EntityID), typeof(List<AttributeEnumItem>), typeof(IDatabase) },
                    new object[] { parent_id, enum_items, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::SetEnumItems, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Find matching attributes by name. Do not use for custom data!
        /// </summary>
        /// <param name="name"></param>
        /// <param name="db"></param>
        public static List<AttributeInfo> FindAttributeByName(String name, IDatabase db)
        {
            try
            {
                // Two overloads share "FindAttributeByName". This one leaves check_display_name
                // out of both arrays, so no value for it is sent from here.
                return Executor.Run("SynergyServer.Entities.Attribute", "FindAttributeByName",
                    new Type[] { typeof(string), typeof(IDatabase) },
                    new object[] { name, db }) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::FindAttributeByName, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Find matching attributes by name. Use caution with check_display_name; 
        /// attributes can have the same display name without the same name.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="check_display_name">Should name be checked against the display name field too?</param>
        /// <param name="db"></param>
        public static List<AttributeInfo> FindAttributeByName(String name, bool check_display_name, IDatabase db)
        {
            try
            {
                // The result is a list because several attributes can match one name, especially
                // with check_display_name set. A result of any other type becomes null.
                return Executor.Run("SynergyServer.Entities.Attribute", "FindAttributeByName",
                    new Type[] { typeof(string), typeof(bool), typeof(IDatabase) },
                    new object[] { name, check_display_name, db }) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::FindAttributeByName, Error :-" + e.Message);
            }
        }

        //############################################################

        /// <summary>
        /// Update an attribute's value.
        /// </summary>
        /// <param name="attribute_id"></param>
        /// <param name="t"></param>
        /// <param name="value"></param>
        /// <param name="db"></param>
        public static void UpdateAttributeValue(EntityID attribute_id, AttributeType t, AttributeValue value, IDatabase db)
        {
            try
            {
                // t travels separately from value and must agree with the attribute's type,
                // because this wrapper does not check that they match.
                Executor.Run("SynergyServer.Entities.Attribute", "UpdateAttributeValue",
                    new Type[] { typeof(EntityID), typeof(AttributeType), typeof(AttributeValue), typeof(IDatabase) },
                    new object[] { attribute_id, t, value, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::UpdateAttributeValue, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Check whether the attribute is a match attribute.
        /// </summary>
        /// <param name="attribute_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool IsMatchAttribute(EntityID attribute_id, IDatabase db)
        {
            try
            {
                // The arguments are built here rather than inline, but the slot order must still
                // match the Type array: attribute_id first, db second.
                object[] args = new object[2];
                args[0] = attribute_id;
                args[1] = db;

                // Unboxing a null or non-bool result throws inside the try. It surfaces as the
                // wrapped exception rather than as false.
                return (bool)Executor.Run("SynergyServer.Entities.Attribute", "IsMatchAttribute",
                    new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::IsMatchAttribute, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Given an attribute enum ID, get its attributes' assigned ID.
        /// </summary>
        /// <param name="enum_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID GetAttributeIDForEnum(EntityID enum_id, IDatabase db)
        {
            try
            {
                // null comes back if the runner returns no EntityID.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetAttributeIDForEnum",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { enum_id, db }) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetAttributeIDForEnum, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Given an attribute ID and enum string, get its enum ID.
        /// </summary>
        /// <param name="attrib_id"></param>
        /// <param name="enum_val"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID GetEnumIDForValue(EntityID attrib_id, String enum_val, IDatabase db)
        {
            try
            {
                // enum_val is passed on unchanged, so any casing or whitespace in it is not
                // normalised here.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetEnumIDForValue",
                    new Type[] { typeof(EntityID), typeof(string), typeof(IDatabase) },
                    new object[] { attrib_id, enum_val, db }) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetEnumIDForValue, Error :-" + e.Message);
            }
        }



        //############################################################

        /// <summary>
        /// Get the Attribute Info from the attribute ID
        /// </summary>
        /// <param name="id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static AttributeInfo GetAttributeInfo(EntityID id, IDatabase db)
        {
            try
            {
                return Executor.Run("SynergyServer.Entities.Attribute", "GetAttributeInfo",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { id, db }) as AttributeInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetAttributeInfo, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Get the file attributes for a file change.
        /// </summary>
        /// <param name="file_change_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static List<AttributeInfo> GetFileAttributesForFileChange(EntityID file_change_id, IDatabase db)
        {
            try
            {
                // This method and GetAttributesForFileChange take identical arguments and differ
                // only by method string. A slip between the two strings would call the other
                // method without any error.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetFileAttributesForFileChange",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { file_change_id, db }) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetFileAttributesForFileChange, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Get the attributes for a file change.
        /// </summary>
        /// <param name="file_change_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static List<AttributeInfo> GetAttributesForFileChange(EntityID file_change_id, IDatabase db)
        {
            try
            {
                return Executor.Run("SynergyServer.Entities.Attribute", "GetAttributesForFileChange",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { file_change_id, db }) as List<AttributeInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetAttributesForFileChange, Error :-" + e.Message);
            }
        }



        //############################################################
        /// <summary>
        /// Remove an attribute value
        /// </summary>
        /// <param name="attrib_value_id"></param>
        /// <param name="type"></param>
        /// <param name="db"></param>
        public static void RemoveAttributeValue(EntityID attrib_value_id, AttributeType type, IDatabase db)
        {
            try
            {
                // type applies to this one value ID. The batch form below uses a single type for
                // every ID in its list.
                Executor.Run("SynergyServer.Entities.Attribute", "RemoveAttributeValue",
                    new Type[] { typeof(EntityID), typeof(AttributeType), typeof(IDatabase) },
                    new object[] { attrib_value_id, type, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::RemoveAttributeValue, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Remove multiple attribute values at once.
        /// </summary>
        /// <param name="attrib_value_ids"></param>
        /// <param name="type"></param>
        /// <param name="db"></param>
        public static void RemoveAttributeValues(IList<EntityID> attrib_value_ids, AttributeType type, IDatabase db)
        {
            try
            {
                // The declared type is IList<EntityID>, so any list implementation is accepted,
                // and one AttributeType covers every ID in it.
                Executor.Run("SynergyServer.Entities.Attribute", "RemoveAttributeValues",
                    new Type[] { typeof(IList<EntityID>), typeof(AttributeType), typeof(IDatabase) },
                    new object[] { attrib_value_ids, type, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::RemoveAttributeValues, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Get the attribute value from the attribute value ID
        /// </summary>
        /// <param name="attrib_value_id"></param>
        /// <param name="t"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static AttributeValue GetAttributeValue(EntityID attrib_value_id, AttributeType t, IDatabase db)
        {
            try
            {
                // t must be the type of the value being read, the same pairing that
                // GetAttributeValues expects in each tuple.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetAttributeValue",
                    new Type[] { typeof(EntityID), typeof(AttributeType), typeof(IDatabase) },
                    new object[] { attrib_value_id, t, db }) as AttributeValue;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetAttributeValue, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Get atribute values from a bunch of IDs.
        /// </summary>
        /// <param name="attrib_values"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static List<AttributeValue> GetAttributeValues(List<Tuple<EntityID, AttributeType>> attrib_values, IDatabase db)
        {
            try
            {
                // Each tuple pairs a value ID with its own AttributeType, so values of mixed types
                // can be fetched in one call, unlike RemoveAttributeValues.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetAttributeValues",
                    new Type[] { typeof(List<Tuple<EntityID, AttributeType>>), typeof(IDatabase) },
                    new object[] { attrib_values, db }) as List<AttributeValue>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetAttributeValues, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Get the Enum items for an attribute. Non enum attributes return nothing.
        /// These are attribute ENUM IDs, not attribute value IDs. Parameter is the attribute ID.
        /// </summary>
        /// <param name="attrib_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static List<AttributeEnumItem> GetAttributeEnumItems(EntityID attrib_id, IDatabase db)
        {
            try
            {
                // The returned items carry enum IDs, not value IDs. They suit
                // GetAttributeIDForEnum and UpdateAttributeEnumItem, not GetAttributeValue.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetAttributeEnumItems",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { attrib_id, db }) as List<AttributeEnumItem>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetAttributeEnumItems, Error :-" + e.Message);
            }
        }

        //############################################################

        /// <summary>
        /// Gets the Attribute Names for the given attributes
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static List<Tuple<EntityID, String>> GetAttributeNames(List<EntityID> ids, IDatabase db)
        {
            try
            {
                // Each tuple pairs an ID with its name, so results can be matched back by ID
                // without relying on their position relative to ids.
                return Executor.Run("SynergyServer.Entities.Attribute", "GetAttributeNames",
                    new Type[] { typeof(List<EntityID>), typeof(IDatabase) },
                    new object[] { ids, db }) as List<Tuple<EntityID, String>>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Attribute::GetAttributeNames, Error :-" + e.Message);
            }
        }

        //############################################################


     }
}
