/*
 * Extension methods that turn a MethodInfo into a delegate of a given type by forwarding to
 * Delegate.CreateDelegate, after throwing ArgumentNullException for a null method or delegate
 * type.
 */
namespace Rebex.Utils
{
    using System;
    using System.Reflection;

    internal static class ReflectionModernApiBridge
    {
        public static Delegate CreateDelegate(this MethodInfo methodInfo, Type delegateType)
        {
            if (methodInfo == null)
                throw new ArgumentNullException(nameof(methodInfo));
            if (delegateType == null)
                throw new ArgumentNullException(nameof(delegateType));

            // No target is bound, so an instance method needs a delegate type whose first
            // parameter takes the instance.
            return Delegate.CreateDelegate(delegateType, methodInfo);
        }

        public static Delegate CreateDelegate(this MethodInfo methodInfo, Type delegateType, object target)
        {
            if (methodInfo == null)
                throw new ArgumentNullException(nameof(methodInfo));
            if (delegateType == null)
                throw new ArgumentNullException(nameof(delegateType));

            // The target is passed on unchecked.
            return Delegate.CreateDelegate(delegateType, target, methodInfo);
        }
    }
}
