// Written from its caller (rshtq.hqlto, RC2 with an EffectiveKeySize): no managed RC2 code stands in the sources, so it refuses.
using System;
using System.Security.Cryptography;

namespace przdo
{
	internal sealed class xtdjz : RC2
	{
		internal xtdjz(bool internalUse)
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
