/*
 * Seven channel stages, from None (0) through Closed (6).
 */
namespace xaaom;

internal enum ChannelStage
{
    None,
    Opening,
    Open,
    Receiving,
    Sending,
    Closing,
    Closed
}
