#nullable enable
using Rebex.Net.Tls13.AlertProtocol;
using System;

namespace Rebex.Net.Tls13.InternalImplementation;

/// <summary>
/// Represents TLS result (<see cref="AlertProtocol.Alert"/> and <see cref="IsClientFatal"/>).
/// </summary>
internal class Tls13Error : IEquatable<Tls13Error>
{
    /// <summary>
    /// The lock state doubles as the client-fatal flag; once locked, IsClientFatal reads true for
    /// the life of the instance.
    /// </summary>
    private readonly ReferenceLockableObject inImmutabilityLock;

    private Optional<Alert> alert;
    private Optional<Exception> exception;

    private string message;

    private object? state;

    /// <summary>
    /// Defines internal <see cref="Alert"/> error of TLS Error.
    /// </summary>
    /// <param name="alert">Alert to be wrapped by TLS Error.</param>
    public Tls13Error(Alert alert)
        : this(alert, Optional<Exception>.None)
    {
    }

    /// <summary>
    /// Initialized Tls13Error <see cref="Alert"/>.
    /// </summary>
    /// <param name="alert">Error to be initialized with.</param>
    /// <param name="message">Message to be wrapped.</param>
    public Tls13Error(Alert alert, string message)
        : this(alert, Optional<Exception>.None, message)
    {
    }

    /// <summary>
    /// Initialized <see cref="Tls13Error"/> <see cref="Alert"/> and <see cref="Exception"> internal error</see>.
    /// </summary>
    /// <param name="alert">Error to be initialized with.</param>
    /// <param name="exception">Exception to be wrapped.</param>
    /// <param name="message">Message to be wrapped.</param>
    public Tls13Error(Alert alert, Optional<Exception> exception, string message)
        : this(alert, exception, message, false)
    {
    }

    /// <summary>
    /// Initialized <see cref="Tls13Error"/> <see cref="Alert"/> and <see cref="Exception"> internal error</see>.
    /// </summary>
    /// <param name="alert">Error to be initialized with.</param>
    /// <param name="exception">Exception to be wrapped.</param>
    public Tls13Error(Alert alert, Optional<Exception> exception)
        : this(alert, exception, false)
    {
    }

    /// <summary>
    /// Initializes new instance of <see cref="Tls13Error"/>.
    /// </summary>
    /// <param name="alert">Alert message.</param>
    /// <param name="exception">Exception.</param>
    /// <param name="message">Custom error message.</param>
    /// <param name="isClientFatal">Flag determining whether the error is client fatal from the origin,
    /// error being raised by the client.</param>
    /// <param name="state">Error internal state.</param>
    public Tls13Error(
        Optional<Alert> alert,
        Optional<Exception> exception,
        string message,
        bool isClientFatal,
        object? state)
    {
        // The lock must exist before the fatal check, because a fatal alert or the explicit flag
        // locks it at once.
        inImmutabilityLock = new ReferenceLockableObject();
        // A missing alert counts as not fatal, so only a present fatal alert or the caller's flag
        // marks the error client fatal.
        if (isClientFatal || alert.Match(value => value.IsFatal(), () => false))
        {
            inImmutabilityLock.Lock();
        }

        this.alert = alert;
        this.exception = exception;
        // A null message is stored as an empty string, so Message never returns null.
        this.message = message ?? string.Empty;
        this.state = state;
    }

    /// <summary>
    /// Initializes new instance of <see cref="Tls13Error"/>.
    /// </summary>
    /// <param name="alert">Alert message.</param>
    /// <param name="exception">Exception.</param>
    /// <param name="message">Custom error message.</param>
    /// <param name="isClientFatal">Flag determining whether the error is client fatal from the origin,
    /// error being raised by the client.</param>
    public Tls13Error(
        Optional<Alert> alert,
        Optional<Exception> exception,
        string message,
        bool isClientFatal)
        : this(alert, exception, message, isClientFatal, null)
    {
    }

    /// <summary>
    /// Initializes new instance of <see cref="Tls13Error"/> with an empty message.
    /// </summary>
    /// <param name="alert">Alert message.</param>
    /// <param name="exception">Exception.</param>
    /// <param name="isClientFatal">Flag determining whether the error is client fatal from the origin,
    /// error being raised by the client.</param>
    public Tls13Error(
        Optional<Alert> alert,
        Optional<Exception> exception,
        bool isClientFatal)
        : this(alert, exception, string.Empty, isClientFatal)
    {
    }

    /// <summary>
    /// Determines whether this <see cref="Alert"/> <see cref="Tls13Error"/> is client
    /// fatal. Determined by a fatal <see cref="AlertProtocol.Alert"/> or by the creator of the error.
    /// </summary>
    public bool IsClientFatal { [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1065:Do not raise exceptions in unexpected locations", Justification = "<Čeká se na vyjádření>")] get => inImmutabilityLock.IsLocked; }

    /// <summary>
    /// TLS error internal alert. Used to inform peer about specific error and state. This alert is send on wire.
    /// </summary>
    public Optional<Alert> Alert
    {
        get => alert;
        private set => alert = value;
    }

    /// <summary>
    /// Generic exception from TLS scope. Logged internally.
    /// </summary>
    public Optional<Exception> Exception
    {
        get => exception;
        private set => exception = value;
    }

    /// <summary>
    /// TLS error message.
    /// </summary>
    public string Message
    {
        get => message;
        private set => message = value;
    }

    /// <summary>
    /// Error internal state.
    /// </summary>
    public object? State
    {
        get => state;
        private set => state = value;
    }

    #region Equality

    /// <inheritdoc/>
    public bool Equals(Tls13Error? other)
    {
        // Equality compares the fatal flag, alert, exception, message and state; two distinct
        // instances built from the same values are equal.
        if (other is null)
            return false;
        if (ReferenceEquals(this, other))
            return true;
        return IsClientFatal == other.IsClientFatal
            && Equals(Alert, other.Alert)
            && Equals(Exception, other.Exception)
            && Equals(Message, other.Message)
            && Equals(State, other.State);
    }

    /// <summary>
    /// Locks the error so that it is considered client fatal.
    /// </summary>
    public bool TryLockTls13ErrorMutability() => inImmutabilityLock.Lock();

    /// <summary>
    /// Creates a copy of the error with the given state appended to the current state.
    /// </summary>
    public Tls13Error WithStateInfo(object? state)
    {
        // An empty current state is replaced by the new one; otherwise both are kept as a
        // two-element array, e.g. state A plus B gives {A, B}, and adding C later gives {{A, B},
        // C}.
        var newState = this.state == default
            ? state
            : new[] { this.state, state };

        // A new instance is returned and this one is left unchanged; the fatal flag is carried
        // over so the copy locks as well.
        return new Tls13Error(
            Alert,
            Exception,
            Message,
            IsClientFatal,
            newState!);
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        if (obj is null)
            return false;
        if (ReferenceEquals(this, obj))
            return true;
        if (obj.GetType() != GetType())
            return false;
        return Equals((Tls13Error)obj);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Unchecked arithmetic lets the multiply-by-397 combining wrap around instead of throwing
        // on overflow.
        unchecked
        {
            var hashCode = IsClientFatal.GetHashCode();
            // State takes no part in the hash, so errors differing only in state share a hash
            // code, which stays consistent with Equals.
            hashCode = (hashCode * 397) ^ (Alert != null ? Alert.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Exception != null ? Exception.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (message != null ? message.GetHashCode() : 0);
            return hashCode;
        }
    }

    /// <inheritdoc/>
    public override string ToString() => $@"[Alert: {Alert}, Exception: {Exception.Match(exn => exn.Message, () => "None")}, IsClientFatal: {IsClientFatal}, Message: {message}]";

    #endregion Equality

    #region Alert delegates

    /// <summary>
    /// Represents a generic <see cref="Tls13Error"/>.
    /// </summary>
    /// <param name="alert"><see cref="Alert">Alert</see> of Tls13 error.</param>
    public static implicit operator Tls13Error(Alert alert)
    {
        return new Tls13Error(alert);
    }

    /// <summary>
    /// Represents a generic <see cref="Exception"/>-based <see cref="Tls13Error"/>.
    /// </summary>
    /// <param name="exception"><see cref="Exception">Error</see> of Tls13 error.</param>
    public static implicit operator Tls13Error(Exception exception)
    {
        // Any exception converted implicitly becomes a fatal internal_error alert, which also
        // makes the error client fatal.
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.InternalError), exception);
    }

    /// <summary>
    /// Creates <see cref="Tls13Error"/> from <see cref="Exception"/>.
    /// </summary>
    /// <param name="exception"><see cref="Exception">Error</see> of Tls13 error.</param>
    /// <returns>Tls13Error instance instantiated with <see cref="Exception"/>.</returns>
    public static Tls13Error FromException(Optional<Exception> exception)
    {
        // Even with no exception present, the result is still a fatal internal_error.
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.InternalError), exception);
    }

    /// <summary>
    /// Illegal parameter <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalIllegalParameter()
    {
        return FatalIllegalParameter(string.Empty);
    }

    /// <summary>
    /// Unexpected message <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalUnexpectedMessage()
    {
        return FatalUnexpectedMessage(string.Empty);
    }

    /// <summary>
    /// Unsupported extension <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalUnsupportedExtension()
    {
        return FatalUnsupportedExtension(string.Empty);
    }

    /// <summary>
    /// Decrypt error <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalDecryptError()
    {
        return FatalDecryptError(string.Empty);
    }

    /// <summary>
    /// Decrypt error <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalDecryptError(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.DecryptError), Optional<Exception>.None, message);
    }

    /// <summary>
    /// Decode error <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalDecodeError()
    {
        return FatalDecodeError(string.Empty);
    }

    /// <summary>
    /// Decode error <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalDecodeError(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.DecodeError), message);
    }

    /// <summary>
    /// Bad certificate <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalBadCertificate()
    {
        return FatalBadCertificate(string.Empty);
    }

    /// <summary>
    /// Bad certificate <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalBadCertificate(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.BadCertificate), Optional<Exception>.None, message);
    }

    /// <summary>
    /// Bad record MAC <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="exception">Optional exception.</param>
    public static Tls13Error FatalBadRecordMac(Optional<Exception> exception)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.BadRecordMac), exception);
    }

    /// <summary>
    /// Bad record MAC <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalBadRecordMac()
    {
        return FatalBadRecordMac(Optional<Exception>.None);
    }

    /// <summary>
    /// Generic <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level. Handshake is dropped and Alert is sent.
    /// </summary>
    /// <param name="alertDescription">The alert description.</param>
    public static Tls13Error FatalAlert(AlertDescription alertDescription)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, alertDescription), Optional<Exception>.None);
    }

    /// <summary>
    /// Generic <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level. Handshake is dropped and Alert is sent.
    /// </summary>
    /// <param name="message">Custom message.</param>
    /// <param name="alertDescription">The alert description.</param>
    public static Tls13Error FatalAlert(string message, AlertDescription alertDescription)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, alertDescription), Optional<Exception>.None, message);
    }

    /// <summary>
    /// Generic <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level. Handshake is dropped and Alert is sent.
    /// </summary>
    /// <param name="message">Custom message.</param>
    /// <param name="exception">Optional exception.</param>
    /// <param name="alertDescription">The alert description.</param>
    public static Tls13Error FatalAlert(string message, AlertDescription alertDescription, Optional<Exception> exception)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, alertDescription), exception, message);
    }

    /// <summary>
    /// Illegal parameter <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalIllegalParameter(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.IllegalParameter), message);
    }

    /// <summary>
    /// Unexpected message <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    internal static Tls13Error FatalUnexpectedMessage(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.UnexpectedMessage), Optional<Exception>.None, message);
    }

    /// <summary>
    /// Unsupported extension <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalUnsupportedExtension(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.UnsupportedExtension), message);
    }

    /// <summary>
    /// Record overflow <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalRecordOverflow()
    {
        return FatalRecordOverflow(string.Empty);
    }

    /// <summary>
    /// Record overflow <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalRecordOverflow(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.RecordOverflow), message);
    }

    /// <summary>
    /// Handshake failure <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalHandshakeFailure()
    {
        return FatalHandshakeFailure(string.Empty);
    }

    /// <summary>
    /// Handshake failure <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalHandshakeFailure(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.HandshakeFailure), message);
    }

    /// <summary>
    /// Generic <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level. Handshake is dropped and Alert is sent.
    /// </summary>
    public static Tls13Error FatalMissingExtension()
    {
        return FatalMissingExtension(string.Empty);
    }

    /// <summary>
    /// Generic <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level. Handshake is dropped and Alert is sent.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalMissingExtension(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.MissingExtension), message);
    }

    /// <summary>
    /// No application protocol <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    public static Tls13Error FatalNoApplicationProtocol()
    {
        return FatalNoApplicationProtocol(string.Empty);
    }

    /// <summary>
    /// No application protocol <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalNoApplicationProtocol(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.NoApplicationProtocol), message);
    }

    /// <summary>
    /// Bad certificate status response <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level.
    /// </summary>
    /// <param name="message">Custom message.</param>
    public static Tls13Error FatalBadCertificateStatusResponse(string message)
    {
        return new Tls13Error(new Alert(AlertLevel.Fatal, AlertDescription.BadCertificateStatusResponse), message);
    }

    /// <summary>
    /// Generic <see cref="Tls13Error"/> of <see cref="AlertLevel.Fatal"/> level created by a custom <see cref="Tls13Exception"/>. Handshake is dropped and Alert is sent.
    /// </summary>
    /// <param name="message">Custom message used in the <see cref="Tls13Exception"/> and also an internal message.</param>
    /// <param name="alertDescription">The alert description.</param>
    /// <param name="customExceptionMessage">Optional custom message used in the <see cref="Tls13Exception"/>.</param>
    public static Tls13Error FatalCustomException(string message, AlertDescription alertDescription, string? customExceptionMessage = default)
    {
        // One alert instance is shared by the exception and the error, so both report the same
        // level and description.
        var alert = new Alert(AlertLevel.Fatal, alertDescription);
        // The exception text uses the custom message when one is given, falling back to the
        // internal message; the error itself always keeps the internal message.
        var exception = new Tls13Exception(customExceptionMessage ?? message, alert);
        return new Tls13Error(alert, exception, message);
    }

    #endregion Alert delegates
}
