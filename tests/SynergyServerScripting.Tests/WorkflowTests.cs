/*
 * Runs the attribute getter activities through WorkflowInvoker, and exercises the condition and
 * activity base classes through small subclasses. Getters answer the typed value held in an
 * AttributeInfo, a default when that value is missing or of another kind, and an exception for a
 * value that cannot convert. The condition subclass returns a fixed outcome, which exposes the
 * base class's inversion and error passing. The activity subclass only logs, so the server log
 * line format can be checked.
 */
using System;
using System.Activities;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;
using SynergyServer;
using SynergyServerScripting.Custom.Entities.Workflow.Attribute;
using SynergyServerScripting.Workflows;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class WorkflowTests : ServerTest
    {
        /// <summary>
        /// Wraps an AttributeValue in an AttributeInfo, which is the input argument each getter
        /// reads.
        /// </summary>
        private static InArgument<AttributeInfo> Value(AttributeValue value)
        {
            return new InArgument<AttributeInfo>(new AttributeInfo() { value = value });
        }

        /// <summary>
        /// Any other value, such as a string or a number, first goes into a plain AttributeValue's
        /// Value.
        /// </summary>
        private static InArgument<AttributeInfo> Value(object value)
        {
            return Value(new AttributeValue() { Value = value });
        }

        [Fact]
        public void TheGetValueActivitiesAnswerTheAttributesValue()
        {
            var due = new DateTime(2024, 3, 5);
            var contact = new ContactInfo();
            Assert.Equal("Bridge", WorkflowInvoker.Invoke(new GetStringValue() { attribute = Value("Bridge") }));
            Assert.Equal(42, WorkflowInvoker.Invoke(new GetIntegerValue() { attribute = Value(42) }));
            Assert.Equal(due, WorkflowInvoker.Invoke(new GetDateTimeValue() { attribute = Value(due) }));
            Assert.Equal(2.5, WorkflowInvoker.Invoke(new GetRealValue() { attribute = Value(2.5) }));
            Assert.True(WorkflowInvoker.Invoke(new GetYesNoValue() { attribute = Value(new AttributeYesNoValue() { YesNo = AttributeYesNo.Yes_AttributeYesNo }) }));
            Assert.Same(contact, WorkflowInvoker.Invoke(new GetContactValue() { attribute = Value(new AttributeContactValue() { Contact = contact }) }));
            // The enum getter reads enum_id, not Value.
            Assert.Equal(new EntityID(7), WorkflowInvoker.Invoke(new GetEnumValueID() { attribute = Value(new AttributeValue() { enum_id = new EntityID(7) }) }));
        }

        [Fact]
        public void MissingOrOtherKindsOfValuesAnswerDefaultsAndAWrongTypeFails()
        {
            // The cast selects the AttributeValue overload, giving an AttributeInfo whose value is
            // null.
            InArgument<AttributeInfo> none = Value((AttributeValue)null);
            Assert.Equal(0, WorkflowInvoker.Invoke(new GetIntegerValue() { attribute = none }));
            Assert.Null(WorkflowInvoker.Invoke(new GetStringValue() { attribute = none }));
            Assert.False(WorkflowInvoker.Invoke(new GetYesNoValue() { attribute = none }));
            Assert.Null(WorkflowInvoker.Invoke(new GetContactValue() { attribute = none }));
            Assert.Null(WorkflowInvoker.Invoke(new GetEnumValueID() { attribute = none }));

            Assert.False(WorkflowInvoker.Invoke(new GetYesNoValue() { attribute = Value(new AttributeYesNoValue() { YesNo = AttributeYesNo.No_AttributeYesNo }) }));
            // The plain string Yes is not a yes/no value, so the getter answers false instead of
            // parsing it.
            Assert.False(WorkflowInvoker.Invoke(new GetYesNoValue() { attribute = Value("Yes") }));
            Assert.Null(WorkflowInvoker.Invoke(new GetContactValue() { attribute = Value("Ann") }));
            // A string that looks like a number still fails the integer getter with this message
            // instead of being converted.
            Assert.Equal("Invalid type conversion in workflow!", Assert.Throws<Exception>(() => WorkflowInvoker.Invoke(new GetIntegerValue() { attribute = Value("42") })).Message);
        }

        /// <summary>
        /// The check outcome is set through result; null means the check could not be made.
        /// </summary>
        private class HasFiles : ConditionInstance
        {
            public bool? result;

            public HasFiles() : base(Guid.NewGuid())
            {
            }

            protected override bool Check(IWorkflowInstanceDetails details, Dictionary<string, ScriptInput> script_inputs, EntityID performer_id, IDatabase db, out bool passed, out string error)
            {
                // Answers true when result is known; passed is true only for true, and a null
                // result reports no folder as the error.
                passed = result == true;
                error = result == null ? "no folder" : null;
                return result != null;
            }

            public override List<ScriptInput> GetInputs() { return new List<ScriptInput>(); }
            public override WorkflowConditionInfo GetGeneralInfo() { return new WorkflowConditionInfo(); }
        }

        [Fact]
        public void ConditionCheckInvertsWithIsNotAndReportsAFailedCheck()
        {
            bool passed;
            string error;
            var condition = new HasFiles() { result = true };
            // The fourth argument inverts passed: false keeps the check's pass, true turns the
            // same result into a fail.
            Assert.True(condition.Check(null, null, null, false, null, out passed, out error));
            Assert.True(passed);
            Assert.True(condition.Check(null, null, null, true, null, out passed, out error));
            Assert.False(passed);

            condition.result = null;
            // With inversion on, a check that could not be made still answers false and passes its
            // error out.
            Assert.False(condition.Check(null, null, null, true, null, out passed, out error));
            Assert.Equal("no folder", error);
        }
    
        /// <summary>
        /// Writes one error-level line through the base class's Log and always succeeds.
        /// </summary>
        private class NotifyActivity : ActivityInstance
        {
            public NotifyActivity() : base(Guid.NewGuid())
            {
            }

            public override bool Perform(Workflow workflow_definition, IWorkflowInstanceDetails details, Dictionary<string, ScriptInput> script_inputs, EntityID performer_id, IDatabase db, out string error)
            {
                Log(workflow_definition, "notified " + script_inputs.Count + " users", LogLevel.Error);
                error = null;
                return true;
            }

            public override List<ScriptInput> GetInputs() { return new List<ScriptInput>(); }
            public override WorkflowActivityInfo GetGeneralInfo() { return new WorkflowActivityInfo() { activity_name = "Notify" }; }
        }

        [Fact]
        public void AnActivityLogsThroughTheServer()
        {
            string error;
            Assert.True(new NotifyActivity().Perform(new Workflow() { workflow_name = "Approval" }, null, new Dictionary<string, ScriptInput>(), null, null, out error));
            // The logged line joins the level, the activity name from GetGeneralInfo, the workflow
            // name and the message; the count is 0 because the inputs are empty.
            Assert.Equal(new[] { "Error: Performing workflow activity Notify in workflow Approval - notified 0 users" }, ServerHost.Log);
        }
    }
}
