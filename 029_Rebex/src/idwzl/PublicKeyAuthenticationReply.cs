namespace idwzl
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents client's reply to authentication challenge.
    /// </summary>
    internal class PublicKeyAuthenticationReply
    {
        private object state;
        private PublicKeyAuthenticationPacket packet;
        private bool isSigned;
        private IEnumerable<string> additionalAuthenticationMethods;

        /// <summary>
        /// Gets client's reply packet.
        /// </summary>
        public PublicKeyAuthenticationPacket Packet
        {
            get { return packet; }
            private set { packet = value; }
        }

        /// <summary>
        /// Gets a value indicating whether authentication packet is signed by given key.
        /// </summary>
        public bool IsSigned
        {
            get { return isSigned; }
            private set { isSigned = value; }
        }

        /// <summary>
        /// Gets the list of methods which can be used for additional authentication after succesful passing publickey authentication.
        /// </summary>
        public IEnumerable<string> AdditionalAuthenticationMethods
        {
            get { return additionalAuthenticationMethods; }
            private set { additionalAuthenticationMethods = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PublicKeyAuthenticationReply"/> class.
        /// </summary>
        /// <param name="provider">A packet to reply with.</param>
        public PublicKeyAuthenticationReply(PublicKeyAuthenticationPacket provider)
        {
            // A packet reply must carry a packet; IsSigned stays false and no additional methods
            // are set on this path.
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            Packet = provider;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PublicKeyAuthenticationReply" /> class.
        /// </summary>
        /// <param name="additionalAuthenticationMethods">The list of methods which can be used for additional authentication after succesful passing publickey authentication.</param>
        /// <param name="state">The state.</param>
        public PublicKeyAuthenticationReply(IList<string> additionalAuthenticationMethods, object state)
        {
            // This path means public-key authentication succeeded but more methods must follow, so
            // at least one method is required.
            if (additionalAuthenticationMethods == null)
            {
                throw new ArgumentNullException("additionalAuthenticationMethods");
            }

            // An empty list is refused because it would leave the client with nothing to continue
            // with.
            if (additionalAuthenticationMethods.Count == 0)
            {
                throw new ArgumentException("No additional authentication method specified.");
            }

            // The list is kept as given, not copied, so later changes by the caller show through
            // this property.
            AdditionalAuthenticationMethods = additionalAuthenticationMethods;
            // Only this constructor marks the reply as signed; Packet stays null on this path.
            IsSigned = true;
            this.state = state;
        }
    }
}
