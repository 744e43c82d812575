/*
 * Lists the stages of a connection's life, with Unknown as the zero default.
 */
namespace cybas;

internal enum ConnectionState
{
    Unknown,
    Connecting, Connected, Authenticating, Ready, Closing, Closed
}
