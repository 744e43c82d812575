/*
 * Represents a handshake message with an empty body: its size is just the 4 header bytes, encoding
 * writes only what the base writes, and the parsing constructor ignores its input.
 */
using Rebex.Net;

namespace axqwa
{
    internal class ServerHelloDoneMessage : dckum
    {
        public override int woyzr
        {
            get
            {
                return 4;
            }
        }

        public override void aicit(byte[] buffer, int offset)
        {
            base.aicit(buffer, offset);
        }

        public ServerHelloDoneMessage(byte[] buffer, int offset, int count) : base(Rebex.Net.HandshakeType.ServerHelloDone)
        {
        }

        public ServerHelloDoneMessage() : base(Rebex.Net.HandshakeType.ServerHelloDone)
        {
        }

    }
}
