/*
 * Throws the library's standard exceptions for a disposed or invalid object, with the type's full
 * name in each message.
 */
using System;

using Rebex.Net.Tls13.Compatibility;

namespace Rebex.Net.Tls13.Utils
{
    internal class Tls13Tools
    {
        /// <summary>
        /// Passes null as the object name, so the type shows up only in the message text; the
        /// method always throws and never returns.
        /// </summary>
        public static void ThrowDisposedException(Type type)
        {
            // make sure we get full type name including generic parameters
            throw new ObjectDisposedException(null, StringUtil.Format(
                "TLS 1.3: Cannot access a disposed instance ({0}).", 
                type.FullName));
        }

        /// <summary>
        /// Takes the type as a generic argument rather than as a Type value; like
        /// ThrowDisposedException, it always throws.
        /// </summary>
        public static void ThrowObjectIsNotValid<TObject>()
        {
            // make sure we get full type name including generic parameters
            throw new InvalidOperationException(StringUtil.Format(
                "TLS 1.3: Object is not valid ({0}).", 
                typeof(TObject).FullName));
        }

        public static void DebugWrite(Exception ex)
        {
            DebugWrite(null, ex);
        }

        public static void DebugWrite(string message, Exception error)
        {
            var ex = error;
            if (ex is AggregateException aggregateException) ex = aggregateException.InnerException;

            if (ex == null) return;
            if (ex is Tls13DowngradeRequiredException) return;
            if (ex is System.Threading.Tasks.TaskCanceledException && ex.InnerException == null) return;
            
            // Exceptions hierarchy: HandshakeException : Exception -> InnerException
            if (ex is Tls13HandshakeException || ex is Tls13Exception)
            {
                ex = ex.InnerException;
                if (ex == null) return;
                if (ex is Tls13DowngradeRequiredException) return;
            }
        }
    }
}
