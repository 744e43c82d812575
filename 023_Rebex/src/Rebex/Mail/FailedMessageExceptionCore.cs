/*
 * Serializable exception whose message is given directly, with an inner exception, or formatted
 * from a template.
 */
using MessageFormatter = System.String;
using System;

namespace Rebex.Mail
{
	[Serializable]
	class FailedMessageExceptionCore : Exception
	{
		public FailedMessageExceptionCore(string message) : base (message)
		{
		}

		public FailedMessageExceptionCore(string message, Exception innerException) : base (message, innerException)
		{
		}

		/// <summary>
		/// MessageFormatter aliases String, so ("Code {0}", 5) gives "Code 5".
		/// </summary>
		internal FailedMessageExceptionCore (string messageFormat, params object[] args) : base (MessageFormatter.Format(messageFormat, args))
		{
		}
	}
}
