/*
 * Describes one TLS 1.3 failure as an alert, a cause wrapped in dzclj, a message and extra data,
 * plus a propagated flag held in an awhjs. Every constructor funnels into the five-argument one.
 * That constructor sets the flag when asked or when the alert's cwifs yields true, and it turns a
 * null message into an empty one. The static Create factories each build a Fatal-level orcpm for
 * one AlertDescription, and implicit conversions turn a bare alert or an Exception into an error.
 * Alert, Cause, Message and ExtraData are fixed after construction; only the flag can change
 * later, through MarkErrorPropagated.
 */
using System;
using System.Runtime.CompilerServices;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.AlertProtocol;

namespace wvwnv
{
    internal class Tls13Error : IEquatable<Tls13Error>
    {
        /// <summary>
        /// This is the only state that can change after construction, and it takes part in Equals
        /// and GetHashCode, so marking an error changes both its equality and its hash.
        /// </summary>
        readonly awhjs propagatedFlag;

        /// <summary>
        /// Chains through the (orcpm, dzclj&lt;Exception&gt;) overload and the three-argument
        /// overloads to the main constructor, ending with a blgmr cause, an empty message, the flag
        /// off and no extra data.
        /// </summary>
        public Tls13Error(orcpm alert) : this(alert, dzclj<Exception>.blgmr)
        {
        }

        /// <summary>
        /// Goes through the three-argument overload with a blgmr cause and isErrorPropagated false.
        /// </summary>
        public Tls13Error(orcpm alert, string message) : this(alert, dzclj<Exception>.blgmr, message)
        {
        }

        public Tls13Error(orcpm alert, dzclj<Exception> cause, string message) : this(alert, cause, message, false)
        {
        }

        public Tls13Error(orcpm alert, dzclj<Exception> cause) : this(alert, cause, false)
        {
        }

        public Tls13Error(dzclj<orcpm> alert, dzclj<Exception> cause, string message, bool isErrorPropagated) : this(alert, cause, message, isErrorPropagated, null)
        {
        }

        /// <summary>
        /// Main constructor; every other overload ends here, so the message and flag rules live in
        /// one place.
        /// </summary>
        public Tls13Error(dzclj<orcpm> alert, dzclj<Exception> cause, string message, bool isErrorPropagated, object extraData)
        {
            propagatedFlag = new awhjs();

            // The flag is set when the caller asks for it, or when qfqeg, given cwifs on the alert
            // and a fallback returning false, yields true; nothing here ever clears it.
            if (isErrorPropagated || alert.qfqeg(item => item.cwifs(), () => false))
            {
                propagatedFlag.hlksc();
            }

            Alert              = alert;
            Cause   = cause;
            // Null becomes empty, so Message is never null after construction.
            Message = message ?? string.Empty;
            ExtraData    = extraData;
        }

        public Tls13Error(dzclj<orcpm> alert, dzclj<Exception> cause, bool isErrorPropagated) : this(alert, cause, string.Empty, isErrorPropagated)
        {
        }

        public bool IsErrorPropagated { get { return propagatedFlag.dmxum; } }

        public dzclj<orcpm> Alert { get; private set; }

        public dzclj<Exception> Cause { get; private set; }

        public string Message { get; private set; }

        public object ExtraData { get; private set; }

        /// <summary>
        /// Compares the flag first, then Alert, Cause, Message and ExtraData through the static
        /// object.Equals, which also copes with nulls on either side.
        /// </summary>
        public bool Equals(Tls13Error other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return IsErrorPropagated.Equals(other.IsErrorPropagated) && Equals(Alert, other.Alert) && Equals(Cause, other.Cause) && Equals(Message, other.Message) && Equals(ExtraData, other.ExtraData);
        }

        /// <summary>
        /// Sets the flag on this instance only and returns what awhjs.hlksc reports; copies already
        /// made by WithExtraData keep their own flag.
        /// </summary>
        public bool MarkErrorPropagated()
        {
            return propagatedFlag.hlksc();
        }

        public Tls13Error WithExtraData(object data)
        {
            // Example: with no extra data, WithExtraData(a) stores a; calling WithExtraData(b) on
            // that result stores {a, b}, and once more with c gives {{a, b}, c}, so repeated calls
            // nest arrays rather than flatten them.
            var ext = ExtraData == null ? data : new object[] { ExtraData, data };

            // Returns a new error and leaves this one untouched; the propagated state at this
            // moment is copied into the new one.
            return new Tls13Error(Alert, Cause, Message, IsErrorPropagated, ext);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires an exact type match, so an instance of a derived type never equals a plain
            // Tls13Error, even with identical fields.
            return obj.GetType() == GetType() && Equals((Tls13Error)obj);
        }

        /// <summary>
        /// ExtraData is left out of the hash while Equals still compares it, so errors that differ
        /// only in extra data share a hash, and equal errors still hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = IsErrorPropagated.GetHashCode();
                hashCode = (hashCode * 397) ^ (Alert != null ? Alert.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Cause != null ? Cause.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Message != null ? Message.GetHashCode() : 0);
                return hashCode;
            }
        }

        public override string ToString()
        {
            // Cause is printed as its exception's Message, or <None> when qfqeg takes the
            // fallback.
            return qpukl.xexcg("Alert: {0}, Exception: {1}, IsErrorPropagated: {2} Message:{3}", Alert,
                Cause.qfqeg(e => e.Message, () => "<None>"), IsErrorPropagated, Message);
        }

        /// <summary>
        /// Lets a bare orcpm be used where a Tls13Error is expected; the result has a blgmr cause,
        /// an empty message and the flag off.
        /// </summary>
        public static implicit operator Tls13Error(orcpm alert)
        {
            return new Tls13Error(alert);
        }

        /// <summary>
        /// Any exception converts to a Fatal InternalError error that carries the exception as its
        /// cause.
        /// </summary>
        public static implicit operator Tls13Error(Exception exception)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, AlertDescription.InternalError), exception);
        }

        public static Tls13Error CreateInternalError(dzclj<Exception> cause)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, AlertDescription.InternalError), cause);
        }

        /// <summary>
        /// Each parameterless factory delegates to its message overload with an empty message, and
        /// every factory in this class fixes the alert level at Fatal.
        /// </summary>
        public static Tls13Error CreateIllegalParameter()
        {
            return CreateIllegalParameter(string.Empty);
        }

        public static Tls13Error CreateUnexpectedMessage()
        {
            return CreateUnexpectedMessage(string.Empty);
        }

        public static Tls13Error CreateUnsupportedExtension()
        {
            return CreateUnsupportedExtension(string.Empty);
        }

        public static Tls13Error CreateDecryptError()
        {
            return CreateDecryptError(string.Empty);
        }

        public static Tls13Error CreateDecryptError(string message)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, AlertDescription.DecryptError), dzclj<Exception>.blgmr, message);
        }

        public static Tls13Error CreateDecodeError()
        {
            return CreateDecodeError(string.Empty);
        }

        public static Tls13Error CreateDecodeError(string message)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, AlertDescription.DecodeError), dzclj<Exception>.blgmr, message);
        }

        public static Tls13Error CreateBadCertificate()
        {
            return CreateBadCertificate(string.Empty);
        }

        public static Tls13Error CreateBadCertificate(string message)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, AlertDescription.BadCertificate), dzclj<Exception>.blgmr, message);
        }

        public static Tls13Error CreateBadRecordMac(dzclj<Exception> cause)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, AlertDescription.BadRecordMac), cause);
        }

        public static Tls13Error CreateBadRecordMac()
        {
            return CreateBadRecordMac(dzclj<Exception>.blgmr);
        }

        /// <summary>
        /// Uses the (orcpm, string) constructor, so the cause is blgmr and the flag is off.
        /// </summary>
        public static Tls13Error Create(AlertDescription description)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, description), string.Empty);
        }

        public static Tls13Error Create(string message, AlertDescription description)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, description), dzclj<Exception>.blgmr, message);
        }

        /// <summary>
        /// The only general factory that takes a cause; the level is still Fatal.
        /// </summary>
        public static Tls13Error Create(string message, AlertDescription description, dzclj<Exception> cause)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, description), cause, message);
        }

        public static Tls13Error CreateIllegalParameter(string message)
        {
            var alert = new orcpm(relgn.Fatal, AlertDescription.IllegalParameter);

            return new Tls13Error(alert, message);
        }

        internal static Tls13Error CreateUnexpectedMessage(string message)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, AlertDescription.UnexpectedMessage), dzclj<Exception>.blgmr, message);
        }

        public static Tls13Error CreateUnsupportedExtension(string message)
        {
            return new Tls13Error(new orcpm(relgn.Fatal, AlertDescription.UnsupportedExtension), dzclj<Exception>.blgmr, message);
        }

        public static Tls13Error CreateRecordOverflow()
        {
            return CreateRecordOverflow(string.Empty);
        }

        public static Tls13Error CreateRecordOverflow(string message)
        {
            var alert = new orcpm(relgn.Fatal, AlertDescription.RecordOverflow);

            return new Tls13Error(alert, message);
        }

        public static Tls13Error CreateHandshakeFailure()
        {
            return CreateHandshakeFailure(string.Empty);
        }

        public static Tls13Error CreateHandshakeFailure(string message)
        {
            var alert = new orcpm(relgn.Fatal, AlertDescription.HandshakeFailure);

            return new Tls13Error(alert, message);
        }

        public static Tls13Error CreateMissingExtension()
        {
            return CreateMissingExtension(string.Empty);
        }

        public static Tls13Error CreateMissingExtension(string message)
        {
            var alert = new orcpm(relgn.Fatal, AlertDescription.MissingExtension);

            return new Tls13Error(alert, message);
        }

        public static Tls13Error CreateCertificateRequired()
        {
            return CreateCertificateRequired(string.Empty);
        }

        public static Tls13Error CreateCertificateRequired(string message)
        {
            var alert = new orcpm(relgn.Fatal, AlertDescription.CertificateRequired);

            return new Tls13Error(alert, message);
        }

        public static Tls13Error CreateBadCertificateStatusResponse(string message)
        {
            orcpm alert = new orcpm(relgn.Fatal, AlertDescription.BadCertificateStatusResponse);

            return new Tls13Error(alert, message);
        }

        /// <summary>
        /// The cause is a new Tls13Exception built from the same alert. Its text is
        /// exceptionMessage when given, otherwise message, while the error itself always keeps
        /// message. Example: ("bad key", DecodeError) gives both the error and the exception "bad
        /// key"; adding exceptionMessage "x" changes only the exception's text.
        /// </summary>
        public static Tls13Error CreateWithException(string message, AlertDescription description, string exceptionMessage = null)
        {
            var alert = new orcpm(relgn.Fatal, description);

            var exception = new Tls13Exception(exceptionMessage ?? message, alert);

            return new Tls13Error(alert, exception, message);
        }
    }
}
