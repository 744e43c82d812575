using System.Security.Cryptography;
using Rebex.Security.Certificates;
using static oflwg.coxuk;

namespace oflwg
{
	internal class RsaSigningAlgorithm : SignatureAlgorithmBase
	{
		/// <summary>Determines if the hash algorithm is supported.</summary>
		/// <param name="hashAlg">Hash algorithm to test.</param> 
		/// <returns><see langword="true" /> if the algorithm is supported, else <see langword="false" />. </returns>
		public override bool nweun(qbbum hashAlg)
		{
			// Only hash algorithms of kind vdstn.qtcpd are considered.
			if (hashAlg.kbckq != vdstn.qtcpd)
				return false;

			switch (hashAlg.qeeje)
			{
				case SignatureHashAlgorithm.MD5:
				case SignatureHashAlgorithm.SHA1:
				case SignatureHashAlgorithm.MD4:
					// These older hashes are allowed only for keys up to 2048 bits; e.g. a
					// 4096-bit key returns false.
					return KeySize <= 2048;
				case SignatureHashAlgorithm.SHA256:
				case SignatureHashAlgorithm.SHA384:
				case SignatureHashAlgorithm.SHA512:
					return true;
				default:
					return false;
			}
		}

		public RsaSigningAlgorithm(eagty context)
			: base(context)
		{
		}
	}
}
