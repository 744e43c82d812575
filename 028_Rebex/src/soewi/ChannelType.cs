using Rebex.Net.Protocols.Ssh;

namespace soewi
{
    /// <summary>
    /// Represents a SSH channel type.
    /// </summary>
    internal abstract class ChannelType
    {
        #region Properties
        /// <summary>
        /// Gets the channel type string.
        /// </summary>
        public abstract string TypeName { get; }
        #endregion

        #region Interface
        /// <summary>
        /// Gets the array of available request names. 
        /// </summary>
        public abstract usepi[] GetRequestNames();

        /// <summary>
        /// Called when a new session is created.
        /// </summary>
        protected internal abstract void OnSessionCreated(qzubl session);

        /// <summary>
        /// Called when a new packet is received.
        /// </summary>
        protected internal abstract void OnPacketReceived(forjm messageType, pommh packet, int offset);

        /// <summary>
        /// Called when a session is killed.
        /// </summary>
        protected internal abstract void OnSessionKilled();
        #endregion
    }
}
