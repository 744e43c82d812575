using System.Security.Authentication;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.IO.Logging;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace MailInternals
{
    /// <summary>
    /// Subclasses must implement PerformTlsSsl; the constructor only passes model and formatting on
    /// to MailOperation.
    /// </summary>
    internal abstract class TlsSslOperation : MailOperation
    {
        /// <summary>
        /// Each concrete operation runs its secure transfer here and returns the outcome.
        /// </summary>
        public abstract SecureOperationResult PerformTlsSsl();

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsSslOperation"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="formatting">The formatting.</param>
        public TlsSslOperation(MailOperationModel model, MailFormatting formatting)
            : base(model, formatting)
        {
        }
    }
}
