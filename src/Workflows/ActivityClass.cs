using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Workflows
{
    /// <summary>
    /// Concrete instance of a workflow activity
    /// needs to be the base of any workflow activity in order for it to be found
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ActivityInstance
    {
        private Guid _guid = Guid.Empty;

        /// <summary>
        /// Instance of the activity - each instance can have different inputs from the workflow definition
        /// </summary>
        protected ActivityInstance(Guid guid)
        {
            // The id is fixed for the life of the instance.
            _guid = guid;
        }

        /// <summary>
        /// Performs the activity
        /// </summary>
        /// <param name="workflow_definition"></param>
        /// <param name="details"></param>
        /// <param name="script_inputs"></param>
        /// <param name="performer_id"></param>
        /// <param name="db">Handle to the db</param>
        /// <param name="error"></param>
        public abstract bool Perform(Workflow workflow_definition, IWorkflowInstanceDetails details, Dictionary<string, ScriptInput> script_inputs, EntityID performer_id, IDatabase db, out string error);

        /// <summary>
        /// List of supported inputs
        /// </summary>
        public abstract List<ScriptInput> GetInputs();
    
        public abstract WorkflowActivityInfo GetGeneralInfo();

        public Guid ID
        {
            get
            {
                return _guid;
            }
        }

        public virtual void Log(Workflow workflow_definition, string message, LogLevel level)
        {
            // GetGeneralInfo is called on every log. Example output: "Performing workflow activity
            // Copy in workflow Review - done".
            Entities.Server.LogMessage(String.Format("Performing workflow activity {0} in workflow {1} - {2}", GetGeneralInfo().activity_name, workflow_definition.workflow_name, message), level);
        }
    }
}
