/*
 * Channel lifecycle numbered 0 to 3: Closed, then Opening, Open and Closing.
 */
namespace pndmn {
    using Rebex.Net;
    internal enum ChannelState {
        Closed=0,Opening=1,Open=2,Closing=3
    }
}
