/*
 * Gives the rest of the server one static call per project operation and routes every call through
 * Executor.Run instead of doing the work here. Each method packs its parameters into an object
 * array in declared order and builds a matching Type array describing the signature. It passes
 * both to Run, together with a fixed target type string and its own method name. Reference results
 * come back through an as cast, which yields null on a type mismatch, while bool and
 * RoleAccessType results use a direct cast. Any exception is caught and rethrown as a plain
 * Exception whose message names the method. The class holds no state; the one method with out
 * parameters reads them back from the argument array after the call.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;

//This file was automatically generated and its contents will be overwritten every time the source scripts are built.

namespace SynergyServerScripting.Entities
{
    /// <summary>
    /// The class declares no fields, so nothing is shared between calls on this side. Overloads
    /// with the same name send the same method name string and differ only in their argument arrays
    /// and the Type arrays that describe them.
    /// </summary>
    [System.Reflection.Obfuscation( Exclude = true, ApplyToMembers = true )]
	public static class Project
	{
		///===============================================================
		///                      Method: GetChangedProjects
		///===============================================================
		public static List<EntityID> GetChangedProjects( DateTime updated_date , IDatabase db ) {
			// Both the Run call and the cast of its result sit inside this try, so a failure in
			// either one reaches the catch below and comes out as the wrapper exception.
			try {
				// Arguments are boxed into object slots in declared order, and DateTime, being a
				// value type, is boxed here. Slot i must describe the same parameter as entry i of
				// the Type array on the next line, or the call describes a different signature.
				object[] args = new object[]{ updated_date , db  };
				// The Type array states the declared parameter types apart from the runtime
				// values, so a null argument still has a declared type. The as cast returns null
				// when the result is not a List<EntityID>, which means a null return covers both a
				// null result and a result of any other type.
				return Executor.Run("SynergyServer.Entities.Project", "GetChangedProjects", new Type[]{ typeof( DateTime ) , typeof( IDatabase )  }, args ) as List<EntityID>;
				
			} catch( Exception ex ) {
				// Only ex.Message is carried into the new text. A caught message "timeout" becomes
				// "Unable to run scripted method Project::GetChangedProjects, Error :-timeout".
				// The caught exception is not set as InnerException, and the thrown type is the
				// base Exception, so callers can tell failures apart only by message.
				throw new Exception( "Unable to run scripted method Project::GetChangedProjects, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: AttachAttributeToProject
		///===============================================================
		public static void AttachAttributeToProject( EntityID project_id , EntityID attribute_id , bool optional , bool read_only , IDatabase db ) {
			try {
				// optional and read_only are both bool and are boxed in that order. Swapping them
				// at a call site compiles without any warning, and the Type array cannot detect it
				// either.
				object[] args = new object[]{ project_id , attribute_id , optional , read_only , db  };
				// This void wrapper ignores whatever Run returns, so success is signalled only by
				// the absence of an exception.
				Executor.Run("SynergyServer.Entities.Project", "AttachAttributeToProject", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( bool ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				// The message names AttachAttributeToProject but not which of the three overloads
				// failed, so the text alone does not show which argument count was used.
				throw new Exception( "Unable to run scripted method Project::AttachAttributeToProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: AttachAttributeToProject
		///===============================================================
		public static void AttachAttributeToProject( EntityID project_id , EntityID attribute_id , bool optional , bool read_only , int order , long constraint_id , IDatabase db ) {
			try {
				// order is boxed as an int and constraint_id as a long, even when the caller
				// writes an int literal such as 0. The declared long parameter converts the
				// literal before boxing, so the values match the typeof(int) and typeof(long)
				// entries on the next line.
				object[] args = new object[]{ project_id , attribute_id , optional , read_only , order , constraint_id , db  };
				// This Type array has seven entries and the previous overload's has five. The
				// method name string is identical, so the parameter list is what separates the two
				// targets.
				Executor.Run("SynergyServer.Entities.Project", "AttachAttributeToProject", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( bool ) , typeof( bool ) , typeof( int ) , typeof( long ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::AttachAttributeToProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: AttachAttributeToProject
		///===============================================================
		public static void AttachAttributeToProject( EntityID project_id , EntityID attribute_id , bool optional , bool read_only , int order , long constraint_id , bool reprompt_on_change , IDatabase db ) {
			try {
				// reprompt_on_change goes in just before db, so db stays last as in the other two
				// overloads. Moving a call up from the seven-parameter form means adding one bool
				// right before db.
				object[] args = new object[]{ project_id , attribute_id , optional , read_only , order , constraint_id , reprompt_on_change , db  };
				// The added typeof(bool) sits at index 6 to match the slot of reprompt_on_change
				// in args.
				Executor.Run("SynergyServer.Entities.Project", "AttachAttributeToProject", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( bool ) , typeof( bool ) , typeof( int ) , typeof( long ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::AttachAttributeToProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetSystemProjectAttributes
		///===============================================================
		public static List<AttributeInfo> GetSystemProjectAttributes( bool get_initial , IDatabase db ) {
			try {
				// Besides db, get_initial is the only input, so this signature takes no project
				// ID.
				object[] args = new object[]{ get_initial , db  };
				// The as cast checks the full generic type. A List<object> holding AttributeInfo
				// items, for example, would still come back as null rather than raising an error.
				return Executor.Run("SynergyServer.Entities.Project", "GetSystemProjectAttributes", new Type[]{ typeof( bool ) , typeof( IDatabase )  }, args ) as List<AttributeInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetSystemProjectAttributes, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectFileAttributeExtensions
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="project_id"></param> Project ID who's attribute's extensions are to be retrieved
		/// <param name="attrib_id"></param> File attribute ID to check project against
		/// <param name="db"></param> Database
		/// <returns></returns> File extensions in the IN
		public static List<string> GetProjectFileAttributeExtensions( EntityID project_id , EntityID attrib_id , IDatabase db ) {
			try {
				// project_id and attrib_id are both EntityID, so passing them in the wrong order
				// compiles, and both matching Type entries are typeof(EntityID), so the swap
				// cannot be detected here.
				object[] args = new object[]{ project_id , attrib_id , db  };
				// The result is typed as List<string>, and a mismatch yields null rather than an
				// empty list. Callers should therefore check for null before looking up
				// extensions.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectFileAttributeExtensions", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase )  }, args ) as List<string>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectFileAttributeExtensions, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectFileAttributesAndExtensions
		///===============================================================
		public static Dictionary<AttributeInfo, List<string>> GetProjectFileAttributesAndExtensions( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The cast target is the exact type Dictionary<AttributeInfo, List<string>>. A
				// dictionary built with another value type, such as string[] in place of
				// List<string>, yields null. Lookups in the result depend on AttributeInfo's own
				// equality and hash code.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectFileAttributesAndExtensions", new Type[]{ typeof( EntityID ) , typeof( IDatabase )  }, args ) as Dictionary<AttributeInfo, List<string> >;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectFileAttributesAndExtensions, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectFileAttributes
		///===============================================================
		/// <summary>
		/// Returns all file attributes on the project.
		/// </summary>
		/// <param name="project_id"></param>
		/// <param name="ext"></param>Extension that these file attributes should work on.  null value will be returned as if * extension was entered
		/// <param name="get_initial"></param>Should the initial or final setting for the attribute be returned
		/// <param name="db"></param>Database
		/// <returns></returns>
		public static List<AttributeInfo> GetProjectFileAttributes( EntityID project_id , string ext , bool get_initial , IDatabase db ) {
			try {
				// ext goes through unchanged, including null. No trimming, lower-casing or dot
				// handling happens in this wrapper.
				object[] args = new object[]{ project_id , ext , get_initial , db  };
				// The Type array declares typeof(string) for ext, so a null ext still describes
				// the same four-parameter signature.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectFileAttributes", new Type[]{ typeof( EntityID ) , typeof( string ) , typeof( bool ) , typeof( IDatabase )  }, args ) as List<AttributeInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectFileAttributes, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectFileChangeAttributes
		///===============================================================
		public static List<AttributeInfo> GetProjectFileChangeAttributes( EntityID project_id , bool get_initial , IDatabase db ) {
			try {
				// This signature takes the same project and get_initial inputs as the file
				// attribute lookup above but no extension argument.
				object[] args = new object[]{ project_id , get_initial , db  };
				// As with the other attribute lists, a null return can mean a null result or a
				// list of a different element type.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectFileChangeAttributes", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( IDatabase )  }, args ) as List<AttributeInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectFileChangeAttributes, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SetSystemProjectAttribute
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="attribute"></param>Attribute to be set.  If it has an ID the attribute will be modified otherwise a new attribute will be created.
		/// <param name="user_id"></param>User responsible for the change
		/// <param name="db"></param>Database
		public static void SetSystemProjectAttribute( AttributeInfo attribute , EntityID user_id , IDatabase db ) {
			try {
				// Nothing is read back from args after the call, so any value the called method
				// writes into the array is not returned to the caller.
				// GetChangedProjectAttributes, by contrast, reads slots 3 and 4 back.
				object[] args = new object[]{ attribute , user_id , db  };
				// The Type array lists AttributeInfo, EntityID, IDatabase, which matches the order
				// of the args array on the line above.
				Executor.Run("SynergyServer.Entities.Project", "SetSystemProjectAttribute", new Type[]{ typeof( AttributeInfo ) , typeof( EntityID ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SetSystemProjectAttribute, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: RemoveSystemProjectAttribute
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="attrib_id"></param>Attribute to be deleted
		/// <param name="user_id"></param>User responsible for the change
		/// <param name="db"></param>Database
		public static void RemoveSystemProjectAttribute( EntityID attrib_id , EntityID user_id , IDatabase db ) {
			try {
				// attrib_id comes before user_id, and because both are EntityID the Type array
				// cannot catch a call that swaps them.
				object[] args = new object[]{ attrib_id , user_id , db  };
				// The same argument layout as the Set method above, except that the first slot
				// holds an ID rather than an AttributeInfo.
				Executor.Run("SynergyServer.Entities.Project", "RemoveSystemProjectAttribute", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::RemoveSystemProjectAttribute, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: MatchTemplate
		///===============================================================
		/// <summary>
		/// Uses the template based rules in the database to find the highest precedence match and returns the template
		/// </summary>
		/// <param name="attributes"></param>
		/// <param name="user_id"></param>
		/// <param name="db"></param>
		/// <returns></returns>
		public static ProjectTemplate MatchTemplate( AttributeValueCollection attributes , EntityID user_id , IDatabase db ) {
			try {
				// attributes is passed as a single AttributeValueCollection object in slot 0
				// rather than being spread into separate arguments.
				object[] args = new object[]{ attributes , user_id , db  };
				// A null result from the as cast covers both a null from Run and a result of
				// another type, so callers need a null check before using the template.
				return Executor.Run("SynergyServer.Entities.Project", "MatchTemplate", new Type[]{ typeof( AttributeValueCollection ) , typeof( EntityID ) , typeof( IDatabase )  }, args ) as ProjectTemplate;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::MatchTemplate, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetParentProjectID
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="project_id"></param>Project ID to get the parent of
		/// <param name="db"></param>Database
		/// <returns></returns>Parent project ID
		public static EntityID GetParentProjectID( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The as cast compiles only because EntityID is a reference or nullable type, so
				// null is a possible return. The wrapper gives no way to tell a null result from a
				// type mismatch.
				return Executor.Run("SynergyServer.Entities.Project", "GetParentProjectID", new Type[]{ typeof( EntityID ) , typeof( IDatabase )  }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetParentProjectID, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetSubProjectIDs
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="project_id"></param>Project ID to get the children ID for
		/// <param name="db"></param>Database
		/// <returns></returns>IDs of child projects
		public static List<EntityID> GetSubProjectIDs( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The child IDs come back as a List<EntityID>, and a mismatch yields null rather
				// than an empty list.
				return Executor.Run("SynergyServer.Entities.Project", "GetSubProjectIDs", new Type[]{ typeof( EntityID ) , typeof( IDatabase )  }, args ) as List<EntityID>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetSubProjectIDs, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetAllUserAccess
		///===============================================================
		public static List<UserAccessInfo> GetAllUserAccess( EntityID project_id , IDatabase db ) {
			try {
				// The three access lookups that follow send identical Type arrays (EntityID,
				// IDatabase). Only the method name string and the cast target differ between them.
				object[] args = new object[]{ project_id , db  };
				// The element type is UserAccessInfo. A list typed for the role or group info
				// types would not pass this cast and would yield null.
				return Executor.Run("SynergyServer.Entities.Project", "GetAllUserAccess", new Type[]{ typeof( EntityID ) , typeof( IDatabase )  }, args ) as List<UserAccessInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetAllUserAccess, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetAllRoleAccess
		///===============================================================
		public static List<RoleAccessInfo> GetAllRoleAccess( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The cast target is List<RoleAccessInfo>, and the arguments are the same as in
				// the user and group variants.
				return Executor.Run("SynergyServer.Entities.Project", "GetAllRoleAccess", new Type[]{ typeof( EntityID ) , typeof( IDatabase )  }, args ) as List<RoleAccessInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetAllRoleAccess, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetAllGroupAccess
		///===============================================================
		public static List<GroupAccessInfo> GetAllGroupAccess( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The cast target is List<GroupAccessInfo>, and as with its siblings, a mismatched
				// type gives null rather than an exception.
				return Executor.Run("SynergyServer.Entities.Project", "GetAllGroupAccess", new Type[]{ typeof( EntityID ) , typeof( IDatabase )  }, args ) as List<GroupAccessInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetAllGroupAccess, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectCategories
		///===============================================================
		public static List<EntityID> GetProjectCategories( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The category IDs come back as plain EntityID values. These are the same kind of
				// ID that the add and remove calls below take as category_id.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectCategories", new Type[]{ typeof( EntityID ) , typeof( IDatabase )  }, args ) as List<EntityID>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectCategories, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: AddProjectToCategory
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="project_id"></param> Guid of the project
		/// <param name="category_id"></param> Guid of the atribute value.
		/// <param name="db"></param>
		public static void AddProjectToCategory( EntityID project_id , EntityID category_id , IDatabase db ) {
			try {
				// The add and remove methods use the same two-EntityID argument layout, so only
				// the method name string on the next line decides which operation runs.
				object[] args = new object[]{ project_id , category_id , db  };
				Executor.Run("SynergyServer.Entities.Project", "AddProjectToCategory", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::AddProjectToCategory, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: RemoveProjectFromCategory
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="project_id"></param> Guid of the project
		/// <param name="category_id"></param> Guid of the atribute value.
		/// <param name="db"></param>
		public static void RemoveProjectFromCategory( EntityID project_id , EntityID category_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , category_id , db  };
				// The argument array and Type array are the same as in AddProjectToCategory; only
				// the method name changes.
				Executor.Run("SynergyServer.Entities.Project", "RemoveProjectFromCategory", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::RemoveProjectFromCategory, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: InheritsFromParent
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="project_id"></param>Project ID to test against its parent
		/// <param name="db"></param>Database
		/// <returns></returns>True if the project inherits from its parent
		public static  bool InheritsFromParent( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// (bool) here is an unboxing cast. A null result throws NullReferenceException,
				// and a boxed value of another type, even an int 1, throws InvalidCastException.
				// Both are caught below and rethrown with this method's name.
				return (bool)Executor.Run("SynergyServer.Entities.Project", "InheritsFromParent", new Type[]{ typeof( EntityID ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::InheritsFromParent, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetUserAccess
		///===============================================================
		/// <summary>
		/// Returns the access type for the users in question
		/// </summary>
		/// <param name="project_id"></param>Guid of the project
		/// <param name="user_id"></param>Guid of the user
		/// <param name="db"></param>Database
		/// <returns></returns>
		public static  RoleAccessType GetUserAccess( EntityID project_id , EntityID user_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , user_id , db  };
				// The direct cast, rather than as, means a result of an unexpected type throws
				// inside the try and is reported through the catch, instead of quietly yielding a
				// default.
				return (RoleAccessType)Executor.Run("SynergyServer.Entities.Project", "GetUserAccess", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetUserAccess, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetUserAccess
		///===============================================================
		/// <summary>
		/// Work out what permissions the user has for a project given the users group and project associations
		/// </summary>
		/// <param name="project_id"></param>Project ID to retrieve the user access for
		/// <param name="user_id"></param>User to test permissions for
		/// <param name="groups"></param>Group IDs for target user
		/// <param name="project_roles"></param>Project IDs that target user has roles on
		/// <param name="db"></param>Database instance
		/// <returns></returns>
		public static  RoleAccessType GetUserAccess( EntityID project_id , EntityID user_id , List<EntityID> groups , List<EntityID> project_roles , IDatabase db ) {
			try {
				// groups and project_roles let a caller supply memberships it already holds. The
				// three-parameter overload above takes only the two IDs.
				object[] args = new object[]{ project_id , user_id , groups , project_roles , db  };
				// The Type array declares typeof(List<EntityID>) twice, in slots 2 and 3, so it
				// describes this overload and not the three-parameter one.
				return (RoleAccessType)Executor.Run("SynergyServer.Entities.Project", "GetUserAccess", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( List<EntityID> ) , typeof( List<EntityID> ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetUserAccess, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetGroupAccess
		///===============================================================
		public static  RoleAccessType GetGroupAccess( EntityID project_id , EntityID group_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , group_id , db  };
				// group_id takes the slot where GetUserAccess puts user_id, and the result goes
				// through the same RoleAccessType cast.
				return (RoleAccessType)Executor.Run("SynergyServer.Entities.Project", "GetGroupAccess", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetGroupAccess, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: CanUserAccess
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="user_id"></param>User UUID to test access for
		/// <param name="project_id"></param>Project UUID to test access against
		/// <param name="check_parents"></param>
		/// <param name="db"></param>Database
		/// <returns></returns>True if the user has at least read access, false otherwise
		public static  bool CanUserAccess( EntityID user_id , EntityID project_id , bool check_parents , IDatabase db ) {
			try {
				// The order here is user_id first and project_id second, which is the reverse of
				// GetUserAccess. Both are EntityID, so mixing up the two conventions compiles
				// silently.
				object[] args = new object[]{ user_id , project_id , check_parents , db  };
				// check_parents travels as a boxed bool, and the bool result is unboxed. A null or
				// non-bool result throws inside the try and is reported through the catch.
				return (bool)Executor.Run("SynergyServer.Entities.Project", "CanUserAccess", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( bool ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::CanUserAccess, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectIDFromPath
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="project_path"></param>Path to the project.  This path does not contain a file name.
		/// <param name="all_parts_are_projects"></param>If true, assume that every part of the path is a project Path must be root-relative e.g /path/to/project cannot be C:/path/to/project
		/// <param name="db"></param>Database instance
		/// <returns></returns>ID of the project, or null if it could not be found
		public static  EntityID GetProjectIDFromPath( string project_path , bool all_parts_are_projects , IDatabase db ) {
			try {
				// project_path goes through as given. This wrapper does no path checks or
				// separator changes.
				object[] args = new object[]{ project_path , all_parts_are_projects , db  };
				// A null return is documented as not found, but the as cast also gives null for a
				// result of another type, so the two cases look the same to the caller.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectIDFromPath", new Type[]{ typeof( string ) , typeof( bool ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectIDFromPath, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectOwnerID
		///===============================================================
		/// <summary>
		/// Returns the UUID of the users that owns the project, or else null.
		/// </summary>
		/// <param name="project_id"></param>
		/// <param name="db"></param>
		/// <returns></returns>
		public static  EntityID GetProjectOwnerID( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The owner comes back as an EntityID through as, so a project with no owner and a
				// type mismatch both arrive as null.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectOwnerID", new Type[]{ typeof( EntityID ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectOwnerID, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: Index
		///===============================================================
		public static void Index( EntityID project_id , bool index_folders , bool index_attributes , bool recursive_index , IDatabase db ) {
			try {
				// In this overload the fourth bool is recursive_index. In the next overload the
				// fourth bool becomes index_files and recursive_index moves to fifth. So Index(id,
				// true, true, false, db) means no recursion here, while Index(id, true, true,
				// false, true, db) means no files but recursion.
				object[] args = new object[]{ project_id , index_folders , index_attributes , recursive_index , db  };
				Executor.Run("SynergyServer.Entities.Project", "Index", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::Index, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: Index
		///===============================================================
		public static void Index( EntityID project_id , bool index_folders , bool index_attributes , bool index_files , bool recursive_index , IDatabase db ) {
			try {
				// The Type array grows to four bools. The extra typeof(bool) at index 4 goes with
				// recursive_index, now in slot 4 of args.
				object[] args = new object[]{ project_id , index_folders , index_attributes , index_files , recursive_index , db  };
				Executor.Run("SynergyServer.Entities.Project", "Index", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::Index, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: Index
		///===============================================================
		public static void Index( EntityID project_id , bool index_folders , bool index_attributes , bool index_files , bool recursive_index , bool index_now , IDatabase db ) {
			try {
				// index_now is added as the sixth slot, just before db, so the earlier bools keep
				// the same positions as in the six-parameter overload.
				object[] args = new object[]{ project_id , index_folders , index_attributes , index_files , recursive_index , index_now , db  };
				Executor.Run("SynergyServer.Entities.Project", "Index", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::Index, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: Index
		///===============================================================
		public static void Index( ProjectInfo info , bool index_folders , bool index_attributes , bool index_files , bool recursive_index , bool index_now , IDatabase db ) {
			try {
				// The first slot holds a ProjectInfo instead of an EntityID. typeof(ProjectInfo)
				// is the only entry that differs from the previous overload's Type array.
				object[] args = new object[]{ info , index_folders , index_attributes , index_files , recursive_index , index_now , db  };
				Executor.Run("SynergyServer.Entities.Project", "Index", new Type[]{ typeof( ProjectInfo ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::Index, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: CreateProject
		///===============================================================
		public static  EntityID CreateProject( ServerID server_id , string project_name , string proj_desc , EntityID parent_project_id , byte [] cover_image , EntityID user_id , IDatabase db ) {
			try {
				// cover_image is a byte array and is passed as a single reference in slot 4, not
				// spread into elements.
				object[] args = new object[]{ server_id , project_name , proj_desc , parent_project_id , cover_image , user_id , db  };
				// typeof(byte[]) in the Type array matches the cover_image slot. The new project's
				// ID comes back through an as cast to EntityID, so null is a possible return.
				return Executor.Run("SynergyServer.Entities.Project", "CreateProject", new Type[]{ typeof( ServerID ) , typeof( string ) , typeof( string ) , typeof( EntityID ) , typeof( byte[] ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::CreateProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetVisibleTDProjects
		///===============================================================
		public static  List<EntityID> GetVisibleTDProjects( EntityID project_id , EntityID user_id , TDConnectionContext context , IDatabase db ) {
			try {
				// context is the only TDConnectionContext argument in this class, and it sits
				// between user_id and db.
				object[] args = new object[]{ project_id , user_id , context , db  };
				// The visible IDs return as a List<EntityID>, with null on a mismatch.
				return Executor.Run("SynergyServer.Entities.Project", "GetVisibleTDProjects", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( TDConnectionContext ) , typeof( IDatabase ) }, args ) as List<EntityID>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetVisibleTDProjects, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: ReplicateProject
		///===============================================================
		public static  EntityID ReplicateProject( EntityID proj_id , EntityID new_project_parent_id , EntityID user_id , IDatabase db , Contracts.ServiceContracts.IClient client ) {
			try {
				// Here client follows db, unlike most methods in this class where db is last. The
				// Type array ends with typeof(Contracts.ServiceContracts.IClient) to match.
				object[] args = new object[]{ proj_id , new_project_parent_id , user_id , db , client  };
				// IClient is written with its full namespace because the using directives import
				// only Contracts.Data and Contracts.Databases from that namespace.
				return Executor.Run("SynergyServer.Entities.Project", "ReplicateProject", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) , typeof( Contracts.ServiceContracts.IClient ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::ReplicateProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: ReplicateProject
		///===============================================================
		public static  EntityID ReplicateProject( string new_name , string new_description , long rule_set_id , EntityID proj_id , EntityID new_project_parent_id , EntityID user_id , IDatabase db , Contracts.ServiceContracts.IClient client ) {
			try {
				// rule_set_id is a long, so an int literal passed by the caller is converted
				// before boxing and matches the typeof(long) entry in slot 2.
				object[] args = new object[]{ new_name , new_description , rule_set_id , proj_id , new_project_parent_id , user_id , db , client  };
				// Three EntityID slots, 3 to 5, follow the name and description, so proj_id,
				// new_project_parent_id and user_id cannot be told apart by type if they are
				// swapped.
				return Executor.Run("SynergyServer.Entities.Project", "ReplicateProject", new Type[]{ typeof( string ) , typeof( string ) , typeof( long ) , typeof( EntityID ) , typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) , typeof( Contracts.ServiceContracts.IClient ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::ReplicateProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SearchProjects
		///===============================================================
		public static  List<ProjectInfo> SearchProjects( SearchQuery query , EntityID user_id , IDatabase db ) {
			try {
				object[] args = new object[]{ query , user_id , db  };
				// The result is a list of full ProjectInfo objects rather than IDs, and null is
				// returned if the result is of another type.
				return Executor.Run("SynergyServer.Entities.Project", "SearchProjects", new Type[]{ typeof( SearchQuery ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as List<ProjectInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SearchProjects, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SetProjectAttributeValue
		///===============================================================
		public static  bool SetProjectAttributeValue( EntityID project , AttributeInfo info , IDatabase db ) {
			try {
				object[] args = new object[]{ project , info , db  };
				// The bool result is unboxed, so a missing or non-bool result surfaces as the
				// wrapper exception rather than as false.
				return (bool)Executor.Run("SynergyServer.Entities.Project", "SetProjectAttributeValue", new Type[]{ typeof( EntityID ) , typeof( AttributeInfo ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SetProjectAttributeValue, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: HasProjectAttribute
		///===============================================================
		public static  bool HasProjectAttribute( EntityID project_id , EntityID attrib_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , attrib_id , db  };
				// A false answer and a failed call are kept apart: false is returned normally,
				// while a failure throws.
				return (bool)Executor.Run("SynergyServer.Entities.Project", "HasProjectAttribute", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::HasProjectAttribute, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SetProjectAttribute
		///===============================================================
		public static void SetProjectAttribute( EntityID project , AttributeInfo attrib , EntityID user_id , IDatabase db ) {
			try {
				// Unlike SetProjectAttributeValue, this method takes a user_id, returns nothing,
				// and reports trouble only by throwing.
				object[] args = new object[]{ project , attrib , user_id , db  };
				Executor.Run("SynergyServer.Entities.Project", "SetProjectAttribute", new Type[]{ typeof( EntityID ) , typeof( AttributeInfo ) , typeof( EntityID ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SetProjectAttribute, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetLocationFromURIPath
		///===============================================================
		public static  Contracts.Responses.ConnectToURIResponse GetLocationFromURIPath( string uri_path , EntityID start_project_id , EntityID user_id , IDatabase db ) {
			try {
				object[] args = new object[]{ uri_path , start_project_id , user_id , db  };
				// ConnectToURIResponse is written with its full namespace because
				// Contracts.Responses is not among the using directives.
				return Executor.Run("SynergyServer.Entities.Project", "GetLocationFromURIPath", new Type[]{ typeof( string ) , typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as Contracts.Responses.ConnectToURIResponse;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetLocationFromURIPath, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetTDProjectID
		///===============================================================
		public static  EntityID GetTDProjectID( string name , EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ name , project_id , db  };
				// name comes first and is typed string, and project_id comes second. The Type
				// array matches that order.
				return Executor.Run("SynergyServer.Entities.Project", "GetTDProjectID", new Type[]{ typeof( string ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetTDProjectID, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: DoesProjectHaveIssuedFiles
		///===============================================================
		public static  bool DoesProjectHaveIssuedFiles( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The unboxing cast turns a null result into an exception, so this method returns
				// only true or false from a successful call.
				return (bool)Executor.Run("SynergyServer.Entities.Project", "DoesProjectHaveIssuedFiles", new Type[]{ typeof( EntityID ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::DoesProjectHaveIssuedFiles, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetTemplateIDForProject
		///===============================================================
		public static  EntityID GetTemplateIDForProject( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// The template ID comes back through as, so a project without a template and a
				// mismatched result both read as null.
				return Executor.Run("SynergyServer.Entities.Project", "GetTemplateIDForProject", new Type[]{ typeof( EntityID ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetTemplateIDForProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetSourceProjectID
		///===============================================================
		public static  EntityID GetSourceProjectID( EntityID id , IDatabase db ) {
			try {
				object[] args = new object[]{ id , db  };
				// The single ID parameter is named id, but it is passed in the same slot and with
				// the same typeof(EntityID) entry as project_id in the other lookups.
				return Executor.Run("SynergyServer.Entities.Project", "GetSourceProjectID", new Type[]{ typeof( EntityID ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetSourceProjectID, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetEntityPath
		///===============================================================
		public static  Queue<EntityPathPart> GetEntityPath( EntityID id , EntityID user_id , IDatabase db ) {
			try {
				object[] args = new object[]{ id , user_id , db  };
				// The path parts arrive in a Queue, so a consumer that dequeues reads them in the
				// order the called method enqueued them.
				return Executor.Run("SynergyServer.Entities.Project", "GetEntityPath", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as Queue<EntityPathPart>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetEntityPath, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SetProjectDashboardHeader
		///===============================================================
		public static void SetProjectDashboardHeader( EntityID project_id , string header , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , header , db  };
				// header is a single string slot, and null is passed through as is under the
				// declared typeof(string).
				Executor.Run("SynergyServer.Entities.Project", "SetProjectDashboardHeader", new Type[]{ typeof( EntityID ) , typeof( string ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SetProjectDashboardHeader, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectDashboardHeader
		///===============================================================
		public static  Tuple<string, DashBoardDefinitionType> GetProjectDashboardHeader( EntityID project_id , bool check_system , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , check_system , db  };
				// The cast targets the exact Tuple<string, DashBoardDefinitionType>. Any other
				// pairing of types yields null, so callers should check for null before reading
				// Item1 or Item2.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectDashboardHeader", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( IDatabase ) }, args ) as Tuple<string, DashBoardDefinitionType>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectDashboardHeader, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectDashboardHeader
		///===============================================================
		public static  Tuple<string, DashBoardDefinitionType> GetProjectDashboardHeader( EntityID project_id , bool check_system , bool resolve_gadgets , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , check_system , resolve_gadgets , db  };
				// resolve_gadgets is the extra bool at index 2. It turns the Type array into four
				// entries, which separates this overload from the three-parameter one above.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectDashboardHeader", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( bool ) , typeof( IDatabase ) }, args ) as Tuple<string, DashBoardDefinitionType>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectDashboardHeader, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetDefaultDashboardHeader
		///===============================================================
		public static  string GetDefaultDashboardHeader( IDatabase db ) {
			try {
				object[] args = new object[]{ db  };
				// The args and Type arrays each hold exactly one element, db, because this call
				// takes no project.
				return Executor.Run("SynergyServer.Entities.Project", "GetDefaultDashboardHeader", new Type[]{ typeof( IDatabase ) }, args ) as string;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetDefaultDashboardHeader, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: ProcessDashboardHTML
		///===============================================================
		/// <summary>
		/// 
		/// </summary>
		/// <param name="project_id"></param>
		/// <param name="dashboard"></param>
		/// <param name="resolve_gadgets"></param>If true, gadget source will be inserted in place of the gadget tag.
		/// <param name="db"></param>
		/// <returns></returns>
		public static  string ProcessDashboardHTML( EntityID project_id , string dashboard , bool resolve_gadgets , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , dashboard , resolve_gadgets , db  };
				// dashboard travels as a string and the processed text returns through as string,
				// so a non-string result becomes null.
				return Executor.Run("SynergyServer.Entities.Project", "ProcessDashboardHTML", new Type[]{ typeof( EntityID ) , typeof( string ) , typeof( bool ) , typeof( IDatabase ) }, args ) as string;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::ProcessDashboardHTML, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: RegenAllFilePreviews
		///===============================================================
		public static void RegenAllFilePreviews( EntityID project_id , bool recursive , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , recursive , db  };
				// recursive is the only option, so this call has no separate switches for folders
				// or files.
				Executor.Run("SynergyServer.Entities.Project", "RegenAllFilePreviews", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::RegenAllFilePreviews, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: ExportProjectFileStructure
		///===============================================================
		public static void ExportProjectFileStructure( ProjectInfo info , bool recursive , bool all_file_versions , bool include_deleted_files , string parent_dir , EntityID user_id , IDatabase db , Contracts.ServiceContracts.IClient client ) {
			try {
				// The three bools come in the order recursive, all_file_versions,
				// include_deleted_files. They are all bool, so a misordered call still compiles.
				object[] args = new object[]{ info , recursive , all_file_versions , include_deleted_files , parent_dir , user_id , db , client  };
				// The Type array again ends with db followed by IClient, matching the eight-slot
				// args array.
				Executor.Run("SynergyServer.Entities.Project", "ExportProjectFileStructure", new Type[]{ typeof( ProjectInfo ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( string ) , typeof( EntityID ) , typeof( IDatabase ) , typeof( Contracts.ServiceContracts.IClient )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::ExportProjectFileStructure, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: FindProjectByAttribute
		///===============================================================
		public static  EntityID FindProjectByAttribute( EntityID attribute_id , object attrib_val , IDatabase db ) {
			try {
				// attrib_val is declared object, so any value, such as a boxed int 5 or a string,
				// fits in slot 1, while the Type array always states typeof(object).
				object[] args = new object[]{ attribute_id , attrib_val , db  };
				// With three arguments this overload is chosen, so a caller that means the user_id
				// overload but leaves out attrib_val would have an EntityID bound to attrib_val
				// instead.
				return Executor.Run("SynergyServer.Entities.Project", "FindProjectByAttribute", new Type[]{ typeof( EntityID ) , typeof( object ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::FindProjectByAttribute, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: FindProjectByAttribute
		///===============================================================
		/// <summary>
		/// WARNING:- This function tests the value in search_display_value and NOT atrib_value.
		/// </summary>
		/// <param name="attribute_id"></param>
		/// <param name="user_id"></param>
		/// <param name="attrib_val"></param>
		/// <param name="db"></param>
		/// <returns></returns>
		public static  EntityID FindProjectByAttribute( EntityID attribute_id , EntityID user_id , object attrib_val , IDatabase db ) {
			try {
				// user_id takes slot 1 and attrib_val moves to slot 2, so the two overloads place
				// the value at different indexes.
				object[] args = new object[]{ attribute_id , user_id , attrib_val , db  };
				// The Type array's typeof(EntityID), typeof(EntityID), typeof(object) prefix is
				// what separates this signature from the three-parameter one.
				return Executor.Run("SynergyServer.Entities.Project", "FindProjectByAttribute", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( object ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::FindProjectByAttribute, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: PurgeProject
		///===============================================================
		public static void PurgeProject( EntityID project_id , EntityID user_id , IDatabase db , Contracts.ServiceContracts.IClient client ) {
			try {
				// Like ReplicateProject, this passes client after db, and the Type array ends with
				// the IClient type.
				object[] args = new object[]{ project_id , user_id , db , client  };
				Executor.Run("SynergyServer.Entities.Project", "PurgeProject", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) , typeof( Contracts.ServiceContracts.IClient )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::PurgeProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SetStandardSearchAttributes
		///===============================================================
		/// <summary>
		/// Set the attributes that the server should publish to search providers
		/// </summary>
		/// <param name="attribs"></param>
		public static void SetStandardSearchAttributes( List<EntityID> attribs , IDatabase db ) {
			try {
				// attribs is passed as one List<EntityID> reference in slot 0, described by
				// typeof(List<EntityID>).
				object[] args = new object[]{ attribs , db  };
				Executor.Run("SynergyServer.Entities.Project", "SetStandardSearchAttributes", new Type[]{ typeof( List<EntityID> ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SetStandardSearchAttributes, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SetProjectDisplayAttributes
		///===============================================================
		public static void SetProjectDisplayAttributes( List<EntityID> attribs , IDatabase db ) {
			try {
				object[] args = new object[]{ attribs , db  };
				// The same layout as SetStandardSearchAttributes; only the method name string
				// picks the other setting.
				Executor.Run("SynergyServer.Entities.Project", "SetProjectDisplayAttributes", new Type[]{ typeof( List<EntityID> ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SetProjectDisplayAttributes, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetStandardSearchAttributes
		///===============================================================
		public static  List<AttributeInfo> GetStandardSearchAttributes( IDatabase db ) {
			try {
				object[] args = new object[]{ db  };
				// The getter returns AttributeInfo objects, while its setter above takes only
				// EntityIDs, so the element types of the two directions differ.
				return Executor.Run("SynergyServer.Entities.Project", "GetStandardSearchAttributes", new Type[]{ typeof( IDatabase ) }, args ) as List<AttributeInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetStandardSearchAttributes, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectDisplayAttributes
		///===============================================================
		public static  List<AttributeInfo> GetProjectDisplayAttributes( IDatabase db ) {
			try {
				object[] args = new object[]{ db  };
				// A single db slot and a List<AttributeInfo> cast mirror
				// GetStandardSearchAttributes; only the method name differs.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectDisplayAttributes", new Type[]{ typeof( IDatabase ) }, args ) as List<AttributeInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectDisplayAttributes, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetChangedProjectAttributes
		///===============================================================
		public static void GetChangedProjectAttributes( EntityID project_id , DateTime date , IDatabase db , out List<AttributeInfo> changed_attribs , out List<EntityID> deleted_attribs ) {
			try {
				// Slots 3 and 4 start as null placeholders for the out parameters. Their indexes
				// must match the two by-ref entries at the end of the Type array.
				object[] args = new object[]{ project_id , date , db , null , null  };
				// MakeByRefType turns List<AttributeInfo> into List<AttributeInfo>&, which is how
				// reflection describes an out or ref parameter. Without it, the array would
				// describe two ordinary value parameters.
				Executor.Run("SynergyServer.Entities.Project", "GetChangedProjectAttributes", new Type[]{ typeof( EntityID ) , typeof( DateTime ) , typeof( IDatabase ) , typeof( List<AttributeInfo> ).MakeByRefType() , typeof( List<EntityID> ).MakeByRefType()  }, args );
				// The out values are read back from the same args array after Run returns, so the
				// called method is expected to write them into slots 3 and 4. If a slot is still
				// null or holds another type, the as cast sets the out variable to null.
				changed_attribs = args[ 3 ] as List<AttributeInfo>;
				// deleted_attribs is filled from slot 4 in the same way, so each out list can be
				// null on its own, independently of the other.
				deleted_attribs = args[ 4 ] as List<EntityID>;
				
			} catch( Exception ex ) {
				// Throwing leaves both out parameters unassigned, which the language allows
				// because the method does not return normally.
				throw new Exception( "Unable to run scripted method Project::GetChangedProjectAttributes, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: HasProjectChanged
		///===============================================================
		public static  bool HasProjectChanged( EntityID project_id , DateTime date , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , date , db  };
				// date is boxed as a DateTime, and the bool result is unboxed. A null result
				// throws inside the try rather than counting as unchanged.
				return (bool)Executor.Run("SynergyServer.Entities.Project", "HasProjectChanged", new Type[]{ typeof( EntityID ) , typeof( DateTime ) , typeof( IDatabase ) }, args );

			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::HasProjectChanged, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetChangedFolderIDs
		///===============================================================
		public static  List<EntityID> GetChangedFolderIDs( EntityID project_id , EntityID user_id , DateTime date , IDatabase db ) {
			try {
				// The parameter order is project_id, user_id, date, which differs from
				// HasProjectChanged, where date directly follows project_id.
				object[] args = new object[]{ project_id , user_id , date , db  };
				return Executor.Run("SynergyServer.Entities.Project", "GetChangedFolderIDs", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( DateTime ) , typeof( IDatabase ) }, args ) as List<EntityID>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetChangedFolderIDs, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectName
		///===============================================================
		public static  string GetProjectName( EntityID project_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , db  };
				// A non-string result becomes null through the as cast, the same outcome as a null
				// name.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectName", new Type[]{ typeof( EntityID ) , typeof( IDatabase ) }, args ) as string;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectName, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectAttributeValue
		///===============================================================
		public static  AttributeValue GetProjectAttributeValue( EntityID project_id , string attrib_name , IDatabase db ) {
			try {
				// This overload takes the attribute by name as a string; the overload below takes
				// it by EntityID. typeof(string) versus typeof(EntityID) in slot 1 separates them.
				object[] args = new object[]{ project_id , attrib_name , db  };
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectAttributeValue", new Type[]{ typeof( EntityID ) , typeof( string ) , typeof( IDatabase ) }, args ) as AttributeValue;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectAttributeValue, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectAttributeValue
		///===============================================================
		public static  AttributeValue GetProjectAttributeValue( EntityID project_id , EntityID attrib_id , IDatabase db ) {
			try {
				// The same AttributeValue cast as the name-based overload, so both report a
				// mismatch as null.
				object[] args = new object[]{ project_id , attrib_id , db  };
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectAttributeValue", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as AttributeValue;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectAttributeValue, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: FindAttributesByName
		///===============================================================
		public static  List<AttributeInfo> FindAttributesByName( string name , IDatabase db ) {
			try {
				// The lookup takes only a name and db, with no project, and returns a
				// List<AttributeInfo> or null.
				object[] args = new object[]{ name , db  };
				return Executor.Run("SynergyServer.Entities.Project", "FindAttributesByName", new Type[]{ typeof( string ) , typeof( IDatabase ) }, args ) as List<AttributeInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::FindAttributesByName, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectID
		///===============================================================
		public static  EntityID GetProjectID( string name , EntityID parent_id , IDatabase db ) {
			try {
				// name is looked up under parent_id. Both are passed unchanged, with the string
				// first.
				object[] args = new object[]{ name , parent_id , db  };
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectID", new Type[]{ typeof( string ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as EntityID;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectID, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetPathToProject
		///===============================================================
		public static  string GetPathToProject( EntityID id , IDatabase db ) {
			try {
				object[] args = new object[]{ id , db  };
				// The path comes back as a string through as, so a non-string result reads as
				// null.
				return Executor.Run("SynergyServer.Entities.Project", "GetPathToProject", new Type[]{ typeof( EntityID ) , typeof( IDatabase ) }, args ) as string;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetPathToProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectCoverImage
		///===============================================================
		public static  byte[] GetProjectCoverImage( EntityID id , IDatabase db ) {
			try {
				object[] args = new object[]{ id , db  };
				// The image bytes come back through as byte[], so a result of another type, even a
				// List<byte>, yields null.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectCoverImage", new Type[]{ typeof( EntityID ) , typeof( IDatabase ) }, args ) as byte[];
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectCoverImage, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: UpdateProjectInfo
		///===============================================================
		public static void UpdateProjectInfo( EntityID project_id , string name , string description , bool inherit_permissions , bool display_parent , bool inherits_file_naming_rules , IDatabase db ) {
			try {
				// The three bools come in the order inherit_permissions, display_parent,
				// inherits_file_naming_rules. A misordered call compiles because all three are
				// bool.
				object[] args = new object[]{ project_id , name , description , inherit_permissions , display_parent , inherits_file_naming_rules , db  };
				Executor.Run("SynergyServer.Entities.Project", "UpdateProjectInfo", new Type[]{ typeof( EntityID ) , typeof( string ) , typeof( string ) , typeof( bool ) , typeof( bool ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::UpdateProjectInfo, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: UpdateProjectInfo
		///===============================================================
		public static void UpdateProjectInfo( EntityID project_id , string name , string description , bool inherit_permissions , IDatabase db ) {
			try {
				// The shorter overload sends only inherit_permissions among the bools. The
				// five-entry Type array separates it from the seven-entry one above.
				object[] args = new object[]{ project_id , name , description , inherit_permissions , db  };
				Executor.Run("SynergyServer.Entities.Project", "UpdateProjectInfo", new Type[]{ typeof( EntityID ) , typeof( string ) , typeof( string ) , typeof( bool ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::UpdateProjectInfo, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: RenameProject
		///===============================================================
		public static void RenameProject( EntityID project_id , string name , IDatabase db ) {
			try {
				// name is passed as given, and the only result is success or an exception.
				object[] args = new object[]{ project_id , name , db  };
				Executor.Run("SynergyServer.Entities.Project", "RenameProject", new Type[]{ typeof( EntityID ) , typeof( string ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::RenameProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SubmitProject
		///===============================================================
		public static void SubmitProject( ProjectInfo project , EntityID user_id , IDatabase db ) {
			try {
				// The whole ProjectInfo goes in slot 0, followed by user_id and db.
				object[] args = new object[]{ project , user_id , db  };
				Executor.Run("SynergyServer.Entities.Project", "SubmitProject", new Type[]{ typeof( ProjectInfo ) , typeof( EntityID ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SubmitProject, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: SetProjectRootFolder
		///===============================================================
		public static void SetProjectRootFolder( EntityID project_id , EntityID folder_id , IDatabase db ) {
			try {
				// project_id and folder_id are both EntityID, so their order is kept only by
				// position.
				object[] args = new object[]{ project_id , folder_id , db  };
				Executor.Run("SynergyServer.Entities.Project", "SetProjectRootFolder", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::SetProjectRootFolder, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: AssignUserAccess
		///===============================================================
		public static void AssignUserAccess( EntityID project_id , EntityID user_id , RoleAccessType access , EntityID changed_by_id , IDatabase db ) {
			try {
				// access is a RoleAccessType in slot 2, between the user being granted and
				// changed_by_id. The two EntityIDs around it can be swapped without a compile
				// error.
				object[] args = new object[]{ project_id , user_id , access , changed_by_id , db  };
				// typeof(RoleAccessType) at index 2 matches the slot of access.
				Executor.Run("SynergyServer.Entities.Project", "AssignUserAccess", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( RoleAccessType ) , typeof( EntityID ) , typeof( IDatabase )  }, args );
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::AssignUserAccess, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjects
		///===============================================================
		public static  List<EntityID> GetProjects( EntityID project_id , bool vis_only , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , vis_only , db  };
				// vis_only is a bool at index 1, and the result is a list of IDs rather than
				// ProjectInfo objects.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjects", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( IDatabase ) }, args ) as List<EntityID>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjects, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetFileList
		///===============================================================
		public static  List<FileInfo> GetFileList( EntityID project_id , EntityID user_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , user_id , db  };
				// System.IO is not imported, so FileInfo here resolves through the listed using
				// directives or the enclosing namespace, not to System.IO.FileInfo.
				return Executor.Run("SynergyServer.Entities.Project", "GetFileList", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as List<FileInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetFileList, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetVisibleProjects
		///===============================================================
		public static  List<ProjectInfo> GetVisibleProjects( EntityID project_id , EntityID user_id , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , user_id , db  };
				// This overload sends two EntityIDs and db. The next one inserts
				// include_attributes before db.
				return Executor.Run("SynergyServer.Entities.Project", "GetVisibleProjects", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( IDatabase ) }, args ) as List<ProjectInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetVisibleProjects, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetVisibleProjects
		///===============================================================
		public static  List<ProjectInfo> GetVisibleProjects( EntityID project_id , EntityID user_id , bool include_attributes , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , user_id , include_attributes , db  };
				// include_attributes at index 2 is what separates this signature from the
				// three-parameter overload above.
				return Executor.Run("SynergyServer.Entities.Project", "GetVisibleProjects", new Type[]{ typeof( EntityID ) , typeof( EntityID ) , typeof( bool ) , typeof( IDatabase ) }, args ) as List<ProjectInfo>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetVisibleProjects, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectInfo
		///===============================================================
		public static  ProjectInfo GetProjectInfo( EntityID project_id , bool retrieve_attributes , IDatabase db ) {
			try {
				object[] args = new object[]{ project_id , retrieve_attributes , db  };
				// retrieve_attributes sits at index 1. The ProjectInfo result is null if the call
				// returns something of another type.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectInfo", new Type[]{ typeof( EntityID ) , typeof( bool ) , typeof( IDatabase ) }, args ) as ProjectInfo;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectInfo, Error :-" + ex.Message );
			}
		} 
		
		///===============================================================
		///                      Method: GetProjectAttributeValues
		///===============================================================
		public static  Dictionary<EntityID, List<Tuple<EntityID,AttributeValue>>> GetProjectAttributeValues( HashSet<EntityID> project_ids , HashSet<EntityID> attribute_ids , IDatabase db ) {
			try {
				// Both inputs are HashSets, so duplicate IDs, judged by EntityID's own equality,
				// are collapsed before the call.
				object[] args = new object[]{ project_ids , attribute_ids , db  };
				// The cast target is Dictionary<EntityID, List<Tuple<EntityID,AttributeValue>>>.
				// Any difference in the nested type arguments yields null, not a partial result.
				return Executor.Run("SynergyServer.Entities.Project", "GetProjectAttributeValues", new Type[]{ typeof( HashSet<EntityID> ) , typeof( HashSet<EntityID> ) , typeof( IDatabase ) }, args ) as Dictionary<EntityID, List<Tuple<EntityID,AttributeValue>>>;
				
			} catch( Exception ex ) {
				throw new Exception( "Unable to run scripted method Project::GetProjectAttributeValues, Error :-" + ex.Message );
			}
		} 
		
	}
}
