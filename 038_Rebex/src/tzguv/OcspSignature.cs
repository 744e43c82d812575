/*
 * Holds a signature section: the algorithm (tag-0 child, a qnbce), the signature value (tag 1, an
 * xhvib) and optional certificates (tag 65536, an oiubl wrapped in wmozy with 0). hkgcg requires
 * both the algorithm and the value, and wgofq writes them in that order.
 */
namespace tzguv
{
	internal class OcspSignature : xlbgj
	{
		private qnbce signatureAlgorithm;

		private xhvib signatureValue;

		private oiubl certificates;

		internal OcspSignature()
		{
		}

		void xlbgj.nilog(xkjxt tagClass, bool isConstructed, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, tagClass, isConstructed);
		}

		xlbgj xlbgj.ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			switch (tag)
			{
			case 0:
				signatureAlgorithm = new qnbce();
				return signatureAlgorithm;
			case 1:
				signatureValue = new xhvib();
				return signatureValue;
			case 65536:
				certificates = new oiubl(false);
				return new wmozy(certificates, 0);
			default:
				return null;
			}
		}

		void xlbgj.hkgcg()
		{
			if (signatureAlgorithm == null)
			{
				throw new System.Security.Cryptography.CryptographicException("SignatureAlgorithm not found in OcspRequest.");
			}
			if (signatureValue == null)
			{
				throw new System.Security.Cryptography.CryptographicException("Signature not found in OcspRequest.");
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			// A certificates list that was read but has no entries is left out when writing.
			if (certificates == null || certificates.Count == 0)
			{
				writer.bybgd(signatureAlgorithm, signatureValue);
			}
			else
			{
				writer.bybgd(signatureAlgorithm, signatureValue, new wmozy(certificates, 0));
			}
		}
	}
}
