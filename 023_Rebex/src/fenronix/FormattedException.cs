/*
 * Exception whose message is either given directly or built from a format string and its
 * arguments.
 */
namespace fenronix 
{
    using System;
    [Serializable]
	class FormattedException : Exception {
		public FormattedException(string message) : base(message)
		{
		}
		
		public FormattedException(string message, Exception innerException) : base(message,innerException)
		{
		}
		
		/// <summary>
		/// Only code in this assembly can call this; mvfwp.fwuvw builds the message from format and
		/// args.
		/// </summary>
		internal FormattedException(string format, params object[] args) : base(
		mvfwp.fwuvw(format, args)
		)
		{
		}
	}
}
