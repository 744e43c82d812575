/*
 * Channel lifecycle phases, with Closed (0) as the default value.
 */
namespace snsrg
{
internal enum ChannelPhase
{
Closed = 0,

Opening = 1,

Open = 2,

Closing = 3
}
}
