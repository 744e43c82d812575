/*
 * Public RSA exponent and modulus used to verify license key signatures.
 */
namespace Licensing
{
	internal class LicenseKey
	{
		public LicenseKey ()
		{
		}
		public static readonly byte[] Exponent = new byte[] { 0, 1, 0, 1 };
		// Placeholder: the 64-byte public key modulus used to sign license keys.
		public static readonly byte[] Modulus = new byte[64];
	}
}
