namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Defines the SSH_MSG_NEWKEYS packet.
    /// </summary>
    internal class GKN : KEA
    {
        /// <summary>
        /// Initializes a new instance by reading from the specified message.
        /// </summary>
        public GKN(Rebex.IO.PX input)
            : base(YDM.B)
        {
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public GKN()
            : base(YDM.B)
        {
        }

        /// <summary>
        /// Writes the packet into a <see cref="Rebex.IO.PX"/> instance.
        /// </summary>
        protected override void DA(Rebex.IO.PX output)
        {
        }
    }
}
