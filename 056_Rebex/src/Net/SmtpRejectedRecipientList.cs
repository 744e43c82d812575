/*
 * Collects rejected SMTP recipients, either added directly with an exception or recorded by an
 * event handler that marks each rejection ignored, and returns them as a typed array.
 */
using System;
using System.Collections;


namespace Rebex.Net
{
	/// <summary>
	/// Represents a list of rejected recipients.
	/// </summary>
	internal class SmtpRejectedRecipientList
	{
		readonly ArrayList _rejected = new ArrayList();

		public SmtpRejectedRecipient[] Rejected
		{
			get
			{
				// Each read builds a new array, so callers get a snapshot that later additions do
				// not change.
				return ((SmtpRejectedRecipient[])_rejected.ToArray(typeof(SmtpRejectedRecipient)));
			}
		}

		public void Add(string recipient, Exception error)
		{
			_rejected.Add(new SmtpRejectedRecipient(recipient, error));
		}

		public void RejectedRecipient(object sender, SmtpRejectedRecipientEventArgs e)
		{
			e.Ignore = true;
			_rejected.Add(new SmtpRejectedRecipient(e.Recipient, e.Response));
		}
	}
}
