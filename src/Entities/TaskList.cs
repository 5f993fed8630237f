using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Entities
{
	/// <summary>
	/// Wrapper class for TodoManagement.
	/// 
	/// </summary>
	
	[System.Reflection.Obfuscation( Exclude = true, ApplyToMembers = true )]
	public static class TaskList
	{
		/// <summary>
		/// Assigns tasks between entities.  Also, creates the assignment email.
		/// </summary>
		/// <param name="task_id"></param>
		/// <param name="assignee_id"></param>
		/// <param name="type"></param>
		/// <param name="assigner_id"></param>
		/// <param name="db"></param>
		public static void AssignTask( EntityID task_id, EntityID assignee_id, AssignedEntityType type, EntityID assigner_id, IDatabase db )
		{
			// Every wrapper in this class targets SynergyServer.Entities.Task, not TaskList, and
			// picks the scripted method by name plus the type array. Parameter order and types
			// here must therefore match that method exactly.
			try
			{
				object[] args = { task_id, assignee_id, type, assigner_id, db   };
				Executor.Run( "SynergyServer.Entities.Task", "AssignTask",
					new Type[] { typeof(EntityID), typeof(EntityID), typeof(AssignedEntityType), typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				// The rethrow keeps only the message, so the exception type becomes plain
				// Exception and the stack trace is lost. The "Task::" prefix names the scripted
				// type, not this class.
				throw new Exception( "Unable to run scripted method Task::AssignTask, Error :-" + e.Message);
			}
		}

		public static void AddChange( EntityID to_id, EntityID user_id, string change_message, IDatabase db )
		{
			try
			{
				object[] args = { to_id, user_id, change_message, db   };
				// to_id and user_id are both EntityID, so swapping them still matches the type
				// array and would not be caught here. Only position decides which is which.
				Executor.Run( "SynergyServer.Entities.Task", "AddChange",
					new Type[] { typeof(EntityID), typeof(EntityID), typeof(string), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::AddChange, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Indicates whether or not the specified entity has any depending items.
		/// </summary>
		/// <param name="id">The ID of the entity of interest.</param>
		/// <param name="db">The database reference to use.</param>
		/// <returns>Returns TRUE if the target entity has dependencies, FALSE if not.</returns>
		public static bool HasDependingItems( EntityID id, IDatabase db )
		{
			try
			{
				object[] args = { id, db   };
				// The unboxing cast throws on a null or non-bool result. That surfaces as the
				// wrapped exception, never as false.
				return (bool)Executor.Run( "SynergyServer.Entities.Task", "HasDependingItems",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::HasDependingItems, Error :-" + e.Message);
			}
		}

		public static void SubmitTask( TaskItem item, string change_message, EntityID user_id, IDatabase db )
		{
			try
			{
				object[] args = { item, change_message, user_id, db   };
				// SubmitTask passes the change message before the user id, while AddChange takes
				// the user id first. The two orders are not interchangeable.
				Executor.Run( "SynergyServer.Entities.Task", "SubmitTask",
					new Type[] { typeof(TaskItem), typeof(string), typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::SubmitTask, Error :-" + e.Message);
			}
		}

		public static TaskItem GetTask( EntityID id, bool get_children, bool get_history, IDatabase db )
		{
			try
			{
				object[] args = { id, get_children, get_history, db   };
				// get_children and get_history are forwarded unchanged. A null result or a result
				// of another type returns null.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTask",
					new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(IDatabase)}, args )  as  TaskItem;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTask, Error :-" + e.Message);
			}
		}

		public static bool IsStateInUse( EntityID state, IDatabase db )
		{
			try
			{
				object[] args = { state, db   };
				// The same bool unboxing rule applies as in HasDependingItems: a null result
				// throws instead of meaning "not in use".
				return (bool)Executor.Run( "SynergyServer.Entities.Task", "IsStateInUse",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::IsStateInUse, Error :-" + e.Message);
			}
		}

		public static List< AttributeInfo > GetTaskStateAttributes( EntityID state_id, bool get_initial_values, IDatabase db )
		{
			try
			{
				object[] args = { state_id, get_initial_values, db   };
				// Returns null, not an empty list, when the result is null or not exactly
				// List<AttributeInfo>.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskStateAttributes",
					new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase)}, args )  as  List< AttributeInfo >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskStateAttributes, Error :-" + e.Message);
			}
		}

		public static TaskState GetTaskState( EntityID state_id, IDatabase db )
		{
			try
			{
				object[] args = { state_id, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskState",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  TaskState;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskState, Error :-" + e.Message);
			}
		}

		public static List< TaskState > GetTaskStatesByEntityIDs( List< EntityID> state_ids, IDatabase db )
		{
			try
			{
				object[] args = { state_ids, db   };
				// The IDs go to the script as one list, and an empty or null list is not checked
				// here.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskStatesByEntityIDs",
					new Type[] { typeof(List< EntityID>), typeof(IDatabase)}, args )  as  List< TaskState >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskStatesByEntityIDs, Error :-" + e.Message);
			}
		}

		public static TaskState GetTaskStateByName( string name, EntityID task_type_id, IDatabase db )
		{
			try
			{
				object[] args = { name, task_type_id, db   };
				// Null is returned whenever the script yields nothing or something other than a
				// TaskState.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskStateByName",
					new Type[] { typeof(string), typeof(EntityID), typeof(IDatabase)}, args )  as  TaskState;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskStateByName, Error :-" + e.Message);
			}
		}

		public static void DeleteState( EntityID state, IDatabase db )
		{
			try
			{
				object[] args = { state, db   };
				Executor.Run( "SynergyServer.Entities.Task", "DeleteState",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::DeleteState, Error :-" + e.Message);
			}
		}

		public static EntityID CreateState( TaskState state, EntityID type_id, IDatabase db )
		{
			try
			{
				object[] args = { state, type_id, db   };
				// The new state's ID comes back as an EntityID. Any other result type gives null
				// rather than an error, so null here does not by itself mean the call failed.
				return Executor.Run( "SynergyServer.Entities.Task", "CreateState",
					new Type[] { typeof(TaskState), typeof(EntityID), typeof(IDatabase)}, args )  as  EntityID;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::CreateState, Error :-" + e.Message);
			}
		}

		public static void UpdateState( TaskState state, IDatabase db )
		{
			try
			{
				object[] args = { state, db   };
				Executor.Run( "SynergyServer.Entities.Task", "UpdateState",
					new Type[] { typeof(TaskState), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::UpdateState, Error :-" + e.Message);
			}
		}

		public static List< TaskState > GetTaskStates( EntityID task_type_id, IDatabase db )
		{
			try
			{
				object[] args = { task_type_id, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskStates",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< TaskState >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskStates, Error :-" + e.Message);
			}
		}

		public static List< EntityID> GetTaskStateIDs( EntityID task_type_id, IDatabase db )
		{
			try
			{
				object[] args = { task_type_id, db   };
				// This takes the same arguments as GetTaskStates but asks the script for IDs only.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskStateIDs",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskStateIDs, Error :-" + e.Message);
			}
		}

		public static List< EntityID> GetInitialStateIDs( EntityID task_type, IDatabase db )
		{
			try
			{
				object[] args = { task_type, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetInitialStateIDs",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetInitialStateIDs, Error :-" + e.Message);
			}
		}

		public static List< TaskState > GetInitialStates( EntityID task_type, IDatabase db )
		{
			try
			{
				object[] args = { task_type, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetInitialStates",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< TaskState >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetInitialStates, Error :-" + e.Message);
			}
		}

		public static List< TaskState > GetNextTaskStates( EntityID cur_state_id, IDatabase db )
		{
			try
			{
				object[] args = { cur_state_id, db   };
				// GetNextTaskStates and GetNextTaskStateIDs share their arguments and differ only
				// in the element type returned.
				return Executor.Run( "SynergyServer.Entities.Task", "GetNextTaskStates",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< TaskState >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetNextTaskStates, Error :-" + e.Message);
			}
		}

		public static List< EntityID> GetNextTaskStateIDs( EntityID cur_state_id, IDatabase db )
		{
			try
			{
				object[] args = { cur_state_id, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetNextTaskStateIDs",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetNextTaskStateIDs, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Returns the id of the entity that the specified to-do item is assigned to.
		/// </summary>
		/// <param name="todo_id">The ID of the to-do item of interest.</param>
		/// <param name="db">The database reference to use.</param>
		/// <param name="type">The the type of entity that this to-do item is assigned to will be placed here.</param>
		/// <returns>The ID of the entity that the specified to-do item is assigned to.</returns>
		public static EntityID GetAssignedEntityID( EntityID todo_id, IDatabase db, out AssignedEntityType type )
		{
			try
			{
				// The third slot is a placeholder for the out value. It must stay in the array so
				// the value can be read back after the call.
				object[] args = { todo_id, db, null   };
				object result = Executor.Run( "SynergyServer.Entities.Task", "GetAssignedEntityID",
					new Type[] { typeof(EntityID), typeof(IDatabase), typeof(AssignedEntityType).MakeByRefType()}, args );
				// This is read only after Run returns. If the slot is still null, this unboxing
				// throws and is wrapped below, so the method never returns with type unset.
				type = (AssignedEntityType)args[ 2 ];
				return result  as  EntityID;
			}
			catch ( Exception e)
			{
				// type is not assigned on this path, which C# allows because the method leaves by
				// throwing.
				throw new Exception( "Unable to run scripted method Task::GetAssignedEntityID, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Updates a tasks progress.  This function emails any other users assigned to the task or who are watching this item.
		/// </summary>
		/// <param name="to_do_id">The ID of the to-do item to update.</param>
		/// <param name="progress">The new percentage completed.</param>
		/// <param name="state_id">The ID of the state of the item.</param>
		/// <param name="db">The database reference to use.</param>
		public static void UpdateTaskProgress( EntityID to_do_id, int progress, EntityID state_id, IDatabase db )
		{
			try
			{
				object[] args = { to_do_id, progress, state_id, db   };
				// progress is passed as an int with no range check here.
				Executor.Run( "SynergyServer.Entities.Task", "UpdateTaskProgress",
					new Type[] { typeof(EntityID), typeof(int), typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::UpdateTaskProgress, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Updates an existing to-do item by creating a new version of the item with the new values.
		/// </summary>
		/// <param name="item">The to-do item to update.  It must contain a valid ID.</param>
		/// <param name="updated_by_id">The ID of the user performing the update.</param>
		/// <param name="update_order">Indicates whether or not to update the item's sequence number if the ParentToDoID changes.</param>
		/// <param name="db">The database reference to use.</param>
		public static void UpdateTask( TaskItem item, EntityID updated_by_id, bool update_order, IDatabase db )
		{
			try
			{
				object[] args = { item, updated_by_id, update_order, db   };
				// update_order goes through as given, and per the summary it only matters when the
				// parent changes.
				Executor.Run( "SynergyServer.Entities.Task", "UpdateTask",
					new Type[] { typeof(TaskItem), typeof(EntityID), typeof(bool), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::UpdateTask, Error :-" + e.Message);
			}
		}

		public static List< TaskItem> GetChildTasks( EntityID parent_id, bool open_only, IDatabase db )
		{
			try
			{
				object[] args = { parent_id, open_only, db   };
				// This overload and the one below share the script name GetChildTasks. Only the
				// type arrays tell them apart, so each array must stay in step with its own
				// argument list.
				return Executor.Run( "SynergyServer.Entities.Task", "GetChildTasks",
					new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase)}, args )  as  List< TaskItem>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetChildTasks, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Return all nested child tasks of a given parent Task ID
		/// </summary>
		/// <param name="parent_id">The ID of the parent task to query for.</param>
		/// <param name="open_only">If TRUE, returns only task items with a non-dead State.
		/// Otherwise, all matching task items are returned.</param>
		/// <param name="db">The database reference to use.</param>
		/// <param name="known_tasks">Task items that are already known.</param>
		/// <returns>A collection of all child items matching the specified criteria.</returns>
		public static List< TaskItem> GetChildTasks( EntityID parent_id, bool open_only, Dictionary< EntityID, TaskItem> known_tasks, IDatabase db )
		{
			try
			{
				object[] args = { parent_id, open_only, known_tasks, db   };
				// known_tasks sits between open_only and db, and the type array must keep that
				// position.
				return Executor.Run( "SynergyServer.Entities.Task", "GetChildTasks",
					new Type[] { typeof(EntityID), typeof(bool), typeof(Dictionary< EntityID, TaskItem>), typeof(IDatabase)}, args )  as  List< TaskItem>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetChildTasks, Error :-" + e.Message);
			}
		}

		public static EntityID ReplicateTask( EntityID new_project_id, EntityID task_id, EntityID new_parent_id, EntityID user_id, IDatabase db )
		{
			try
			{
				object[] args = { new_project_id, task_id, new_parent_id, user_id, db   };
				// new_project_id, task_id, new_parent_id and user_id are all EntityID, so the call
				// accepts them in any order. Only position decides which is which.
				return Executor.Run( "SynergyServer.Entities.Task", "ReplicateTask",
					new Type[] { typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(IDatabase)}, args )  as  EntityID;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::ReplicateTask, Error :-" + e.Message);
			}
		}

		public static EntityID ReplicateTask( EntityID new_project_id, EntityID task_id, string new_name, EntityID new_parent_id, EntityID user_id, IDatabase db )
		{
			try
			{
				object[] args = { new_project_id, task_id, new_name, new_parent_id, user_id, db   };
				// This overload adds new_name as a string in third place. The longer type array is
				// what selects it over the five-argument ReplicateTask.
				return Executor.Run( "SynergyServer.Entities.Task", "ReplicateTask",
					new Type[] { typeof(EntityID), typeof(EntityID), typeof(string), typeof(EntityID), typeof(EntityID), typeof(IDatabase)}, args )  as  EntityID;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::ReplicateTask, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Returns the ID of every To-Do Item associated with a specified project.
		/// </summary>
		/// <param name="project_id">The ID of the project to query for.</param>
		/// <param name="db">The database reference to use.</param>
		/// <returns>A collection containing the IDs of all matching To-Do items.</returns>
		public static List< EntityID> GetProjectTaskIDs( EntityID project_id, IDatabase db )
		{
			try
			{
				object[] args = { project_id, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetProjectTaskIDs",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetProjectTaskIDs, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Returns all To-Do Items associated with a specific project.
		/// </summary>
		/// <param name="project_id">The ID of the project to query for.</param>
		/// <param name="get_children">If TRUE, all children of the matching subject will also be returned,
		/// otherwise only the matching subject items will be returned.</param>
		/// <param name="open_only">If TRUE, all children of the matching subject will also be returned,
		/// otherwise only the matching subject items will be returned.</param>
		/// <param name="db">The database reference to use.</param>
		/// <returns>A collection of all matching To-Do items matching the specified criteria.</returns>
		public static List< TaskItem> GetProjectTasks( EntityID project_id, bool get_children, bool open_only, IDatabase db )
		{
			try
			{
				object[] args = { project_id, get_children, open_only, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetProjectTasks",
					new Type[] { typeof(EntityID), typeof(bool), typeof(bool), typeof(IDatabase)}, args )  as  List< TaskItem>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetProjectTasks, Error :-" + e.Message);
			}
		}

		public static List< TaskItem> SearchTasks( SearchQuery query, EntityID searcher_id, IDatabase db )
		{
			try
			{
				object[] args = { query, searcher_id, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "SearchTasks",
					new Type[] { typeof(SearchQuery), typeof(EntityID), typeof(IDatabase)}, args )  as  List< TaskItem>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::SearchTasks, Error :-" + e.Message);
			}
		}

		public static List< TaskSearchResultNode > SearchTaskTree( SearchQuery query, EntityID searcher_id, IDatabase db )
		{
			try
			{
				object[] args = { query, searcher_id, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "SearchTaskTree",
					new Type[] { typeof(SearchQuery), typeof(EntityID), typeof(IDatabase)}, args )  as  List< TaskSearchResultNode >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::SearchTaskTree, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Returns all of the To-Do Item reminders associated with a specific To-Do Item (and task_id).
		/// </summary>
		/// <param name="task_id">The ID of the remining to be retrieved.</param>
		/// <param name="user_id">The ID of the user requesting access to the reminders.</param>
		/// <param name="db">The database reference to use.</param>
		/// <returns>A collection of all reminders for the specified To-Do Item (and task id) owned by the specified user.</returns>
		public static List< TaskItemReminder > GetTaskReminders( EntityID task_id, EntityID user_id, IDatabase db )
		{
			try
			{
				object[] args = { task_id, user_id, db   };
				// This three-argument overload calls the same script name as the four-argument one
				// below; the type array alone decides which runs.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskReminders",
					new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase)}, args )  as  List< TaskItemReminder >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskReminders, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Returns all of the To-Do Item reminders associated with a specific To-Do Item (and task_id).  Although
		/// called get tasks, this function actually returns To-Do Item reminders, not TaskItems.
		/// </summary>
		/// <param name="task_id">The ID of the remining to be retrieved.</param>
		/// <param name="user_id">The ID of the user requesting access to the reminders.</param>
		/// <param name="db">The database reference to use.</param>
		/// <param name="include_deleted">indicates whether or not to include deleted records.</param>
		/// <returns>A collection of all reminders for the specified To-Do Item (and task id) owned by the specified user.</returns>
		public static List< TaskItemReminder > GetTaskReminders( EntityID task_id, EntityID user_id, IDatabase db, bool include_deleted )
		{
			try
			{
				object[] args = { task_id, user_id, db, include_deleted   };
				// Unlike most wrappers, db comes third and include_deleted last. The type array
				// follows that order, and this is what separates this overload from the one above.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskReminders",
					new Type[] { typeof(EntityID), typeof(EntityID), typeof(IDatabase), typeof(bool)}, args )  as  List< TaskItemReminder >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskReminders, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Sets a To-Do Item's reminder.
		/// </summary>
		/// <param name="task_id">The ID of the To-Do Item the reminder is for.</param>
		/// <param name="reminder_type">The type of reminder to be created.  See the SynergyServer.Data.ToDoReminderType data type.</param>
		/// <param name="delta">An offset value for the reminder.  This value is only valid under certain SynergyServer.Data.ToDoReminderType
		/// 'parent' types and is used (for example) to add a specific number of days to the reminder.  Under any other reminder type
		/// this value should be zero.</param>
		/// <param name="target_id">The ID of the entity that will recieve the reminder (usually a User ID, but may be EntityID.Empty as well).</param>
		/// <param name="target_type">The type of entity that will recieve the reminder (usually a EntityType.User, but may be EntityType.Empty as well).</param>
		/// <param name="creator_id">The ID of the user that is creating this reminder (must be user because reminders cannot be programmatically shared).</param>
		/// <param name="is_recurring">Indicates whether or not to continuously recreate this reminder after it expires.  Although this
		/// variable always works, it is probably a bad idea to use it with event syncing because the reminders will always be obsolete in the
		/// event log.</param>
		/// <param name="remind_even_after_start">The TRUE value is generally expected here.  When this variable is true, reminders will be sent
		/// (if reminder type = 'start') even after the To-Do item's planned begin / due date has passed.  When false, no emails will be sent
		/// after the item's planned begin / due date.</param>
		/// <param name="remind_even_after_finish">The TRUE value is generally expected here.  When this variable is true, reminders will be sent
		/// (if reminder type = 'finish') even after the To-Do item's planned end date has passed.  When false, no emails will be sent
		/// after the item's planned end date.</param>
		/// <param name="db">The database reference to use.</param>
		public static void SetTaskReminder( EntityID task_id, TaskReminderType reminder_type, int delta, EntityID target_id, EntityType target_type, EntityID creator_id, bool is_recurring, bool remind_even_after_start, bool remind_even_after_finish, IDatabase db )
		{
			try
			{
				object[] args = { task_id, reminder_type, delta, target_id, target_type, creator_id, is_recurring, remind_even_after_start, remind_even_after_finish, db   };
				// There are ten arguments, and args and the type array must list them in the same
				// order. Swapping any of the three trailing bools would still match and be misread
				// without error.
				Executor.Run( "SynergyServer.Entities.Task", "SetTaskReminder",
					new Type[] { typeof(EntityID), typeof(TaskReminderType), typeof(int), typeof(EntityID), typeof(EntityType), typeof(EntityID), typeof(bool), typeof(bool), typeof(bool), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::SetTaskReminder, Error :-" + e.Message);
			}
		}

		public static EntityID CreateTaskType( TaskType task_type, IDatabase db )
		{
			try
			{
				object[] args = { task_type, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "CreateTaskType",
					new Type[] { typeof(TaskType), typeof(IDatabase)}, args )  as  EntityID;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::CreateTaskType, Error :-" + e.Message);
			}
		}

		public static EntityID GetTaskTypeID( string name, IDatabase db )
		{
			try
			{
				object[] args = { name, db   };
				// Returns null whenever the result is not an EntityID.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskTypeID",
					new Type[] { typeof(string), typeof(IDatabase)}, args )  as  EntityID;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskTypeID, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Returns the task types listed in the database.
		/// </summary>
		/// <param name="get_attributes">Indicates whether or not to get the attributes of each type.</param>
		/// <param name="db">The database reference to use.</param>
		/// <returns>A collection of TaskType items.  The ID field of each returned type is set.</returns>
		public static List< TaskType > GetTaskTypes( bool get_attributes, IDatabase db )
		{
			try
			{
				object[] args = { get_attributes, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskTypes",
					new Type[] { typeof(bool), typeof(IDatabase)}, args )  as  List< TaskType >;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskTypes, Error :-" + e.Message);
			}
		}

		public static TaskType GetTaskType( EntityID type_id, bool get_attributes, IDatabase db )
		{
			try
			{
				object[] args = { type_id, get_attributes, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskType",
					new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase)}, args )  as  TaskType;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskType, Error :-" + e.Message);
			}
		}

		public static void SetTaskDependencies( EntityID task_id, List< EntityID> task_ids, IDatabase db )
		{
			try
			{
				object[] args = { task_id, task_ids, db   };
				Executor.Run( "SynergyServer.Entities.Task", "SetTaskDependencies",
					new Type[] { typeof(EntityID), typeof(List< EntityID>), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::SetTaskDependencies, Error :-" + e.Message);
			}
		}

		public static List< EntityID> GetDependencyIDs( EntityID task_id, IDatabase db )
		{
			try
			{
				object[] args = { task_id, db   };
				// GetDependencyIDs and GetDependingTaskIDs take the same argument and differ only
				// in the scripted method called, so the two are easy to mix up.
				return Executor.Run( "SynergyServer.Entities.Task", "GetDependencyIDs",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetDependencyIDs, Error :-" + e.Message);
			}
		}

		public static List< EntityID> GetDependingTaskIDs( EntityID task_id, IDatabase db )
		{
			try
			{
				object[] args = { task_id, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetDependingTaskIDs",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetDependingTaskIDs, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Gets a To-Do item's version number.
		/// </summary>
		/// <param name="task_id">The ID of the to-do item in question.</param>
		/// <param name="db">The database reference to use.</param>
		/// <returns>The version number of the specified to-do item.</returns>
		public static int GetTaskVersion( EntityID task_id, IDatabase db )
		{
			try
			{
				object[] args = { task_id, db   };
				// The (int) unboxing requires a boxed int. A boxed long or a null result throws
				// and is wrapped below.
				return (int)Executor.Run( "SynergyServer.Entities.Task", "GetTaskVersion",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskVersion, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Removes a To-Do item from the database.
		/// </summary>
		/// <param name="task_id">The ID of the To-Do item to remove.</param>
		/// <param name="db">The database reference to use.</param>
		public static void PurgeTask( EntityID task_id, IDatabase db )
		{
			try
			{
				object[] args = { task_id, db   };
				Executor.Run( "SynergyServer.Entities.Task", "PurgeTask",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::PurgeTask, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Returns the IDs of all To-Do Items that have changed after a specific date.
		/// </summary>
		/// <param name="project_id">The ID of the project to check for changes.</param>
		/// <param name="after_date">All of the changed items with an effective date on or after this date will be retuned</param>
		/// <param name="db">The database reference to use.</param>
		/// <returns>An enumerable list of all matching To-Do Item IDs.</returns>
		public static IEnumerable< EntityID> GetChangedTaskIDs( EntityID project_id, DateTime after_date, IDatabase db )
		{
			try
			{
				object[] args = { project_id, after_date, db   };
				// The result only has to be an IEnumerable<EntityID>, so any list or array of IDs
				// passes, and callers should not assume a List.
				return Executor.Run( "SynergyServer.Entities.Task", "GetChangedTaskIDs",
					new Type[] { typeof(EntityID), typeof(DateTime), typeof(IDatabase)}, args )  as  IEnumerable< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetChangedTaskIDs, Error :-" + e.Message);
			}
		}

		public static List< TaskItem> GetTasksByAssociatedFileID( EntityID file_id, IDatabase db )
		{
			try
			{
				object[] args = { file_id, db   };
				return Executor.Run( "SynergyServer.Entities.Task", "GetTasksByAssociatedFileID",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< TaskItem>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTasksByAssociatedFileID, Error :-" + e.Message);
			}
		}

		public static List< EntityID> GetTaskIDsByAssignedRole( EntityID role_id, IDatabase db )
		{
			try
			{
				object[] args = { role_id, db   };
				// Only IDs are returned here; GetTasksByAssociatedFileID returns full items.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskIDsByAssignedRole",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskIDsByAssignedRole, Error :-" + e.Message);
			}
		}

		public static List< EntityID> GetTaskIDsByAssociatedFileID( EntityID file_id, IDatabase db )
		{
			try
			{
				object[] args = { file_id, db   };
				// This takes the same argument as GetTasksByAssociatedFileID but returns IDs
				// rather than TaskItem objects.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskIDsByAssociatedFileID",
					new Type[] { typeof(EntityID), typeof(IDatabase)}, args )  as  List< EntityID>;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskIDsByAssociatedFileID, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Sends an email to all assignees and watchers of an updated item.
		/// </summary>
		/// <param name="item">The item that was changed.</param>
		/// <param name="change_desc">A description of what was changed.</param>
		/// <param name="changer_id">The ID of the user updating the item.</param>
		/// <param name="db">The database reference to use.</param>
		public static void SendUpdatedEmail( TaskItem item, string change_desc, EntityID changer_id, IDatabase db )
		{
			try
			{
				object[] args = { item, change_desc, changer_id, db   };
				Executor.Run( "SynergyServer.Entities.Task", "SendUpdatedEmail",
					new Type[] { typeof(TaskItem), typeof(string), typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::SendUpdatedEmail, Error :-" + e.Message);
			}
		}

		/// <summary>
		/// Sends an email to all assignees of a subject about which a task was just created.
		/// </summary>
		/// <param name="item">The task that was created.</param>
		/// <param name="creator_id">The ID of the user creating the task.</param>
		/// <param name="db">The database reference to use.</param>
		public static void SendCreatedEmail( TaskItem item, EntityID creator_id, IDatabase db )
		{
			try
			{
				object[] args = { item, creator_id, db   };
				Executor.Run( "SynergyServer.Entities.Task", "SendCreatedEmail",
					new Type[] { typeof(TaskItem), typeof(EntityID), typeof(IDatabase)}, args );
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::SendCreatedEmail, Error :-" + e.Message);
			}
		}

		public static EntityID GetTemplateTaskByName( string name, EntityID type_id, EntityID parent_id, IDatabase db )
		{
			try
			{
				object[] args = { name, type_id, parent_id, db   };
				// type_id and parent_id are both EntityID, so their order is not checked by the
				// type array.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTemplateTaskByName",
					new Type[] { typeof(string), typeof(EntityID), typeof(EntityID), typeof(IDatabase)}, args )  as  EntityID;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTemplateTaskByName, Error :-" + e.Message);
			}
		}

		public static EntityID GetTaskByName( string name, EntityID project_id, EntityID parent_id, IDatabase db )
		{
			try
			{
				object[] args = { name, project_id, parent_id, db   };
				// GetTaskByName takes project_id where GetTemplateTaskByName takes type_id. Both
				// forward parent_id third, and swapping the two EntityIDs would not be detected.
				return Executor.Run( "SynergyServer.Entities.Task", "GetTaskByName",
					new Type[] { typeof(string), typeof(EntityID), typeof(EntityID), typeof(IDatabase)}, args )  as  EntityID;
			}
			catch ( Exception e)
			{
				throw new Exception( "Unable to run scripted method Task::GetTaskByName, Error :-" + e.Message);
			}
		}
	}
}
