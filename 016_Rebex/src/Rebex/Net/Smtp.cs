using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

using Rebex;
using Rebex.IO;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Net
{
	#region delegates

	/// <summary>
	/// Represents the method that handles a StateChanged event.
	/// The <c>e</c> object is a reference to an <see cref='SmtpStateChangedEventArgs'/> object, and contains
	/// state-specific information relating to this event.
	/// </summary>
	public delegate void SmtpStateChangedEventHandler(object sender, SmtpStateChangedEventArgs e);

	/// <summary>
	/// Occurs when a response to an SMTP command has been read.
	/// </summary>
	public delegate void SmtpResponseReadEventHandler(object sender, SmtpResponseReadEventArgs e);

	/// <summary>
	/// Occurs when an SMTP command has been sent to the server.
	/// </summary>
	public delegate void SmtpCommandSentEventHandler(object sender, SmtpCommandSentEventArgs e);

	/// <summary>
	/// Occurs when a recipient is rejected by a server during message send.
	/// </summary>
	public delegate void SmtpRejectedRecipientEventHandler(object sender, SmtpRejectedRecipientEventArgs e);

	/// <summary>
	/// Occurs each time a chunk of data has been transferred.
	/// </summary>
	public delegate void SmtpTransferProgressEventHandler(object sender, SmtpTransferProgressEventArgs e);
	#endregion

}
