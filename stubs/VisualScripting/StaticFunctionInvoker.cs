// Stand-in for Visual Scripting's reflection invokers of static functions: calls the method it is given, if any.
using System.Reflection;

namespace Unity.VisualScripting
{
    public abstract class InvokerBase
    {
        readonly MethodInfo methodInfo;
        protected InvokerBase(MethodInfo methodInfo) { this.methodInfo = methodInfo; }
        // Static functions ignore the target; without a method there is nothing to call.
        public object Invoke(object target, params object[] args) => methodInfo?.Invoke(null, args);
    }

    public class StaticFunctionInvoker<TParam0, TResult> : InvokerBase
    {
        public StaticFunctionInvoker(MethodInfo methodInfo) : base(methodInfo) { }
    }

    public class StaticFunctionInvoker<TParam0, TParam1, TResult> : InvokerBase
    {
        public StaticFunctionInvoker(MethodInfo methodInfo) : base(methodInfo) { }
    }
}
