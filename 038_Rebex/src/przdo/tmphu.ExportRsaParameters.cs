using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace przdo {
    class tmphu : agcex {
        public byte[] ppuhj(ltojo key)
        {
            if (key is null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            // prepare the parameters
            var result = key.obmsl();

            // export the value
            return ybhjz(ref result);
        }

        /// <summary>
        /// Builds a legacy public-key blob: a header, then the magic, the bit length, a 4-byte
        /// exponent and the modulus, all little-endian.
        /// </summary>
        byte[] ybhjz(ref RSAParameters parameters) {
            // ensure that the value arrays are correctly padded
            leybf.emyvq(ref parameters);

            // The total length is the header struct size plus one byte per modulus byte. For
            // example, a 256-byte modulus gives the header size plus 256.
            var totalLength = Marshal.SizeOf<oadlc.ctzhq>() + parameters.Modulus.Length;
            var buffer = new snwfy(new byte[totalLength]);

			// write the blob header
            buffer.olsyd(6); // Blob Type
            buffer.olsyd(2); // Version
            buffer.eyqdw(0); // Reserved
            buffer.kmhxh(0xA400); // ALGID

            // write the blob
            buffer.kmhxh(0x31415352); // Magic // 0x31415352 = "RSA1"

            // The bit length comes from the padded modulus length, so 256 bytes gives 2048 bits.
            int bitsForKey = parameters.Modulus.Length * 8;
            buffer.kmhxh(bitsForKey); // BitLength
            
            int publicExponentBufferSize = 4;
            var modulusWrong = new byte[publicExponentBufferSize];
            // The big-endian exponent is right-aligned into 4 bytes, so 01 00 01 becomes 00 01 00
            // 01. An exponent longer than 4 bytes makes Array.Copy throw.
            Array.Copy(parameters.Exponent, 0, modulusWrong, publicExponentBufferSize - parameters.Exponent.Length, parameters.Exponent.Length);
            // Reversing the bytes turns the big-endian value into the little-endian order the blob
            // requires.
            Array.Reverse(modulusWrong, 0, modulusWrong.Length);
            buffer.rokfw(modulusWrong); // ( Exponent ,publicExponentBufferSize bytes, little-endian)

            // The modulus is copied before it is reversed so that the caller's parameters stay
            // unchanged.
            var modulus = mzwzo.saskp(parameters.Modulus, 0, parameters.Modulus.Length);
            Array.Reverse(modulus, 0, modulus.Length);
            buffer.rokfw(modulus); //  (Modulus, BitLength/8 bytes, little-endian)

            // return the key data
            return buffer.xneiw();
        }
    }
}
