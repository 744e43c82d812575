/*
 * Wraps an hjrtk key for judyf and qrnyk use. lwxot and cyynk call sgdzw, then hand data and
 * parameters to the base pgtqm and hampy helpers.
 */
using System.Security;
using System.Security.Cryptography;
using Rebex.Security.Certificates;


namespace irekm
{
	[SecuritySafeCritical]
	internal class iqgtu : hjrtk, judyf, qrnyk
	{
		public iqgtu(fukzb algorithmDescriptor)
			: base(algorithmDescriptor)
		{
		}

		public override bool umkkg(lmiqn parameters)
		{
			sgdzw();
			// MD5SHA1 is refused even when lutms matches.
			return (parameters.lutms == lspaw.gydeg) && (parameters.rzeps != SignatureHashAlgorithm.MD5SHA1);
		}

		public virtual byte[] lwxot(byte[] data, lmiqn parameters)
		{
			sgdzw();
			return pgtqm(data, parameters);
		}

		public virtual bool cyynk(byte[] data, byte[] signature, lmiqn parameters)
		{
			sgdzw();
			return hampy(data, signature, parameters);
		}
	}
}
