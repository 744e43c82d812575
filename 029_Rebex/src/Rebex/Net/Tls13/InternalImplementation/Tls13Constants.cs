#nullable enable
using System;

namespace Rebex.Net.Tls13.InternalImplementation;

/// <summary>
/// Static class ensuring external access to all internal constants.
/// </summary>
internal static class Tls13Constants
{
    /// <summary>
    /// Support for TLS protocol until version 1.3
    /// </summary>
    public const string SupportedProtocolsTls13 = "TLS 1.3";

    /// <summary>
    /// Null object.
    /// </summary>
    public const string NullObject = "<Null>";

    /// <summary>
    /// Synchronous exception initialization string
    /// </summary>
    internal const string ExceptionSyncString = "TLS 1.3: Cannot access a disposed instance ({0}).";

    /// <summary>
    /// ERROR string format informing about the unexpected error.
    /// </summary>
    public const string ErrorString = "TLS 1.3 - Unexpected error.";

    /// <summary>
    /// Overflow error message.
    /// </summary>
    public const string RecordCounterOverflow = "TLS 1.3 Record counter overflow.";

    /// <summary>
    /// Length size of alert message fragment.
    /// </summary>
    public const byte TlsAlertSize = 0x04;

    /// <summary>
    /// Message informing about the receive channel being closed in the way where the channel did not receive anything.
    /// </summary>
    public const string ReceiveChannelClosedMessage = "Receive channel closed (read 0 bytes).";

    /// <summary>
    /// Exception initialization string.
    /// </summary>
    internal const string ExceptionString = "TLS 1.3: Object is not valid ({0}).";

    /// <summary>
    /// Maximal TLS application data fragment size.
    /// </summary>
    public const int MaxRecordPayloadSize = 16384;

    /// <summary>
    /// Maximal TLS ciphertext fragment size.
    /// </summary>
    public const int MaxCipherTextRecordLength = 16640;

    /// <summary>
    /// TLS application data fragment size increased by one.
    /// </summary>
    public const int TcpMinRecordPayloadSize = 16385;

    /// <summary>
    /// Default record size.
    /// </summary>
    public const int DefaultRecordSize = 5;

    /// <summary>
    /// Non-critical alert description.
    /// </summary>
    public const byte WarningAlertDescription = 0;

    /// <summary>
    /// Tls13 value out of range exception base.
    /// </summary>
    public const string ValueNotDefinedException = "The value is not defined (0x{0:X}).";

    /// <summary>
    /// Tls13 unexpected error for alert.
    /// </summary>
    public const string UnexpectedAlertSize = "Unexpected alert size.";

    /// <summary>
    /// Binary data not implemented for extension type.
    /// </summary>
    public const string Tls13InvalidRawDataForExtension = "Invalid raw (byte[]) data for extension.";

    #region EstimationResult constants

    /// <summary>
    /// Result of a read payload estimate, missing unprotect key for specified epoch.
    /// </summary>
    public const int MissingUnprotectKey = -1;

    /// <summary>
    /// Result of a read payload estimate, records unprotected will be of provided <see cref="ContentTypeProtocol.ContentType"/>.
    /// </summary>
    public const int ContentTypeInvariant = 5;

    /// <summary>
    /// Result of a read payload estimate, results can wary in size of unprotected payload, estimate is not accurate.
    /// </summary>
    public const int EstimateVariable = 100;

    /// <summary>
    /// Result of a read payload estimate, estimate containing Plaintext and ciphertext length is accurate
    /// and the estimate contains the values for one record only (<see cref="ContentTypeProtocol.ContentType"/>).
    /// </summary>
    public const int EstimateAccurate = 50;

    /// <summary>
    /// Value indicates that there exist more data to be read from a socket. Received just a part of TLS record.
    /// </summary>
    public const int MoreDataAvailable = -1;

    /// <summary>
    /// Value indicates that there is no data to be read from a socket. Received nothing.
    /// </summary>
    public const int NoMoreDataAvailable = -2;

    /// <summary>
    /// Value indicates that there was just a part of a payload on a wire. Received a part of an alert message. Have to read more data.
    /// </summary>
    public const int PartialPayload = -3;

    #endregion

    /// <summary>
    /// Boolean indicating whether an action was blocked by a blocked content type source - <c>True</c>.
    /// </summary>
    public const int ActionBlockedBySource = 1;

    /// <summary>
    /// Boolean indicating whether an action was blocked by a blocked content type source - <c>False</c>.
    /// </summary>
    public const int ActionUnblockedBySource = 0;

    /// <summary>
    /// Unknown result value.
    /// </summary>
    public const int UnknownResult = -255;

    /// <summary>
    /// Invalid value.
    /// </summary>
    public const int InvalidValue = -1;

    /// <summary>
    /// Byte array containing no data, <see cref="byte"/>[0].
    /// </summary>
    public static readonly byte[] NoData = new byte[0];

    /// <summary>
    /// Suggested maximum of the integrity limit.
    /// </summary>
    public static readonly ulong IntegrityLimitSuggestedMaximum = 24000000ul;
}
