// Written from its caller (rshtq.hqlto, Blowfish): no managed Blowfish code stands in the sources, so it refuses.
using System;
using System.Security.Cryptography;

namespace przdo
{
	internal sealed class hrfum : SymmetricAlgorithm
	{
		internal hrfum(bool internalUse)
		{
			throw new NotSupportedException();
		}

		public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
		{
			throw new NotSupportedException();
		}

		public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
		{
			throw new NotSupportedException();
		}

		public override void GenerateIV()
		{
			throw new NotSupportedException();
		}

		public override void GenerateKey()
		{
			throw new NotSupportedException();
		}
	}
}
