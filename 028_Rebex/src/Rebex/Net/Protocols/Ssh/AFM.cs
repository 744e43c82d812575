// Written from its callers (the SSH session IFM, the authentication CFA, the channels CEA and GEA,
// the shell EFM): no file declares AFM. ELO and WCB beside it have the same shape for the other
// reason enums OLO and YUB, under other member names.
using System;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// SSH protocol error with a disconnect reason. M marks an error whose message and reason are
	/// sent to the peer when the session closes; V one that is logged by its message alone.
	/// </summary>
	internal class AFM : Exception
	{
		private readonly bool sendToPeer;

		private readonly bool messageOnly;

		private readonly ODM reason;

		/// <summary>
		/// Copies the flag, reason and message of another error and keeps it as the inner exception.
		/// </summary>
		public AFM(AFM other)
			: this(other.sendToPeer, other.reason, other.Message, other)
		{
		}

		public AFM(bool sendToPeer, ODM reason, string message)
			: this(sendToPeer, reason, message, null)
		{
		}

		public AFM(bool sendToPeer, bool messageOnly, ODM reason, string message)
			: this(sendToPeer, reason, message, null)
		{
			this.messageOnly = messageOnly;
		}

		public AFM(bool sendToPeer, ODM reason, string message, Exception innerException)
			: base(message, innerException)
		{
			this.sendToPeer = sendToPeer;
			this.reason = reason;
		}

		public bool M
		{
			get
			{
				return sendToPeer;
			}
		}

		public bool V
		{
			get
			{
				return messageOnly;
			}
		}

		public ODM R
		{
			get
			{
				return reason;
			}
		}
	}
}
