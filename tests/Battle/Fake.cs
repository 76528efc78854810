/*
 * Implements an interface T at run time with a RealProxy. Every call on the proxy that With
 * returns lands in Invoke, which removes get_ from the method name and answers from the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Tests.Battle
{
    /// <summary>An interface whose getters answer from a table (default values otherwise).</summary>
    class Fake<T> : RealProxy
    {
        readonly Dictionary<string, object> values;
        Fake(Dictionary<string, object> values) : base(typeof(T)) { this.values = values; }

        public static T With(Dictionary<string, object> values) { return (T)new Fake<T>(values).GetTransparentProxy(); }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var ret = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
            object v;
            // A missing key gives a new instance for value types and null for reference types and
            // void, so an unset bool reads false.
            if (!values.TryGetValue(call.MethodName.Replace("get_", ""), out v))
                v = ret.IsValueType && ret != typeof(void) ? Activator.CreateInstance(ret) : null;
            return new ReturnMessage(v, null, 0, call.LogicalCallContext, call);
        }
    }
}
