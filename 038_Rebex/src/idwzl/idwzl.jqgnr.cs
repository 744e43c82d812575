/*
 * Decides which parameter combinations are accepted and forwards the two byte-array operations to
 * base-class helpers after a txmzj call.
 */
using Rebex.Security.Certificates;
using System.Security.Cryptography;

namespace idwzl
{
	internal class jqgnr : cxyfy, fuckn
	{
		public jqgnr(ooacb owner)
			: base(owner)
		{
		}

		public override bool vfeac(mfvgm parameters)
		{
			// For kcgdf both hash algorithms must be equal and not MD5SHA1; for asyow only MD5SHA1
			// is refused; every other kind is rejected.
			switch (parameters.agcev)
			{
			case xuriq.kcgdf:
				return parameters.khoig == parameters.jcjde && parameters.khoig != SignatureHashAlgorithm.MD5SHA1;
			case xuriq.asyow:
				return parameters.khoig != SignatureHashAlgorithm.MD5SHA1;
			default:
				return false;
			}
		}

		public override bool ibibk(pnqlo parameters)
		{
			return parameters.mkamp == parameters.izlzw;
		}

		public virtual byte[] wswca(byte[] data, pnqlo parameters)
		{
			// txmzj runs before each forwarded operation, ahead of itqtp here and cspbm in eimqc.
			txmzj();
			return itqtp(data, parameters);
		}

		public virtual byte[] eimqc(byte[] data, pnqlo parameters)
		{
			txmzj();
			return cspbm(data, parameters);
		}
	}
}
