/*
 * Exception that carries two flags and an OLO reason code along with its message. The copying
 * constructor keeps the first flag, the reason code and the message, and wraps the original as the
 * inner exception. The second flag is set only by the four-argument constructor; otherwise it
 * stays false.
 */
using Rebex.Net.Protocols.Ssh.Packets;
using System;

namespace Rebex.Net.Protocols.Ssh
{
	internal class ELO : Exception
	{
		private readonly bool firstFlag;

		private readonly bool secondFlag;

		private readonly OLO reasonCode;

		public ELO(ELO other) : this(other.firstFlag, other.reasonCode, other.Message, other)
		{
		}

		public ELO(bool firstFlag, OLO reasonCode, string message) : this(firstFlag, reasonCode, message, null)
		{
		}

		public ELO(bool firstFlag, bool secondFlag, OLO reasonCode, string message) : this(firstFlag, reasonCode, message, null)
		{
			this.secondFlag = secondFlag;
		}

		public ELO(bool firstFlag, OLO reasonCode, string message, Exception innerException) : base(message, innerException)
		{
			this.firstFlag = firstFlag;
			this.reasonCode = reasonCode;
		}

		public bool O
		{
			get
			{
				return this.firstFlag;
			}
		}

		public bool J
		{
			get
			{
				return this.secondFlag;
			}
		}

		public OLO L
		{
			get
			{
				return this.reasonCode;
			}
		}
	}
}
