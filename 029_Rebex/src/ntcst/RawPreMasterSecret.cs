/*
 * Keeps the pre-master secret as raw bytes and derives 48 master-secret bytes locally with a kfgve
 * generator keyed by them; Dispose zeroes the stored array.
 */
using System;
using System.Net.Sockets;
using System.Text;
using Rebex;
using Rebex.Security.Certificates;

namespace ntcst
{
	internal class RawPreMasterSecret : PreMasterSecret
	{
		private readonly byte[] secret;

		public byte[] Value => this.secret;

		public RawPreMasterSecret(byte[] secret)
		{
			this.secret = secret;
		}

		public override byte[] DeriveMasterSecret(njazk version, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed)
		{
			// Below 771 the caller's hash algorithm is ignored and value 2 is used.
			if ((int)version < 771)
			{
				hashAlgorithm = (Rebex.Security.Certificates.SignatureHashAlgorithm)2;
			}
			kfgve kfgve = new kfgve(hashAlgorithm, this.secret, label, seed);
			byte[] result;
			try
			{
				result = kfgve.GetBytes(48);
			}
			finally
			{
				kfgve.Reset();
			}
			return result;
		}

		public override void Dispose()
		{
			// Value returns this same array, so holders of it see zeros after Dispose.
			System.Array.Clear(this.secret, 0, this.secret.Length);
		}
	}
}
