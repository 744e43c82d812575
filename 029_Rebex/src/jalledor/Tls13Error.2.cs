/*
 * Factory methods that build Tls13Error values for the common failure kinds. Each one builds a
 * geazb from lzdly.qcgdp and one zrlxu description. Unless a cause is passed or built, the cause
 * is vltje. Every path reaches the main constructor with isErrorPropagated false, so the
 * session-closing flag depends only on the alert. Parameterless overloads forward an empty
 * message.
 */
namespace jalledor
{
    using System;

    internal partial class Tls13Error
    {
        /// <summary>
        /// Uses zrlxu.nccbz, the same description the implicit Exception conversion in Tls13Error
        /// uses.
        /// </summary>
        public static Tls13Error InternalError(ztjbj<Exception> cause)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.nccbz), cause);
        }

        public static Tls13Error IllegalParameter()
        {
            return IllegalParameter(string.Empty);
        }

        public static Tls13Error UnexpectedMessage()
        {
            return UnexpectedMessage(string.Empty);
        }

        public static Tls13Error UnsupportedExtension()
        {
            return UnsupportedExtension(string.Empty);
        }

        // A cryptographic operation has failed.
        public static Tls13Error DecryptError()
        {
            return DecryptError(string.Empty);
        }

        public static Tls13Error DecryptError(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.dkkwy), ztjbj<Exception>.vltje, message);
        }

        public static Tls13Error DecodeError()
        {
            return DecodeError(string.Empty);
        }

        public static Tls13Error DecodeError(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.ozfbk), ztjbj<Exception>.vltje, message);
        }

        public static Tls13Error BadCertificate()
        {
            return BadCertificate(string.Empty);
        }

        public static Tls13Error BadCertificate(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.dsvhw), ztjbj<Exception>.vltje, message);
        }

        /// <summary>
        /// Keeps the passed cause; the parameterless overload below passes vltje.
        /// </summary>
        public static Tls13Error BadRecordMac(ztjbj<Exception> cause)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.rlyhm), cause);
        }

        public static Tls13Error BadRecordMac()
        {
            return BadRecordMac(ztjbj<Exception>.vltje);
        }

        /// <summary>
        /// Lets callers choose any zrlxu description. The three overloads differ only in whether a
        /// message and a cause are attached.
        /// </summary>
        public static Tls13Error FromAlert(zrlxu description)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, description), ztjbj<Exception>.vltje);
        }

        public static Tls13Error FromAlert(string message, zrlxu description)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, description), ztjbj<Exception>.vltje, message);
        }

        public static Tls13Error FromAlert(string message, zrlxu description, ztjbj<Exception> cause)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, description), cause, message);
        }

        /// <summary>
        /// Goes through the two-argument constructor, which also supplies vltje as the cause. The
        /// result is therefore built the same way as the three-argument form that DecryptError
        /// uses.
        /// </summary>
        public static Tls13Error IllegalParameter(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.tlqlr), message);
        }

        internal static Tls13Error UnexpectedMessage(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.hufzi), ztjbj<Exception>.vltje, message);
        }

        public static Tls13Error UnsupportedExtension(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.mofeu), ztjbj<Exception>.vltje, message);
        }

        public static Tls13Error RecordOverflow()
        {
            return RecordOverflow(string.Empty);
        }

        public static Tls13Error RecordOverflow(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.eqdkq), message);
        }

        public static Tls13Error HandshakeFailure()
        {
            return HandshakeFailure(string.Empty);
        }

        public static Tls13Error HandshakeFailure(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.xryzh), message);
        }

        public static Tls13Error MissingExtension()
        {
            return MissingExtension(string.Empty);
        }

        public static Tls13Error MissingExtension(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.irqld), message);
        }

        public static Tls13Error CertificateRequired()
        {
            return CertificateRequired(string.Empty);
        }

        public static Tls13Error CertificateRequired(string message)
        {
            return new Tls13Error(new geazb(lzdly.qcgdp, zrlxu.jeohc), message);
        }

        /// <summary>
        /// Builds one alert and shares it between a new Tls13Exception and the returned error, so
        /// both carry the same geazb. The exception text is details when details are given, else
        /// message. For example, ("m", d) gives both texts "m", while adding details "x" gives the
        /// exception "x" and the error "m".
        /// </summary>
        public static Tls13Error CreateWithException(string message, zrlxu alertDescription, string details = null)
        {
            var alert = new geazb(lzdly.qcgdp, alertDescription);
            var exception = new Tls13Exception(details ?? message, alert);

            return new Tls13Error(alert, exception, message);
        }
    }
}
