/*
 * Identifies an OCSP responder either by distinguished name or by key hash. Each instance sets
 * exactly one of byName and byKey, and TaggedValue wraps that one in lsnfy with 1 or 2, as the
 * ResponderID choice tags it. CreateByName and CreateByKey make empty instances to be filled while
 * reading.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace swhhl
{
	// ResponderID ::= CHOICE {
	//	byName				[1]     Name,
	//	byKey				[2]     KeyHash }
	//
	// KeyHash ::=				OCTET STRING -- SHA-1 hash of
	//								-- the responder's inner most public key

	internal class OcspResponderId
	{
		internal qspwr Value { get; private set; }
		internal qspwr TaggedValue { get; private set; }

		public OcspResponderId(DistinguishedName name)
			: this(new tlgda(name))
		{
		}

		public OcspResponderId(byte[] hash)
			: this(new tevwt(hash))
		{
		}

		private OcspResponderId(tlgda name)
		{
			Value = byName = name;
			TaggedValue = new lsnfy(byName, 1);
		}

		private OcspResponderId(tevwt hash)
		{
			Value = byKey = hash;
			TaggedValue = new lsnfy(byKey, 2);
		}

		internal static OcspResponderId CreateByName()
		{
			return new OcspResponderId(new tlgda());
		}

		internal static OcspResponderId CreateByKey()
		{
			return new OcspResponderId(new tevwt());
		}

		private readonly tlgda byName;
		private readonly tevwt byKey;

		public bool HasValue
		{
			get
			{
				if (byName != null)
					return byName.njdsi != null;

				return byKey != null && byKey.omuwi != null;
			}
		}

		/// <summary>
		/// A name is compared with the certificate subject, and a key hash with the SHA-1 hash of
		/// the certificate's public key; with neither set, the result is false.
		/// </summary>
		public bool Matches(Certificate cert)
		{
			if (byName != null)
				return cert.GetSubject().Equals(byName.njdsi);

			if (byKey != null && byKey.omuwi != null)
			{
				var sha1 = Rebex.Security.Cryptography.HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1, cert.GetPublicKey());
				return bribj.plsgn(byKey.omuwi, sha1);
			}

			return false;
		}
	}
}
