/*
 * Identifies a responder either by name (an hudli around a bffmj) or by key hash (a bzbqi); each
 * constructor sets exactly one of byName and byKey. Value gives the bare object, and Tagged gives
 * the same object wrapped in wmozy with 1 for a name or 2 for a key, the form OcspResponseData
 * reads into and writes.
 */
using System;
using Rebex.Security.Cryptography;

namespace tzguv
{
	internal class OcspResponderId
	{
		private readonly hudli byName;

		private readonly bzbqi byKey;

		private xlbgj value;

		private xlbgj tagged;

		internal xlbgj Value
		{
			get
			{
				return value;
			}
			private set
			{
				this.value = value;
			}
		}

		internal xlbgj Tagged
		{
			get
			{
				return tagged;
			}
			private set
			{
				tagged = value;
			}
		}

		public OcspResponderId(bffmj name)
			: this(new hudli(name))
		{
		}

		public OcspResponderId(byte[] keyHash)
			: this(new bzbqi(keyHash))
		{
		}

		private OcspResponderId(hudli name)
		{
			Value = (byName = name);
			Tagged = new wmozy(byName, 1);
		}

		private OcspResponderId(bzbqi keyHash)
		{
			Value = (byKey = keyHash);
			Tagged = new wmozy(byKey, 2);
		}

		internal static OcspResponderId CreateByName()
		{
			return new OcspResponderId(new hudli());
		}

		internal static OcspResponderId CreateByKey()
		{
			return new OcspResponderId(new bzbqi());
		}

		public bool IsPresent
		{
			get
			{
				if (byName != null)
				{
					return byName.kilgu != null;
				}
				return byKey != null && byKey.egvkl != null;
			}
		}

		/// <summary>
		/// The name form compares the certificate's ocbfs() to the stored name. The key form
		/// compares the stored bytes with a SHA-1 digest of cluop(), and a key form with no bytes
		/// matches nothing.
		/// </summary>
		public bool Matches(nlvws certificate)
		{
			if (byName != null)
			{
				return certificate.ocbfs().Equals(byName.kilgu);
			}
			if (byKey != null && byKey.egvkl != null)
			{
				byte[] hash = innwl.mbjtr(HashingAlgorithmId.SHA1, certificate.cluop());
				return ijatk.ufkix(byKey.egvkl, hash);
			}
			return false;
		}
	}
}
