/*
 * Forwards forum operations to scripted methods through Executor.Run. These cover creating,
 * replicating, reading and deleting forums, categories, topics and posts, checking a user's
 * access, and managing watch subscriptions. Each static method packs its parameters into an object
 * array in declared order and builds a Type array listing the same parameter types in the same
 * order. It names the target with two strings: the class "SynergyServer.Entities.Forum" and a
 * method name. Results come back as object and are converted with as, or with an explicit cast for
 * the bool and RoleAccessType lookups. No method here calls another, but EntityID results such as
 * GetForumTopicIDFromPost's can be passed as the next lookup's argument, for example as topic_id
 * to GetTopicCategory.
 */
using System;

namespace SynergyServerScripting.Entities
{
    [System.Reflection.Obfuscation(Exclude=true,ApplyToMembers=true)]
    public static class Forum
    {
        /// <summary>
        /// Takes the forum data object itself rather than an ID and discards whatever Executor.Run
        /// returns, so success shows only as the absence of an exception.
        /// </summary>
        public static void UpdateForum(Contracts.Data.ForumInfo f, Contracts.Databases.IDatabase db)
        {
            try
            {
                // Positions here must match the Type array below element for element. Adding a
                // parameter means changing both arrays, the method-name string and the catch
                // message together.
                object [] data = new object[]{ f, db };
                // The target class and method are plain strings that the compiler checks against
                // nothing, so a typo or a rename on the scripted side shows up only at run time,
                // not at build time.
                Executor.Run("SynergyServer.Entities.Forum","UpdateForum",
                             new Type[] { typeof(Contracts.Data.ForumInfo),
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                // Only ex.Message is kept. The original exception is not attached as
                // InnerException, so its type and stack trace are lost and callers get a plain
                // System.Exception. For example, an ArgumentException with message "x" reaches the
                // caller as System.Exception with message "Unable to run scripted method
                // Forum::UpdateForum, Error :-x".
                throw new System.Exception("Unable to run scripted method Forum::UpdateForum, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Passes two IDatabase handles, src_db then target_db. Both Type entries are IDatabase, so
        /// swapping the two arguments at a call site still compiles and still matches the Type
        /// array; only position tells them apart.
        /// </summary>
        public static Contracts.Data.EntityID ReplicateForum(Contracts.Data.ServerID server_id, 
                                                             Contracts.Data.ForumInfo forum, Contracts.Data.EntityID user_id, 
                                                             Contracts.Databases.IDatabase src_db, 
                                                             Contracts.Databases.IDatabase target_db)
        {
            try
            {
                object [] data = new object[]{server_id, forum, user_id, src_db, target_db};
                Contracts.Data.EntityID ret = Executor.Run("SynergyServer.Entities.Forum","ReplicateForum",
                             new System.Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.ForumInfo), 
                                                 typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase), 
                                                 typeof(Contracts.Databases.IDatabase)}, data) as Contracts.Data.EntityID;
                // The as conversion never throws. ret is null both when the scripted method
                // returns null and when it returns something that isn't an EntityID, so callers
                // can't tell these apart and must check for null.
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::ReplicateForum, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// cat_id, forum_id and user_id are all EntityID and sit side by side, so mixing up their
        /// order passes both the compiler and the Type array; call sites must keep this exact
        /// order.
        /// </summary>
        public static Contracts.Data.EntityID ReplicateCategory(Contracts.Data.ServerID server_id, 
                                                                Contracts.Data.EntityID cat_id, Contracts.Data.EntityID forum_id, 
                                                                Contracts.Data.EntityID user_id, 
                                                                Contracts.Databases.IDatabase src_db, 
                                                                Contracts.Databases.IDatabase target_db)
        {
            try
            {
                object [] data = new object[]{server_id, cat_id, forum_id, user_id, src_db, target_db};
                Contracts.Data.EntityID ret = Executor.Run("SynergyServer.Entities.Forum","ReplicateCategory",
                             new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase), typeof(Contracts.Databases.IDatabase)}, 
                                          data) as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::ReplicateCategory, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Same shape as ReplicateCategory: topic_id, then cat_id, then user_id, then the source
        /// and target databases. The three EntityID arguments are again told apart only by
        /// position.
        /// </summary>
        public static Contracts.Data.EntityID ReplicateTopic(Contracts.Data.ServerID server_id, Contracts.Data.EntityID topic_id,
                                                              Contracts.Data.EntityID cat_id, Contracts.Data.EntityID user_id, 
                                                              Contracts.Databases.IDatabase src_db, 
                                                              Contracts.Databases.IDatabase target_db)
        {
            try
            {
                object [] data = new object[]{server_id, topic_id, cat_id, user_id, src_db, target_db};
                Contracts.Data.EntityID ret = Executor.Run("SynergyServer.Entities.Forum","ReplicateTopic",
                             new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase), 
                                          typeof(Contracts.Databases.IDatabase)}, data) as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::ReplicateTopic, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// forum_name is forwarded without any check here, so a null or empty name reaches the
        /// scripted method unchanged.
        /// </summary>
        public static Contracts.Data.EntityID CreateForum(Contracts.Data.ServerID server_id, string forum_name, 
                                                          Contracts.Data.EntityID creator_id, 
                                                          Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{server_id, forum_name, creator_id, db};
                // The Type array is built from typeof, not from each value's GetType(). A null
                // argument still carries its declared type: if forum_name is null, data[1] is null
                // but the second Type entry still reads string.
                Contracts.Data.EntityID ret = Executor.Run("SynergyServer.Entities.Forum","CreateForum",
                             new Type[] { typeof(Contracts.Data.ServerID), typeof(string),
                                          typeof(Contracts.Data.EntityID),  typeof(Contracts.Databases.IDatabase)}, data)
                                          as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::CreateForum, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// after_date is boxed as given, Kind included. No conversion to UTC or local time happens
        /// in this wrapper.
        /// </summary>
        public static System.Collections.Generic.List<Contracts.Data.EntityID> GetChangedForums(Contracts.Data.EntityID project_id, 
                                                                       DateTime after_date, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{project_id, after_date, db};
                System.Collections.Generic.List<Contracts.Data.EntityID> ret = 
                              Executor.Run("SynergyServer.Entities.Forum","GetChangedForums",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(DateTime), 
                                          typeof(Contracts.Databases.IDatabase)}, 
                                          data) as System.Collections.Generic.List<Contracts.Data.EntityID>;
                // A List is required here. If the scripted method returned, say, an EntityID[] of
                // three IDs, the as conversion to List<EntityID> would give null and the three IDs
                // would be lost. GetCategoryIDs, typed IEnumerable, would pass that same array
                // through.
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetChangedForums, Error :-" + ex.Message);
            }
        }
        
        public static System.Collections.Generic.List<Contracts.Data.EntityID> GetChangedForumCategories(Contracts.Data.EntityID project_id,
                                                                               DateTime after_date, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{project_id, after_date, db};
                // These four GetChanged wrappers differ only in the method-name string and the
                // catch message. When copying one, both strings must change, since nothing ties
                // them together.
                System.Collections.Generic.List<Contracts.Data.EntityID> ret = Executor.Run("SynergyServer.Entities.Forum","GetChangedForumCategories",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(DateTime), typeof(Contracts.Databases.IDatabase)}, 
                                          data) as System.Collections.Generic.List<Contracts.Data.EntityID>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetChangedForumCategories, Error :-" + ex.Message);
            }
        }    
        

        /// <summary>
        /// Same project_id, after_date, db order and the same null-on-mismatch result as
        /// GetChangedForums.
        /// </summary>
        public static System.Collections.Generic.List<Contracts.Data.EntityID> GetChangedForumTopics(Contracts.Data.EntityID project_id,
                                                                           DateTime after_date, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{project_id, after_date, db};
                System.Collections.Generic.List<Contracts.Data.EntityID> ret = 
                              Executor.Run("SynergyServer.Entities.Forum","GetChangedForumTopics",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(DateTime),
                                          typeof(Contracts.Databases.IDatabase)}, 
                                          data) as System.Collections.Generic.List<Contracts.Data.EntityID>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetChangedForumTopics, Error :-" + ex.Message);
            }
        }    
        
        /// <summary>
        /// Like the other GetChanged wrappers, a null return means either the scripted side
        /// returned null or it returned something other than a List&lt;EntityID&gt;; it is not an
        /// empty list.
        /// </summary>
        public static System.Collections.Generic.List<Contracts.Data.EntityID> GetChangedForumPosts(Contracts.Data.EntityID project_id,
                                                                              DateTime after_date, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{project_id, after_date, db};
                System.Collections.Generic.List<Contracts.Data.EntityID> ret = 
                              Executor.Run("SynergyServer.Entities.Forum","GetChangedForumPosts",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(DateTime), 
                                          typeof(Contracts.Databases.IDatabase)}, 
                                          data) as System.Collections.Generic.List<Contracts.Data.EntityID>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetChangedForumPosts, Error :-" + ex.Message);
            }
        }    
        
        
        
        /// <summary>
        /// forum_id comes first and project_id second. Both are EntityID, so the Type array can't
        /// catch them being swapped, and the result of Run is discarded.
        /// </summary>
        public static void AttachForumToProject(Contracts.Data.EntityID forum_id, Contracts.Data.EntityID project_id, 
                                                Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, project_id, db};
                Executor.Run("SynergyServer.Entities.Forum","AttachForumToProject",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID),
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::AttachForumToProject, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Forwards only the forum ID and gets nothing back to show what was removed, so a caller
        /// learns of failure only through the wrapped exception.
        /// </summary>
        public static void DeleteForum(Contracts.Data.EntityID forum_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, db};
                Executor.Run("SynergyServer.Entities.Forum","DeleteForum",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::DeleteForum, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Typed IEnumerable rather than List, so any sequence the scripted method returns passes
        /// the as conversion. If that sequence is lazily evaluated, its work runs when the caller
        /// enumerates it, after this try has exited, and errors then escape without the
        /// Forum::GetCategoryIDs wrapping.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Contracts.Data.EntityID> GetCategoryIDs(Contracts.Data.EntityID forum_id,
                                                                            Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, db};
                System.Collections.Generic.IEnumerable<Contracts.Data.EntityID> ret = Executor.Run("SynergyServer.Entities.Forum","GetCategoryIDs",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, 
                                          data) as System.Collections.Generic.IEnumerable<Contracts.Data.EntityID>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetCategoryIDs, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Same conversion and enumeration rules as GetCategoryIDs, with a cat_id in place of a
        /// forum_id.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Contracts.Data.EntityID> GetTopicIDs(Contracts.Data.EntityID cat_id,
                                                                         Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{cat_id, db};
                System.Collections.Generic.IEnumerable<Contracts.Data.EntityID> ret = 
                                  Executor.Run("SynergyServer.Entities.Forum","GetTopicIDs",
                                  new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, 
                                               data) as System.Collections.Generic.IEnumerable<Contracts.Data.EntityID>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetTopicIDs, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Deletes by topic_id alone; like the other void wrappers, it reports nothing back on
        /// success.
        /// </summary>
        public static void DeleteTopic(Contracts.Data.EntityID topic_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{topic_id, db};
                Executor.Run("SynergyServer.Entities.Forum","DeleteTopic",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::DeleteTopic, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// The wrapped message names DeleteCategory but not cat_id. A caller deleting several
        /// categories in a loop can tell which method failed but not which ID, unless it records
        /// that itself.
        /// </summary>
        public static void DeleteCategory(Contracts.Data.EntityID cat_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{cat_id, db};
                Executor.Run("SynergyServer.Entities.Forum","DeleteCategory",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::DeleteCategory, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Returns null when the scripted result is null or not an EntityID. Passing that null on
        /// to GetTopicCategory would still build a valid data array, since nothing here checks for
        /// null.
        /// </summary>
        public static Contracts.Data.EntityID GetForumTopicIDFromPost(Contracts.Data.EntityID post_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{post_id, db};
                Contracts.Data.EntityID ret = Executor.Run("SynergyServer.Entities.Forum","GetForumTopicIDFromPost",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, 
                                          data) as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetForumTopicIDFromPost, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// First of two CreatePost overloads. Both use the same method-name string, and only the
        /// five-entry versus six-entry Type and data arrays tell the scripted side which signature
        /// is meant.
        /// </summary>
        public static Contracts.Data.EntityID CreatePost(Contracts.Data.ServerID server_id, Contracts.Data.EntityID topic_id,
                                        string post,Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{server_id, topic_id, post, user_id, db};
                Contracts.Data.EntityID ret =
                    Executor.Run("SynergyServer.Entities.Forum","CreatePost",
                             new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID), 
                                          typeof(string),typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, 
                                          data) as Contracts.Data.EntityID;
                return ret;    
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::CreatePost, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Adds post_time_utc as the sixth argument, after db rather than next to post, matching
        /// its Type array. The value is boxed unchanged, with no check that its Kind is Utc.
        /// </summary>
        public static Contracts.Data.EntityID CreatePost(Contracts.Data.ServerID server_id, Contracts.Data.EntityID topic_id,
                                        string post,Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db,
                                        DateTime post_time_utc)
        {
            try
            {           
                object [] data = new object[]{server_id, topic_id, post, user_id, db, post_time_utc};
                Contracts.Data.EntityID ret =
                    Executor.Run("SynergyServer.Entities.Forum","CreatePost",
                             new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID), 
                                          typeof(string),typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase), typeof(DateTime)}, 
                                          data) as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                // This message is word for word the one in the five-argument overload, so the
                // error text alone doesn't show which CreatePost failed.
                throw new System.Exception("Unable to run scripted method Forum::CreatePost, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// order is an int boxed as is, and negative or duplicate values are not rejected here.
        /// name and description are both strings, so swapping them would not be caught by the Type
        /// array.
        /// </summary>
        public static Contracts.Data.EntityID CreateCategory(Contracts.Data.ServerID server_id, string name, 
                                        string description, Contracts.Data.EntityID forum_id,
                                        Contracts.Data.EntityID user_id, int order, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{server_id, name, description, forum_id, user_id, order, db};
                Contracts.Data.EntityID ret =
                    Executor.Run("SynergyServer.Entities.Forum","CreateCategory",
                             new Type[] { typeof(Contracts.Data.ServerID), typeof(string), 
                                          typeof(string), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Data.EntityID), typeof(int), 
                                          typeof(Contracts.Databases.IDatabase)}, data) as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::CreateCategory, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Takes no user ID, unlike GetCategories, so no user travels with this lookup. The result
        /// is a ForumCategory object, or null on a null or mismatched result.
        /// </summary>
        public static Contracts.Data.ForumCategory GetCategory(Contracts.Data.EntityID cat_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{cat_id, db};
                Contracts.Data.ForumCategory ret = 
                    Executor.Run("SynergyServer.Entities.Forum","GetCategory",
                                new Type[] { typeof(Contracts.Data.EntityID), 
                                             typeof(Contracts.Databases.IDatabase)}, data) as Contracts.Data.ForumCategory;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetCategory, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Takes a user_id as well as the forum ID. The whole list comes back through one as
        /// conversion, so a result of the wrong collection type becomes null rather than an empty
        /// list.
        /// </summary>
        public static System.Collections.Generic.List<Contracts.Data.ForumCategory> GetCategories(Contracts.Data.EntityID forum_id, 
                                                                 Contracts.Data.EntityID user_id,Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, user_id, db};
                System.Collections.Generic.List<Contracts.Data.ForumCategory> ret = 
                    Executor.Run("SynergyServer.Entities.Forum","GetCategories",
                                new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                             typeof(Contracts.Databases.IDatabase)}, 
                                             data) as System.Collections.Generic.List<Contracts.Data.ForumCategory>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetCategories, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Returns nothing and discards Executor.Run's result. c goes into the data array
        /// unchecked, so a null category is forwarded like any other value.
        /// </summary>
        public static void FillLastPostInfo(Contracts.Data.ForumCategory c, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{c, db};
                Executor.Run("SynergyServer.Entities.Forum","FillLastPostInfo",
                                new Type[] { typeof(Contracts.Data.ForumCategory), 
                                             typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::FillLastPostInfo, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Five-argument CreateTopic. It shares its method-name string with the overload below, and
        /// only the Type array tells the two apart.
        /// </summary>
        public static Contracts.Data.EntityID CreateTopic(Contracts.Data.ServerID server_id, Contracts.Data.EntityID category_id, 
                                            string topic_name, Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{server_id, category_id, topic_name, user_id, db};
                Contracts.Data.EntityID ret =
                    Executor.Run("SynergyServer.Entities.Forum","CreateTopic",
                             new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID),
                                          typeof(string), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data) as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::CreateTopic, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// create_time is appended after db, as in the six-argument CreatePost, and is boxed as
        /// given without any time-zone handling.
        /// </summary>
        public static Contracts.Data.EntityID CreateTopic(Contracts.Data.ServerID server_id, Contracts.Data.EntityID category_id, 
                                                          string topic_name, Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db,
                                                          DateTime create_time)
        {
            try
            {
                object [] data = new object[]{server_id, category_id, topic_name, user_id, db, create_time};
                Contracts.Data.EntityID ret =
                    Executor.Run("SynergyServer.Entities.Forum","CreateTopic",
                             new Type[] { typeof(Contracts.Data.ServerID), typeof(Contracts.Data.EntityID),
                                          typeof(string), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase), typeof(DateTime)}, data) as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::CreateTopic, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// page and max_per_page go through unchecked: page 0 with max_per_page 20 is sent as 0 and
        /// 20, and negative values likewise. Both are int, so swapping them would still match the
        /// Type array.
        /// </summary>
        public static System.Collections.Generic.List<Contracts.Data.ForumTopic> GetTopics(Contracts.Data.EntityID category_id, 
                                    Contracts.Data.EntityID user_id, int page, int max_per_page, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{category_id, user_id, page,max_per_page, db};
                System.Collections.Generic.List<Contracts.Data.ForumTopic> ret =
                        Executor.Run("SynergyServer.Entities.Forum","GetTopics",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(int), typeof(int), typeof(Contracts.Databases.IDatabase)}, 
                                          data) as System.Collections.Generic.List<Contracts.Data.ForumTopic>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetTopics, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// as_html is a bool boxed into the fourth slot; what it changes in the returned posts
        /// isn't decided here. page and max_per_page follow the same unchecked pass-through as in
        /// GetTopics.
        /// </summary>
        public static System.Collections.Generic.List<Contracts.Data.ForumPost> GetPosts(Contracts.Data.EntityID topic_id, 
                                            int page, int max_per_page, bool as_html, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{topic_id, page, max_per_page, as_html, db};
                System.Collections.Generic.List<Contracts.Data.ForumPost> ret = 
                        Executor.Run("SynergyServer.Entities.Forum","GetPosts",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(int), 
                                          typeof(int), typeof(bool), typeof(Contracts.Databases.IDatabase)}, 
                                          data) as System.Collections.Generic.List<Contracts.Data.ForumPost>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetPosts, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// user_id_for_access travels as the second EntityID; this wrapper does nothing with it
        /// besides forwarding.
        /// </summary>
        public static System.Collections.Generic.List<Contracts.Data.ForumInfo> GetProjectForums(Contracts.Data.EntityID project_id, 
                                        Contracts.Data.EntityID user_id_for_access, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{project_id, user_id_for_access, db};
                System.Collections.Generic.List<Contracts.Data.ForumInfo> ret = 
                        Executor.Run("SynergyServer.Entities.Forum","GetProjectForums",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data) 
                                          as System.Collections.Generic.List<Contracts.Data.ForumInfo>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetProjectForums, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Uses an explicit cast instead of as. A result of another type throws
        /// InvalidCastException inside the try and arrives as the wrapped System.Exception, not as
        /// null.
        /// </summary>
        public static Contracts.Data.RoleAccessType GetUserAccess(Contracts.Data.EntityType type, Contracts.Data.EntityID entity_id,
                                             Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{type, entity_id, user_id, db};
                return (Contracts.Data.RoleAccessType)Executor.Run("SynergyServer.Entities.Forum","GetUserAccess",
                             new Type[] { typeof(Contracts.Data.EntityType), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetUserAccess, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Adds groups and project_roles, both recorded as List&lt;EntityID&gt; in the Type array
        /// even when null. Since List is a reference type, the array holds the caller's own list
        /// objects, not copies.
        /// </summary>
        public static Contracts.Data.RoleAccessType GetUserAccess(Contracts.Data.EntityType type, Contracts.Data.EntityID entity_id,
                       Contracts.Data.EntityID user_id,  System.Collections.Generic.List<Contracts.Data.EntityID> groups, 
                       System.Collections.Generic.List<Contracts.Data.EntityID> project_roles, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{type, entity_id, user_id, groups, project_roles, db};
                // Both GetUserAccess overloads share this method name and the same catch message,
                // like the CreatePost pair.
                return (Contracts.Data.RoleAccessType)Executor.Run("SynergyServer.Entities.Forum","GetUserAccess",
                             new Type[] { typeof(Contracts.Data.EntityType), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Data.EntityID), 
                                          typeof(System.Collections.Generic.List<Contracts.Data.EntityID>), 
                                          typeof(System.Collections.Generic.List<Contracts.Data.EntityID>),
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetUserAccess, Error :-" + ex.Message);
            }
        }


        /// <summary>
        /// Returns a ForumInfo, the same type UpdateForum takes, so a caller can load a forum here,
        /// change the object and pass it to UpdateForum.
        /// </summary>
        public static Contracts.Data.ForumInfo GetForum(Contracts.Data.EntityID forum_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, db};
                Contracts.Data.ForumInfo ret = Executor.Run("SynergyServer.Entities.Forum","GetForum",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, data)
                                          as Contracts.Data.ForumInfo;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetForum, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Takes forum_id and returns an EntityID. That result has the type GetChangedForums and
        /// GetProjectForums take as project_id, so it can feed them directly.
        /// </summary>
        public static Contracts.Data.EntityID GetForumProject(Contracts.Data.EntityID forum_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, db};
                Contracts.Data.EntityID ret = Executor.Run("SynergyServer.Entities.Forum","GetForumProject",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, data) 
                                          as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetForumProject, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Its result can be passed as cat_id to GetCategoryForum or GetTopicIDs, or as category_id
        /// to GetTopics. If it is null, those calls forward the null unchecked.
        /// </summary>
        public static Contracts.Data.EntityID GetTopicCategory(Contracts.Data.EntityID topic_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{topic_id, db};
                Contracts.Data.EntityID ret = Executor.Run("SynergyServer.Entities.Forum","GetTopicCategory",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, data) 
                                          as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetTopicCategory, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Each lookup here is a separate Executor.Run call. Going from a post ID through
        /// GetForumTopicIDFromPost, GetTopicCategory, this method and GetForumProject costs four
        /// calls.
        /// </summary>
        public static Contracts.Data.EntityID GetCategoryForum(Contracts.Data.EntityID cat_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{cat_id, db};
                Contracts.Data.EntityID ret = Executor.Run("SynergyServer.Entities.Forum","GetCategoryForum",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase)}, data) 
                                          as Contracts.Data.EntityID;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::GetCategoryForum, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// query, limit_id and limit are forwarded unchanged; the query is neither trimmed nor
        /// checked, so an empty or null query reaches the scripted method as is. The result is a
        /// List&lt;ForumTopic&gt;, not posts.
        /// </summary>
        public static System.Collections.Generic.List<Contracts.Data.ForumTopic> SearchForums(string query, 
                                    Contracts.Data.EntityID user_id, Contracts.Data.EntityID limit_id,
                                    Contracts.Events.Forums.ForumSearchLimit limit, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{query, user_id, limit_id, limit, db};
                System.Collections.Generic.List<Contracts.Data.ForumTopic> ret = 
                        Executor.Run("SynergyServer.Entities.Forum","SearchForums",
                             new Type[] { typeof(string), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Events.Forums.ForumSearchLimit), 
                                          typeof(Contracts.Databases.IDatabase)}, data) 
                                          as System.Collections.Generic.List<Contracts.Data.ForumTopic>;
                return ret;
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::SearchForums, Error :-" + ex.Message);
            }
        }


        /// <summary>
        /// Explicit (bool) unboxing: a null result throws NullReferenceException, and an int 1
        /// throws InvalidCastException instead of counting as true. Both are caught and rethrown as
        /// System.Exception, so a missing result never reads as false.
        /// </summary>
        public static bool IsUserWatchingTopic(Contracts.Data.EntityID topic_id, Contracts.Data.EntityID user_id, 
                                     Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{topic_id, user_id, db};
                return (bool)Executor.Run("SynergyServer.Entities.Forum","IsUserWatchingTopic",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::IsUserWatchingTopic, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Same bool unboxing rules as IsUserWatchingTopic, keyed by forum_id.
        /// </summary>
        public static bool IsUserWatchingForum(Contracts.Data.EntityID forum_id, 
                                               Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, user_id, db};
                return (bool)Executor.Run("SynergyServer.Entities.Forum","IsUserWatchingForum",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::IsUserWatchingForum, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Forum, category and topic watch checks are three separate calls; nothing here combines
        /// them into one answer.
        /// </summary>
        public static bool IsUserWatchingCategory(Contracts.Data.EntityID cat_id, Contracts.Data.EntityID user_id, 
                                                  Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{cat_id, user_id, db};
                return (bool)Executor.Run("SynergyServer.Entities.Forum","IsUserWatchingCategory",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::IsUserWatchingCategory, Error :-" + ex.Message);
            }
        }


        /// <summary>
        /// Returns nothing. Confirming the watch took effect needs a separate IsUserWatchingTopic
        /// call.
        /// </summary>
        public static void WatchTopic(Contracts.Data.EntityID topic_id, Contracts.Data.EntityID user_id, 
                                      Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{topic_id, user_id, db};
                Executor.Run("SynergyServer.Entities.Forum","WatchTopic",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::WatchTopic, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Topic, forum and category watches each use their own method name, with arguments in the
        /// same order: target ID, user_id, db.
        /// </summary>
        public static void WatchForum(Contracts.Data.EntityID forum_id, Contracts.Data.EntityID user_id, 
                                      Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, user_id, db};
                Executor.Run("SynergyServer.Entities.Forum","WatchForum",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::WatchForum, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Like WatchTopic and WatchForum, nothing here checks for an existing watch before
        /// forwarding, so each repeat call is sent on.
        /// </summary>
        public static void WatchCategory(Contracts.Data.EntityID cat_id, Contracts.Data.EntityID user_id, 
                                         Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{cat_id, user_id, db};
                Executor.Run("SynergyServer.Entities.Forum","WatchCategory",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::WatchCategory, Error :-" + ex.Message);
            }
        }


        /// <summary>
        /// Counterpart to WatchTopic with the same argument order; the two scripted method names
        /// differ only in their StopWatching prefix.
        /// </summary>
        public static void StopWatchingTopic(Contracts.Data.EntityID topic_id, Contracts.Data.EntityID user_id, 
                                             Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{topic_id, user_id, db};
                Executor.Run("SynergyServer.Entities.Forum","StopWatchingTopic",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::StopWatchingTopic, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Same argument order as WatchCategory; the result of Run is discarded.
        /// </summary>
        public static void StopWatchingCategory(Contracts.Data.EntityID cat_id, 
                                                Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{cat_id, user_id, db};
                Executor.Run("SynergyServer.Entities.Forum","StopWatchingCategory",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::StopWatchingCategory, Error :-" + ex.Message);
            }
        }


        /// <summary>
        /// Last of the three StopWatching wrappers. Its catch message, like every other one here,
        /// names Forum:: and the method but none of the arguments.
        /// </summary>
        public static void StopWatchingForum(Contracts.Data.EntityID forum_id, 
                                             Contracts.Data.EntityID user_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object [] data = new object[]{forum_id, user_id, db};
                Executor.Run("SynergyServer.Entities.Forum","StopWatchingForum",
                             new Type[] { typeof(Contracts.Data.EntityID), typeof(Contracts.Data.EntityID), 
                                          typeof(Contracts.Databases.IDatabase)}, data);
            }
            catch(Exception ex)
            {
                throw new System.Exception("Unable to run scripted method Forum::StopWatchingForum, Error :-" + ex.Message);
            }
        }
    }
}
