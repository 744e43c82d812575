namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Defines the SSH_MSG_NEWKEYS packet.
    /// </summary>
    internal class GKN : SHN
    {
        /// <summary>
        /// Initializes a new instance by reading from the specified message.
        /// </summary>
        public GKN(Rebex.IO.YM N)
            : base(CFN.NewKeys)
        {
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public GKN()
            : base(CFN.NewKeys)
        {
        }

        /// <summary>
        /// Writes the packet into an <see cref="Rebex.IO.YM"/> instance.
        /// </summary>
        protected override void MG(Rebex.IO.YM N)
        {
        }
    }
}
