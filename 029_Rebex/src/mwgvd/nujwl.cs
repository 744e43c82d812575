/*
 * nujwl is an xhjki whose only addition is fixing its state id to uqfae.rtcvj.
 */
namespace mwgvd
{
    internal class nujwl : xhjki
    {
        public nujwl(kquxj handshakeConnectionStateFactory,
                                 xhjki previousState, ghyzq handshakeSerializer)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, uqfae.rtcvj)
        {
        }
    }
}
