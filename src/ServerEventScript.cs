/*
 * Base class for server-side event hooks. Every hooked action on projects, task items, files,
 * folders and TD projects has a virtual Before method and a matching After method. Each receives
 * the action's details plus the database, the acting user, the client and client_event_id. Before
 * hooks get what is known before the action (names, parent ids, new attribute values), while After
 * hooks mostly get the resulting EntityID. Every default body ignores its inputs and returns a new
 * OperationResponse built from client_event_id, so a subclass overrides only the hooks it needs.
 */
using System.Collections.Generic;
using System.Linq;
using Contracts.Events.Projects;
using Contracts.Databases;
using Contracts.Data;
using Contracts.Responses;
using Contracts.ServiceContracts;

namespace SynergyServerScripting
{
    /// <summary>
    /// Called during certain server side actions,
    /// most 'Before' methods allow to cancel certain actions
    /// 
    /// 
    /// Also allows to modify certain actions.
    /// 
    /// The events returned from the 'Before' methods can be
    /// replaced with a custom event.
    /// 
    /// Try to minimise the work done here
    /// as this will slow server / client communication down.
    /// 
    /// Definetly do not call service methods from this class
    /// because the service will not have finished its work and
    /// this may result in weird results.
    /// 
    /// Any calls to service methods should be done through
    /// a service that outlives the entire client request and thus
    /// called in the 'After' methods
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ServerEventScript
    {
        /// <summary>
        /// The class has no fields, so nothing is set up here; every hook gets all it uses through
        /// its parameters.
        /// </summary>
        public ServerEventScript()
        {
        }

        /// <summary>
        /// The Before hook receives the CreateProjectEventData rather than a ProjectInfo. The
        /// ProjectInfo is only handed to OnAfterProjectCreated.
        /// </summary>
        public virtual OperationResponse OnBeforeProjectCreated(CreateProjectEventData event_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            // client_event_id is the only argument the default uses; it is wrapped in a new
            // OperationResponse on every call, and the same pattern repeats in every hook below.
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// Unlike most After hooks, this one gets a whole ProjectInfo instead of an EntityID.
        /// </summary>
        public virtual OperationResponse OnAfterProjectCreated(ProjectInfo project_info, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// The to-do creation and task edit hooks all receive the same TaskItem type before and
        /// after, so overrides can share code that reads it.
        /// </summary>
        public virtual OperationResponse OnBeforeCreateToDoItem(TaskItem item, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterCreateToDoItem(TaskItem item, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnBeforeEditTaskItem(TaskItem item, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterEditTaskItem(TaskItem item, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// The new file arrives as a string together with the target folder_id, not as an EntityID.
        /// OnAfterFileAdd receives the file_id instead, and both hooks get the same FileChangeData
        /// type.
        /// </summary>
        public virtual OperationResponse OnBeforeFileAdd(string file, EntityID folder_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFileAdd(EntityID file_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// Both check-in hooks receive the same uploading_file flag alongside file_id and
        /// FileChangeData, so an override can branch on it either before or after the check-in.
        /// </summary>
        public virtual OperationResponse OnBeforeFileCheckIn(EntityID file_id, bool uploading_file, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFileCheckIn(EntityID file_id, bool uploading_file, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }
      
        /// <summary>
        /// The delete, move and copy hooks share one signature: file_id, FileChangeData and the
        /// common trailing parameters.
        /// </summary>
        public virtual OperationResponse OnBeforeFileDelete (EntityID file_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFileDelete(EntityID file_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnBeforeFileMove(EntityID file_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFileMove(EntityID file_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnBeforeFileCopy(EntityID file_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFileCopy(EntityID file_id, FileChangeData change_data, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }
        
        /// <summary>
        /// Purge hooks take only file_id, with no FileChangeData, unlike delete, move and copy.
        /// </summary>
        public virtual OperationResponse OnBeforeFilePurge(EntityID file_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFilePurge(EntityID file_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// A folder to be added is described by folder_name, parent_id and parent_is_folder, which
        /// tells whether parent_id is a folder. The same extensions list is passed again to
        /// OnAfterFolderAdded together with the new folder_id.
        /// </summary>
        public virtual OperationResponse OnBeforeFolderAdded(string folder_name, EntityID parent_id, bool parent_is_folder, List<string> extensions, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFolderAdded(EntityID folder_id, List<string> extensions, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// The folder deletion and project edit hooks name their database parameter db instead of
        /// database. C# matches overrides by types and order, so either name works in a subclass.
        /// </summary>
        public virtual OperationResponse OnBeforeFolderDeleted(EntityID folder_id, IDatabase db, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// After deletion the folder is given as old_folder_id plus its parent project id, parent
        /// folder id and name, each passed as a separate value.
        /// </summary>
        public virtual OperationResponse OnAfterFolderDeleted(EntityID old_folder_id, EntityID parent_project_id, EntityID parent_folder_id, string folder_name, IDatabase db, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// Managed folder deletion has its own pair of hooks, separate from OnBeforeFolderDeleted
        /// and OnAfterFolderDeleted. Its After hook gets only folder_id, not the parent details.
        /// </summary>
        public virtual OperationResponse OnBeforeManagedFolderDeleted(EntityID folder_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterManagedFolderDeleted(EntityID folder_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// File check-out hooks take only file_id, with no FileChangeData, unlike the check-in
        /// hooks.
        /// </summary>
        public virtual OperationResponse OnBeforeFileCheckedout(EntityID file_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFileCheckedout(EntityID file_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// The attribute-change hooks for folders, projects and TD projects each pass the entity id
        /// and the same AttributeValueCollection to both their Before and After methods.
        /// </summary>
        public virtual OperationResponse OnBeforeFolderAttributeChange(EntityID folder_id, AttributeValueCollection attributes, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFolderAttributeChange(EntityID folder_id, AttributeValueCollection attributes, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnBeforeProjectAttributeChange(EntityID project_id, AttributeValueCollection attributes, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterProjectAttributeChange(EntityID project_id, AttributeValueCollection attributes, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// Project edits pass only project_id; nothing describing the edit itself reaches either
        /// hook.
        /// </summary>
        public virtual OperationResponse OnBeforeProjectEdited(EntityID project_id, IDatabase db, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterProjectEdited(EntityID project_id, IDatabase db, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnBeforeTDProjectAttributeChange(EntityID td_project_id, AttributeValueCollection attributes, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterTDProjectAttributeChange(EntityID td_project_id, AttributeValueCollection attributes, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }
        
        /// <summary>
        /// The TD project check-out and check-in pairs are not adjacent: OnAfterTDProjectCheckedIn
        /// and OnAfterTDProjectCheckedOut follow the creation hooks. All four take only
        /// td_project_id.
        /// </summary>
        public virtual OperationResponse OnBeforeTDProjectCheckedOut(EntityID td_project_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnBeforeTDProjectCheckedIn(EntityID td_project_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// A new TD project is described by name, parent_id, parent_is_folder, a TDProjectVersion
        /// and its initial attribute list. OnAfterTDProjectCreated then receives only the new
        /// td_project_id.
        /// </summary>
        public virtual OperationResponse OnBeforeTDProjectCreated(string name, EntityID parent_id, bool parent_is_folder, TDProjectVersion version, List<AttributeInfo> attribs, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterTDProjectCreated(EntityID td_project_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterTDProjectCheckedIn(EntityID td_project_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterTDProjectCheckedOut(EntityID td_project_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        /// <summary>
        /// Folder check-out and check-in hooks, like the TD project ones, take only folder_id
        /// besides the common trailing parameters.
        /// </summary>
        public virtual OperationResponse OnBeforeFolderCheckedOut(EntityID folder_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnBeforeFolderCheckedIn(EntityID folder_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFolderCheckedIn(EntityID folder_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }

        public virtual OperationResponse OnAfterFolderCheckedOut(EntityID folder_id, IDatabase database, EntityID user_id, IClient client, long client_event_id)
        {
            return new OperationResponse(client_event_id);
        }
    }
}
