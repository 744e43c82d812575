/*
 * Decides whether the product may run by reading a 16-character key and its 64-byte RSA signature
 * from the end of the executing assembly's file, checking the signature, then decoding the key
 * into an expiry day count. A null key from ReadLicenseKey means evaluation mode, limited by the
 * build number.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Rebex.Security.Cryptography;

namespace Licensing {
    internal class LicenseVerifier {
        private LicenseVerifier() {
        }

        public static bool IsLicenseValid() {
            string e = ReadLicenseKey();
            if (e == null) {
                DateTime eval_start = DateTime.Now;
                // The window ends Build + 365 days after the base date; e.g. Build 5000 gives day
                // 5365.
                DateTime eval_end = new DateTime(2000, 1, 1).AddDays(Assembly.GetExecutingAssembly().GetName().Version.Build + 365);
                return eval_start < eval_end;
            }
            int[] validation_buffer = new int[16];
            string valid_chars = "RVWX2AD3J4BC5KL6P7EF8MN9QUSGHTYZ-";
            // Maps each character to its alphabet index, 0–31 for data characters; the dash (index
            // 32) is allowed only at positions 4 and 10, which the checks below never read.
            for (int i = 0; i < 16; i++) {
                int index = valid_chars.IndexOf(e[i]);
                if (index < 0)
                    throw new LicenseException(LicenseError.InvalidKey);
                if (index == 32 && i != 4 && i != 10)
                    throw new LicenseException(LicenseError.InvalidKey);
                validation_buffer[i] = index;
            }
            // Builds 15-bit values from three 5-bit digits each, some inverted as 31 minus the
            // digit.
            int qwe = (validation_buffer[0] << 10) + ((31 - validation_buffer[14]) << 5) + (31 - validation_buffer[8]);
            int asd = (validation_buffer[1] << 10) + (validation_buffer[5] << 5) + validation_buffer[11];
            int zxc = ((31 - validation_buffer[3]) << 10) + (validation_buffer[13] << 5) + validation_buffer[12];
            int iop = (validation_buffer[7] << 10) + ((31 - validation_buffer[9]) << 5) + validation_buffer[2];
            // Positions 6 and 15 are check digits matching bits 7–11 of qwe and bits 9–13 of asd.
            if (validation_buffer[6] != ((qwe >> 7) & 31))
                throw new LicenseException(LicenseError.InvalidKey);
            if (validation_buffer[15] != ((asd >> 9) & 31))
                throw new LicenseException(LicenseError.InvalidKey);
            // jkl rotates the 15-bit asd so its top six bits move to the bottom; the key holds
            // only if qwe XOR asd equals zxc XOR jkl, and that value is the expiry day.
            int jkl = ((asd & 32256) >> 9) + ((asd & 511) << 6);
            iop ^= qwe;
            zxc ^= jkl;
            qwe ^= asd;
            if (qwe != zxc)
                throw new LicenseException(LicenseError.InvalidKey);
            DateTime activation_date = new DateTime(2000, 1, 1).AddDays(qwe);
            DateTime now = DateTime.Now;
            // Outside Windows CE, a clock over 50 days before expiry counts as a trial not yet
            // started.
            if (Environment.OSVersion.Platform != PlatformID.WinCE && now < activation_date.AddDays(-50)) {
                throw new LicenseException(LicenseError.InvalidDate);
            }
            return now < activation_date;
        }

        public static string ReadLicenseKey() {
            byte[] signature = new byte[64];
            byte[] keyBytes = new byte[16];
            string assemblyPath = Assembly.GetExecutingAssembly().Location;
            try {
                using (FileStream stream = File.Open(assemblyPath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    // The last 80 bytes hold the signature, then the key.
                    stream.Seek(-64 - 16, SeekOrigin.End);
                    stream.Read(signature, 0, 64);
                    stream.Read(keyBytes, 0, 16);
                }
            } catch (ArgumentException) {
                return null;
            } catch (Exception ex) {
                throw new LicenseException(LicenseError.UnableToRead, ex);
            }
            string key = Encoding.ASCII.GetString(keyBytes, 0, 16);
            try {
                var parameters = new RSAParameters();
                // Clones keep the shared static arrays out of the RSA object.
                parameters.Exponent = (byte[])LicensePublicKey.Exponent.Clone();
                parameters.Modulus = (byte[])LicensePublicKey.Modulus.Clone();
                var rsa = new RSAManaged();
                rsa.ImportParameters(parameters);
                bool verified = rsa.VerifyData(keyBytes, SHA1.Create(), signature);
                rsa.Clear();
                if (verified == false)
                    throw new LicenseException(LicenseError.KeyNotSigned);
                return key;
            } catch (Exception ex) {
                // KeyNotSigned passes through instead of becoming UnableToValidate.
                if (ex is LicenseException)
                    throw ex;
                throw new LicenseException(LicenseError.UnableToValidate, ex);
            }
        }
    }
}
