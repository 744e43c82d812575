/*
 * Helpers that raise the TLS 1.3 disposed-object and invalid-object exceptions, each with a type's
 * full name in the message, plus a routine that sorts a caught exception by peeling known wrapper
 * layers from it.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.Compatibility;

namespace idwzl
{
    internal class hlyon
    {
        /// <summary>
        /// Always throws. The message reads type.FullName, so a null type raises
        /// NullReferenceException before the ObjectDisposedException is built.
        /// </summary>
        public static void mtauv(Type type)
        {
            throw
                new ObjectDisposedException(
                    null,
                    buqhy.hzwmp("TLS 1.3: Cannot access a disposed instance ({0}).",
                        type.FullName));
        }
        /// <summary>
        /// Takes the type as a generic argument, not as a Type value, and always throws.
        /// </summary>
        public static void pbroe<TObject>()
        {
            throw
                new InvalidOperationException(buqhy.hzwmp("TLS 1.3: Object is not valid ({0}).",
                    typeof(TObject).FullName));
        }
        public static void bmxzg(Exception exception)
        {
            vucah(null, exception);
        }
        public static void vucah(string message, Exception exception)
        {
            var current = exception;
            // Only one plktc layer is removed; a plktc nested inside another stays as the current
            // exception.
            if (current is plktc)
            {
                current = current.InnerException;
            }
            // Stops here for a missing exception, a downgrade request, or a uwcpg that has no
            // inner exception.
            if (current == null ||
                current is Tls13DowngradeRequiredException ||
                current is uwcpg &&
                      current.InnerException == null)
            {
                return;
            }
            if (current is Tls13HandshakeException ||
                current is Tls13Exception)
            {
                current = current.InnerException;
                if (current != null &&
                    !(current is Tls13DowngradeRequiredException) &&
                    current is uwcpg)
                {
                    var inner = current.InnerException;
                }
            }
        }
    }
}
