using System;
using System.Linq;
using System.Reflection;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// Reaches the private handlers and controls the way the program's own events do.
    /// </summary>
    public static class Reflect
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A handler of the (sender, e) form, called as its event would call it.
        /// </summary>
        public static void raise(object target, string handler)
        {
            call(target, handler, null, null);
        }

        public static object field(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetField(name, All).GetValue(target is Type ? null : target);
        }

        public static void set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, All).SetValue(target is Type ? null : target, value);
        }
    }
}
