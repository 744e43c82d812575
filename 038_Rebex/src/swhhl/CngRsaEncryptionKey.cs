/*
 * Adds encryption and decryption to the shared RSA base, sending raqmx to hahlu and mqqkd to
 * alzml.
 */
using Rebex.Security.Certificates;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class CngRsaEncryptionKey : ctsvz, itgde
	{
		public CngRsaEncryptionKey(vmlkb algorithm) : base(algorithm)
		{
		}

		/// <summary>
		/// lawzo padding accepts any hash except MD5SHA1. uklod padding also requires lqvkb to
		/// equal qxney. Every other padding is refused.
		/// </summary>
		public override bool ardch(bydea signatureAlgorithm)
		{
			jqovq padding = signatureAlgorithm.rrncm;
			if (padding != jqovq.lawzo)
			{
				if (padding == jqovq.uklod)
				{
					if (signatureAlgorithm.lqvkb != signatureAlgorithm.qxney)
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			return signatureAlgorithm.lqvkb != SignatureHashAlgorithm.MD5SHA1;
		}

		public override bool rmbuc(irrwv parameters)
		{
			// Accepts parameters only when wejal equals orgie.
			return parameters.wejal == parameters.orgie;
		}

		public virtual byte[] raqmx(byte[] data, irrwv parameters)
		{
			wadhp();
			return hahlu(data, parameters);
		}

		public virtual byte[] mqqkd(byte[] data, irrwv parameters)
		{
			wadhp();
			return alzml(data, parameters);
		}
	}
}
