/*
 * Exception type for the mail internals whose constructors pass their arguments to Exception.
 */
using System;

namespace Rebex.Mail.Internal
{
	internal class MailInternalException : Exception
	{
		public MailInternalException()
		{
		}

		public MailInternalException(string text)
			: base(text)
		{
		}

		/// <summary>
		/// Keeps the causing exception as InnerException.
		/// </summary>
		public MailInternalException(string text, Exception ex)
			: base(text, ex)
		{
		}
	}
}
