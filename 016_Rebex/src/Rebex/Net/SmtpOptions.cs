using System;
using System.ComponentModel;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies transfer options to <see cref="SmtpClient"/>.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Flags]
	public enum SmtpOptions
	{
		/// <summary>
		/// No options.
		/// </summary>
		None = 0,

		/// <summary>
		/// Allows you to use null sender (from field). The messages with null sender are sent to the mailing list when the mailing
		/// list is invalid.
		/// </summary>
		AllowNullSender = 1,

		/// <summary>
		/// Forces the SMTP client to call <code>NetworkStream.Flush</code> each time the message's buffer is filled 
		/// (in most cases each time the message is written to the <code>BeginMessage</code>. See SmtpMessageOutputStream.Write).
		/// </summary>
		SendWithNoBuffer = 2,
	}
}
