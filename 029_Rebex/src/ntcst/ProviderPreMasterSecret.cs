/*
 * Hands master-secret derivation to a laqgx provider by building a TLS_PRF request with version,
 * seed and label bytes, and disposes that provider when itself disposed.
 */
using System.Net.Sockets;
using System.Text;
using Rebex;
using Rebex.Security.Certificates;

namespace ntcst
{
	internal class ProviderPreMasterSecret : PreMasterSecret
	{
		private readonly laqgx provider;

		public ProviderPreMasterSecret(laqgx provider)
		{
			this.provider = provider;
		}

		public override byte[] DeriveMasterSecret(njazk version, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed)
		{
			mcunt mcunt = new mcunt();
			mcunt.lyekp = "TLS_PRF";
			mcunt.rtozj = (int)version;
			mcunt.wryhk = seed;
			mcunt.hqzwi = aluus.cmbcc.GetBytes(label);
			// The hash algorithm is added to the request only for versions 771 and above; lower
			// versions send none.
			if ((int)version >= 771)
			{
				mcunt.zsonq = lupdk.jxvvf(hashAlgorithm.ToString());
			}
			return this.provider.hajwk(mcunt);
		}

		public override void Dispose()
		{
			this.provider.Dispose();
		}
	}
}
