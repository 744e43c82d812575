/*
 * Builds, writes, parses and verifies a server key-exchange message made of key parameters,
 * optional algorithm bytes and a signature. The parameters use one of two layouts. When namedCurve
 * is set, secondValue holds an encoded curve block and firstValue holds the point; otherwise there
 * are three values, each with a two-byte length. The sending constructors fill the fields and sign
 * the bytes that GetSignedData returns. iafxr then writes the fields in the same order that jtwam
 * sizes them. The parsing constructor fills the same fields, and nfexp rebuilds the signed bytes
 * from the two randoms and checks the signature against a certificate.
 */
using System;
using System.Security.Cryptography;
namespace briletia {
    internal class xxonc : nuazu {
        private const int Tls11Version = 0x0302;
        private const int Tls12Version = 0x0303;
        /// <summary>
        /// In the curve layout this is the raw point; otherwise it is the first of three values,
        /// which slmzk reads as the modulus.
        /// </summary>
        private byte[] firstValue;
        /// <summary>
        /// In the curve layout this is the complete encoded block, which is written and signed
        /// without a further prefix.
        /// </summary>
        private byte[] secondValue;
        private byte[] thirdValue;
        private byte[] signature;
        private Rebex.Security.Certificates.SignatureHashAlgorithm? hashAlgorithm;
        private Rebex.Security.Certificates.KeyAlgorithm? keyAlgorithm;
        private rjzoy? namedCurve;
        /// <summary>
        /// True when thirdValue holds the signature rather than a parameter; GetSignedData then
        /// leaves it out of the signed bytes.
        /// </summary>
        private bool thirdValueIsSignature;
        /// <summary>
        /// This is set only by qwack during parsing; when it is present, nfexp verifies with it
        /// instead of with the separate hash and key fields.
        /// </summary>
        private eqlpc signatureParameters;
        public override int jtwam {
            get {
                // For three values of 128, 1 and 128 bytes, algorithm bytes, and a 256-byte
                // signature, the size is 4+130+3+130+2+258 = 527.
                int size = 4;
                if (namedCurve.HasValue) {
                    size += secondValue.Length;
                }
                else {
                    // This layout reads all three lengths, so thirdValue must not be null here.
                    size += 2 + firstValue.Length + 2 + secondValue.Length + 2 + thirdValue.Length;
                }
                if (hashAlgorithm.HasValue || keyAlgorithm.HasValue) {
                    size += 2;
                }
                if (signature != null) {
                    size += 2 + signature.Length;
                }
                return size;
            }
        }
        public override void iafxr(byte[] buffer, int offset) {
            base.iafxr(buffer, offset);
            // Skips the header bytes written by the base call.
            offset += 4;
            if (namedCurve.HasValue) {
                secondValue.CopyTo(buffer, offset);
                offset += secondValue.Length;
            }
            else {
                // Each value is preceded by its length as two big-endian bytes; 300 is written as
                // 0x01 0x2C.
                buffer[offset] = (byte)(firstValue.Length >> 8 & 0xFF);
                buffer[offset + 1] = (byte)(firstValue.Length & 0xFF);
                firstValue.CopyTo(buffer, offset + 2);
                offset += firstValue.Length + 2;
                buffer[offset] = (byte)(secondValue.Length >> 8 & 0xFF);
                buffer[offset + 1] = (byte)(secondValue.Length & 0xFF);
                secondValue.CopyTo(buffer, offset + 2);
                offset += secondValue.Length + 2;
                buffer[offset] = (byte)(thirdValue.Length >> 8 & 0xFF);
                buffer[offset + 1] = (byte)(thirdValue.Length & 0xFF);
                thirdValue.CopyTo(buffer, offset + 2);
                offset += thirdValue.Length + 2;
            }
            if (hashAlgorithm.HasValue || keyAlgorithm.HasValue) {
                // The call advances offset, through the ref parameter, past the algorithm bytes
                // that jtwam counts as 2.
                nuazu.mfmrz(hashAlgorithm.Value, keyAlgorithm.Value, buffer, ref offset);
            }
            if (signature != null) {
                buffer[offset] = (byte)(signature.Length >> 8 & 0xFF);
                buffer[offset + 1] = (byte)(signature.Length & 0xFF);
                signature.CopyTo(buffer, offset + 2);
                offset += signature.Length + 2;
            }
        }
        private void HashSignedData(zgjhn hash, byte[] clientRandom, byte[] serverRandom) {
            // Only feeds the bytes into the hash; callers read the digest afterwards with xhqjk.
            byte[] data = GetSignedData(clientRandom, serverRandom);
            hash.kaxon(data, 0, data.Length);
        }
        private byte[] GetSignedData(byte[] clientRandom, byte[] serverRandom) {
            using (var ms = new System.IO.MemoryStream()) {
                // The signed bytes are the client random, then the server random, then the
                // parameters in their wire form.
                ms.Write(clientRandom, 0, clientRandom.Length);
                ms.Write(serverRandom, 0, serverRandom.Length);
                if (namedCurve.HasValue) {
                    ms.Write(secondValue, 0, secondValue.Length);
                }
                else {
                    ms.WriteByte((byte)(firstValue.Length >> 8));
                    ms.WriteByte((byte)(firstValue.Length & 0xFF));
                    ms.Write(firstValue, 0, firstValue.Length);
                    ms.WriteByte((byte)(secondValue.Length >> 8));
                    ms.WriteByte((byte)(secondValue.Length & 0xFF));
                    ms.Write(secondValue, 0, secondValue.Length);
                    // thirdValue is added only when it is a parameter; when it holds the
                    // signature, it cannot be part of the data that it signs.
                    if (thirdValue != null && !thirdValueIsSignature) {
                        ms.WriteByte((byte)(thirdValue.Length >> 8));
                        ms.WriteByte((byte)(thirdValue.Length & 0xFF));
                        ms.Write(thirdValue, 0, thirdValue.Length);
                    }
                }
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Returns the certificate's verdict on the signature. It throws cfdgn when the announced
        /// key type, or the hash checked against signatureAlgorithms, is not acceptable.
        /// </summary>
        public bool nfexp(wtlvl certificate, ekhih<byte> signatureAlgorithms, byte[] clientRandom, byte[] serverRandom) {
            Rebex.Security.Certificates.KeyAlgorithm certificateAlgorithm = certificate.finru;
            // An announced key type must match the certificate's key type exactly.
            if (keyAlgorithm.HasValue) {
                if (certificateAlgorithm != keyAlgorithm.Value) {
                    throw new cfdgn(
                        thays.hlzxi,
                        fb.fq(42409)
                    );
                }
            }
            // Parsed parameters take precedence: the hash derived from them is checked against the
            // list, and the parameters are passed straight to cflzw.
            if (signatureParameters != null) {
                Rebex.Security.Certificates.SignatureHashAlgorithm? hash = knmqu.wxzpz(signatureParameters.oubjn);
                if (!nuazu.uddbf(signatureAlgorithms, certificateAlgorithm, hash, signatureParameters.oguua)) {
                    throw new cfdgn(
                        thays.hlzxi,
                        fb.fq(42409)
                    );
                }
                // The separate signature is used when present; otherwise thirdValue, which carries
                // the signature in the three-value layout.
                byte[] bytes = (signature == null) ? thirdValue : signature;
                byte[] data = GetSignedData(clientRandom, serverRandom);
                return certificate.cflzw(data, bytes, signatureParameters);
            }
            // Without parsed parameters, an announced hash must still be one that the list accepts
            // for this key type.
            if (hashAlgorithm.HasValue
                && !nuazu.pizyg(signatureAlgorithms, certificateAlgorithm, hashAlgorithm.Value)) {
                throw new cfdgn(
                    thays.hlzxi,
                    fb.fq(42409)
                );
            }
            if (certificateAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.RSA) {
                byte[] bytes = (signature == null) ? thirdValue : signature;
                // With no announced hash, MD5SHA1 is assumed, the same hash that the RSA sending
                // constructors use below 0x0303.
                Rebex.Security.Certificates.SignatureHashAlgorithm value = hashAlgorithm.GetValueOrDefault(Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1);
                bool result;
                using (fexkf hash = new fexkf(value)) {
                    HashSignedData(hash, clientRandom, serverRandom);
                    result = certificate.zwezx(hash.xhqjk(), value, bytes);
                }
                return result;
            }
            else if (certificateAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.ECDsa
                || certificateAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.EdDsa) {
                byte[] bytes = (signature == null) ? thirdValue : signature;
                // Curve-based keys verify the raw signed bytes through a parameter object rather
                // than a precomputed digest; SHA1 is the default when no hash was announced.
                eqlpc parameters = new eqlpc {
                    angij = Rebex.Security.Cryptography.SignatureFormat.Rfc3279,
                    oubjn = knmqu.tonac(hashAlgorithm.GetValueOrDefault(Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1))
                };
                byte[] data = GetSignedData(clientRandom, serverRandom);
                return certificate.cflzw(data, bytes, parameters);
            }
            else {
                // Any other key type takes the DSA path, which requires a separate signature
                // field.
                if (signature == null) {
                    throw new cfdgn(
                         thays.pzyit,
                         abihk.qarlp(fb.fq(42789), fb.fq(43615))
                        );
                }
                byte[] dssSignature;
                try {
                    // The received signature is converted by vvjts.rcjnc; a CryptographicException
                    // from it becomes cfdgn, with the original kept as the inner exception.
                    dssSignature = vvjts.rcjnc(signature, Rebex.Security.Certificates.KeyAlgorithm.DSA);
                }
                catch (System.Security.Cryptography.CryptographicException innerException) {
                    throw new cfdgn(
                         btfdc.plrls,
                         thays.pzyit,
                         abihk.qarlp(fb.fq(42789), fb.fq(43615)),
                         innerException
                        );
                }
                // Only SHA1 is allowed on this path, whether it was announced or assumed.
                if (hashAlgorithm.HasValue && hashAlgorithm.Value != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1) {
                    throw new cfdgn(
                        thays.hlzxi,
                        fb.fq(845)
                    );
                }
                zgjhn hash = new qxkey(
                    Rebex.Security.Cryptography.HashingAlgorithmId.SHA1
                ).hwldh();
                // The SHA1 digest is built from the same signed bytes that the sender hashed.
                HashSignedData(hash, clientRandom, serverRandom);
                return certificate.zwezx(hash.xhqjk(), Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1, dssSignature);
            }
        }
        public rjzoy qgomo() {
            // Returns default(rjzoy) for the three-value layout, so callers should know the layout
            // before relying on this value.
            return namedCurve.GetValueOrDefault();
        }
        public byte[] idtws() {
            return firstValue;
        }
        public bcpzj fkyus() {
            bcpzj result = default(bcpzj);
            result.jqfya = firstValue;
            result.epoqf = secondValue;
            result.poxrk = thirdValue;
            return result;
        }
        /// <summary>
        /// Maps the first two values to the modulus and exponent; this fits the RSA constructor's
        /// layout, in which thirdValue is the signature.
        /// </summary>
        public RSAParameters slmzk() {
            RSAParameters result = default(RSAParameters);
            result.Modulus = firstValue;
            result.Exponent = secondValue;
            return result;
        }
        /// <summary>
        /// Copies the three values without signing them; the signing constructor below chains to
        /// this one.
        /// </summary>
        public xxonc(bcpzj param)
            : base(plpsh.bnuqa) {
            firstValue = param.jqfya;
            secondValue = param.epoqf;
            thirdValue = param.poxrk;
        }
        public xxonc(wtlvl cert, ekhih<byte> signatureAlgorithms, bcpzj param, byte[] clientRandom, byte[] serverRandom, tathe protocol)
            : this(param) {
            // For RSA certificates from 0x0303 on, lfsbl picks the hash from the list, with SHA256
            // passed in. The key type and hash are recorded so that iafxr writes them. Earlier
            // versions use MD5SHA1 and write no algorithm bytes.
            if (cert.finru == Rebex.Security.Certificates.KeyAlgorithm.RSA) {
                Rebex.Security.Certificates.SignatureHashAlgorithm hashAlg;
                if ((int)protocol >= Tls12Version) {
                    keyAlgorithm = Rebex.Security.Certificates.KeyAlgorithm.RSA;
                    hashAlgorithm = (hashAlg = nuazu.lfsbl(signatureAlgorithms, cert.finru, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256));
                    if (hashAlg == Rebex.Security.Certificates.SignatureHashAlgorithm.Unsupported) {
                        throw new cfdgn(
                            thays.hlzxi,
                            fb.fq(43593)
                        );
                    }
                }
                else {
                    hashAlg = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
                }
                using (fexkf hash = new fexkf(hashAlg)) {
                    HashSignedData(hash, clientRandom, serverRandom);
                    // The signature goes into the separate signature field, which keeps thirdValue
                    // a parameter inside the signed bytes.
                    signature = cert.yhzmq(hash.xhqjk(), hashAlg, true);
                }
                return;
            }
            // Every other key type is signed as DSA with SHA1; from 0x0303 on, the list must allow
            // that pair.
            if ((int)protocol >= Tls12Version) {
                keyAlgorithm = Rebex.Security.Certificates.KeyAlgorithm.DSA;
                hashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
                if (!nuazu.pizyg(signatureAlgorithms, Rebex.Security.Certificates.KeyAlgorithm.DSA, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1)) {
                    throw new cfdgn(
                        thays.hlzxi,
                        fb.fq(43593)
                    );
                }
            }
            zgjhn dssHash = new qxkey(
                Rebex.Security.Cryptography.HashingAlgorithmId.SHA1
            ).hwldh();
            HashSignedData(dssHash, clientRandom, serverRandom);
            byte[] userData = cert.yhzmq(dssHash.xhqjk(), Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1, true);
            // The raw signature passes through vvjts.zelxk before it is stored; nfexp applies
            // vvjts.rcjnc on the receiving side.
            signature = vvjts.zelxk(userData, Rebex.Security.Certificates.KeyAlgorithm.DSA);
        }
        public xxonc(wtlvl cert, RSAParameters param, byte[] clientRandom, byte[] serverRandom, tathe protocol)
            : base(plpsh.bnuqa) {
            // This layout puts the signature in thirdValue and writes no separate signature field;
            // it is refused from 0x0302 on.
            if ((int)protocol >= Tls11Version) {
                throw new cfdgn(
                    thays.hlzxi,
                    fb.fq(42856)
                );
            }
            firstValue = param.Modulus;
            secondValue = param.Exponent;
            // The hash is always MD5SHA1, because this path runs only below 0x0302.
            using (fexkf hash = new fexkf(Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)) {
                HashSignedData(hash, clientRandom, serverRandom);
                thirdValue = cert.yhzmq(hash.xhqjk(), Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1, true);
                thirdValueIsSignature = true;
            }
        }
        public xxonc(wtlvl cert, ekhih<byte> signatureAlgorithms, rjzoy curveId, byte[] publicKey, byte[] clientRandom, byte[] serverRandom, tathe protocol)
            : base(plpsh.bnuqa) {
            // firstValue keeps the raw point so that it can be read back; secondValue receives the
            // encoded block built below.
            namedCurve = curveId;
            firstValue = publicKey;
            switch (cert.finru) {
                case Rebex.Security.Certificates.KeyAlgorithm.RSA:
                case Rebex.Security.Certificates.KeyAlgorithm.EdDsa:
                case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
                    break;
                default:
                    throw new cfdgn(
                        thays.hlzxi,
                        fb.fq(42409)
                    );
            }
            // The point length must fit in the single length byte written below.
            if (publicKey.Length > 255) {
                throw new cfdgn(
                    thays.hlzxi,
                    fb.fq(43525)
                );
            }
            eduit writer = new eduit();
            // Block layout: the byte 3, the curve id, one byte for the point length, then the
            // point; the parsing constructor expects the same order.
            writer.pgqqw((byte)3);
            writer.xkmyn((ushort)curveId);
            writer.pgqqw((byte)publicKey.Length);
            writer.vzjli(publicKey);
            secondValue = writer.lxffa();
            Rebex.Security.Certificates.SignatureHashAlgorithm hashAlg;
            // From 0x0303 on, the hash follows the key type. For ECDsa, lfsbl gets the hash that
            // knmqu.pdrpk returns for the certificate's curve name. EdDsa always uses SHA512, and
            // RSA passes SHA256 to lfsbl. The chosen pair is recorded for iafxr.
            if ((int)protocol >= Tls12Version) {
                if (cert.finru == Rebex.Security.Certificates.KeyAlgorithm.ECDsa) {
                    string curveName = cert.kcwhp();
                    hashAlg = nuazu.lfsbl(signatureAlgorithms, cert.finru, knmqu.pdrpk(curveName));
                }
                else if (cert.finru == Rebex.Security.Certificates.KeyAlgorithm.EdDsa) {
                    hashAlg = Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512;
                }
                else {
                    hashAlg = nuazu.lfsbl(signatureAlgorithms, cert.finru, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256);
                }
                if (hashAlg == Rebex.Security.Certificates.SignatureHashAlgorithm.Unsupported) {
                    throw new cfdgn(
                        thays.hlzxi,
                        fb.fq(43593)
                    );
                }
                keyAlgorithm = cert.finru;
                hashAlgorithm = hashAlg;
            }
            else if (cert.finru == Rebex.Security.Certificates.KeyAlgorithm.ECDsa) {
                // Below 0x0303, ECDsa signs with SHA1 and RSA with MD5SHA1.
                hashAlg = Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
            }
            else {
                if (cert.finru != Rebex.Security.Certificates.KeyAlgorithm.RSA
                    && cert.finru != Rebex.Security.Certificates.KeyAlgorithm.DSA) {
                    throw new cfdgn(
                        thays.hlzxi,
                        fb.fq(42409)
                    );
                }
                hashAlg = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
            }
            // Curve-based keys sign the raw bytes through zyelg; RSA signs a precomputed digest
            // through yhzmq.
            if (cert.finru == Rebex.Security.Certificates.KeyAlgorithm.ECDsa || cert.finru == Rebex.Security.Certificates.KeyAlgorithm.EdDsa) {
                eqlpc parameters = new eqlpc();
                parameters.angij = Rebex.Security.Cryptography.SignatureFormat.Rfc3279;
                parameters.oubjn = knmqu.tonac(hashAlg);
                byte[] data = GetSignedData(clientRandom, serverRandom);
                signature = cert.zyelg(data, parameters);
                return;
            }
            using (fexkf hash = new fexkf(hashAlg)) {
                HashSignedData(hash, clientRandom, serverRandom);
                signature = cert.yhzmq(hash.xhqjk(), hashAlg, true);
            }
        }
        /// <summary>
        /// The cipher's fovkz value selects the curve layout or the three-value layout. Short or
        /// malformed input ends in cfdgn.
        /// </summary>
        public xxonc(byte[] buffer, int offset, int length, tathe protocol, jwdwl cipher)
            : base(plpsh.bnuqa) {
            int position = offset + 4;
            if (cipher.fovkz == ginkm.opism || cipher.fovkz == ginkm.ykodh) {
                eduit reader = new eduit(buffer, offset + length);
                // paramsStart and paramsEnd bound the curve block, so it can be copied unchanged
                // into secondValue and later verified exactly as received.
                int paramsStart = position;
                reader.gsytf(position);
                // Only curve type 3 is accepted.
                if (reader.qbnwb() != 3) {
                    throw new cfdgn(
                        thays.pzyit,
                        abihk.qarlp(fb.fq(42789), fb.fq(43615))
                        );
                }
                rjzoy curve = (rjzoy)reader.mhhkf();
                int pointLength = reader.qbnwb();
                byte[] point = reader.eoqgi(pointLength);
                int paramsEnd = (position = reader.tnuso);
                // From 0x0303 on, qwack reads the algorithm bytes and advances position; the
                // reader is then moved to the same position.
                if ((int)protocol >= Tls12Version) {
                    nuazu.qwack(buffer, ref position, out hashAlgorithm, out keyAlgorithm, out signatureParameters);
                }
                reader.tnuso = position;
                int signatureLength = reader.mhhkf();
                byte[] signatureData = reader.eoqgi(signatureLength);
                namedCurve = curve;
                firstValue = point;
                secondValue = new byte[paramsEnd - paramsStart];
                Array.Copy(buffer, paramsStart, secondValue, 0, secondValue.Length);
                signature = signatureData;
                return;
            }
            // Each nested step checks that the two length bytes, and then the value, end within
            // offset + length. With end 10, position 4 and size 3, these checks need 6 ≤ 10 and
            // then 9 ≤ 10.
            if (offset + length >= position + 2) {
                int size = buffer[position] * 256 + buffer[position + 1];
                if (offset + length >= position + 2 + size) {
                    firstValue = new byte[size];
                    Array.Copy(buffer, position + 2, firstValue, 0, size);
                    position += 2 + size;
                    if (offset + length >= position + 2) {
                        size = buffer[position] * 256 + buffer[position + 1];
                        if (offset + length >= position + 2 + size) {
                            secondValue = new byte[size];
                            Array.Copy(buffer, position + 2, secondValue, 0, size);
                            position += 2 + size;
                            if (offset + length >= position + 2) {
                                size = buffer[position] * 256 + buffer[position + 1];
                                if (offset + length >= position + 2 + size) {
                                    thirdValue = new byte[size];
                                    Array.Copy(buffer, position + 2, thirdValue, 0, size);
                                    position += 2 + size;
                                    // When the cipher's zinbm is set and fovkz is zzvvl,
                                    // thirdValue is marked as the signature, which removes it from
                                    // the signed bytes.
                                    if (cipher.zinbm && cipher.fovkz == ginkm.zzvvl) {
                                        thirdValueIsSignature = true;
                                    }
                                    // Ending here is accepted: the message then has no algorithm
                                    // bytes and no separate signature.
                                    if (offset + length < position + 2) {
                                        return;
                                    }
                                    if ((int)protocol >= Tls12Version) {
                                        nuazu.qwack(buffer, ref position, out hashAlgorithm, out keyAlgorithm, out signatureParameters);
                                    }
                                    if (offset + length >= position + 2) {
                                        size = buffer[position] * 256 + buffer[position + 1];
                                        if (offset + length >= position + 2 + size) {
                                            signature = new byte[size];
                                            Array.Copy(buffer, position + 2, signature, 0, size);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when any length check fails, including a signature length that runs past the
            // end.
            throw new cfdgn(
                thays.pzyit,
                abihk.qarlp(fb.fq(42789), fb.fq(43615))
                );
        }
    }
}
