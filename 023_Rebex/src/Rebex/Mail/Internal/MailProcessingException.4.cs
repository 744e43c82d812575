/*
 * Internal exception type for mail processing failures, offering the three usual Exception
 * constructors.
 */
using System;

namespace Rebex.Mail.Internal
{
	internal class MailProcessingException : Exception
	{
		public MailProcessingException()
			: base()
		{
		}

		public MailProcessingException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Wraps the causing exception as InnerException so the underlying error stays available.
		/// </summary>
		public MailProcessingException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
