/*
 * Represents an SSH public key as either a bare key object (ejpre) or an X.509 certificate (hgadr)
 * with an optional chain (tqqxo), together with the algorithm name ddzhu and the binary key blob
 * rawData. Building from bytes, files or streams goes through LoadFromStream, which accepts
 * armored SSH2 text or binary data and hands a blob to ParseKeyBlob. Building from keys or
 * certificates instead derives the name and then encodes the blob with wmntn or takes the
 * certificate's own encoding. wcjby and the file wrappers export the blob, armored text or the
 * public key info. unroo verifies SSH signatures by dispatching on the algorithm name, ogpgf
 * rebuilds an instance from a certificate-based host key blob, and equality and hashing are based
 * on the blob.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace ynitz
{
    /// <summary>
    /// Public constructors fill in exactly one of ejpre or hgadr. ptjhs, bdujn and tmecv check
    /// hgadr first and fall back to ejpre, while nrfqq checks ejpre first, so code that sets both
    /// fields gets mixed results.
    /// </summary>
    public class szxwe
    {
        /// <summary>
        /// Set by LoadFromStream only when the input was armored text with a comment header, or
        /// through cjlva; wcjby substitutes ez.fo(524) when it is null or empty.
        /// </summary>
        private string comment;
        /// <summary>
        /// Cached by yrtby on first use and never cleared, so it depends on the blob not changing
        /// afterwards.
        /// </summary>
        private kbszi fingerprint;
        /// <summary>
        /// The blob returned by the base xdbzm. For certificate-based instances it holds the
        /// certificate's ayllf() encoding, otherwise the loaded or wmntn-encoded key blob.
        /// GetHashCode reads it directly.
        /// </summary>
        private byte[] rawData;
        private const string Ssh2BeginMarker = "---- BEGIN SSH2 PUBLIC KEY ----";
        private const string Ssh2EndMarker = "---- END SSH2 PUBLIC KEY ----";
        private const string CommentHeader = "Comment:";
        /// <summary>
        /// Bare key; null for certificate-based instances.
        /// </summary>
        internal ddnsk ejpre;
        /// <summary>
        /// Leaf certificate; null for key-based instances.
        /// </summary>
        internal fdvhq hgadr;
        /// <summary>
        /// Certificate chain; may be null, in which case inzuv builds one from hgadr on demand.
        /// </summary>
        internal dkyiu tqqxo;

        private string algorithmName;

        /// <summary>
        /// Leaves every field null. The caller must set ddzhu and the key or certificate fields,
        /// since until then nrfqq throws and the base wtfmg returns null.
        /// </summary>
        internal szxwe()
        {
        }

        public szxwe(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(ez.fo(10816));
            }

            // A leading '-' sends the bytes through LoadFromStream, which also accepts armored
            // text; anything else is parsed directly as a binary key blob without the size limit
            // of the stream path.
            if (data[0] == '-')
            {
                LoadFromStream(new MemoryStream(data, false));
            }
            else
            {
                LoadFromBlob(data);
            }
        }

        public szxwe(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(ez.fo(15955));
            }

            // The file stream is disposed once LoadFromStream has read it, whether or not parsing
            // succeeds.
            using (Stream stream = ydvar.gknzd(path))
            {
                LoadFromStream(stream);
            }
        }

        public szxwe(Stream input)
        {
            if (input != null)
            {
                LoadFromStream(input);
                return;
            }

            throw new ArgumentNullException(ez.fo(15960));
        }

        public szxwe(fdvhq certificate)
        {
            if (certificate == null)
            {
                throw new ArgumentNullException(ez.fo(15884));
            }

            // The name comes from the certificate's key algorithm via wfvog, which throws for
            // anything but RSA, DSA and three ECDSA curves; the chain starts as one built from
            // this certificate alone.
            ddzhu = wfvog(certificate);
            hgadr = certificate;
            tqqxo = dkyiu.xsino(certificate);
            rawData = certificate.ayllf();
        }

        public szxwe(dkyiu chain)
        {
            if (chain == null)
            {
                throw new ArgumentNullException(ez.fo(15920));
            }

            // chain.uqypg is taken as the certificate the key belongs to; a chain without one is
            // rejected before any field is stored.
            fdvhq certificate = chain.uqypg;

            if (chain.uqypg == null)
            {
                throw new InvalidOperationException(ez.fo(15934));
            }

            ddzhu = wfvog(certificate);
            hgadr = certificate;
            tqqxo = chain;
            rawData = certificate.ayllf();
        }

        public szxwe(vjzeq publicKeyInfo)
        {
            if (publicKeyInfo == null)
            {
                throw new ArgumentNullException(ez.fo(161));
            }

            ddnsk key = new ddnsk();
            key.rdrux(publicKeyInfo);
            InitializeFromKey(key);
        }

        public szxwe(AsymmetricAlgorithm algorithm)
        {
            if (algorithm == null)
            {
                throw new ArgumentNullException(ez.fo(15984));
            }

            // vesmv converts the .NET algorithm object into a ddnsk before the shared
            // initialization.
            InitializeFromKey(ddnsk.vesmv(algorithm, false));
        }

        public szxwe(ddnsk algorithm)
        {
            if (algorithm == null)
            {
                throw new ArgumentNullException(ez.fo(15984));
            }

            // When igntk is false the given key is replaced by a new ddnsk rebuilt from its
            // kmeel() public key info, so the stored key is a separate object from the caller's.
            if (!algorithm.igntk)
            {
                vjzeq name = algorithm.kmeel();
                algorithm = new ddnsk();
                algorithm.rdrux(name);
            }

            InitializeFromKey(algorithm);
        }

        /// <summary>
        /// Order matters: ddzhu and ejpre must both be assigned before wmntn runs, because wmntn
        /// dispatches on ddzhu and reads the key through ptjhs, bdujn or GetRawKeyBytes, which use
        /// ejpre.
        /// </summary>
        private void InitializeFromKey(ddnsk key)
        {
            string text = azkhj(key);
            ddzhu = text;
            ejpre = key;
            rawData = wmntn();
        }

        /// <summary>
        /// rawData keeps the caller's bytes as they are, so wtfmg returns exactly the input blob
        /// rather than a re-encoding.
        /// </summary>
        private void LoadFromBlob(byte[] data)
        {
            rawData = data;
            ddzhu = ParseKeyBlob(data, out ejpre, out hgadr);
        }

        /// <summary>
        /// Input is limited to 32766 bytes: a read that fills the 32767-byte buffer is rejected,
        /// since further data could remain unread, and an empty stream is rejected as well.
        /// </summary>
        private void LoadFromStream(Stream input)
        {
            byte[] buffer = new byte[32767];
            int length = qarzs.lxlfl(input, buffer, 0, buffer.Length);
            if (length >= 32767)
            {
                throw new CryptographicException(ez.fo(15942));
            }

            if (length == 0)
            {
                throw new CryptographicException(ez.fo(215));
            }

            byte[] data;
            // The decoded text only decides the format: after removing every ez.fo(193) and
            // trimming whitespace and newlines, text starting with ez.fo(21554) is parsed as
            // armored text, and anything else is treated as a binary blob taken from the original
            // bytes.
            string text = tebdo.knmpg.GetString(buffer, 0, length);
            text = text.Replace(ez.fo(193), "").Trim().Trim('\n')
                .Trim();
            if (text.StartsWith(ez.fo(21554)))
            {
                // Armored input is rejected if any raw byte, not decoded character, is 127 or
                // above.
                for (int i = 0; i < length; i++)
                {
                    if (buffer[i] >= 127)
                    {
                        throw new CryptographicException(ez.fo(195));
                    }
                }

                data = ParseSsh2Text(text, out comment);
            }
            else
            {
                // Only the bytes actually read are copied, so the blob length equals the stream
                // length.
                data = new byte[length];
                Array.Copy(buffer, data, length);
            }

            LoadFromBlob(data);
        }

        /// <summary>
        /// The text must begin with ez.fo(255) and end with ez.fo(799), or ez.fo(195) is thrown. An
        /// optional ez.fo(829) header line supplies the comment, and the rest is base64 decoded;
        /// Convert.FromBase64String skips whitespace, so a body split over several lines decodes as
        /// one value.
        /// </summary>
        private static byte[] ParseSsh2Text(string input, out string keyComment)
        {
            if (input.StartsWith(ez.fo(255), StringComparison.Ordinal))
            {
                if (input.EndsWith(ez.fo(799), StringComparison.Ordinal))
                {
                    // The body runs from the end of the begin marker to one character before the
                    // end marker; the following trims remove any whitespace left around it.
                    string text = input.Substring(ez.fo(255).Length,
                        input.Length - ez.fo(255).Length - ez.fo(799).Length - 1);
                    input = text.Trim().Trim('\n').Trim();
                    if (input.StartsWith(ez.fo(829)))
                    {
                        int lineEnd = input.IndexOf('\n');
                        // The comment runs from the header to the first line break and is trimmed.
                        // A value wrapped in double quotes loses them and has ez.fo(806) turned
                        // back into ez.fo(801), the reverse of the replacement wcjby applies; for
                        // example a value of just two quotes becomes an empty comment.
                        keyComment = input.Substring(ez.fo(829).Length, lineEnd - ez.fo(829).Length).Trim();
                        if (keyComment.Length >= 2 && keyComment[0] == '"' && keyComment[keyComment.Length - 1] == '"')
                        {
                            keyComment = keyComment.Substring(1, keyComment.Length - 2).Replace(ez.fo(806), ez.fo(801));
                        }

                        // Everything after the header line is the base64 body.
                        input = input.Substring(lineEnd + 1);
                        input = input.Trim().Trim('\n').Trim();
                    }
                    else
                    {
                        keyComment = null;
                    }

                    try
                    {
                        return Convert.FromBase64String(input);
                    }
                    catch (FormatException inner)
                    {
                        // Bad base64 is reported as CryptographicException with the
                        // FormatException as inner exception, like the other parse failures.
                        throw new CryptographicException(ez.fo(803), inner);
                    }
                }

                throw new CryptographicException(ez.fo(195));
            }

            throw new CryptographicException(ez.fo(195));
        }

        /// <summary>
        /// Maps an algorithm name to its hash. For example ez.fo(10829), which azkhj returns for
        /// RSA keys, maps to SHA1, while ez.fo(10900) maps to SHA256 and ez.fo(10905) to SHA512.
        /// Unknown names yield default(HashingAlgorithmId), which unroo treats as unsupported.
        /// </summary>
        internal static HashingAlgorithmId jbkya(string name)
        {
            if (name == ez.fo(10869) || name == ez.fo(10829) || name == ez.fo(13626) || name == ez.fo(13578))
            {
                return HashingAlgorithmId.SHA1;
            }

            if (name == ez.fo(10900) || name == ez.fo(13742) || name == ez.fo(10877) || name == ez.fo(13794) ||
                name == ez.fo(13596) || name == ez.fo(13641) || name == ez.fo(13610))
            {
                return HashingAlgorithmId.SHA256;
            }

            if (name == ez.fo(13786) || name == ez.fo(846) || name == ez.fo(13676))
            {
                return HashingAlgorithmId.SHA384;
            }

            if (name == ez.fo(10905) || name == ez.fo(13814) || name == ez.fo(869) || name == ez.fo(13754) ||
                name == ez.fo(13703))
            {
                return HashingAlgorithmId.SHA512;
            }

            return default(HashingAlgorithmId);
        }

        /// <summary>
        /// Maps an algorithm name to the host key enum. The names wfvog produces for certificates,
        /// plus ez.fo(13596) and ez.fo(13610), all give Certificate; the four names grouped under
        /// RSA give RSA whatever their hash; anything unrecognized gives None.
        /// </summary>
        internal static SshHostKeyAlgorithm sviya(string name)
        {
            if (name == ez.fo(10869))
            {
                return SshHostKeyAlgorithm.DSS;
            }

            if (name == ez.fo(10829) || name == ez.fo(10900) || name == ez.fo(10905) || name == ez.fo(10877))
            {
                return SshHostKeyAlgorithm.RSA;
            }

            if (name == ez.fo(13626) || name == ez.fo(13578) || name == ez.fo(13596) || name == ez.fo(13641) ||
                name == ez.fo(13676) || name == ez.fo(13703) || name == ez.fo(13610))
            {
                return SshHostKeyAlgorithm.Certificate;
            }

            if (name == ez.fo(13742))
            {
                return SshHostKeyAlgorithm.ECDsaNistP256;
            }

            if (name == ez.fo(13786))
            {
                return SshHostKeyAlgorithm.ECDsaNistP384;
            }

            if (name == ez.fo(13814))
            {
                return SshHostKeyAlgorithm.ECDsaNistP521;
            }

            if (name == ez.fo(13754))
            {
                return SshHostKeyAlgorithm.ED25519;
            }

            if (name == ez.fo(13794))
            {
                return SshHostKeyAlgorithm.ECDsaSecp256k1;
            }

            return SshHostKeyAlgorithm.None;
        }

        /// <summary>
        /// Chooses the name for a bare key from its algorithm. For ECDsa the curve name from
        /// jyisn.juwhh must be one of three values, each mapping to its own name, and any other
        /// curve throws with the curve in the message. Key algorithms other than RSA, DSA, ECDsa
        /// and EdDsa throw ArgumentException. ez.fo(13794) is never returned here even though
        /// ParseKeyBlob accepts it.
        /// </summary>
        internal string azkhj(ddnsk key)
        {
            switch (key.mpamx)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    return ez.fo(10829);
                case AsymmetricKeyAlgorithmId.DSA:
                    return ez.fo(10869);
                case AsymmetricKeyAlgorithmId.ECDsa:
                {
                    string curve = jyisn.juwhh(key.kmeel().rywxz);
                    if (curve == ez.fo(896))
                    {
                        return ez.fo(13742);
                    }

                    if (curve == ez.fo(905))
                    {
                        return ez.fo(13786);
                    }

                    if (curve == ez.fo(946))
                    {
                        return ez.fo(13814);
                    }

                    throw new InvalidOperationException(ezpux.xnisa(ez.fo(955), curve));
                }
                case AsymmetricKeyAlgorithmId.EdDsa:
                    return ez.fo(13754);
                default:
                    throw new ArgumentException(ez.fo(16999), ez.fo(924));
            }
        }

        /// <summary>
        /// Certificate counterpart of azkhj, producing the names that ogpgf and unroo check for
        /// certificates. It handles RSA, DSA and the same three ECDSA curves; any other key
        /// algorithm throws InvalidOperationException.
        /// </summary>
        internal static string wfvog(fdvhq certificate)
        {
            switch (certificate.ulvoj)
            {
                case KeyAlgorithm.RSA:
                    return ez.fo(13578);
                case KeyAlgorithm.DSA:
                    return ez.fo(13626);
                case KeyAlgorithm.ECDsa:
                {
                    string curve = jyisn.juwhh(certificate.dkcca().rywxz);
                    if (curve == ez.fo(896))
                    {
                        return ez.fo(13641);
                    }

                    if (curve == ez.fo(905))
                    {
                        return ez.fo(13676);
                    }

                    if (curve == ez.fo(946))
                    {
                        return ez.fo(13703);
                    }

                    throw new InvalidOperationException(ezpux.xnisa(ez.fo(955), curve));
                }
                default:
                    throw new InvalidOperationException(ezpux.xnisa(ez.fo(16098), certificate.ulvoj));
            }
        }

        /// <summary>
        /// Recomputed from ddzhu on every read.
        /// </summary>
        public SshHostKeyAlgorithm karyq => sviya(ddzhu);

        public string ddzhu
        {
            get { return algorithmName; }
            internal set { algorithmName = value; }
        }

        /// <summary>
        /// Key size, preferring ejpre.mynpa over the certificate's ydjei(); throws when neither
        /// field is set, as after the internal constructor.
        /// </summary>
        public int nrfqq
        {
            get
            {
                if (ejpre != null)
                {
                    return ejpre.mynpa;
                }

                if (hgadr != null)
                {
                    return hgadr.ydjei();
                }

                throw new InvalidOperationException(ez.fo(988));
            }
        }

        public string cjlva
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// Computed once from the blob returned by wtfmg and cached in fingerprint; later reads
        /// return the same object.
        /// </summary>
        public kbszi yrtby
        {
            get
            {
                if (fingerprint == null)
                {
                    byte[] data = wtfmg();
                    fingerprint = kbszi.obokr(data);
                }

                return fingerprint;
            }
        }

        public fdvhq jglor()
        {
            return hgadr;
        }

        /// <summary>
        /// Returns null for bare keys. When no chain is stored, a new single-certificate chain is
        /// built on each call and not cached.
        /// </summary>
        public dkyiu inzuv()
        {
            if (hgadr == null)
            {
                return null;
            }

            if (tqqxo == null)
            {
                return dkyiu.xsino(hgadr);
            }

            return tqqxo;
        }

        public DSAParameters obqmo()
        {
            return bdujn(false);
        }

        public RSAParameters etlfp()
        {
            return ptjhs(false);
        }

        /// <summary>
        /// Certificate-based instances delegate to the certificate. Otherwise the bare key must be
        /// RSA, and a request with includePrivate set always throws on this path.
        /// </summary>
        internal virtual RSAParameters ptjhs(bool includePrivate)
        {
            if (hgadr != null)
            {
                return hgadr.ptriz(includePrivate, true);
            }

            if (ejpre.mpamx != AsymmetricKeyAlgorithmId.RSA)
            {
                throw new CryptographicException(ez.fo(63));
            }

            if (includePrivate)
            {
                throw new CryptographicException(ez.fo(1001));
            }

            return ejpre.kmeel().mrdvg();
        }

        /// <summary>
        /// Same rules as ptjhs for DSA: certificate first, then a bare DSA key, with private
        /// parameters refused for bare keys.
        /// </summary>
        internal virtual DSAParameters bdujn(bool includePrivate)
        {
            if (hgadr != null)
            {
                return hgadr.tyqxi(includePrivate, true);
            }

            if (ejpre.mpamx != AsymmetricKeyAlgorithmId.DSA)
            {
                throw new CryptographicException(ez.fo(417));
            }

            if (includePrivate)
            {
                throw new CryptographicException(ez.fo(1001));
            }

            return ejpre.kmeel().jhphr();
        }

        /// <summary>
        /// The certificate's public key info takes precedence over ejpre; wcjby uses this for the
        /// nvbgb format.
        /// </summary>
        public vjzeq tmecv()
        {
            if (hgadr != null)
            {
                return hgadr.dkcca();
            }

            return ejpre.kmeel();
        }

        /// <summary>
        /// Always false here; when an override returns true, nwhzx and wcjby refuse to export.
        /// </summary>
        internal virtual bool yhlyf => false;

        /// <summary>
        /// Saves in the tqegk format, which wcjby writes as armored text.
        /// </summary>
        public void skopq(string path)
        {
            nwhzx(path, rqqnp.tqegk);
        }

        public void nwhzx(string path, rqqnp format)
        {
            if (path == null)
            {
                throw new ArgumentNullException(ez.fo(15955));
            }

            if (yhlyf)
            {
                throw new InvalidOperationException(ez.fo(505));
            }

            // The created file stream is disposed in the finally block even if writing throws.
            Stream stream = ydvar.kuohu(path);
            try
            {
                wcjby(stream, format);
            }
            finally
            {
                if (stream != null)
                {
                    ((IDisposable)stream).Dispose();
                }
            }
        }

        public void jvmzr(Stream output)
        {
            wcjby(output, rqqnp.tqegk);
        }

        /// <summary>
        /// Writes the key in one of three formats: duatm writes the blob from wtfmg unchanged,
        /// tqegk wraps it as armored text, and nvbgb lets the public key info write itself through
        /// fbblh and returns without the final Write. A null or empty comment becomes ez.fo(524)
        /// before it is escaped.
        /// </summary>
        public void wcjby(Stream output, rqqnp format)
        {
            if (output == null)
            {
                throw new ArgumentNullException(ez.fo(314));
            }

            if (yhlyf)
            {
                throw new InvalidOperationException(ez.fo(505));
            }

            string keyComment = cjlva;
            if (string.IsNullOrEmpty(keyComment))
            {
                keyComment = ez.fo(524);
            }

            byte[] array;
            switch (format)
            {
                case rqqnp.duatm:
                    array = wtfmg();
                    break;
                case rqqnp.tqegk:
                {
                    array = wtfmg();
                    StringBuilder stringBuilder = new StringBuilder();
                    duhuu.rizba(stringBuilder, ez.fo(575), ez.fo(255));
                    // The comment header escapes ez.fo(801) as ez.fo(806) and wraps the value in
                    // ez.fo(549) and ez.fo(547) before rizba adds it.
                    duhuu.rizba(stringBuilder, ez.fo(549) + keyComment.Replace(ez.fo(801), ez.fo(806)) + ez.fo(547),
                        ez.fo(829));
                    // Base64 is produced in 48-byte chunks, giving 64-character lines. For a
                    // 100-byte blob the chunks are 48, 48 and 4 bytes, producing lines of 64, 64
                    // and 8 characters.
                    for (int i = 0; i < array.Length; i += 48)
                    {
                        string text = Convert.ToBase64String(array, i, Math.Min(48, array.Length - i));
                        duhuu.rizba(stringBuilder, ez.fo(575), text);
                    }

                    duhuu.rizba(stringBuilder, ez.fo(575), ez.fo(799));
                    // The finished text is encoded with tebdo.bjyco and written by the shared
                    // Write below.
                    array = tebdo.bjyco.GetBytes(stringBuilder.ToString());
                    break;
                }
                case rqqnp.nvbgb:
                    tmecv().fbblh(output);
                    return;
                default:
                    // Any other format value throws before anything is written.
                    throw new ArgumentOutOfRangeException(ez.fo(559), ezpux.xnisa(ez.fo(598), format));
            }

            output.Write(array, 0, array.Length);
        }

        /// <summary>
        /// Returns xdbzm(), which in the base class is the stored rawData array itself; callers
        /// must not modify it, since it also feeds the fingerprint, equality and hash code.
        /// </summary>
        public byte[] wtfmg()
        {
            return xdbzm();
        }

        /// <summary>
        /// For names starting with neither ez.fo(628) nor ez.fo(634) this is the plain blob.
        /// Otherwise it builds a chain blob: the name, the certificate count as uint, each
        /// certificate's ayllf() encoding in chain order, and a trailing zero uint. For a
        /// two-certificate chain that is name, 2, cert 0, cert 1, 0; ogpgf reads the same layout up
        /// to the certificates.
        /// </summary>
        internal byte[] hijly(string algorithm)
        {
            if (!algorithm.StartsWith(ez.fo(628), StringComparison.Ordinal) &&
                !algorithm.StartsWith(ez.fo(634), StringComparison.Ordinal))
            {
                return wtfmg();
            }

            // inzuv supplies a one-certificate chain when none was stored; bare keys have no chain
            // and throw here.
            dkyiu chain = inzuv();
            if (chain == null || chain.uqypg == null)
            {
                throw new CryptographicException(ez.fo(618));
            }

            int count = chain.ngpdv;
            fcuop writer = new fcuop(tebdo.bjyco);
            zqqlw.qoayb(writer, algorithm);
            zqqlw.maeaf(writer, (uint)count);
            for (int i = 0; i < count; i++)
            {
                byte[] buffer = chain[i].ayllf();
                zqqlw.lfpdv(writer, buffer, false);
            }

            zqqlw.maeaf(writer, 0u);
            return ((MemoryStream)writer).ToArray();
        }

        /// <summary>
        /// The file stream is disposed after all lines are read.
        /// </summary>
        public static szxwe[] ebkkm(string path)
        {
            using (FileStream stream = ydvar.gknzd(path))
            {
                return nykhn(stream);
            }
        }

        /// <summary>
        /// Reads one key per nonblank line. The field after the first space, up to the next space
        /// at least five characters further on or the end of the line, is base64 decoded and parsed
        /// through the byte-array constructor. Line numbers count blank lines too, and each failure
        /// names its line. A stream with no key lines throws, and disposing the reader also closes
        /// input.
        /// </summary>
        public static szxwe[] nykhn(Stream input)
        {
            List<szxwe> list = new List<szxwe>();
            int lineNumber = 0;
            using (StreamReader streamReader = new StreamReader(input, tebdo.fvvmu))
            {
                while (true)
                {
                    string text = streamReader.ReadLine();
                    if (text == null)
                    {
                        if (list.Count == 0)
                        {
                            throw new CryptographicException(ez.fo(653));
                        }

                        return list.ToArray();
                    }

                    lineNumber++;
                    text = text.Trim();
                    if (text.Length == 0)
                    {
                        continue;
                    }

                    int start = text.IndexOf(' ');
                    if (start < 0)
                    {
                        throw new CryptographicException(ez.fo(699) + lineNumber.ToString() + ez.fo(23314));
                    }

                    // The search starts five past the first space, so a space within the next four
                    // characters is not taken as the field end. For "name QUJDRA== note" the first
                    // space is at 4, the search from 9 finds the space at 13, and the field is the
                    // 8 characters from 5 to 12.
                    int end = text.IndexOf(' ', start + 5);
                    if (end < 0)
                    {
                        end = text.Length;
                    }

                    byte[] data;
                    try
                    {
                        data = Convert.FromBase64String(text.Substring(start + 1, end - start - 1).Trim());
                    }
                    catch (FormatException inner)
                    {
                        throw new CryptographicException(ez.fo(708) + lineNumber.ToString() + ez.fo(23314), inner);
                    }

                    try
                    {
                        list.Add(new szxwe(data));
                    }
                    catch (CryptographicException inner2)
                    {
                        throw new CryptographicException(ez.fo(762) + lineNumber.ToString() + ez.fo(23314), inner2);
                    }
                }
            }
        }

        /// <summary>
        /// Parses a single key from text. When the text contains a space, only the field after it,
        /// bounded as in nykhn, is decoded; otherwise the whole trimmed text is taken as base64.
        /// Failures become CryptographicException, wrapping the inner one when the blob itself is
        /// rejected.
        /// </summary>
        public static szxwe vaktl(string keyText)
        {
            string text = keyText.Trim();
            if (text.Length == 0)
            {
                throw new CryptographicException(ez.fo(1310));
            }

            int start = text.IndexOf(' ');
            if (start > 0)
            {
                int end = text.IndexOf(' ', start + 5);
                if (end < 0)
                {
                    end = text.Length;
                }

                text = text.Substring(start + 1, end - start - 1).Trim();
            }

            byte[] data;
            try
            {
                data = Convert.FromBase64String(text);
            }
            catch (FormatException)
            {
                throw new CryptographicException(ez.fo(1334));
            }

            try
            {
                return new szxwe(data);
            }
            catch (CryptographicException inner)
            {
                throw new CryptographicException(ez.fo(1320), inner);
            }
        }

        /// <summary>
        /// Only bare ECDsa or EdDsa keys reach the abkwk() call; certificate-based instances throw
        /// InvalidOperationException and other key algorithms throw CryptographicException.
        /// </summary>
        private byte[] GetRawKeyBytes()
        {
            if (hgadr != null)
            {
                throw new InvalidOperationException(ez.fo(505));
            }

            switch (ejpre.mpamx)
            {
                case AsymmetricKeyAlgorithmId.ECDsa:
                case AsymmetricKeyAlgorithmId.EdDsa:
                    break;
                default:
                    throw new CryptographicException(ez.fo(1349));
            }

            return ejpre.abkwk();
        }

        /// <summary>
        /// Overridable source of the blob returned by wtfmg.
        /// </summary>
        internal virtual byte[] xdbzm()
        {
            return rawData;
        }

        /// <summary>
        /// Encodes the blob for a key-based instance: the name ddzhu first, then the RSA exponent
        /// and modulus, the DSA P, Q, G and Y, for ECDSA names the name without its first 11
        /// characters followed by the key bytes, or for ez.fo(13754) just the key bytes. These
        /// orders match what ParseKeyBlob reads. Certificate names return the certificate's own
        /// encoding instead, discarding the writer.
        /// </summary>
        internal byte[] wmntn()
        {
            fcuop writer = new fcuop(tebdo.bjyco);
            zqqlw.qoayb(writer, ddzhu);
            string text = ddzhu;

            if (text == ez.fo(10829))
            {
                RSAParameters rsaParameters = ptjhs(false);
                zqqlw.mzffn(writer, rsaParameters.Exponent);
                zqqlw.mzffn(writer, rsaParameters.Modulus);
            }
            else if (text == ez.fo(10869))
            {
                DSAParameters dsaParameters = bdujn(false);
                zqqlw.mzffn(writer, dsaParameters.P);
                zqqlw.mzffn(writer, dsaParameters.Q);
                zqqlw.mzffn(writer, dsaParameters.G);
                zqqlw.mzffn(writer, dsaParameters.Y);
            }
            else if (text == ez.fo(13742) || text == ez.fo(13786) || text == ez.fo(13814) || text == ez.fo(13794))
            {
                byte[] publicKey = GetRawKeyBytes();
                zqqlw.qoayb(writer, ddzhu.Substring(11));
                zqqlw.lfpdv(writer, publicKey, false);
            }
            else if (text == ez.fo(13754))
            {
                byte[] publicKey = GetRawKeyBytes();
                zqqlw.lfpdv(writer, publicKey, false);
            }
            else if (text == ez.fo(13578) || text == ez.fo(13626) || text == ez.fo(13641) || text == ez.fo(13676) ||
                     text == ez.fo(13703))
            {
                return hgadr.ayllf();
            }
            else
            {
                throw new InvalidOperationException(ez.fo(259));
            }

            return ((MemoryStream)writer).ToArray();
        }

        /// <summary>
        /// Verifies a DSA signature made of two 20-byte halves, 40 bytes in all. Longer input fails
        /// at once; shorter input is taken to have lost leading zero bytes from one or both halves,
        /// so each way of restoring them is tried with SHA1 until one verifies.
        /// </summary>
        private static bool VerifyDsaSignature(ddnsk key, byte[] hash, byte[] signature)
        {
            int length = signature.Length;
            if (length > 40)
            {
                return false;
            }

            if (length == 40)
            {
                return key.lfzlo(hash, SignatureHashAlgorithm.SHA1, signature);
            }

            byte[] array;
            if (length >= 20)
            {
                int maxShift = 40 - length;
                // Distributes the 40-length missing bytes: the first half is left-padded with i
                // zeros and the second with 40-length-i. For length 38 the tries are (0, 2), (1,
                // 1) and (2, 0) zeros.
                for (int i = 0; i <= maxShift; i++)
                {
                    array = new byte[40];
                    Array.Copy(signature, 0, array, i, 20 - i);
                    Array.Copy(signature, 20 - i, array, 60 - length - i, length - 20 + i);
                    if (key.lfzlo(hash, SignatureHashAlgorithm.SHA1, array))
                    {
                        return true;
                    }
                }
            }

            // Splits the bytes into a first part of length-i bytes and a last part of i bytes,
            // each right-aligned in its 20-byte half. For length 18, i runs from 0 to 18, moving
            // from all bytes in the first half to all in the second.
            for (int i = Math.Max(0, length - 20); i <= length; i++)
            {
                array = new byte[40];
                Array.Copy(signature, 0, array, 20 - length + i, length - i);
                Array.Copy(signature, length - i, array, 40 - i, i);
                if (key.lfzlo(hash, SignatureHashAlgorithm.SHA1, array))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the name, then the fields in the order wmntn writes them, building a new ddnsk.
        /// ECDSA names map to a curve through jyisn.znjbk and leave the reading to opjxp.njspu;
        /// ez.fo(13754) reads one field as an EdDsa key on curve ez.fo(15461). Any other name
        /// throws, so certificate is null on every successful return, and InvalidOperationException
        /// from the reader is rethrown as CryptographicException.
        /// </summary>
        private static string ParseKeyBlob(byte[] data, out ddnsk key, out fdvhq certificate)
        {
            try
            {
                xarde reader = new xarde(data, 0, data.Length, tebdo.bjyco);
                string text = reader.fqcgg();

                if (text == ez.fo(10829))
                {
                    RSAParameters rsaParameters = default(RSAParameters);
                    rsaParameters.Exponent = reader.hwqdh(true);
                    rsaParameters.Modulus = reader.hwqdh(true);
                    key = new ddnsk();
                    key.zwbhm(rsaParameters);
                }
                else if (text == ez.fo(10869))
                {
                    DSAParameters dsaParameters = default(DSAParameters);
                    dsaParameters.P = reader.hwqdh(true);
                    dsaParameters.Q = reader.hwqdh(true);
                    dsaParameters.G = reader.hwqdh(true);
                    dsaParameters.Y = reader.hwqdh(true);
                    key = new ddnsk();
                    key.sseqs(dsaParameters);
                }
                else if (text == ez.fo(13742) || text == ez.fo(13786) || text == ez.fo(13814) || text == ez.fo(13794))
                {
                    string curve = jyisn.znjbk(text);
                    key = opjxp.njspu(AsymmetricKeyAlgorithmId.ECDsa, curve, reader);
                }
                else if (text == ez.fo(13754))
                {
                    byte[] publicKey = reader.hwqdh(false);
                    key = new ddnsk();
                    key.adcgo(AsymmetricKeyAlgorithmId.EdDsa, ez.fo(15461), publicKey, ppmyb.lkebx);
                }
                else
                {
                    throw new CryptographicException(ez.fo(1401));
                }

                certificate = null;
                return text;
            }
            catch (InvalidOperationException inner)
            {
                throw new CryptographicException(ez.fo(1433), inner);
            }
        }

        /// <summary>
        /// Marked obsolete as an error, so new calls fail to compile; any call that still reaches
        /// it throws NotImplementedException.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is no longer supported.", true)]
        [Browsable(false)]
        public bool blpvo(byte[] data, byte[] signature, SignatureHashAlgorithm algorithm)
        {
            throw new NotImplementedException(ez.fo(47));
        }

        /// <summary>
        /// Verifies an SSH signature over data; the signature argument is itself a blob holding a
        /// name and the inner signature. When the caller's algorithm differs from that name,
        /// ez.fo(13596) requires the name to equal the algorithm minus the length of ez.fo(134) or
        /// fails, ez.fo(10829) adopts a name starting with ez.fo(1459) so the signature picks the
        /// hash, and any other mismatch is ignored, leaving the caller's algorithm in force.
        /// </summary>
        internal bool unroo(byte[] data, byte[] signature, string algorithm)
        {
            xarde reader = new xarde(signature, 0, signature.Length, tebdo.bjyco);
            string signatureAlgorithm = reader.fqcgg();
            byte[] signatureBlob = reader.cudgr();
            signature = signatureBlob;

            if (algorithm != signatureAlgorithm)
            {
                if (algorithm == ez.fo(13596))
                {
                    string expected = algorithm.Substring(ez.fo(134).Length);
                    if (signatureAlgorithm != expected)
                    {
                        return false;
                    }
                }
                else if (algorithm == ez.fo(10829) &&
                         signatureAlgorithm.StartsWith(ez.fo(1459), StringComparison.InvariantCulture))
                {
                    algorithm = signatureAlgorithm;
                }
            }

            // An unsupported name throws rather than returning false; every later mismatch between
            // the name and the stored key or certificate returns false.
            HashingAlgorithmId hashAlgorithm = jbkya(algorithm);
            if (hashAlgorithm == default(HashingAlgorithmId))
            {
                throw qvteg.wgwdj(ez.fo(115), algorithm, ez.fo(98));
            }

            // All branches share RFC 4253 signature formatting with the hash chosen above.
            nnjkm options = new nnjkm();
            options.jxmpa = SignatureFormat.Rfc4253;
            options.pkriz = hashAlgorithm;

            if (algorithm == ez.fo(10829) || algorithm == ez.fo(10900) || algorithm == ez.fo(10905) ||
                algorithm == ez.fo(10877))
            {
                if (ejpre == null || ejpre.mpamx != AsymmetricKeyAlgorithmId.RSA)
                {
                    return false;
                }

                return ejpre.dpeqh(data, signature, options);
            }

            if (algorithm == ez.fo(10869))
            {
                if (ejpre == null || ejpre.mpamx != AsymmetricKeyAlgorithmId.DSA)
                {
                    return false;
                }

                // DSA hashes with SHA1 here and tries the padding variants in VerifyDsaSignature
                // instead of using the options object.
                byte[] hash = ikowe.xouwc(HashingAlgorithmId.SHA1, data);
                return VerifyDsaSignature(ejpre, hash, signature);
            }

            if (algorithm == ez.fo(13742) || algorithm == ez.fo(13786) || algorithm == ez.fo(13814) ||
                algorithm == ez.fo(13794))
            {
                if (ejpre == null || ejpre.mpamx != AsymmetricKeyAlgorithmId.ECDsa)
                {
                    return false;
                }

                // ECDSA signatures are converted by opjxp.puxzl using the key's wvohh() before
                // verification; the certificate branch below does the same with mvrnr().
                signature = opjxp.puxzl(signature, ejpre.wvohh());
                return ejpre.dpeqh(data, signature, options);
            }

            if (algorithm == ez.fo(13641) || algorithm == ez.fo(13676) || algorithm == ez.fo(13703))
            {
                if (hgadr == null || hgadr.ulvoj != KeyAlgorithm.ECDsa)
                {
                    return false;
                }

                signature = opjxp.puxzl(signature, hgadr.mvrnr());
                return hgadr.cchyf(data, signature, options);
            }

            if (algorithm == ez.fo(13596))
            {
                // This name needs an RSA certificate whose ydjei() is at least 2048; smaller keys
                // fail verification.
                if (hgadr == null || hgadr.ulvoj != KeyAlgorithm.RSA || hgadr.ydjei() < 2048)
                {
                    return false;
                }

                return hgadr.cchyf(data, signature, options);
            }

            if (algorithm == ez.fo(13754))
            {
                if (ejpre == null || ejpre.mpamx != AsymmetricKeyAlgorithmId.EdDsa)
                {
                    return false;
                }

                return ejpre.dpeqh(data, signature, options);
            }

            if (algorithm == ez.fo(13578) || algorithm == ez.fo(13610))
            {
                if (hgadr == null || hgadr.ulvoj != KeyAlgorithm.RSA)
                {
                    return false;
                }

                return hgadr.cchyf(data, signature, options);
            }

            if (algorithm == ez.fo(13626))
            {
                if (hgadr == null || hgadr.ulvoj != KeyAlgorithm.DSA)
                {
                    return false;
                }

                return hgadr.cchyf(data, signature, options);
            }

            return false;
        }

        /// <summary>
        /// Builds an instance from a host key blob received under algorithm. Names starting with
        /// ez.fo(628) or ez.fo(634) carry a chain in the layout hijly writes; any other name is
        /// read as one certificate, accepted only as RSA under a name starting with ez.fo(13578) or
        /// as DSA under ez.fo(13626). A certificate that doesn't match the name gives null rather
        /// than an exception, while an empty chain throws jqrkt.
        /// </summary>
        internal static szxwe ogpgf(byte[] data, string algorithm)
        {
            if (algorithm.StartsWith(ez.fo(628), StringComparison.Ordinal) ||
                algorithm.StartsWith(ez.fo(634), StringComparison.Ordinal))
            {
                xarde reader = new xarde(data, 0, data.Length, tebdo.bjyco);
                // The embedded name is read and ignored; matching uses the algorithm argument.
                reader.fqcgg();
                int count = reader.fwlbk();
                if (count == 0)
                {
                    throw new jqrkt(dyhvb.szxri, ez.fo(1445));
                }

                dkyiu chain = new dkyiu();
                while (count > 0)
                {
                    fdvhq certificate = new fdvhq(reader.cudgr());
                    chain.thmrl(certificate);
                    count--;
                }

                fdvhq leaf = chain.uqypg;
                // The leaf's key algorithm must equal GetKeyAlgorithm(algorithm); names unknown to
                // it yield (KeyAlgorithm)(-1).
                if (leaf.ulvoj != GetKeyAlgorithm(algorithm))
                {
                    return null;
                }

                // For ECDsa leaves the curve from xisvu() must pair with the name: ez.fo(13013)
                // with ez.fo(13641), ez.fo(12993) with ez.fo(13676), and ez.fo(13046) with
                // ez.fo(13703); any other curve gives null.
                if (leaf.ulvoj == KeyAlgorithm.ECDsa)
                {
                    string curve = leaf.xisvu();
                    if (curve == ez.fo(13013))
                    {
                        if (algorithm != ez.fo(13641))
                        {
                            return null;
                        }
                    }
                    else if (curve == ez.fo(12993))
                    {
                        if (algorithm != ez.fo(13676))
                        {
                            return null;
                        }
                    }
                    else if (curve == ez.fo(13046))
                    {
                        if (algorithm != ez.fo(13703))
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                return new szxwe(chain);
            }

            fdvhq single = new fdvhq(data);
            if (algorithm.StartsWith(ez.fo(13578), StringComparison.Ordinal))
            {
                if (single.ulvoj != KeyAlgorithm.RSA)
                {
                    return null;
                }
            }
            else if (algorithm == ez.fo(13626))
            {
                if (single.ulvoj != KeyAlgorithm.DSA)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            return new szxwe(single);
        }

        /// <summary>
        /// Key algorithm implied by a certificate name, covering the names wfvog produces plus
        /// ez.fo(13596) and ez.fo(13610) for RSA.
        /// </summary>
        private static KeyAlgorithm GetKeyAlgorithm(string name)
        {
            if (name == ez.fo(13626))
            {
                return KeyAlgorithm.DSA;
            }

            if (name == ez.fo(13578) || name == ez.fo(13596) || name == ez.fo(13610))
            {
                return KeyAlgorithm.RSA;
            }

            if (name == ez.fo(13641) || name == ez.fo(13676) || name == ez.fo(13703))
            {
                return KeyAlgorithm.ECDsa;
            }

            return (KeyAlgorithm)(-1);
        }

        /// <summary>
        /// Reference equality short-circuits; otherwise only another szxwe can be equal, through
        /// fkkfv.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == this)
            {
                return true;
            }

            if (!(obj is szxwe other))
            {
                return false;
            }

            return fkkfv(other);
        }

        /// <summary>
        /// Equality is decided by enzrc.kbcvc on the two wtfmg blobs alone, so the comment, the
        /// cached fingerprint and any stored chain take no part.
        /// </summary>
        public bool fkkfv(szxwe other)
        {
            byte[] target = wtfmg();
            byte[] otherData = other.wtfmg();
            return enzrc.kbcvc(target, otherData);
        }

        /// <summary>
        /// Uses the first four blob bytes in machine byte order, or 0 for a null or shorter blob.
        /// On a little-endian machine the bytes 00 00 00 07 give 117440512. Equal blobs get equal
        /// hash codes as long as xdbzm returns rawData.
        /// </summary>
        public override int GetHashCode()
        {
            byte[] data = rawData;
            if (data == null || data.Length < 4)
            {
                return 0;
            }

            return BitConverter.ToInt32(data, 0);
        }
    }
}
