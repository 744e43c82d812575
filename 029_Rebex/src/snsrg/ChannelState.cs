/*
 * Channel states numbered implicitly from None (0) to Closed (5).
 */
namespace snsrg
{
internal enum ChannelState
{
None = 0,

Opening,

Open,

EofSent,

Closing,

Closed
}
}
