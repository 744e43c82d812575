/*
 * Lists SSH disconnect reason codes by number. A code with no member here still converts to this
 * type, but Enum.IsDefined returns false for it.
 */
namespace Rebex.Net.Internal;

/// <summary>
/// SSH disconnect reason codes.
/// </summary>
internal enum SshDisconnectReason
{
	HostNotAllowedToConnect = 1,
	ProtocolError = 2,
	KeyExchangeFailed = 3,
	Reserved = 4,
	CompressionError = 6,
	ServiceNotAvailable = 7,
	ProtocolVersionNotSupported = 8,
	HostKeyNotVerifiable = 9,
	ConnectionLost = 10,
	ByApplication = 11,
	NoMoreAuthMethodsAvailable = 14,
	IllegalUserName = 15,
	Unknown = 16,
}
