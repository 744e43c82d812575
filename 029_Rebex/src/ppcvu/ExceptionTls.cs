/*
 * Defines the exceptions thrown by a TLS 1.3 layer, all derived from Rebex.Net.TlsException. Every
 * instance carries an alert of type dtitc<ginfm>. The main constructor also derives the inherited
 * rqsoq value from that alert. The subclasses either fix the alert to a shared static value or to
 * xfqit, and override ErrorKind to report their own kind. Static factories build timeout and
 * unexpected-error instances, and Wrap converts any exception into a Tls13Exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ppcvu
{
    // =================================== TlsException ===================================

    internal class Tls13Exception : Rebex.Net.TlsException
    {
        /// <summary>
        /// Set only in the main constructor; a null argument is replaced by xfqit there.
        /// </summary>
        private dtitc<ginfm> _alert;

        public Tls13Exception()
            : this( dtitc<ginfm>.xfqit )
        { }

        /// <summary>
        /// The message is string.Empty rather than null, so the parameterless and alert-only paths
        /// both end up with an empty message.
        /// </summary>
        public Tls13Exception( dtitc<ginfm> alert )
            : this( string.Empty, null, alert )
        { }

        public Tls13Exception( String message )
            : this( message, dtitc<ginfm>.xfqit )
        { }

        public Tls13Exception( String message, dtitc<ginfm> alert )
            : this( message, null, alert )
        { }

        public Tls13Exception( String message, Exception innerException )
            : this( message, innerException, dtitc<ginfm>.xfqit )
        { }

        /// <summary>
        /// Every other public constructor chains here, so the alert defaulting and rqsoq assignment
        /// below run for all of them.
        /// </summary>
        public Tls13Exception( String message, Exception innerException, dtitc<ginfm> alert )
            : base( message, innerException )
        {
            _alert = alert ?? dtitc<ginfm>.xfqit;

            // kokbl receives two delegates: one builds a kelpa from the alert item's kxcjc and
            // dnsnx fields, each cast to byte, and the other returns null. The result is stored in
            // the inherited rqsoq.
            rqsoq = _alert.kokbl<kelpa>( item => new kelpa( (byte)item.kxcjc, (byte)item.dnsnx ), () => null );
        }

        protected Tls13Exception( SerializationInfo info, StreamingContext context )
            : base( info, context )
        { }

        #region Properties

        /// <summary>
        /// The base class returns mcuza. Each subclass except Tls13GenericException overrides this
        /// with its own value.
        /// </summary>
        public virtual gmvfs ErrorKind
        {
            get { return gmvfs.mcuza; }
        }

        public dtitc<ginfm> Alert
        {
            get { return _alert; }
            private set { _alert = value; }
        }
        #endregion

        /// <summary>
        /// Status is assigned in an object initializer, which runs after the constructor. The alert
        /// stays at the default xfqit.
        /// </summary>
        public static Tls13Exception CreateTimeout( Exception innerException )
        {
            return new Tls13Exception( "The operation was not completed within the specified time limit.", innerException )
            {
                Status = Rebex.Net.NetworkSessionExceptionStatus.Timeout
            };
        }

        public static Tls13Exception Create( String message, Exception innerException )
        {
            // A null or empty message is replaced by the unexpected-error text. For example,
            // Create("", e) where e.Message is "boom" yields "TLS 1.3 - Unexpected error. boom".
            return new Tls13Exception( string.IsNullOrEmpty( message ) ? GetUnexpectedErrorMessage( innerException ) : message, innerException );
        }

        public static Tls13Exception CreateUnexpected( Exception innerException )
        {
            return Create( GetUnexpectedErrorMessage( innerException ), innerException );
        }

        private static String GetUnexpectedErrorMessage( Exception innerException )
        {
            // A null innerException gives the bare text, so no Message access is attempted on
            // null.
            return innerException == null ? "TLS 1.3 - Unexpected error." : "TLS 1.3 - Unexpected error." + " " + innerException.Message;
        }

        public static Tls13Exception Wrap( Exception exception )
        {
            // An existing Tls13Exception, including any subclass, is returned as the same
            // instance. Anything else is wrapped. A null argument yields a new exception with the
            // bare unexpected-error message and no inner exception.
            return exception as Tls13Exception ?? CreateUnexpected( exception );
        }
    }

    internal class Tls13GenericException : Tls13Exception
    {
        /// <summary>
        /// Chains implicitly to the base parameterless constructor, giving an empty message and the
        /// xfqit alert.
        /// </summary>
        public Tls13GenericException()
        { }

        public Tls13GenericException( dtitc<ginfm> alert )
            : base( alert )
        { }

        public Tls13GenericException( String message )
            : base( message )
        { }

        public Tls13GenericException( String message, dtitc<ginfm> alert )
            : base( message, alert )
        { }

        public Tls13GenericException( String message, Exception innerException, dtitc<ginfm> alert )
            : base( message, innerException, alert )
        { }

        public Tls13GenericException( String message, Exception innerException )
            : base( message, innerException )
        { }

        public Tls13GenericException( String message, Exception innerException, Rebex.Net.NetworkSessionExceptionStatus status )
            : base( message, innerException )
        {
            // Status is set after the base constructor has finished, so it overrides whatever
            // default the base chain left.
            Status = status;
        }

        protected Tls13GenericException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        { }
    }

    internal class Tls13ChannelClosedException : Tls13Exception
    {
        /// <summary>
        /// The text refers to a zero-byte read. All constructors of this type pass xfqit
        /// explicitly, so no custom alert can be supplied.
        /// </summary>
        public Tls13ChannelClosedException() : base( "Receive channel closed (read 0 bytes).", dtitc<ginfm>.xfqit ) { }

        public Tls13ChannelClosedException( String message )
            : base( message, dtitc<ginfm>.xfqit )
        { }

        public Tls13ChannelClosedException( String message, Exception innerException )
            : base( message, innerException, dtitc<ginfm>.xfqit )
        { }

        protected Tls13ChannelClosedException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        { }

        public override gmvfs ErrorKind
        {
            get { return gmvfs.njegf; }
        }
    }

    internal class Tls13IllegalParameterException : Tls13Exception
    {
        public Tls13IllegalParameterException()
            : base( GetAlert() )
        { }

        public Tls13IllegalParameterException( String message )
            : base( message, GetAlert() )
        { }

        public Tls13IllegalParameterException( String message, Exception innerException )
            : base( message, innerException, GetAlert() )
        { }

        protected Tls13IllegalParameterException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        { }

        public override gmvfs ErrorKind
        {
            get { return gmvfs.xsmsf; }
        }

        /// <summary>
        /// A single alert instance is built once and shared by every
        /// Tls13IllegalParameterException.
        /// </summary>
        private static readonly dtitc<ginfm> IllegalParameterAlert = new ginfm( fuwyh.mgupl, oxrfh.sckjr );

        /// <summary>
        /// The method is static because constructor initializers cannot use instance members. The
        /// static field is initialized before any instance constructor calls it.
        /// </summary>
        private static dtitc<ginfm> GetAlert()
        {
            return IllegalParameterAlert;
        }
    }

    internal class Tls13DecodeErrorException : Tls13Exception
    {
        public Tls13DecodeErrorException()
            : base( GetAlert() )
        { }

        public Tls13DecodeErrorException( String message )
            : base( message, GetAlert() )
        { }

        public Tls13DecodeErrorException( String message, Exception innerException )
            : base( message, innerException, GetAlert() )
        { }

        protected Tls13DecodeErrorException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        { }

        public override gmvfs ErrorKind
        {
            get { return gmvfs.zkmxd; }
        }

        /// <summary>
        /// Built once and shared by all Tls13DecodeErrorException instances; it differs from the
        /// illegal-parameter alert only in the oxrfh value.
        /// </summary>
        private static readonly dtitc<ginfm> DecodeErrorAlert = new ginfm( fuwyh.mgupl, oxrfh.efqen );

        private static dtitc<ginfm> GetAlert()
        {
            return DecodeErrorAlert;
        }
    }
}
