namespace LicenseValidation
{
	internal class LicensePublicKey
	{
		public readonly static byte[] Exponent;

		public readonly static byte[] Modulus;

		static LicensePublicKey()
		{
			LicensePublicKey.Exponent = new byte[] { 0, 1, 0, 1 };
			// Placeholder: the 512-bit modulus of the license signing key.
			LicensePublicKey.Modulus = new byte[64];
		}
	}
}
