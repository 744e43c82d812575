/*
 * Wraps Win32 CryptoAPI provider handles kept in static fields: an RSA context, a
 * DSS/Diffie-Hellman context (enhanced provider first, base provider as fallback) and a GOST
 * context, each acquired lazily on first use. ModularExponentiate computes bi^exp mod n through
 * the DSS provider. It builds a Diffie-Hellman private key blob with n as the prime, bi as the
 * generator and exp as the private value, imports it, and exports the public key, whose value is
 * the result. ReleaseContexts frees the RSA and DSS handles and zeroes them, so the lazy getters
 * acquire fresh ones later.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
namespace CryptoProviders
{
    /// <summary>
    /// Access to Win32 CryptoAPI providers.
    /// </summary>
    internal class NativeCapi
    {
        /// <summary>
        /// Constants from the CryptoAPI headers: provider types, the provider-name parameter,
        /// acquire flags, the missing-keyset error, the public key blob type and the ephemeral
        /// Diffie-Hellman algorithm id.
        /// </summary>
        private const int PROV_RSA_FULL = 1;
        private const int PROV_DSS_DH = 13;
        private const int PROV_GOST_2001_DH = 75;
        private const int PP_NAME = 4;
        private const uint CRYPT_VERIFYCONTEXT = 0xF0000000;
        private const uint CRYPT_NEWKEYSET = 0x8;
        private const int NTE_BAD_KEYSET = unchecked((int)0x80090016);
        private const int PUBLICKEYBLOB = 0x6;
        private const int CALG_DH_EPHEM = 0xAA02;

        /// <summary>
        /// Cached handles and probe results; a nonzero _dsaErrorCode with a zero _dsa marks a
        /// failed DSS acquisition and stops further attempts.
        /// </summary>
        static IntPtr _rsa;
        static IntPtr _dsa;
        static bool _strong;
        static bool _enhancedDH;
        static int _dsaErrorCode;
        static int _dsaErrorCodeEnh;
        static IntPtr _gost;

        /// <summary>
        /// Determines whether strong RSA provider is available.
        /// </summary>
        /// <returns>True if strong RSA provider is available.</returns>
        public static bool IsStrongProvider()
        {
            // Acquisition is what sets _strong, so it runs before the flag is read; it throws if
            // no RSA context can be obtained.
            AcquireRsaContext();
            return _strong;
        }

        /// <summary>
        /// Determines whether enhanced DSA and Diffie-Hellman provider is available.
        /// </summary>
        /// <returns>True if enhanced DSA and Diffie-Hellman provider is available.</returns>
        public static bool IsEnhancedDH()
        {
            // Only one probe is made: a failed attempt leaves a nonzero _dsaErrorCode, so later
            // calls return the cached false without retrying.
            if ((_dsa == IntPtr.Zero) && (_dsaErrorCode == 0))
                Acquire_DSA();

            return _enhancedDH;
        }

        /// <summary>
        /// Gets RSA provider.
        /// </summary>
        /// <returns>RSA provider.</returns>
        public static IntPtr AcquireRsaContext()
        {
            if (_rsa != IntPtr.Zero)
                return _rsa;

            int err;
            _rsa = Acquire(null, PROV_RSA_FULL, 0, out err);

            if (_rsa == IntPtr.Zero)
                throw new CryptographicException(string.Format("Unable to acquire context ({0}).", err));

            // Only on Windows CE is the provider name inspected; a name starting with the base
            // prefix, or a failed name query, leaves _strong false. Elsewhere strength is assumed.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                byte[] strBytes = new byte[256];
                int strBytesLen = strBytes.Length;
                if (CryptoApiInterop.CryptGetProvParam(_rsa, PP_NAME, strBytes, ref strBytesLen, 0) != 0)
                {
                    string provName = System.Text.Encoding.Unicode.GetString(strBytes, 0, strBytesLen);
                    if (!provName.StartsWith("Microsoft Base"))
                        _strong = true;
                }
            }
            else
            {
                _strong = true;
            }

            return _rsa;
        }

        /// <summary>
        /// Gets DSS and Diffie-Hellman provider.
        /// </summary>
        static void Acquire_DSA()
        {
            // The enhanced attempt's error is copied separately because the base-provider attempt
            // overwrites _dsaErrorCode, and ModularExponentiate reports the enhanced failure.
            _dsa = Acquire("Microsoft Enhanced DSS and Diffie-Hellman Cryptographic Provider", PROV_DSS_DH, CRYPT_VERIFYCONTEXT, out _dsaErrorCode);
            _dsaErrorCodeEnh = _dsaErrorCode;
            if (_dsa == IntPtr.Zero)
            {
                // With the base provider ModularExponentiate accepts at most 512-bit moduli; if
                // this also fails, _dsa stays zero and _dsaErrorCode holds the reason.
                _dsa = Acquire("Microsoft Base DSS and Diffie-Hellman Cryptographic Provider", PROV_DSS_DH, CRYPT_VERIFYCONTEXT, out _dsaErrorCode);
            }
            else
            {
                _enhancedDH = true;
            }
        }

        /// <summary>
        /// Acquires a CSP context.
        /// </summary>
        static IntPtr Acquire(string name, int type, uint flags, out int err)
        {
            IntPtr ptProv;
            // Nonzero means success; on failure the Win32 error is read at once, before another
            // call can overwrite it.
            int res = CryptoApiInterop.CryptAcquireContext(out ptProv, null, name, type, flags);

            if(res == 0)
            {
                err = Marshal.GetLastWin32Error();
                // A missing key container is created with CRYPT_NEWKEYSET, but only for requests
                // made without flags; verify-context requests are not retried.
                if(err == NTE_BAD_KEYSET && flags == 0)
                {
                    res = CryptoApiInterop.CryptAcquireContext(out ptProv, null, name, type, CRYPT_NEWKEYSET);
                    if (res == 0)
                        err = Marshal.GetLastWin32Error();
                }
                if (res == 0)
                    return IntPtr.Zero;
            }
            // On success, including via the retry, the error is reset to zero; on failure the
            // caller gets IntPtr.Zero and the error code.
            err = 0;
            return ptProv;
        }

        /// <summary>
        /// Releases CSP providers.
        /// </summary>
        public static void ReleaseContexts()
        {
            if (_rsa != IntPtr.Zero)
            {
                CryptoApiInterop.CryptReleaseContext(_rsa, 0);
                _rsa = IntPtr.Zero;
            }
            if (_dsa != IntPtr.Zero)
            {
                CryptoApiInterop.CryptReleaseContext(_dsa, 0);
                _dsa = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Determines modular exponent.
        /// </summary>
        public static BigNumber ModularExponentiate(BigNumber bi, BigNumber exp, BigNumber n, string nameDH)
        {
            // The modulus byte length fixes the width of every number field in the blob below.
            byte[] secret = n.ToByteArray(false);

            if ((_dsa == IntPtr.Zero) && (_dsaErrorCode == 0))
                Acquire_DSA();

            if (_dsa == IntPtr.Zero)
                throw new CryptographicException(string.Format("DSA and Diffie-Hellman CSP provider is not available.", secret.Length * 8, nameDH));

            // Limits: n may be at most 256 bytes (2048 bits), and at most 64 bytes (512 bits)
            // without the enhanced provider; for example, a 1024-bit n on the base provider fails
            // here.
            if (secret.Length > 0x100)
               throw new CryptographicException(string.Format("{0}bit {1} keys are not supported on this platform.", secret.Length * 8, nameDH));

            if (!_enhancedDH && (secret.Length > 0x40))
                throw new CryptographicException(string.Format("{0}bit {1} keys are not supported on this platform. Error 0x{2:X8}.", secret.Length * 8, nameDH, _dsaErrorCodeEnh));

            // swap the bytes..
            Array.Reverse(secret, 0, secret.Length);

            // CryptoAPI blobs store numbers least significant byte first, hence each reversal;
            // dwHintSize is n's byte length and the width of each field.
            int dwHintSize = secret.Length;

            // bi is reduced modulo n so it fits a field of n's width; exp is not reduced, only
            // checked against that width.
            if (BigNumber.IsGreaterOrEqual(bi, n))
                bi = BigNumber.Mod(bi, n);

            byte[] biVal = bi.ToByteArray(false);
            Array.Reverse(biVal, 0, biVal.Length);

            //invalid key size
            if (biVal.Length > dwHintSize)
                throw new CryptographicException("Invalid value.");

            byte[] expVal = exp.ToByteArray(false);
            Array.Reverse(expVal, 0, expVal.Length);
            if (expVal.Length > dwHintSize)
                throw new CryptographicException("Invalid exponent.");


            // Layout: 8-byte blob header, 8-byte DH header, then prime, generator and private
            // value of dwHintSize bytes each; a 2048-bit n gives 16 + 256 * 3 = 784 bytes.
            int blobSize = 16 + dwHintSize * 3;

            using (a.KeyBlobBuffer blob = new a.KeyBlobBuffer(blobSize))
            {
                // Zeroing pads shorter values: being little-endian, a 3-byte exponent in a
                // 256-byte field keeps its value with the upper 253 bytes zero.
                CryptoApiInterop.SecureZeroMemory(blob.GetHandle(), blobSize);

                blob.WriteInt32(0, 0x0207); // header.bType (PRIVATEKEYBLOB), header.bVersion (2)
                blob.WriteInt32(4, CALG_DH_EPHEM); // header.aiKeyAlg
                blob.WriteInt32(8, 0x32484400); // magic ("DH2")
                blob.WriteInt32(12, dwHintSize * 8); // bit length

                blob.WriteBytes(secret, 0, secret.Length, 16);
                blob.WriteBytes(biVal, 0, biVal.Length, 16 + dwHintSize);
                blob.WriteBytes(expVal, 0, expVal.Length, 16 + dwHintSize * 2);

                IntPtr hKey = IntPtr.Zero;

                // Import and export share one buffer; the exported public value g^x mod p is
                // exactly the requested bi^exp mod n.
                if (CryptoApiInterop.CryptImportKey(_dsa, blob.GetHandle(), blobSize, IntPtr.Zero, 0, out hKey) == 0)
                    throw new CryptographicException(string.Format("Unable to import key ({0}).", Marshal.GetLastWin32Error()));

                int ok = CryptoApiInterop.CryptExportKey(hKey, IntPtr.Zero, PUBLICKEYBLOB, 0, blob.GetHandle(), ref blobSize);
                // The key handle is destroyed before the export result is checked, so it is freed
                // on failure too.
                CryptoApiInterop.CryptDestroyKey(hKey);
                if (ok == 0)
                    throw new CryptographicException(string.Format("Unable to export key ({0}).", Marshal.GetLastWin32Error()));
                
                // A public key blob is the 16 header bytes plus one value of n's width, e.g. 272
                // bytes for a 2048-bit n.
                if (blobSize != 16 + dwHintSize)
                    throw new CryptographicException(string.Format("Unexpected blob size ({0}).", blobSize));

                byte[] bVal = new byte[dwHintSize];
                blob.ReadBytes(16, dwHintSize, bVal, 0);
                Array.Reverse(bVal, 0, bVal.Length);
                return new BigNumber(bVal, false);
            }
        }

        /// <summary>
        /// Gets GOST provider.
        /// </summary>
        /// <returns>GOST provider.</returns>
        public static IntPtr AcquireGostContext()
        {
            // After a failed acquisition _gost stays zero, so the next call tries again.
            if (_gost != IntPtr.Zero)
                return _gost;

            int err;
            _gost = Acquire("Crypto-Pro GOST R 34.10-2001 Cryptographic Service Provider", PROV_GOST_2001_DH, CRYPT_VERIFYCONTEXT, out err);
            if (_gost == IntPtr.Zero)
                throw new CryptographicException(string.Format("Unable to acquire GOST CSP context ({0}).", Marshal.GetLastWin32Error()));
            return _gost;
        }
    }
}
