/*
 * Describes one TLS 1.3 failure: an alert, a cause, a message, attached custom data and a
 * session-closing flag. At construction, hntvv is called on the flag when the error is marked as
 * propagated or the alert's goixh() returns true. After that, only TrySetSessionClosing calls it.
 * Implicit conversions let a geazb or an Exception stand wherever a Tls13Error is expected.
 */
namespace jalledor
{
    using System;

    internal partial class Tls13Error : IEquatable<Tls13Error>
    {
        private readonly ivoqs sessionClosingFlag;

        private ztjbj<geazb> alert;
        private ztjbj<Exception> cause;
        private string message;
        private object customData;

        public Tls13Error(geazb alert)
            : this(alert, ztjbj<Exception>.vltje)
        {
        }

        public Tls13Error(geazb alert, string message)
            : this(alert, ztjbj<Exception>.vltje, message)
        {
        }

        public Tls13Error(geazb alert, ztjbj<Exception> exception, string message)
            : this((ztjbj<geazb>)alert, exception, message, false)
        {
        }

        public Tls13Error(geazb alert, ztjbj<Exception> exception)
            : this((ztjbj<geazb>)alert, exception, false)
        {
        }

        /// <summary>
        /// Main constructor that every other one chains to. The second lambda given to aqqep
        /// returns false, so in that case only isErrorPropagated leads to hntvv. A null message
        /// becomes an empty string, and since the setter is private, Message is never null.
        /// </summary>
        public Tls13Error(ztjbj<geazb> alert, ztjbj<Exception> exception, string message, bool isErrorPropagated,
            object customData)
        {
            sessionClosingFlag = new ivoqs();

            if (isErrorPropagated || alert.aqqep(a => a.goixh(), () => false))
            {
                sessionClosingFlag.hntvv();
            }

            this.Alert = alert;
            this.Cause = exception;
            this.Message = message ?? string.Empty;
            CustomData = customData;
        }

        public Tls13Error(ztjbj<geazb> alert, ztjbj<Exception> exception, string message, bool isErrorPropagated)
            : this(alert, exception, message, isErrorPropagated, null)
        {
        }

        public Tls13Error(ztjbj<geazb> alert, ztjbj<Exception> exception, bool isErrorPropagated)
            : this(alert, exception, string.Empty, isErrorPropagated)
        {
        }

        public bool IsSessionClosing => sessionClosingFlag.nqfil;

        public ztjbj<geazb> Alert
        {
            get => alert;
            private set => alert = value;
        }

        public ztjbj<Exception> Cause
        {
            get => cause;
            private set => cause = value;
        }

        public string Message
        {
            get => message;
            private set => message = value;
        }

        public object CustomData
        {
            get => customData;
            private set => customData = value;
        }

        /// <summary>
        /// Compares all five parts. CustomData goes through object.Equals, so array payloads from
        /// WithCustomData match only when they are the same array instance.
        /// </summary>
        public bool Equals(Tls13Error other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return IsSessionClosing == other.IsSessionClosing && Equals(Alert, other.Alert) && Equals(Cause, other.Cause) &&
                   Equals(Message, other.Message) && Equals(CustomData, other.CustomData);
        }

        public bool TrySetSessionClosing()
        {
            return sessionClosingFlag.hntvv();
        }

        /// <summary>
        /// Returns a new error and leaves this one unchanged, passing IsSessionClosing on as
        /// isErrorPropagated. With no earlier data, the payload is data itself; otherwise it is a
        /// two-element array of old and new. Calls with "a" then "b" give {"a","b"}, and a third
        /// call with "c" gives {{"a","b"},"c"}.
        /// </summary>
        public Tls13Error WithCustomData(object data)
        {
            var n = CustomData == null ? data : new[] { CustomData, data };

            return new Tls13Error(Alert, Cause, Message, IsSessionClosing, n);
        }

        public override bool Equals(object obj) => obj != null && (ReferenceEquals(this, obj) ||
                                                                   (obj.GetType() == GetType() &&
                                                                    Equals((Tls13Error)obj)));

        /// <summary>
        /// CustomData is left out of the hash. Errors that are equal under Equals still share a
        /// hash, because the hash uses only a subset of the compared parts.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = IsSessionClosing.GetHashCode();
                hashCode = (hashCode * 397) ^ (Alert != (geazb)null ? Alert.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Cause != (Exception)null ? Cause.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Message != null ? Message.GetHashCode() : 0);

                return hashCode;
            }
        }

        /// <summary>
        /// The cause slot shows the exception's Message, or "&lt;no exception&gt;" from the
        /// fallback lambda.
        /// </summary>
        public override string ToString()
        {
            return aijqj.mavqy("{0}, {1}, IsSessionClosing: {2}, {3}", new object[] { Alert,
                Cause.aqqep(e => e.Message, () => "<no exception>"), IsSessionClosing, Message });
        }

        public static implicit operator Tls13Error(geazb alert)
        {
            return new Tls13Error(alert);
        }

        /// <summary>
        /// Wraps any exception as an error with zrlxu.nccbz, the same alert the InternalError
        /// factory builds.
        /// </summary>
        public static implicit operator Tls13Error(Exception exception)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.nccbz), exception);
        }
    }
}
