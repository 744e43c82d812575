/*
 * Session event kinds, numbered from None (0) through Error (6).
 */
namespace snsrg
{
internal enum SessionEvent
{
None = 0,

Connected,

Authenticated,

ChannelOpened,

ChannelClosed,

Disconnected,

Error
}
}
