/*
 * Defines the exception raised during command handling. It carries an AbortReason, a flag telling
 * whether the session can still be used, and a settable IsPolecat flag. Constructors that take no
 * message get one from GetMessage. GetMessage maps None, UserDisconnected and Timeout to fixed
 * resource strings and formats any other value from its number.
 */
namespace rebex.fileserver.net
{
	using System;
	using rebex.net.services;

	internal static class AbortReasonExtensions
	{
		public static string GetMessage(this AbortReason p0)
		{
			switch (p0)
			{
				case AbortReason.None: return ResourceStrings.Get(7810);
				case AbortReason.UserDisconnected: return ResourceStrings.Get(9045);
				case AbortReason.Timeout: return ResourceStrings.Get(9000);
				// Any value outside the named cases, such as a cast integer, still gets a message
				// that embeds its raw number.
				default: return StringFormatter.Format(ResourceStrings.Get(8984), (int)p0);
			}
		}
	}

	internal class CommandException : Exception
	{
		private AbortReason _abortReason;
		private bool _sessionUsable;
		private bool _isPolecat;

		public AbortReason AbortReason
		{
			get { return this._abortReason; }
			private set { this._abortReason = value; }
		}

		public bool SessionUsable
		{
			get { return this._sessionUsable; }
			private set { this._sessionUsable = value; }
		}

		public bool IsPolecat
		{
			get { return this._isPolecat; }
			set { this._isPolecat = value; }
		}

		/// <summary>
		/// Rewraps another CommandException, keeping its reason, message and session flag and
		/// making it the inner exception. IsPolecat is copied separately because the chained
		/// constructor does not set it.
		/// </summary>
		public CommandException(CommandException inner) : this(inner.AbortReason, inner.Message, inner, inner.SessionUsable)
			{
				this.IsPolecat = inner.IsPolecat;
			}
		public CommandException(string message, bool sessionUsable = false) : this(AbortReason.None, message, (Exception)null, sessionUsable) { }
		public CommandException(string message, Exception inner, bool sessionUsable = false) : this(AbortReason.None, message, inner, sessionUsable) { }
		/// <summary>
		/// The message comes from the reason through GetMessage, as in the constructor taking a
		/// reason and an inner exception.
		/// </summary>
		public CommandException(AbortReason status, bool sessionUsable = false) : this(status, status.GetMessage(), (Exception)null, sessionUsable) { }
		public CommandException(AbortReason status, string message, bool sessionUsable = false) : this(status, message, (Exception)null, sessionUsable) { }
		public CommandException(AbortReason status, Exception inner, bool sessionUsable = false) : this(status, status.GetMessage(), inner, sessionUsable) { }

		public CommandException(AbortReason status, string message, Exception inner, bool sessionUsable = false) : base(message, inner)
		{
			this.AbortReason = status;
			this.SessionUsable = sessionUsable;
		}

		/// <summary>
		/// Always uses AbortReason.Timeout; p1 becomes SessionUsable and p2 becomes IsPolecat.
		/// </summary>
		public static CommandException Polecat(string p0, bool p1 = false, bool p2 = false)
		{
			return new CommandException(AbortReason.Timeout, p0, p1) { IsPolecat = p2 };
		}
	}
}
