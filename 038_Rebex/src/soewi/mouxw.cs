/*
 * Reads a binary private key container and writes one as text between header and footer lines.
 * tvury checks the header, picks a cipher by name, derives key and IV, decrypts, and passes the
 * private section to the jjire handler registered for its key type. zkgpc runs the reverse path:
 * it builds and pads the private section, encrypts it and wraps the result. The keyFormats map,
 * filled in the constructor, is the state both directions share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace soewi
{
    internal class mouxw
    {
        public const string qxwry = "bcrypt";
        public const string yjwnz = "none";

        public const string ibndx = "none";
        /// <summary>
        /// Maps key-type strings to jjire handlers; reading and writing both look up here, and an
        /// unknown type throws NotSupportedException.
        /// </summary>
        private readonly Dictionary<string, jjire> keyFormats = new Dictionary<string, jjire>();

        public mouxw()
        {
            keyFormats.Add(aw.bq(12814), new cnxum());
            keyFormats.Add(aw.bq(12806), new wwryw());
            keyFormats.Add(aw.bq(14576), new nrgev());
            // One leoak instance serves three key-type strings; it has no fields, so sharing it is
            // harmless.
            leoak val = new leoak();
            keyFormats.Add(aw.bq(13095), val);
            keyFormats.Add(aw.bq(13071), val);
            keyFormats.Add(aw.bq(15607), val);
        }

        public vcfdo tvury(byte[] data, hoeue password)
        {
            pommh reader = new pommh(data);
            // Anything not starting with the aw.bq(59619) value is rejected before a cipher is
            // created.
            if (reader.tbqla() != aw.bq(59619))
            {
                throw new CryptographicException(aw.bq(59634));
            }

            string cipherName = reader.tfyfc();
            bool isCounterMode = false;
            bool isGcm = false;
            bool isChaCha = false;
            ojuzx cipher;
            // This name is the same no-cipher value zkgpc writes when not encrypting, so no cipher
            // is created.
            if (cipherName == aw.bq(15945))
            {
                cipher = null;
            }
            else if (cipherName == aw.bq(59595))
            {
                isCounterMode = true;
                // AES runs here in ECB with no padding only as the block function; oijlr adds the
                // counter mode later, so the three AES entries differ only in key size.
                cipher = new ojuzx(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES) { tbtly = 128, cqkan = CipherMode.ECB, qpodz = PaddingMode.None };
            }
            else if (cipherName == aw.bq(59606))
            {
                isCounterMode = true;
                cipher = new ojuzx(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES) { tbtly = 192, cqkan = CipherMode.ECB, qpodz = PaddingMode.None };
            }
            else if (cipherName == aw.bq(59613))
            {
                isCounterMode = true;
                cipher = new ojuzx(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES) { tbtly = 256, cqkan = CipherMode.ECB, qpodz = PaddingMode.None };
            }
            else if (cipherName == aw.bq(59560))
            {
                isGcm = true;
                cipher = new ojuzx(aw.bq(4990));
            }
            else if (cipherName == aw.bq(59523))
            {
                isGcm = true;
                cipher = new ojuzx(aw.bq(5007));
            }
            else if (cipherName == aw.bq(59546))
            {
                isChaCha = true;
                cipher = new ojuzx(aw.bq(4950));
            }
            else
            {
                // Any other name is resolved by ojuzx.thelr and later decrypted by vcfdo.oxwyc.
                cipher = ojuzx.thelr(cipherName);
            }

            try
            {
                string kdfName = reader.tfyfc();
                byte[] kdfOptions = reader.ywtvd();
                byte[] key, iv;
                DeriveKey(password, kdfName, kdfOptions, cipher, out key, out iv);
                // Exactly one key is accepted; any other count throws.
                if (reader.gifhp() != 1)
                {
                    throw new CryptographicException(aw.bq(59508));
                }
                // zkgpc wrote the public blob at this position; arpkr moves past it, and the key
                // is rebuilt from the private section alone.
                reader.arpkr();
                byte[] encrypted = reader.ywtvd();
                nvxgq<byte> decrypted;
                if (isChaCha)
                {
                    // The isChaCha and isGcm branches read a 16-byte tag that follows the
                    // encrypted blob.
                    byte[] tag = reader.nfriz(16);
                    decrypted = (nvxgq<byte>)DecryptChaCha20Poly1305(key, encrypted, tag);
                }
                else if (isGcm)
                {
                    byte[] tag = reader.nfriz(16);
                    // Key, IV and tag are all set on the cipher before medqd runs.
                    cipher.hbpwc(key);
                    cipher.nrvwk(iv);
                    cipher.cyhls(tag);
                    decrypted = cipher.medqd((nvxgq<byte>)encrypted, nvxgq<byte>.ofsir);
                }
                else if (isCounterMode)
                {
                    cipher.hbpwc(key);
                    // iv is the counter mode's initial value, and the output has the input's
                    // length, so no padding is removed.
                    using (oijlr counterMode = new oijlr(cipher.lpvpi(), iv))
                    {
                        byte[] output = new byte[encrypted.Length];
                        counterMode.TransformBlock(encrypted, 0, encrypted.Length, output, 0);
                        decrypted = (nvxgq<byte>)output;
                    }
                }
                else
                {
                    // The remaining ciphers, including the no-cipher case with null key and IV, go
                    // through vcfdo.oxwyc.
                    decrypted = (nvxgq<byte>)vcfdo.oxwyc(encrypted, key, iv, cipher);
                }
                pommh privateReader = new pommh(decrypted);
                return ReadPrivateSection(privateReader);
            }
            finally
            {
                if (cipher != null)
                {
                    cipher.Dispose();
                }
            }
        }

        public byte[] mscgl(vcfdo key, hoeue password)
        {
            return zkgpc(key, password, aw.bq(4390));
        }

        public byte[] zkgpc(vcfdo key, hoeue password, string cipherName)
        {
            // A null cipher name falls back to the no-cipher value.
            if (cipherName == null)
            {
                cipherName = aw.bq(15945);
            }
            pommh writer = new pommh();
            writer.ezwtl(aw.bq(59619));
            // Whether to encrypt depends on the password (yeepg false), not on the cipher name, so
            // a password paired with the no-cipher name is rejected instead of being dropped.
            bool encrypt = !password.yeepg;
            if (encrypt && cipherName == aw.bq(15945))
            {
                throw new ArgumentException(aw.bq(59475));
            }
            jjire format;
            if (!keyFormats.TryGetValue(key.xlcrw, out format))
            {
                throw new NotSupportedException(aw.bq(59407) + key.xlcrw + aw.bq(2945));
            }
            klftr blobs = format.vedjv(key);
            ojuzx cipher = encrypt ? ojuzx.thelr(cipherName) : null;
            try
            {
                // Cipher and KDF names are written as a pair: both are the no-cipher value when
                // not encrypting, which matches DeriveKey's early return on read.
                writer.ibbtc(encrypt ? cipher.ekuda : aw.bq(15945));
                writer.ibbtc(encrypt ? aw.bq(59415) : aw.bq(15945));
                byte[] kdfOptions, encrypted;
                // Without a cipher the section is padded to a multiple of 8; otherwise to
                // cipher.qawyz.
                int blockSize = cipher == null ? 8 : cipher.qawyz;
                byte[] privateSection = BuildPrivateSection(blobs.aloxg, key.xlcrw, blockSize);
                EncryptPrivateSection(privateSection, cipher, password, out encrypted, out kdfOptions);
                writer.wprxl(kdfOptions);
                writer.otumz(1);
                writer.wprxl(blobs.jmvnx);
                writer.wprxl(encrypted);
            }
            finally
            {
                if (cipher != null)
                {
                    cipher.Dispose();
                }
            }
            byte[] content = writer.wdqzz();
            using (MemoryStream stream = new MemoryStream())
            {
                using (StreamWriter textWriter = new StreamWriter(stream, ewkvl.llgnd))
                {
                    // Header, body from ihyud.jbhqp and footer use the aw.bq(59422) line ending;
                    // disposing textWriter flushes it before stream.ToArray.
                    textWriter.NewLine = aw.bq(59422);
                    textWriter.WriteLine(aw.bq(59420));
                    ihyud.jbhqp(textWriter, content);
                    textWriter.WriteLine(aw.bq(59840));
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Draws keyLength + ivLength bytes from one puwha run and splits them, key first. Example:
        /// tbtly 256 and qawyz 128 without emaub give a 32-byte key and a 16-byte IV out of 48
        /// bytes; ChaCha20 takes 64 key bytes and no IV.
        /// </summary>
        private static void DeriveKeyAndIV(hoeue password, byte[] salt, int rounds, ojuzx cipher, out byte[] key, out byte[] iv)
        {
            int keyLength;
            int ivLength = 0;
            if (cipher.rinoi == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ChaCha20)
            {
                keyLength = 64;
            }
            else
            {
                keyLength = cipher.tbtly / 8;
                ivLength = cipher.emaub ? 12 : cipher.qawyz / 8;
            }
            puwha kdf = new puwha(password.paeof(ewkvl.abeyj), salt, rounds, keyLength + ivLength);
            try
            {
                key = kdf.GetBytes(keyLength);
                iv = ivLength > 0 ? kdf.GetBytes(ivLength) : null;
            }
            finally
            {
                // Reset is in finally, so it runs even when GetBytes throws.
                kdf.Reset();
            }
        }

        private static void DeriveKey(hoeue password, string kdfName, byte[] kdfOptions, ojuzx cipher, out byte[] key, out byte[] iv)
        {
            // The no-KDF name gives null key and IV for unencrypted sections.
            if (kdfName == aw.bq(15945))
            {
                key = null;
                iv = null;
                return;
            }
            // Options hold salt then rounds, the order EncryptPrivateSection writes them; this KDF
            // name with a null cipher falls through and throws.
            if (kdfName == aw.bq(59415) && cipher != null)
            {
                pommh optionsReader = new pommh(kdfOptions);
                byte[] salt = optionsReader.ywtvd();
                int rounds = optionsReader.gifhp();
                DeriveKeyAndIV(password, salt, rounds, cipher, out key, out iv);
                return;
            }
            throw new NotSupportedException(hfexh.gaxlu(aw.bq(59814), kdfName));
        }

        private void EncryptPrivateSection(byte[] data, ojuzx cipher, hoeue password, out byte[] encrypted, out byte[] kdfOptions)
        {
            if (cipher == null)
            {
                kdfOptions = new byte[0];
                encrypted = data;
                return;
            }
            // The salt comes from hcwjj.btjox(128) on each call, and rounds are fixed at 10; both
            // go into kdfOptions for DeriveKey to read back.
            byte[] salt = hcwjj.btjox(128);
            byte[] key, iv;
            DeriveKeyAndIV(password, salt, 10, cipher, out key, out iv);
            pommh optionsWriter = new pommh();
            optionsWriter.wprxl(salt);
            optionsWriter.otumz(10);
            kdfOptions = optionsWriter.wdqzz();
            encrypted = vcfdo.txxml(data, key, iv, cipher);
        }

        private vcfdo ReadPrivateSection(pommh reader)
        {
            // BuildPrivateSection writes one check value twice, so a mismatch means the bytes did
            // not decrypt to a valid section, and loading stops before key parsing.
            int firstCheck = reader.gifhp();
            int secondCheck = reader.gifhp();
            if (firstCheck != secondCheck)
            {
                throw new CryptographicException(aw.bq(61612));
            }
            string keyType = reader.tfyfc();
            jjire format;
            if (!keyFormats.TryGetValue(keyType, out format))
            {
                throw new NotSupportedException(aw.bq(59407) + keyType + aw.bq(59792));
            }
            return format.ctvrn(reader, keyType);
        }

        private byte[] BuildPrivateSection(byte[] privateKeyBlob, string keyType, int blockSize)
        {
            pommh writer = new pommh();
            // Four bytes from hcwjj.btjox become the check value, written twice for
            // ReadPrivateSection to compare.
            uint checkValue = jlhsv.hlmit(hcwjj.btjox(4), 0);
            writer.lzsnm(checkValue);
            writer.lzsnm(checkValue);
            writer.ibbtc(keyType);
            writer.slica(privateKeyBlob);
            writer.wprxl(new byte[0]);
            byte padding = 0;
            // Padding bytes count up from 1 until the length (jzzpe) is a multiple of blockSize.
            // Example: 21 bytes with blockSize 8 gets 1, 2, 3 to reach 24; an exact multiple gets
            // none.
            while (writer.jzzpe % blockSize > 0)
            {
                writer.lffar(++padding);
            }
            return writer.wdqzz();
        }

        private static byte[] DecryptChaCha20Poly1305(byte[] key, byte[] encrypted, byte[] tag)
        {
            // Only the first 32 key bytes are used, with a 12-byte nonce left at zero.
            byte[] mainKey = new byte[32];
            Array.Copy(key, 0, mainKey, 0, 32);
            byte[] nonce = new byte[12];
            using (wqaty cipher = wqaty.ivqsi(mainKey, nonce, 0, lbpdo.rkmgh))
            {
                byte[] polyKey = new byte[32];
                // Encrypting 32 zero bytes at counter 0 yields the MAC key; data decryption later
                // restarts at counter 1 through ylipu.
                cipher.ldxrp(new byte[32], 0, 32, polyKey, 0);
                byte[] computedTag;
                using (vidom mac = vidom.wpszv((Span<byte>)polyKey))
                {
                    mac.nkzxy(encrypted, 0, encrypted.Length);
                    computedTag = mac.iugnp();
                }
                // The tag is checked before anything is decrypted; a mismatch throws and no
                // plaintext is produced.
                if (!jlhsv.lusek((nvxgq<byte>)tag, (nvxgq<byte>)computedTag))
                {
                    throw new CryptographicException(aw.bq(58254));
                }
                cipher.ylipu(nonce, 1);
                byte[] decrypted = new byte[encrypted.Length];
                cipher.ldxrp(encrypted, 0, encrypted.Length, decrypted, 0);
                return decrypted;
            }
        }
    }
}
