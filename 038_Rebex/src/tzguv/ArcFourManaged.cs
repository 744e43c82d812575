/*
 * Provides a symmetric algorithm whose encryptor and decryptor are the same mvxhn transform, built
 * from the key alone; the IV argument is ignored.
 */
using System.Security.Cryptography;

namespace tzguv
{
	public class ArcFourManaged : giosk
	{
		public ArcFourManaged()
			: this(internalUse: false)
		{
		}

		internal ArcFourManaged(bool internalUse)
		{
			// The public constructor passes false, so tmqlb.rfycp runs with the class name;
			// internal callers pass true to skip it.
			if (!internalUse)
			{
				tmqlb.rfycp("ArcFourManaged");
			}
		}

		public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
		{
			return new mvxhn(rgbKey);
		}

		public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
		{
			return CreateDecryptor(rgbKey, rgbIV);
		}
	}
}
