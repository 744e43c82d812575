/*
 * Adds no behavior to dacvc; the constructor only forwards factory, serializer and previous state,
 * fixing the kind as qwwew.kaarp.
 */
using Rebex.Cryptography;
using Rebex.Net.Servers;

namespace fbmqn
{
    internal class FollowUpHandshakeState : dacvc
    {
        public FollowUpHandshakeState(ylepk handshakeConnectionStateFactory, dacvc previousState, yjaua handshakeSerializer)
            : base(handshakeConnectionStateFactory, handshakeSerializer, previousState, qwwew.kaarp)
        {
        }
    }
}
