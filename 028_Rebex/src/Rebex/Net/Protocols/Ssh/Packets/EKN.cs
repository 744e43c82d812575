namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Defines the SSH_MSG_SERVICE_REQUEST packet.
    /// </summary>
    internal class EKN : SHN
    {
        private readonly string serviceName;

        /// <summary>
        /// Initializes a new instance by reading from the specified message.
        /// </summary>
        public EKN(Rebex.IO.YM N)
            : base(CFN.ServiceRequest)
        {
            try
            {
                serviceName = N.ZZ();
            }
            catch (System.Exception e)
            {
                // Any read failure, whether truncated data or a bad string, is rethrown as a
                // protocol error so the caller sees a single exception type for malformed packets.
                throw new HKN(false, TFN.ProtocolError, "Error while parsing packet.", e);
            }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public EKN(string serviceName)
            : base(CFN.ServiceRequest)
        {
            this.serviceName = serviceName;
        }

        /// <summary>
        /// Writes the packet into an <see cref="Rebex.IO.YM"/> instance.
        /// </summary>
        protected override void MG(Rebex.IO.YM N)
        {
            // Writes only the service name after the message type, which the base class handles,
            // so the read constructor must consume exactly this one string.
            N.SE(serviceName);
        }

        /// <summary>
        /// Gets the name of the service requested.
        /// </summary>
        public string FG
        {
            get { return serviceName; }
        }
    }
}
