/*
 * Wraps an sqmbq key from the managed provider behind MLKemBase, checking on each call that the
 * key supports the needed operation.
 */
using System;
using System.Security.Cryptography;

namespace tzguv
{
	// https://csrc.nist.gov/pubs/fips/203/final
	internal class MLKemManaged : MLKemBase
	{
		private readonly sqmbq key;

		public MLKemManaged(sqmbq key)
		{
			this.key = key;
		}

		public override byte[] ExportEncapsulationKey()
		{
			// Export needs a qvxul key, while Encapsulate and Decapsulate below need an xifny key;
			// any other key type gives NotSupportedException.
			qvxul exportable = key as qvxul;
			if (exportable == null)
			{
				throw new NotSupportedException();
			}
			return exportable.kkyep().qsmqm();
		}

		public override byte[] Decapsulate(byte[] ciphertext)
		{
			xifny kem = key as xifny;
			if (kem == null)
			{
				throw new NotSupportedException();
			}
			return kem.iyzef(ciphertext);
		}

		public override void Encapsulate(out byte[] ciphertext, out byte[] sharedSecret)
		{
			xifny kem = key as xifny;
			if (kem == null)
			{
				throw new NotSupportedException();
			}
			kem.xgcso(out ciphertext, out sharedSecret);
		}

		public override void Dispose()
		{
			ucicw.xupvn(key);
		}
	}
}
