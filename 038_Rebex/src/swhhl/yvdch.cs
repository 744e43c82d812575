/*
 * Brings a signature into the byte form each key algorithm needs: sdrlb prepares an incoming
 * signature for verification, and kfiff converts a freshly produced signature into the requested
 * format. Both methods choose the conversion by the key's algorithm and share the same rules. RSA
 * signatures are padded or trimmed to the key's byte length. DSA and ECDsa signatures are
 * converted unless the format is Raw. ML-DSA signatures are converted only for AsnBitString.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace swhhl
{
    internal static class yvdch
    {
        /// <summary>
        /// Prepares a signature for verification.
        /// </summary>
        public static byte[] sdrlb(pvqbv key, byte[] sig, SignatureFormat format)
        {
            // Rounds the bit size up to whole bytes; for example, 2047 or 2048 bits both give 256
            // bytes.
            int keySizeBytes = (key.KeySize + 7) / 8;
            switch (key.svemh)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    // A longer RSA signature is accepted only when every surplus leading byte is
                    // zero; otherwise PadOrTrim returns null.
                    sig = PadOrTrim(sig, keySizeBytes);
                    if (sig == null) { throw new CryptographicException("Unexpected signature size."); }
                    break;
                case AsymmetricKeyAlgorithmId.DSA:
                    // DSA is given a fixed component size of 20, while ECDsa below uses the key's
                    // byte length.
                    if (format != SignatureFormat.Raw) { sig = aluxk.kixoc(sig, 20, format); }
                    break;
                case AsymmetricKeyAlgorithmId.ECDsa:
                    if (format != SignatureFormat.Raw) { sig = aluxk.kixoc(sig, keySizeBytes, format); }
                    break;
                case AsymmetricKeyAlgorithmId.MLDsa:
                    // Other ML-DSA formats pass through unchanged; kfiff calls bvhvt with the two
                    // formats in the opposite order.
                    if (format == SignatureFormat.AsnBitString) { sig = knwmr.bvhvt(key, sig, SignatureFormat.Pkcs, SignatureFormat.AsnBitString); }
                    break;
            }
            // An algorithm not matched by any case returns the signature untouched.
            return sig;
        }

        /// <summary>
        /// Gets the signature returned by a signing operation in the required form.
        /// </summary>
        public static byte[] kfiff(pvqbv key, byte[] sig, SignatureFormat format)
        {
            int keySizeBytes = (key.KeySize + 7) / 8;
            switch (key.svemh)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    // Unlike sdrlb, a null from PadOrTrim is not turned into an exception and
                    // reaches the caller as null.
                    sig = PadOrTrim(sig, keySizeBytes);
                    break;
                case AsymmetricKeyAlgorithmId.DSA:
                    if (format != SignatureFormat.Raw) 
                    { 
                        // A failed conversion yields null instead of propagating the exception, so
                        // callers must check for null.
                        try
                        {
                            sig = aluxk.rvpii(sig, 20, format);
                        }
                        catch (CryptographicException)
                        {
                            sig = null;
                        }
                    }
                    break;
                case AsymmetricKeyAlgorithmId.ECDsa:
                    if (format != SignatureFormat.Raw) 
                    {
                        try
                        {
                            sig = aluxk.rvpii(sig, keySizeBytes, format);
                        }
                        catch (CryptographicException)
                        {
                            sig = null;
                        }
                    }
                    break;
                case AsymmetricKeyAlgorithmId.MLDsa:
                    if (format == SignatureFormat.AsnBitString) 
                    {
                        try
                        {
                            sig = knwmr.bvhvt(key, sig, SignatureFormat.AsnBitString, SignatureFormat.Pkcs); 
                        }
                        catch (CryptographicException)
                        {
                            sig = null;
                        }
                    }
                    break;
            }
            return sig;
        }

        private static byte[] PadOrTrim(byte[] data, int size)
        {
            // Example: 258 bytes into size 256 gives delta 2, so bytes 0 and 1 must be zero and
            // copying starts at index 2.
            int delta = data.Length - size;
            if (delta > 0)
            {
                // check truncated data
                for (int i = 0; i < delta; i++)
                {
                    if (data[i] != 0)
                        return null;
                }
                byte[] newData = new byte[size];
                System.Array.Copy(data, delta, newData, 0, newData.Length);
                return newData;
            }
            else if (delta < 0)
            {
                byte[] newData = new byte[size];
                // Example: 254 bytes into size 256 gives delta -2, so the data lands at offset 2
                // behind two zero bytes.
                System.Array.Copy(data, 0, newData, -delta, data.Length);
                return newData;
            }
            // When lengths match, the same array instance is returned rather than a copy.
            return data;
        }

        /// <summary>
        /// Zero-pads the specified data so it has the specified size.
        /// </summary>
        /// <exception cref="CryptographicException">If data is longer than the specified size.</exception>
        public static byte[] macxf(byte[] data, int size, string message)
        {
            // Uses the caller's message as the exception text when nonzero leading bytes would
            // have to be dropped.
            data = PadOrTrim(data, size);
            if (data == null) 
            { 
                throw new CryptographicException(message); 
            }
            return data;
        }

        public static bool bfztd(string oid)
        {
            // Returns true only for these six exact, case-sensitive strings: three dotted
            // identifiers and three short names.
            return oid == 
                "2.16.840.1.101.3.4.3.17" || oid == 
                "2.16.840.1.101.3.4.3.18" || oid == 
                "2.16.840.1.101.3.4.3.19" || oid == 
                "mldsa44" || oid == 
                "mldsa65" || oid == 
                "mldsa87";
        }
    }
}
