/*
 * Two mutable structs that carry key material in public byte array fields, plus a curve name in
 * CurveKeyData.
 */
namespace Rebex.Common.Internal
{
	public struct AsymmetricKeyParameters
	{
		public byte[] PublicKey;
		public byte[] PrivateKey;
		public byte[] Parameters;
		public byte[] Seed;
	}

	internal struct CurveKeyData
	{
		public string CurveName;
		public byte[] PublicX;
		public byte[] PublicY;
		public byte[] PrivateKey;
	}
}
