/*
 * A handshake state with the id gtdnp.dxmwa that adds nothing to yokgx.
 */
namespace niwbg
{
    internal class jajih : yokgx
    {
        public jajih(yudxh handshakeConnectionStateFactory, yokgx previousState, axijq handshakeSerializer)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, gtdnp.dxmwa)
        {
        }
    }
}
