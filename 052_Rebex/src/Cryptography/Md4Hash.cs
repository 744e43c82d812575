/*
 * MD4 hash using the native CALG_MD4 algorithm with a 16-byte result.
 */
namespace Cryptography
{
	internal class Md4Hash : NativeHashAlgorithm
	{
		private Md4Hash() : base(32770, 16)
		{
		}

		public static Md4Hash Create()
		{
			return new Md4Hash();
		}
	}
}
