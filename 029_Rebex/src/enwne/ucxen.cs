/*
 * Event data describing a server key, so that a handler can accept it by setting bqkkz, which
 * starts false. When built from a fingerprint alone, the key and server name stay null; otherwise
 * the fingerprint is taken from the key.
 */
using System;
using Rebex;
using Rebex.Security.Certificates;

namespace enwne
{
	public class ucxen : EventArgs
	{
		public ucxen(xuvyj fingerprint)
		{
			this.fingerprint = fingerprint;
		}

		public ucxen(qbkez serverKey) : this(serverKey, null)
		{
		}

		internal ucxen(qbkez serverKey, string serverName)
		{
			this.serverKey = serverKey;
			this.fingerprint = serverKey.upymb;
			this.serverName = serverName;
		}

		public xuvyj efnoj
		{
			get
			{
				return this.fingerprint;
			}
		}

		public qbkez jpcsg
		{
			get
			{
				return this.serverKey;
			}
		}

		internal string aacvk
		{
			get
			{
				return this.serverName;
			}
		}

		public bool bqkkz
		{
			get
			{
				return this.accepted;
			}
			set
			{
				this.accepted = value;
			}
		}

		private readonly xuvyj fingerprint;

		private readonly qbkez serverKey;

		private readonly string serverName;

		private bool accepted;
	}
}
