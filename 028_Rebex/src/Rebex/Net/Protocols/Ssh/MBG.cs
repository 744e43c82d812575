namespace Rebex.Net.Protocols.Ssh
{
    /// <summary>
    /// Decides whether a received host key is accepted.
    /// </summary>
    internal abstract class MBG
    {
        /// <summary>
        /// Accepts a host key.
        /// </summary>
        public abstract bool Q (SshPublicKey key);
    }
}
