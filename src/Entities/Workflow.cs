/*
 * Forwards workflow calls through Executor.Run to two remote types. The first seven methods go to
 * SynergyServer.Workflows.WorkflowHelper, and the last four to SynergyServer.Entities.Workflow.
 * Each wrapper builds an object array in the order of its Type array, and the two methods with out
 * parameters leave null placeholders in that array and read them back after the call. Reference
 * results are converted with as, which gives null on a null or mismatched return, while the two
 * bool results are unboxed and throw on null. Every failure is rethrown as a plain Exception
 * naming the remote method.
 */
using Contracts;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Expressions.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class Workflow
    {
        /// <summary>
        /// Returns the callee's string, or null if it returns null or a non-string, and details and
        /// engine are passed through untouched.
        /// </summary>
        public static string ProcessInputForVariables(string input, IWorkflowInstanceDetails details, PropertyExpressionEngine engine, IDatabase db)
        {
            try
            {
                object[] args = { input, details, engine, db };
                object retval = Executor.Run("SynergyServer.Workflows.WorkflowHelper", "ProcessInputForVariables", new Type[] { typeof(string), typeof(IWorkflowInstanceDetails), typeof(PropertyExpressionEngine), typeof(IDatabase) }, args);
                return retval as string;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method WorkflowHelper::ProcessInputForVariables, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The bool comes from the call's return value, while the two names come from args[2] and
        /// args[3] after the call.
        /// </summary>
        public static bool GetWorkflowTransitionNames(Contracts.Data.Workflow w, EntityID transition_id, out string from, out string to)
        {
            try
            {
                // Slots 2 and 3 start as null and stand for the out strings, because the code
                // relies on Executor.Run writing the by-ref results back into this same array.
                object[] args = { w, transition_id, null, null };
                object retval = Executor.Run("SynergyServer.Workflows.WorkflowHelper", "GetWorkflowTransitionNames", new Type[] { typeof(Contracts.Data.Workflow), typeof(EntityID), typeof(string).MakeByRefType(), typeof(string).MakeByRefType() }, args);
                // as string leaves from or to as null if the callee left that slot null or put a
                // non-string there.
                from = args[2] as string;
                to = args[3] as string;
                // This unbox runs after both out values are assigned, and a null result throws
                // here inside the try, so it is wrapped.
                return (bool)retval;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method WorkflowHelper::GetWorkflowTransitionNames, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// EntityID must be a reference type to be the target of as, so any null or other result
        /// returns null.
        /// </summary>
        public static EntityID GetTaskFromInput(IWorkflowInstanceDetails details, string input_value, EntityID performer_id, PropertyExpressionEngine engine, IDatabase db)
        {
            try
            {
                object[] args = { details, input_value, performer_id, engine, db };
                object retval = Executor.Run("SynergyServer.Workflows.WorkflowHelper", "GetTaskFromInput", new Type[] { typeof(IWorkflowInstanceDetails), typeof(string), typeof(EntityID), typeof(PropertyExpressionEngine), typeof(IDatabase) }, args);
                return retval as EntityID;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method WorkflowHelper::GetTaskFromInput, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The callee must itself return a HashSet&lt;EntityID&gt;, because a List or other
        /// collection holding the same ids gives null here instead of being converted.
        /// </summary>
        public static HashSet<EntityID> GetFilesFromInput(IWorkflowInstanceDetails details, EntityID project_id, string input_value, EntityID performer_id, PropertyExpressionEngine engine, IDatabase db)
        {
            try
            {
                object[] args = { details, project_id, input_value, performer_id, engine, db };
                object retval = Executor.Run("SynergyServer.Workflows.WorkflowHelper", "GetFilesFromInput", new Type[] { typeof(IWorkflowInstanceDetails), typeof(EntityID), typeof(string), typeof(EntityID), typeof(PropertyExpressionEngine), typeof(IDatabase) }, args);
                return retval as HashSet<EntityID>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method WorkflowHelper::GetFilesFromInput, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// found_id is read from args[5] with as, so a wrong type becomes null, while found_type is
        /// read from args[6] with a direct cast, so a wrong type throws and is wrapped.
        /// </summary>
        public static bool GetEntityFromPath(string path, EntityID performer_id, IWorkflowInstanceDetails details, PropertyExpressionEngine engine, IDatabase db, out EntityID found_id, out EntityType found_type)
        {
            try
            {
                // The two trailing null slots line up with the two MakeByRefType entries at the
                // end of the Type array, and the read-back indexes 5 and 6 depend on that
                // position.
                object[] args = { path, performer_id, details, engine, db, null, null };
                object retval = Executor.Run("SynergyServer.Workflows.WorkflowHelper", "GetEntityFromPath", new Type[] { typeof(string), typeof(EntityID), typeof(IWorkflowInstanceDetails), typeof(PropertyExpressionEngine), typeof(IDatabase), typeof(EntityID).MakeByRefType(), typeof(EntityType).MakeByRefType() }, args);
                found_id = args[5] as EntityID;
                found_type = (EntityType)args[6];
                return (bool)retval;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method WorkflowHelper::GetEntityFromPath, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// A null or non-list result comes back as null, not as an empty list.
        /// </summary>
        public static List<ContactInfo> ResolveContacts(ContactScriptInput input, IWorkflowInstanceDetails details, IDatabase db)
        {
            try
            {
                object[] args = { input, details, db };
                object retval = Executor.Run("SynergyServer.Workflows.WorkflowHelper", "ResolveContacts", new Type[] { typeof(ContactScriptInput), typeof(IWorkflowInstanceDetails), typeof(IDatabase) }, args);
                return retval as List<ContactInfo>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method WorkflowHelper::ResolveContacts, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// Returns the callee's AttributeValueCollection, or null on a null or differently typed
        /// result.
        /// </summary>
        public static AttributeValueCollection ProcessAttributeInput(IWorkflowInstanceDetails details, AttributesScriptInput attrib_input, PropertyExpressionEngine engine, IDatabase db)
        {
            try
            {
                object[] args = { details, attrib_input, engine, db };
                object retval = Executor.Run("SynergyServer.Workflows.WorkflowHelper", "ProcessAttributeInput", new Type[] { typeof(IWorkflowInstanceDetails), typeof(AttributesScriptInput), typeof(PropertyExpressionEngine), typeof(IDatabase) }, args);
                return retval as AttributeValueCollection;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method WorkflowHelper::ProcessAttributeInput, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// This overload and the one at the end of the class both target the remote
        /// GetWorkflowInstanceInfo, and the four-entry Type array here is what tells them apart.
        /// </summary>
        public static WorkflowInstanceInfo GetWorkflowInstanceInfo(EntityID workflow_id, EntityID entity_id, EntityType entity_type, IDatabase db)
        {
            try
            {
                object[] args = { workflow_id, entity_id, entity_type, db };
                object retval = Executor.Run("SynergyServer.Entities.Workflow", "GetWorkflowInstanceInfo", new Type[] { typeof(EntityID), typeof(EntityID), typeof(EntityType), typeof(IDatabase) }, args);
                return retval as WorkflowInstanceInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Workflow::GetWorkflowInstanceInfo, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// logger comes last, after db, in the same position as in the Type array.
        /// </summary>
        public static List<WorkflowTransition> GetValidTransitionsForWorkflow(EntityID instance_id, AttributeValueCollection vals, EntityID user_id, IDatabase db, IWorkflowLogger logger)
        {
            try
            {
                object[] args = { instance_id, vals, user_id, db, logger };
                object retval = Executor.Run("SynergyServer.Entities.Workflow", "GetValidTransitionsForWorkflow", new Type[] { typeof(EntityID), typeof(AttributeValueCollection), typeof(EntityID), typeof(IDatabase), typeof(IWorkflowLogger) }, args);
                return retval as List<WorkflowTransition>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Workflow::GetValidTransitionsForWorkflow, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// active_only and get_all_details are both bool, so swapping them in args would swap their
        /// meaning with no type error.
        /// </summary>
        public static List<Contracts.Data.Workflow> GetAll(bool active_only, bool get_all_details, IDatabase db)
        {
            try
            {
                object[] args = { active_only, get_all_details, db };
                object retval = Executor.Run("SynergyServer.Entities.Workflow", "GetAll", new Type[] { typeof(bool), typeof(bool), typeof(IDatabase) }, args);
                return retval as List<Contracts.Data.Workflow>;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Workflow::GetAll, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// The two-parameter form sends only an instance id and db, and its Type array of EntityID
        /// and IDatabase distinguishes it from the four-parameter form above.
        /// </summary>
        public static WorkflowInstanceInfo GetWorkflowInstanceInfo(EntityID workflow_instance_id, IDatabase db)
        {
            try
            {
                object[] args = { workflow_instance_id, db };
                object retval = Executor.Run("SynergyServer.Entities.Workflow", "GetWorkflowInstanceInfo", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
                return retval as WorkflowInstanceInfo;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method Workflow::GetWorkflowInstanceInfo, Error :-" + e.Message);
            }
        }

    }
}
