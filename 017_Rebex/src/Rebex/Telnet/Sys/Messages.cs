/*
 * Fixed English texts for Telnet connection and TLS/SSL negotiation errors, kept as const strings
 * so each use copies the literal into the code that uses it.
 */
namespace Rebex.Telnet.Sys;

internal static class Messages
{
    public const string ConnectAlreadyConnected = "Already connected to the server.";
    public const string ErrorProtocolNoTelnetOverSSL = "Server doesn't support Telnet/SSL.";
    public const string ErrorProtocolOldSchannel = "Server uses unsupported TLS/SSL negotiation routine.";
    public const string ErrorTlsFailedImplicitPort = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    /// <summary>
    /// Same timeout wording as the next constant with the modes swapped: this one asks for
    /// explicit-mode support or a switch to implicit mode, the next does the reverse.
    /// </summary>
    public const string ErrorTlsFailedWrongMode = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
    public const string ErrorTlsFailedWrongModeAndPort = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
}
