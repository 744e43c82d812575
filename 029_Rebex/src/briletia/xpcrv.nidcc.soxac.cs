/*
 * Builds and parses two handshake message bodies, each written after 4 leading bytes that the base
 * class handles. The first carries either an encrypted 48-byte secret or a length-prefixed public
 * value. The second carries raw verify bytes. To send a secret, the version constructor fills
 * preMasterSecret, csndq encrypts it into keyData, and iafxr writes keyData. To receive one, the
 * buffer constructor copies keyData, and qzkhx or jvgzk decodes and decrypts it back into
 * preMasterSecret. The length-prefix width depends on the protocol version or the ecc flag, so
 * both ends must use the same choice.
 */
using System;
namespace briletia {
    internal class cfhtr : nuazu {
        private const int Ssl30Version = 0x0300;
        private byte[] preMasterSecret;
        private byte[] keyData;
        public override int jtwam {
            get {
                // keyData must already be set, by a constructor or by csndq, before the size is
                // read.
                return keyData.Length + 4;
            }
        }
        public override void iafxr(byte[] buffer, int offset) {
            base.iafxr(buffer, offset);
            // Writes the body after the 4-byte header at the given offset.
            keyData.CopyTo(buffer, offset + 4);
        }
        public int tyrtb {
            get {
                // Reads the big-endian version held in the first two secret bytes: stored as 03
                // 03, it gives 3*256+3 = 771.
                return (preMasterSecret[0] << 8) + preMasterSecret[1];
            }
        }
        public byte[] ilacp {
            get {
                return preMasterSecret;
            }
        }
        /// <summary>
        /// The body is kept undecoded, because the prefix width is known only later, when
        /// GetKeyData is called with a version or key type.
        /// </summary>
        public cfhtr(byte[] buffer, int offset, int length)
            : base(plpsh.ghpch) {
            // The body is copied from after the 4-byte header at the given offset.
            keyData = new byte[length - 4];
            Array.Copy(buffer, offset + 4, keyData, 0, length - 4);
        }
        /// <summary>
        /// lengthBytes selects the prefix: 0 stores data as is, 1 adds one length byte, and 2 adds
        /// a big-endian two-byte length. Any other width throws ArgumentException.
        /// </summary>
        private void SetKeyData(byte[] data, int lengthBytes) {
            switch (lengthBytes) {
                case 0:
                    keyData = data;
                    break;
                case 1:
                    if (data.Length > 255) {
                        throw new cfdgn(
                            thays.hlzxi,
                            fb.fq(43764)
                        );
                    }
                    // For example, a 65-byte value becomes 66 bytes, beginning with 0x41.
                    keyData = new byte[data.Length + 1];
                    keyData[0] = (byte)data.Length;
                    data.CopyTo(keyData, 1);
                    break;
                case 2:
                    if (data.Length > 65535) {
                        throw new cfdgn(
                            thays.hlzxi,
                            fb.fq(43764)
                        );
                    }
                    keyData = new byte[data.Length + 2];
                    // For example, 256 bytes give the prefix 0x01 0x00, for 258 bytes in total.
                    keyData[0] = (byte)(data.Length >> 8);
                    keyData[1] = (byte)(data.Length & 0xFF);
                    data.CopyTo(keyData, 2);
                    break;
                default:
                    throw new ArgumentException(fb.fq(43750), fb.fq(43739));
            }
        }
        private void SetPublicValue(byte[] value, bool ecc) {
            // With ecc set the public value gets a one-byte prefix; otherwise it gets two bytes.
            SetKeyData(value, ecc ? 1 : 2);
        }
        private void SetEncryptedSecret(int protocolVersion, byte[] encrypted) {
            // At version 0x0300 the encrypted secret goes out with no prefix; any other version
            // adds two length bytes.
            SetKeyData(encrypted, (protocolVersion == Ssl30Version) ? 0 : 2);
        }
        public void csndq(int protocolVersion, hkvvq key) {
            // This needs preMasterSecret, so it works only after the version constructor or a
            // decrypt call has set it.
            byte[] encrypted = key.iiwdb(preMasterSecret);
            SetEncryptedSecret(protocolVersion, encrypted);
        }
        private byte[] GetKeyData(int lengthBytes) {
            byte[] result;
            switch (lengthBytes) {
                case 0:
                    result = keyData;
                    break;
                case 1: {
                        int size = keyData.Length - 1;
                        // Rejects an empty value and any body whose prefix disagrees with the
                        // number of bytes that follow it.
                        if (size <= 0 || keyData[0] != size) {
                            throw new cfdgn(
                                thays.pzyit,
                                fb.fq(42789)
                            );
                        }
                        result = new byte[size];
                        Array.Copy(keyData, 1, result, 0, size);
                    }
                    break;
                case 2: {
                        int size = keyData.Length - 2;
                        // For a body 00 03 AA BB CC, size is 3 and the prefix reads 0*256+3, so AA
                        // BB CC is returned.
                        if (size <= 0 || keyData[0] * 256 + keyData[1] != size) {
                            throw new cfdgn(
                                thays.pzyit,
                                fb.fq(42789)
                            );
                        }
                        result = new byte[size];
                        Array.Copy(keyData, 2, result, 0, size);
                    }
                    break;
                default:
                    throw new ArgumentException(fb.fq(43750), fb.fq(43739));
            }
            return result;
        }
        public byte[] ubnls(bool ecc) {
            return GetKeyData(ecc ? 1 : 2);
        }
        private byte[] GetEncryptedSecret(int protocolVersion) {
            return GetKeyData((protocolVersion == Ssl30Version) ? 0 : 2);
        }
        public void qzkhx(int protocolVersion, hkvvq key) {
            byte[] encrypted = GetEncryptedSecret(protocolVersion);
            // The stored secret is whatever the key returns; its two version bytes are not checked
            // here.
            preMasterSecret = key.suooi(encrypted);
        }
        public void jvgzk(int protocolVersion, wtlvl certificate) {
            byte[] encrypted = GetEncryptedSecret(protocolVersion);
            preMasterSecret = certificate.oyndu(encrypted, true);
        }
        public cfhtr(int protocolVersion)
            : base(plpsh.ghpch) {
            // The first two bytes get the version; the remaining 46 are filled by the bfnni.zgiys
            // call, which is given offset 2 and count 46.
            preMasterSecret = new byte[48];
            bfnni.zgiys(preMasterSecret, 2, 46);
            preMasterSecret[0] = (byte)(protocolVersion >> 8 & 0xFF);
            preMasterSecret[1] = (byte)(protocolVersion & 0xFF);
        }
        public cfhtr(byte[] Yc, bool ecc)
            : base(plpsh.xormq) {
            // This constructor uses a different message type and leaves preMasterSecret null, so
            // tyrtb, ilacp and csndq cannot be used on the resulting object.
            SetPublicValue(Yc, ecc);
        }
    }
    internal class pwfut : nuazu {
        private byte[] verifyData;
        public override int jtwam {
            get {
                return 4 + verifyData.Length;
            }
        }
        public override void iafxr(byte[] buffer, int offset) {
            base.iafxr(buffer, offset);
            verifyData.CopyTo(buffer, offset + 4);
        }
        public byte[] hpkwv {
            get {
                return verifyData;
            }
        }
        public pwfut(byte[] buffer, int offset, int length)
            : base(plpsh.dzywu) {
            // length includes the 4 header bytes, so at least one body byte is required.
            if (length < 5) {
                throw new cfdgn(
                    thays.pzyit,
                    fb.fq(43726)
                );
            }
            verifyData = new byte[length - 4];
            Array.Copy(buffer, offset + 4, verifyData, 0, length - 4);
        }
        /// <summary>
        /// The caller's array is kept by reference, so changing it later changes what iafxr writes.
        /// </summary>
        public pwfut(byte[] verifyData)
            : base(plpsh.xltje) {
            this.verifyData = verifyData;
        }
    }
}
