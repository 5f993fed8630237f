/*
 * Base for workflow conditions identified by a GUID that subclasses pass to the constructor. The
 * subclass's protected Check decides whether the condition passes. The public Check calls it and,
 * when it succeeds, inverts the result if the condition is negated. Subclasses also describe their
 * inputs and general information for the workflow.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Workflows
{
    [ Obfuscation( Exclude = true, ApplyToMembers = true ) ]
    public abstract class ConditionInstance
    {   
        public Guid ID { get { return _guid; } }

        /// <summary>
        /// Returns false when the condition could not be evaluated, with the reason in error. On
        /// true, passed holds the outcome.
        /// </summary>
        protected abstract bool Check(
            IWorkflowInstanceDetails details, 
            Dictionary<string, ScriptInput> script_inputs, 
            EntityID performer_id, 
            IDatabase db, 
            out bool passed, 
            out string error);

        public bool Check(
            IWorkflowInstanceDetails details, 
            Dictionary<string, ScriptInput> script_inputs, 
            EntityID performer_id, 
            bool is_not,
            IDatabase db, 
            out bool passed,
            out string error)
        {
            // When evaluation fails, passed is returned exactly as the subclass set it, without
            // negation.
            if(!Check(details, script_inputs, performer_id, db, out passed, out error))
                return false;

            // Negation applies only to a successful evaluation: an inner passed of true with
            // is_not set gives false.
            if(is_not)
                passed = !passed;

            return true;
        }

        public abstract List<ScriptInput> GetInputs();
        public abstract WorkflowConditionInfo GetGeneralInfo();

        protected ConditionInstance(Guid guid) { _guid = guid; }
        
        private Guid _guid;
    }
}
