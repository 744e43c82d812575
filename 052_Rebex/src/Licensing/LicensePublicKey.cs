/*
 * Static RSA public exponent and 64-byte modulus used to check license key signatures.
 */
namespace Licensing {
    internal class LicensePublicKey {
        public static readonly byte[] Exponent = {
            0x00, 0x01, 0x00, 0x01
        };

        // Placeholder for the 64-byte modulus of the license signing key.
        public static readonly byte[] Modulus = new byte[64];
    }
}
