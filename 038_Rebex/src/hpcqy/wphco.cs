/*
 * Holds password-based derivation parameters: a salt (element 0), an iteration count (element 1)
 * and an optional PRF identifier (element 2) that tsdur maps to a hash. bmmah builds it when
 * encrypting and parses it in plssi to get the salt, count and hash.
 */
using System.Security.Cryptography;
using hqnnz;
using Rebex.Security.Cryptography;

namespace hpcqy
{
	internal class wphco : dlydf
	{
		private readonly eawff saltValue = new eawff();

		private readonly dmaim iterations = new dmaim();

		private xipka prf;

		private bool iterationsRead;

		public byte[] vuyud()
		{
			// Returns a copy, so callers cannot change the stored salt.
			return (byte[])saltValue.jkmyi.Clone();
		}

		public int ozjgf => iterations.dcaxl();

		public HashingAlgorithmId tsdur
		{
			get
			{
				// No PRF element means SHA1; an identifier outside the five listed returns the
				// enum's default value.
				if (prf == null)
				{
					return HashingAlgorithmId.SHA1;
				}
				string oid = prf.haefk.rcfci;
				if (oid == ay.bs(172))
				{
					return HashingAlgorithmId.SHA1;
				}
				if (oid == ay.bs(209))
				{
					return HashingAlgorithmId.SHA224;
				}
				if (oid == ay.bs(198))
				{
					return HashingAlgorithmId.SHA256;
				}
				if (oid == ay.bs(235))
				{
					return HashingAlgorithmId.SHA384;
				}
				if (oid == ay.bs(799))
				{
					return HashingAlgorithmId.SHA512;
				}
				return default(HashingAlgorithmId);
			}
		}

		public wphco()
		{
		}

		public wphco(byte[] salt, int iterationCount)
		{
			saltValue = new eawff(salt);
			iterations = new dmaim(iterationCount);
		}

		void dlydf.poftn(cewxo tagClass, bool primitive, int tag)
		{
			abptb.pfphs(cewxo.ebsdi, tagClass, primitive);
		}

		dlydf dlydf.tjeyz(cewxo tagClass, bool primitive, int tag)
		{
			switch (tag)
			{
			case 0:
				// The salt must arrive with tag class xizss; any other class throws.
				if (tagClass != cewxo.xizss)
				{
					throw new CryptographicException(ay.bs(771));
				}
				return saltValue;
			case 1:
				iterationsRead = true;
				return iterations;
			case 2:
				prf = new xipka();
				return prf;
			default:
				return null;
			}
		}

		void dlydf.nsbhq(byte[] buffer, int offset, int count)
		{
		}

		void dlydf.fjdts()
		{
			if (!iterationsRead)
			{
				throw new CryptographicException(ay.bs(808));
			}
		}

		void dlydf.tnvvm(udand w)
		{
			// The PRF is written only when present, so a record without one is written back
			// without it.
			if (prf == null)
			{
				w.xpwku(saltValue, iterations);
			}
			else
			{
				w.xpwku(saltValue, iterations, prf);
			}
		}
	}
}
