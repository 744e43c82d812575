/*
 * Connection phases numbered 0 to 3, with Disconnected as the default.
 */
namespace snsrg
{
internal enum ConnectionPhase
{
Disconnected,

Connecting,

Connected,

Disconnecting
}
}
