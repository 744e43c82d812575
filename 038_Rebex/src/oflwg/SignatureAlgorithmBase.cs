/*
 * Base for signature algorithms. hproa signs a hash and veqax verifies one, and each runs rlfkb
 * before calling the base class's megcy or jmqmt. Subclasses decide through nweun which hashes
 * they accept.
 */
using System.Security.Cryptography;
using Rebex;
using Rebex.Security;
using Rebex.Security.Algorithms;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace oflwg
{
	internal abstract class SignatureAlgorithmBase : ibfhi, aewgu, knsnn
	{
		protected SignatureAlgorithmBase(eagty context)
			: base(context)
		{
		}

		// Creates a signature
		public virtual byte[] hproa(byte[] hash, qbbum hashAlg)
		{
			rlfkb();
			return megcy(hash, hashAlg);
		}

		// Verifies the signature
		public virtual bool veqax(byte[] hash, byte[] sigValue, qbbum hashAlg)
		{
			rlfkb();
			return jmqmt(hash, sigValue, hashAlg);
		}
	}
}
