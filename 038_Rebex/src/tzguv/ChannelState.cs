/*
 * Channel states from Closed, which is zero and the default, through Opening to Open.
 */
namespace tzguv;

internal enum ChannelState
{
    Closed = 0,
    Opening = 1,
    Open = 2
}
