/*
 * Converts RSA keys between the RSAParameters held by the key types ybven and pxzlf and the
 * BCRYPT_RSAKEY_BLOB byte layout used by BCrypt. RSAParametersToBCryptRsaKeyBlob builds outgoing
 * blobs: it checks the parameters, sizes the array from a header struct plus the key fields, then
 * writes the header and the fields in order. ToRsaParameters handles incoming blobs: it checks the
 * magic value first, then reads the same header before slicing out each field. The class keeps no
 * state between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace lgcpk
{
    using System.Security.Cryptography;
    using sxovr = Sc7hhph3QAQsb7DEkw.ThCGlYNfZ7QRG3ozuN;

    internal class eunmk : puxca, yjwdu, uxpeh
    {
        private const string InvalidRsaParameters = "Invalid rsa parameters.";
        private const string ExpectedFullPrivateKeyBlob = "Expected (full) BCRYPT_RSAKEY_BLOB with private key.";
        private const string ExpectedPublicKeyBlob = "Expected BCRYPT_RSAKEY_BLOB with public key.";

        /* "RSA1" */
        private const int RsaPublicMagic = 0x31415352;
        /* "RSA2" */
        private const int RsaPrivateMagic = 0x32415352;
        /* "RSA3" */
        private const int RsaFullPrivateMagic = 0x33415352;

        /// <summary>
        /// Converts a full private BCRYPT_RSAKEY_BLOB to RSA parameters.
        /// </summary>
        /// <param name="bcryptRsaKeyBlob">BCRYPT_RSAKEY_BLOB with all RSA parameters.</param>
        /// <returns>RSA key converted to RSA parameters.</returns>
        public ybven lvvfx(byte[] bcryptRsaKeyBlob)
        {
            // The true flag makes CheckMagic require the full-private magic and makes
            // ToRsaParameters read all eight fields, including DP, DQ, InverseQ and D.
            return new ybven(ToRsaParameters(bcryptRsaKeyBlob, true));
        }

        public byte[] uoviu(ybven key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            // Only Exponent, Modulus, P and Q are taken from these parameters when the blob is
            // written.
            RSAParameters parameters = key.xjexr();

            /* parameters are validated inside RSAParametersToBCryptRsaKeyBlob method. */
            return RSAParametersToBCryptRsaKeyBlob(ref parameters, true);
        }

        /// <summary>
        /// Converts a public BCRYPT_RSAKEY_BLOB to RSA parameters.
        /// </summary>
        /// <param name="bcryptRsaKeyBlob">Blob with the public RSA parameters</param>
        /// <returns>RSA parameters</returns>
        public pxzlf naidv(byte[] bcryptRsaKeyBlob)
        {
            return new pxzlf(ToRsaParameters(bcryptRsaKeyBlob, false));
        }

        public byte[] rvfjq(pxzlf key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            RSAParameters parameters = key.dsxzw();

            /* parameters are validated inside RSAParametersToBCryptRsaKeyBlob method. */
            return RSAParametersToBCryptRsaKeyBlob(ref parameters, false);
        }

        /* private convertor */
        /// <summary>
        /// Converts RSA parameters to BCRYPT_RSAKEY_BLOB of public (plus private is flag is set) parts.
        /// </summary>
        /// <param name="parameters">RSAParameters to convert</param>
        /// <param name="includePrivate">Flag if to convert to BCRYPT_RSAKEY_BLOB with private parameters.</param>
        /// <returns>Converted to byte array.</returns>
        private byte[] RSAParametersToBCryptRsaKeyBlob(ref RSAParameters parameters, bool includePrivate)
        {
            ValidateParameters(ref parameters);
            if (includePrivate)
                ValidateEx(ref parameters);

            // The array holds the fixed header followed directly by the raw fields. For example, a
            // 3-byte exponent and a 256-byte modulus need the header size plus 259 bytes for a
            // public blob, and a private blob adds the lengths of P and Q (such as 128 + 128).
            int size = Marshal.SizeOf(typeof(sxovr.fzjei))
                + parameters.Exponent.Length + parameters.Modulus.Length;

            if (includePrivate)
            {
                size += parameters.P.Length + parameters.Q.Length;
            }

            byte[] result = new byte[size];
            mmspd rsaBlob = new mmspd(result);

            /* copy BCRYPT_RSAKEY_BLOB to beginning. */
            int dwMagic = includePrivate ? RsaPrivateMagic : RsaPublicMagic;
            // The private flag writes the private magic, not the full-private one, and only P and
            // Q follow the modulus, so DP, DQ, InverseQ and D are not written.
            rsaBlob.xroqr(dwMagic);

            // This is the modulus bit length, derived from its byte count: a 256-byte modulus
            // gives 2048.
            int exp = parameters.Modulus.Length * 8;

            rsaBlob.xroqr(exp);
            rsaBlob.xroqr(parameters.Exponent.Length);
            rsaBlob.xroqr(parameters.Modulus.Length);
            // A public blob records both prime lengths as 0, so no prime fields are expected after
            // the modulus.
            rsaBlob.xroqr(includePrivate ? parameters.P.Length : 0);
            rsaBlob.xroqr(includePrivate ? parameters.Q.Length : 0);
            // The fields follow the header in this order: exponent, modulus, then P and Q;
            // ToRsaParameters reads them back in the same order.
            rsaBlob.xolpe(parameters.Exponent);
            rsaBlob.xolpe(parameters.Modulus);

            if (includePrivate)
            {
                rsaBlob.xolpe(parameters.P);
                rsaBlob.xolpe(parameters.Q);
            }
            return result;
        }

        private static void ValidateParameters(ref RSAParameters parameters)
        {
            // Only presence is checked; lengths and values are used as given.
            if (parameters.Exponent == null || parameters.Modulus == null) throw new CryptographicException(InvalidRsaParameters);
        }

        private static void ValidateEx(ref RSAParameters parameters)
        {
            if (parameters.P == null || parameters.Q == null) throw new CryptographicException(InvalidRsaParameters);
        }

        private RSAParameters ToRsaParameters(byte[] blob, bool fullPrivate)
        {
            if (blob == null)
                throw new ArgumentNullException(nameof(blob));

            RSAParameters result = new RSAParameters();
            mmspd rsaBlob = new mmspd(blob);

            // The magic is read and checked before anything else, so a blob of the wrong kind
            // fails with a CryptographicException before any length from it is used.
            CheckMagic(rsaBlob, fullPrivate);

            /* bit length */
            rsaBlob.ssayt();
            // The bit-length field was read and discarded just above; these byte counts decide how
            // many bytes each following read takes.
            int cbPublicExp = rsaBlob.ssayt();
            int cbModulus = rsaBlob.ssayt();
            int cbPrime1 = rsaBlob.ssayt();
            int cbPrime2 = rsaBlob.ssayt();

            result.Exponent = rsaBlob.evniy(cbPublicExp);
            result.Modulus = rsaBlob.evniy(cbModulus);

            // A public read stops here. Any bytes after the modulus are ignored, and P, Q and the
            // remaining fields stay null.
            if (!fullPrivate)
                return result;

            result.P = rsaBlob.evniy(cbPrime1);
            result.Q = rsaBlob.evniy(cbPrime2);
            // DP and InverseQ have the first prime's length and DQ has the second's, while D has
            // the modulus length, so these reads must keep this order.
            result.DP = rsaBlob.evniy(cbPrime1);
            result.DQ = rsaBlob.evniy(cbPrime2);
            result.InverseQ = rsaBlob.evniy(cbPrime1);
            result.D = rsaBlob.evniy(cbModulus);

            return result;
        }

        private void CheckMagic(mmspd rsaBlob, bool fullPrivate)
        {
            int magic = rsaBlob.ssayt();
            // A full-private read accepts only the full-private magic and a public read accepts
            // only the public magic; any other value throws with the matching message.
            if (fullPrivate)
            {
                if (magic != RsaFullPrivateMagic)
                    throw new CryptographicException(ExpectedFullPrivateKeyBlob);
            }
            else if (magic != RsaPublicMagic)
            {
                throw new CryptographicException(ExpectedPublicKeyBlob);
            }
        }
    }
}
