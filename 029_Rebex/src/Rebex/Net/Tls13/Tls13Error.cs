namespace Rebex.Net.Tls13
{
    using System;

    using AsyncHelpers;

    using Rebex.Net.Tls13.AlertProtocol;

    using Rebex.Utils.Functional;

    using StringUtil = Rebex.StringUtil;

    /// <summary>
    /// Represents TLS 1.3 error.
    /// </summary>
    internal class Tls13Error : IEquatable<Tls13Error>
    {
        /// <summary>
        /// Mark this instance as the one that has been sent to remote peer.
        /// See <see cref="IsErrorPropagated"/>
        /// </summary>
        private readonly OnOffSwitch _isErrorPropagated = new OnOffSwitch();

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Error"/> class.
        /// Initializes related alert.
        /// </summary>
        /// <param name="alert">
        /// The alert. Passed as the <see cref="Tls13Error"/>.
        /// Should be the local or remote fatal alert.
        /// </param>
        public Tls13Error( Alert alert )
        :this (alert, Optional<Exception>.None)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Error"/> class.
        /// Sets the alert description.
        /// </summary>
        /// <param name="alert">
        /// The alert. Passed as the <see cref="Tls13Error"/>.
        /// Should be the local or remote fatal alert.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        public Tls13Error( Alert alert, string message )
        : this( alert, Optional<Exception>.None, message )
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Error"/> class.
        /// </summary>
        /// <param name="alert">The alert.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The message that describes the error.</param>
        public Tls13Error( Alert alert, Optional<Exception> exception, string message )
        : this( alert, exception, message, false )
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Error"/> class.
        /// Sets the reason of the error.
        /// </summary>
        /// <param name="alert">The alert.</param>
        /// <param name="exception">The exception.</param>
        public Tls13Error( Alert alert, Optional<Exception> exception ) 
        :this( alert, exception, false ) 
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Error"/> class.
        /// </summary>
        /// <param name="alert">The alert.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The message.</param>
        /// <param name="isErrorPropagated">if set to <c>true</c> [is error propagated].</param>
        public Tls13Error(Optional<Alert> alert, Optional<Exception> exception, string message, bool isErrorPropagated)
        : this(alert, exception, message, isErrorPropagated, null) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Error"/> class.
        /// Sets the reason of the error.
        /// </summary>
        /// <param name="alert">The alert.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The message.</param>
        /// <param name="isErrorPropagated">if set to <c>true</c> [is error propagated].</param>
        /// <param name="customData">The custom data.</param>
        public Tls13Error(Optional<Alert> alert, Optional<Exception> exception, string message, bool isErrorPropagated, object customData)
        {
            // Only remote alert or pre-set is marked as propagated
            if(isErrorPropagated
                || alert.Match(usedAlert=>usedAlert.IsRemote(),()=>false))
                _isErrorPropagated.On();

            // Alert may be None. In that case only isErrorPropagated decides the propagated flag.
            Alert = alert;
            Exception = exception;
            // A null message becomes the empty string, so Message is never null.
            Message = message??string.Empty;
            CustomData = customData;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13Error"/> class.
        /// Sets the reason of the error.
        /// </summary>
        /// <param name="alert">The alert.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="isErrorPropagated">if set to <c>true</c> [is error propagated].</param>
        public Tls13Error(Optional<Alert> alert, Optional<Exception> exception, bool isErrorPropagated) 
        : this( alert, exception, string.Empty, isErrorPropagated ) {}

        #region Properties
        /// <summary>
        /// Gets the flag which indicates whether error was propagated or not.
        /// </summary>
        public bool IsErrorPropagated { get { return _isErrorPropagated.IsOn; } }

        /// <summary>
        /// Gets the alert.
        /// </summary>
        public Optional<Alert> Alert { get; private set; }

        /// <summary>
        /// Gets the exception.
        /// </summary>
        /// <value>
        /// The exception.
        /// </value>
        public Optional<Exception> Exception { get; private set; }

        /// <summary>
        /// Gets the message which describes the exception.
        /// </summary>
        public string Message { get; private set; }
        /// <summary>
        /// Gets the custom data.
        /// </summary>
        public object CustomData { get; private set; }
        #endregion
        
        /// <summary>
        /// Checks whether the other object is the same as this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        /// true if the other is equal to this instance; otherwise, false.
        /// </returns>
        public bool Equals( Tls13Error other )
        {
            if (other == null)
                return false;

            if (ReferenceEquals( this, other ))
                return true;

            // The propagated flag takes part in equality. If one of two otherwise identical errors
            // is marked as propagated later, they stop being equal.
            return IsErrorPropagated == other.IsErrorPropagated
                   && Equals( Alert, other.Alert )
                   && Equals( Exception, other.Exception )
                   && Equals( Message, other.Message ) 
                   && Equals(CustomData, other.CustomData);
        }

        /// <summary>
        /// The switch only ever goes on, never off. The returned bool is whatever OnOffSwitch.On
        /// reports.
        /// </summary>
        public bool MarkAsPropagated()
        {
            return _isErrorPropagated.On();
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged. If custom data is already present,
        /// the old and new values are wrapped in a two-element object array, so repeated calls nest
        /// the arrays.
        /// </summary>
        public Tls13Error WithCustomData(object data)
        {
            object composition = CustomData == null ? data : new[] { CustomData, data };
            // The current propagated state carries over to the copy. Changes to this instance
            // after the call do not.
            return new Tls13Error(Alert, Exception, Message, IsErrorPropagated, composition);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals( object obj )
        {
            if (obj == null)
                return false;

            if (ReferenceEquals( this, obj ))
                return true;

            // Exact type match, so an instance of a derived type is never equal to a base-type
            // instance.
            return obj.GetType() == GetType() && Equals( (Tls13Error)obj );
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash may overflow, and unchecked lets it wrap instead of throwing.
            unchecked
            {
                // CustomData is left out of the hash, although Equals compares it. Errors that
                // differ only in custom data therefore collide, which is permitted.
                var hashCode = IsErrorPropagated.GetHashCode();
                // Alert and Exception are Optional values and are hashed as wrappers, not by their
                // contents.
                hashCode = (hashCode * 397) ^ (Alert != null ? Alert.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Exception != null ? Exception.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Message != null ? Message.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            const string REPRESENTATION = "Alert: {0}, Exception: {1}, IsErrorPropagated: {2} Message:{3}";

            return StringUtil.Format( REPRESENTATION,
            Alert, Exception.Match(exception=>exception.Message,()=>"<None>"), IsErrorPropagated, Message );
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="Alert"/> to <see cref="Tls13Error"/>.
        /// </summary>
        /// <param name="alert">The alert.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator Tls13Error( Alert alert )
        {
            // The fatal-alert constructor path runs, so a remote alert is marked as propagated
            // automatically.
            return new Tls13Error( alert );
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="Exception"/> to <see cref="Tls13Error"/>.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator Tls13Error( System.Exception exception )
        {
            // Any exception that has no explicit mapping becomes a fatal internal_error that has
            // not been sent yet.
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.InternalError ), exception );
        }

        /// <summary>
        /// Despite the name, this builds the same fatal internal_error used for both roles.
        /// </summary>
        public static Tls13Error CreateInternalServerErrorAlert( Optional<System.Exception> exception )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.InternalError ), exception );
        }

        public static Tls13Error CreateIllegalParameterAlert()
        {
            return CreateIllegalParameterAlert( string.Empty );
        }

        public static Tls13Error CreateUnexpectedMessageAlert()
        {
            return CreateUnexpectedMessageAlert( string.Empty );
        }

        public static Tls13Error CreateUnsupportedExtensionAlert()
        {
            return CreateUnsupportedExtensionAlert( string.Empty );
        }

        public static Tls13Error CreateDecryptErrorAlert()
        {
            return CreateDecryptErrorAlert( string.Empty );
        }

        public static Tls13Error CreateDecryptErrorAlert( string errorMessage )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.DecryptError ),
                Optional<System.Exception>.None, errorMessage );
        }

        public static Tls13Error CreateDecodeErrorAlert()
        {
            return CreateDecodeErrorAlert( string.Empty );
        }
        
        public static Tls13Error CreateDecodeErrorAlert( string errorMessage )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.DecodeError ),
               Optional<System.Exception>.None, errorMessage );
        }

        public static Tls13Error CreateBadCertificateAlert()
        {
            return CreateBadCertificateAlert( string.Empty );
        }

        public static Tls13Error CreateBadCertificateAlert( string errorMessage )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.BadCertificate ),
                Optional<System.Exception>.None, errorMessage );
        }

        public static Tls13Error CreateBadRecordMacAlert( Optional<System.Exception> ex )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.BadRecordMac ), ex );
        }

        public static Tls13Error CreateBadRecordMacAlert()
        {
            return CreateBadRecordMacAlert( Optional<System.Exception>.None );
        }

        /// <summary>
        /// Every factory below creates a local fatal alert, so none of them starts out marked as
        /// propagated.
        /// </summary>
        public static Tls13Error CreateFatalAlert( AlertDescription description )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, description ), Optional<System.Exception>.None );
        }

        public static Tls13Error CreateFatalAlert( string errorMessage, AlertDescription description )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, description ), Optional<System.Exception>.None,
                errorMessage );
        }

        public static Tls13Error CreateFatalAlert( string errorMessage, AlertDescription description, Optional<System.Exception> ex )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, description ), ex, errorMessage );
        }

        public static Tls13Error CreateIllegalParameterAlert( string errorMessage )
        {
            // The string overload of the constructor is used here, so the exception is None.
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.IllegalParameter ), errorMessage );
        }

        internal static Tls13Error CreateUnexpectedMessageAlert( string error )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.Unexpected_Message ),
                Optional<System.Exception>.None, error );
        }

        public static Tls13Error CreateUnsupportedExtensionAlert( string message )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.UnsupportedExtension ),
                Optional<System.Exception>.None, message );
        }

        public static Tls13Error CreateRecordOverflowAlert()
        {
            return CreateRecordOverflowAlert( string.Empty );
        }

        public static Tls13Error CreateRecordOverflowAlert( string errorMessage )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.RecordOverflow ), errorMessage );
        }

        public static Tls13Error CreateHandshakeFailureAlert()
        {
            return CreateHandshakeFailureAlert( string.Empty );
        }

        public static Tls13Error CreateHandshakeFailureAlert( string errorMessage )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.HandshakeFailure ), errorMessage );
        }

        public static Tls13Error CreateMissingExtensionAlert()
        {
            return CreateMissingExtensionAlert( string.Empty );
        }

        public static Tls13Error CreateMissingExtensionAlert( string errorMessage )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.MissingExtension ), errorMessage );
        }

        public static Tls13Error CreateCertificateRequiredAlert()
        {
            return CreateCertificateRequiredAlert( string.Empty );
        }

        public static Tls13Error CreateCertificateRequiredAlert( string errorMessage )
        {
            return new Tls13Error( new Alert( AlertLevel.Fatal, AlertDescription.CertificateRequired ), errorMessage );
        }

        /// <summary>
        /// The same alert instance goes into both the error and the exception, so mapping the
        /// exception back later gives the same description. A null exceptionMessage falls back to
        /// the error text.
        /// </summary>
        public static Tls13Error CreateWithTls13Exception( string error, AlertDescription description, string exceptionMessage = null )
        {
            var alert = new Alert( AlertLevel.Fatal, description );
            // Tls13Exception is given the alert so that GetTls13AlertDescription can recover its
            // description.
            var exception = new Tls13Exception( exceptionMessage ?? error, null, alert );
            return new Tls13Error( alert, exception, error );
        }
    }
}
