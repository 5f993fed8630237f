// Stand-in for Windows Workflow Foundation 4 (System.Activities; Mono has none): code activities,
// their input arguments and the invoker a host uses to run one. No workflow runtime is rebuilt:
// the invoker runs the activity's Execute on a fresh context.
using System;

namespace System.Activities
{
    public sealed class CodeActivityContext
    {
        internal CodeActivityContext()
        {
        }
    }

    public sealed class InArgument<T>
    {
        private readonly T _value;

        public InArgument(T value)
        {
            _value = value;
        }

        public T Get(CodeActivityContext context)
        {
            return _value;
        }
    }

    public abstract class CodeActivity<TResult>
    {
        protected abstract TResult Execute(CodeActivityContext context);

        internal TResult Run()
        {
            return Execute(new CodeActivityContext());
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredArgumentAttribute : Attribute
    {
    }

    public static class WorkflowInvoker
    {
        public static TResult Invoke<TResult>(CodeActivity<TResult> activity)
        {
            return activity.Run();
        }
    }
}
