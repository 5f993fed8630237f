using System;
using System.Linq;
using Contracts.Databases;

namespace SynergyServerScripting
{
    /// <summary>
    /// Attribute that indicates a method can be called from the C# scripting system
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ScriptableMethod : System.Attribute
    {
        public ScriptableMethod()
        {
        }
    }

    /// <summary>
    /// Attribute that indicates a method can be called from the C# scripting system
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ManualScriptableMethod : System.Attribute
    {
        /// <summary>
        /// The constructor always overwrites this initial empty string, so the field holds whatever
        /// the caller passed, including null.
        /// </summary>
        public string custom_class = "";
        public ManualScriptableMethod(string custom_class)
        {
            this.custom_class = custom_class;
        }
    }


    /// <summary>
    /// Sets the default based on the database expression string
    /// Before the method is called.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DefaultExpressionValue : System.Attribute
    {
        public DefaultExpressionValue(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    /// <summary>
    /// Helpe to mark a method as a workflow activity method
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class WorkflowMethod : System.Attribute
    {
        public WorkflowMethod()
        {
        }

        /// <summary>
        /// The parameterless constructor leaves DisplayName and Description null.
        /// </summary>
        public WorkflowMethod(string display, string description)
        {
            DisplayName = display;
            Description = description;
        }

        public string DisplayName { get; set; }
        public string Description { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class DatabaseExtension
    {
        /// <summary>
        /// Assigned only in the constructor, so an instance stays bound to one database for its
        /// lifetime.
        /// </summary>
        public IDatabase Database { get; private set; }

        public DatabaseExtension(IDatabase db)
        {
            Database = db;
        }
    }

    /// <summary>
    /// Classes with this attribute can be used in the workflow system
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class WorkflowSettableItemAttribute : System.Attribute
    {
        private Type _type;

        /// <summary>
        /// AllowMultiple is set, so one class can carry several of these, each naming a different
        /// Type.
        /// </summary>
        public WorkflowSettableItemAttribute(Type t)
        {
            _type = t;
        }

        public Type Type
        {
            get
            {
                return _type;
            }
        }
    }

    /// <summary>
    /// Describes an input argument for a task or workflow activity
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class WorkflowArgumentDetails : System.Attribute
    {
      
        /// <summary>
        /// The two-argument form stores an empty Expression rather than null.
        /// </summary>
        public WorkflowArgumentDetails(string name, string description) : this(name, description, "")
        {
        }

        /// <summary>
        /// Name of the input parameter
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Description of what this input parameter is for.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Default value as a database expression
        /// </summary>
        public string Expression { get; set; }

        public WorkflowArgumentDetails(string name, string description, string default_expression)
        {
            Name = name;
            Description = description;
            Expression = default_expression;
        }
    }


}
