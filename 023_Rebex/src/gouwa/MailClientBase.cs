using gouwa;
using System.Security.Cryptography.X509Certificates;

namespace gouwa{
/// <summary>
/// The <see cref="T:gouwa.MailClientBase" /> class provides connection and handles the basic communication
/// protocol with the remote mail server.
/// </summary>
internal abstract class MailClientBase : hntum
{
    /// <summary>
    /// The method returns a connection used by the <see cref="T:gouwa.MailClientBase" />
    /// instance for communication with remote server.
    /// </summary>
    /// <returns>An object derived from the <see cref="T:gouwa.dmjgx" /> class that is used for communication
    /// with remote server.
    /// </returns>
    public abstract dmjgx GetConnection();

    /// <summary>
    /// Both arguments are forwarded unchanged to the base constructor; the class is abstract, so
    /// only a derived client calls this.
    /// </summary>
    public MailClientBase(rpbli p0, bwzvb p1) : base(p0, p1)
    {
    }

}
}
