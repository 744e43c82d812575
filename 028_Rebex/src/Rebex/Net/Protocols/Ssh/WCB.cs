/*
 * SSH protocol error carrying a boolean flag, a YUB reason and, from one overload only, a second
 * flag. Every constructor ends in the four-argument one.
 */
using System;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// SSH protocol exception.
	/// </summary>
	internal class WCB : Exception
	{
		private readonly bool flag;

		private readonly bool extraFlag;

		private readonly YUB reason;

		/// <summary>
		/// Keeps the flag, reason and message, and wraps the given exception as the inner
		/// exception.
		/// </summary>
		public WCB(WCB other)
			: this(other.flag, other.reason, other.Message, other)
		{
		}

		public WCB(bool flag, YUB reason, string message)
			: this(flag, reason, message, null)
		{
		}

		public WCB(bool flag, bool extraFlag, YUB reason, string message)
			: this(flag, reason, message, null)
		{
			this.extraFlag = extraFlag;
		}

		public WCB(bool flag, YUB reason, string message, Exception innerException)
			: base(message, innerException)
		{
			this.flag = flag;
			this.reason = reason;
		}

		public bool B => flag;

		public bool T => extraFlag;

		public YUB Z => reason;
	}
}
