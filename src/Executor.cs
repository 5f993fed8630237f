/*
 * Holds ReportVisibilityAttribute, which flags report classes as visible or hidden, and Executor,
 * which forwards named method calls to a script engine method supplied at startup. SetScriptEngine
 * must run before Run, which throws otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SynergyServerScripting
{
    /// <summary>
    /// Determines visibility of the report within the Report Builder
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ReportVisibilityAttribute : Attribute
    {
        public ReportVisibilityAttribute(bool visible)
        {
            Visible = visible;
        }

        public bool Visible { get; }
    }

    /// <summary>
    /// Handles running predefined methods in the C# code
    /// </summary>
    public static class Executor
    {
        private static MethodInfo _script_engine = null;

        public static void SetScriptEngine(MethodInfo script_engine)
        {
            _script_engine = script_engine;
        }

        /// <summary>
        /// Passes the class name, method name, parameter types and arguments, in that order, as the
        /// engine method's four arguments. It invokes the method statically with a null target and
        /// returns the engine's result unchanged.
        /// </summary>
        internal static object Run(string class_name, string method_name, Type[] types, object[] args)
        {
            if (_script_engine == null)
            {
                throw new Exception("Scripting engine not found!");
            }

            try
            {
                List<object> invoke_args = new List<object>();
                invoke_args.Add(class_name);
                invoke_args.Add(method_name);
                invoke_args.Add(types);
                invoke_args.Add(args);

                return _script_engine.Invoke(null, invoke_args.ToArray());
            }
            catch (Exception e)
            {
                // MethodInfo.Invoke wraps errors from the invoked method in a
                // TargetInvocationException, so the inner exception is rethrown to surface the
                // engine's own error.
                if(e.InnerException != null)
                {
                    throw e.InnerException;
                }
                throw e;
            }
        }
    }
}
