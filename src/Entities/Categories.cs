using System;
using System.Collections.Generic;

using Contracts;
using Contracts.Data;
using Contracts.Databases;


namespace SynergyServerScripting.Entities
{
    /// <summary>
    /// Provide category scripted methods.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers=true)]
    public static class Category
    {

        //############################################################

        /// <summary>
        /// Create a new Category.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="parent_cat_id"></param>
        /// <param name="user_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID CreateCategory(String name, String description, EntityID parent_cat_id, EntityID user_id, IDatabase db)
        {
            // Every method here forwards to the same-named method on
            // "SynergyServer.Entities.Category" through Executor.Run. The type and method strings
            // are only checked at run time, and the Type array must list the parameters in the
            // order of the object array.
            try
            {
                // name and description are both strings, and parent_cat_id and user_id are both
                // EntityIDs, so swapped arguments compile and are passed on unchanged.
                return Executor.Run("SynergyServer.Entities.Category", "CreateCategory",
                    new Type[] { typeof(string), typeof(string), typeof(EntityID), typeof(EntityID), typeof(IDatabase) },
                    new object[] { name, description, parent_cat_id, user_id, db }) as EntityID;
            }
            catch (Exception e)
            {
                // Failures reach callers as a plain Exception holding only the inner message. The
                // original exception type and stack trace are not attached.
                throw new Exception("Unable to run scripted method Category::CreateCategory, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Update the details of a Category.
        /// </summary>
        /// <param name="category_id"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="parent_id"></param>
        /// <param name="db"></param>
        public static void UpdateCategory(EntityID category_id, String name, String description, EntityID parent_id, IDatabase db)
        {
            try
            {
                Executor.Run("SynergyServer.Entities.Category", "UpdateCategory",
                    new Type[] { typeof(EntityID), typeof(string), typeof(string), typeof(EntityID), typeof(IDatabase) },
                    new object[] { category_id, name, description, parent_id, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Category::UpdateCategory, Error :-" + e.Message);
            }
        }


        //############################################################
        /// <summary>
        /// Gets the category id for the given path (in the form cat/folder1/...). 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID GetCategoryID(String name, IDatabase db)
        {
            try
            {
                // The "as" cast turns a null or non-EntityID result into null, so callers must
                // handle a null ID as well as the wrapped exception.
                return Executor.Run("SynergyServer.Entities.Category", "GetCategoryID",
                    new Type[] { typeof(string), typeof(IDatabase) },
                    new object[] { name, db }) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Category::GetCategoryID, Error :-" + e.Message);
            }
        }

        //############################################################

        /// <summary>
        /// The access type for a user.
        /// </summary>
        /// <param name="category_id"></param>
        /// <param name="user_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static RoleAccessType GetUserAccess(EntityID category_id, EntityID user_id, IDatabase db)
        {
            try
            {
                // Unboxing a null or differently typed result throws inside the try and is
                // rethrown as the wrapped exception, never as a default access value.
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.Category", "GetUserAccess",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase) },
                    new object[] { category_id, user_id, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Category::GetUserAccess, Error :-" + e.Message);
            }
        }

        //############################################################

        /// <summary>
        /// The access type for a user.
        /// </summary>
        /// <param name="category_id"></param>
        /// <param name="user_id"></param>
        /// <param name="group_memberships"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static RoleAccessType GetUserAccess(EntityID category_id, EntityID user_id, List<EntityID> group_memberships, IDatabase db)
        {
            try
            {
                // This overload shares the method string with the one above. It is told apart only
                // by the extra List<EntityID> entry in the Type array.
                return (RoleAccessType)Executor.Run("SynergyServer.Entities.Category", "GetUserAccess",
                    new Type[] { typeof(EntityID), typeof(EntityID), typeof(List<EntityID>), typeof(IDatabase) },
                    new object[] { category_id, user_id, group_memberships, db });
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Category::GetUserAccess, Error :-" + e.Message);
            }
        }


        //############################################################
        /// <summary>
        /// Get the parent of this category
        /// </summary>
        /// <param name="category_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static EntityID GetParentCategoryID(EntityID category_id, IDatabase db)
        {
            try
            {
                // null comes back when the runner returns no EntityID, so callers walking up the
                // category tree must check for it.
                return Executor.Run("SynergyServer.Entities.Category", "GetParentCategoryID",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { category_id, db }) as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Category::GetParentCategoryID, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Get all user access information for the category. This does not include the category owner or general category match access, and is used only for getting current exceptions.
        /// </summary>
        /// <param name="category_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static List<UserAccessInfo> GetAllUserAccess(EntityID category_id, IDatabase db)
        {
            try
            {
                return Executor.Run("SynergyServer.Entities.Category", "GetAllUserAccess",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { category_id, db }) as List<UserAccessInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Category::GetAllUserAccess, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Get all role access information for the category.
        /// </summary>
        /// <param name="category_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static List<RoleAccessInfo> GetAllRoleAccess(EntityID category_id, IDatabase db)
        {
            try
            {
                // The three GetAll*Access methods differ only by method string and result type. A
                // result of the wrong list type becomes null through the "as" cast rather than
                // failing.
                return Executor.Run("SynergyServer.Entities.Category", "GetAllRoleAccess",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { category_id, db }) as List<RoleAccessInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Category::GetAllRoleAccess, Error :-" + e.Message);
            }
        }

        //############################################################
        /// <summary>
        /// Get all group access information for the category.
        /// </summary>
        /// <param name="category_id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static List<GroupAccessInfo> GetAllGroupAccess(EntityID category_id, IDatabase db)
        {
            try
            {
                return Executor.Run("SynergyServer.Entities.Category", "GetAllGroupAccess",
                    new Type[] { typeof(EntityID), typeof(IDatabase) },
                    new object[] { category_id, db }) as List<GroupAccessInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Category::GetAllGroupAccess, Error :-" + e.Message);
            }
        }

        //############################################################
    }
}
