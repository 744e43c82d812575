using System;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The exception thrown by the terminal, the scripting and the shell; <see cref="Status"/> tells
	/// its cause. Written from its callers.
	/// </summary>
	public class TerminalException : Exception
	{
		private readonly TerminalExceptionStatus status;

		public TerminalException(string message)
			: this(TerminalExceptionStatus.UnclassifiableError, message, null)
		{
		}

		public TerminalException(string message, Exception innerException)
			: this(TerminalExceptionStatus.UnclassifiableError, message, innerException)
		{
		}

		public TerminalException(TerminalExceptionStatus status, string message)
			: this(status, message, null)
		{
		}

		public TerminalException(TerminalExceptionStatus status, string message, Exception innerException)
			: base(message, innerException)
		{
			this.status = status;
		}

		/// <summary>Gets the cause of the exception.</summary>
		public TerminalExceptionStatus Status
		{
			get { return status; }
		}
	}
}
