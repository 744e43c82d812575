/*
 * Exception whose message is given directly or built from a format string and arguments passed to
 * qjnuq.zpjze.
 */
using System;
using Rebex.Mail;

namespace ewnwp
{
	[Serializable]
	internal class FormattedMessageException : Exception
	{
		public FormattedMessageException(string message)
			: base(message)
		{
		}

		public FormattedMessageException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// A string with one Exception argument binds to the inner-exception constructor above, not
		/// this one.
		/// </summary>
		internal FormattedMessageException(string messageFormat, params object[] args)
			: base(qjnuq.zpjze(messageFormat, args))
		{
		}
	}
}
