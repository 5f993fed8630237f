/*
 * Workflow activities that read an AttributeInfo argument and return its value in a typed form.
 * GetValue<T> holds the shared logic: it takes the value object off the attribute and casts its
 * Value straight to T. The string, integer, date/time and real activities are empty subclasses
 * that only fix T. The yes/no, contact and enum activities derive directly from CodeActivity and
 * read a specific member of the value object instead of Value. Every activity returns a type
 * default (default(T), false or null) when the attribute carries no value.
 */
using System;
using System.Activities;
using System.ComponentModel;
using Contracts.Data;

namespace SynergyServerScripting.Custom.Entities.Workflow.Attribute
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [DisplayName("Get a value based")]
    [Description("Helper to add a task dependency")]
    public abstract class GetValue<T> : CodeActivity<T>, ISynergyActivity
    {
        /// <summary>
        /// Must be bound in the workflow definition; workflow validation reports an error for a
        /// RequiredArgument that is left unbound.
        /// </summary>
        [RequiredArgument]
        public InArgument<AttributeInfo> attribute { get; set; }

        protected GetValue()
        {
        }

        protected override T Execute(CodeActivityContext context)
        {
            AttributeInfo attrib = attribute.Get(context);
            // An absent value yields default(T): null for string, 0 for int and double, and
            // DateTime.MinValue for date/time.
            if (attrib.value == null)
            {
                return default(T);
            }

            try
            {
                // The cast through object is an unboxing or reference cast with no conversion, so
                // Value must already hold exactly T. For example, a boxed long fails for T = int,
                // and a boxed int fails for T = double.
                return (T)(object)attrib.value.Value;
            }
            catch
            {
                // Any cast failure is replaced by this generic exception, so the original
                // InvalidCastException does not reach the workflow.
                throw new Exception("Invalid type conversion in workflow!");
            }
        }
    }

    [DisplayName("Get a string attribute value")]
    [Description("Helper to get a string attribute value")]
    public class GetStringValue : GetValue<string>
    {
    }

    [DisplayName("Get an integer attribute value")]
    [Description("Helper to get an integer attribute value")]
    public class GetIntegerValue : GetValue<int>
    {
    }

    [DisplayName("Get a date/time attribute value")]
    [Description("Helper to get date/time attribute value")]
    public class GetDateTimeValue : GetValue<DateTime>
    {
    }

    [DisplayName("Get an real attribute value")]
    [Description("Helper to get an real attribute value")]
    public class GetRealValue : GetValue<double>
    {
    }

    [DisplayName("Get a yes no attribute value")]
    [Description("Helper to get a yes / no attribute value")]
    public class GetYesNoValue : CodeActivity<bool>, ISynergyActivity
    {
        [RequiredArgument]
        public InArgument<AttributeInfo> attribute { get; set; }

        protected override bool Execute(CodeActivityContext context)
        {
            AttributeInfo attrib = attribute.Get(context);
            if (attrib.value == null)
            {
                return false;
            }
         
            // A value object of any other kind reads as false rather than failing.
            AttributeYesNoValue yesno = attrib.value as AttributeYesNoValue;
            if(yesno == null)
            {
                return false;
            }

            // Only the Yes member counts as true; every other AttributeYesNo value gives false.
            return yesno.YesNo == AttributeYesNo.Yes_AttributeYesNo;
        }
    }

    [DisplayName("Get a Contact attribute value")]
    [Description("Helper to get a Contact attribute value")]
    public class GetContactValue : CodeActivity<ContactInfo>, ISynergyActivity
    {
        [RequiredArgument]
        public InArgument<AttributeInfo> attribute { get; set; }

        protected override ContactInfo Execute(CodeActivityContext context)
        {
            AttributeInfo attrib = attribute.Get(context);
            if (attrib.value == null)
            {
                return null;
            }

            // A value of another kind returns null, the same as an absent value, so callers cannot
            // tell the two apart.
            AttributeContactValue contact = attrib.value as AttributeContactValue;
            if (contact == null)
            {
                return null;
            }

            return contact.Contact;
        }
    }

    [DisplayName("Get an enum value as an id")]
    [Description("Helper to get the id of an enum attribute value")]
    public class GetEnumValueID : CodeActivity<EntityID>, ISynergyActivity
    {
        [RequiredArgument]
        public InArgument<AttributeInfo> attribute { get; set; }

        protected override EntityID Execute(CodeActivityContext context)
        {
            AttributeInfo attrib = attribute.Get(context);
            if (attrib.value == null)
            {
                return null;
            }

            // enum_id is read from the value object without checking what kind of value it is.
            return attrib.value.enum_id;
        }    
    }
}
