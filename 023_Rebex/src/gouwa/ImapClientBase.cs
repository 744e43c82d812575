using System.Security.Cryptography.X509Certificates;
namespace gouwa
{
    /// <summary>
    /// Base class of a client that talks to an IMAP server.
    /// </summary>
    internal abstract class ImapClientBase : MailClientBase
    {
        /// <summary>
        /// Gets an IMAP connection used by the <see cref="T:gouwa.ImapClientBase" /> instance for communication with remote server.
        /// </summary>
        /// <value>The connection used for communication with remote server.</value>
        public abstract gouwa.dmjgx Connection
        {
            get;
        }
        /// <summary>
        /// The method returns an IMAP connection used by the <see cref="T:gouwa.ImapClientBase" />
        /// instance for communication with remote server.
        /// </summary>
        /// <returns>
        /// An object derived from the <see cref="T:gouwa.dmjgx" /> class that is used for communication
        /// with remote server.
        /// </returns>
        public override gouwa.dmjgx GetConnection()
        {
            // Delegating to the abstract property means a derived class supplies the connection
            // once, and GetConnection and Connection always return the same object.
            return this.Connection;
        }
        /// <summary>
        /// Both arguments go unchanged to the base constructor.
        /// </summary>
        public ImapClientBase(rpbli p0, bwzvb p1) : base(p0, p1)
        {
        }
    }
}
