/*
 * Per-exception record of flags, an optional level and an attached pcrkm message. It holds its
 * exception only through a weak reference, so the record does not keep the exception alive. vtlqx
 * and wwzpy report whether the exception is still reachable, and bykgm returns it or throws
 * InvalidOperationException once it has been collected.
 */
#nullable disable

using System;

namespace selmeza
{
    /// <summary>
    /// Logging and display details tracked for an <see cref="Exception"/> instance.
    /// </summary>
    public class squyc
    {
        /// <summary>
        /// Serilog template that renders the Message property literally, because the :l format
        /// drops string quoting.
        /// </summary>
        public const string  dwqvy = "{Message:l}";

        private readonly WeakReference<Exception> exceptionReference;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ayzrh flags;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ybaqn? level;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private pcrkm message;

        public squyc(Exception e) 
            => exceptionReference = new WeakReference<Exception>(e);

        public ayzrh fserm { get => flags; set => flags = value; }

        /// <summary>
        /// Null means no level has been set, for example through vauos.
        /// </summary>
        public ybaqn? wkhii { get => level; set => level = value; }

        public bool vtlqx
        {
            get
            {
                return exceptionReference.TryGetTarget(out _);
            }
        }

        public pcrkm calim { get => message; set => message = value; }

        public bool wwzpy(out Exception exception)
            => exceptionReference.TryGetTarget(out exception);

        public Exception bykgm()
        {
            if (!wwzpy(out var exception))
                throw new InvalidOperationException(global::ag.aw(8416));

            return exception;
        }
    }
}
