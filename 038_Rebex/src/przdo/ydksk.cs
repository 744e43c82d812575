/*
 * Builds, signs, parses, verifies and exports a signed request made of the encoded request body, a
 * signature algorithm and a signature. Signing folds the extension list into the body's
 * attributes, encodes the body once, signs those exact bytes and keeps them in requestInfoData.
 * Parsing accepts raw bytes or header-framed text, and qqtyr rebuilds the body, subject and
 * extensions from the stored bytes. A request can be signed only once, and export and verification
 * need a signature.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace przdo {
    public class ydksk : xhzls {
        /// <summary>
        /// Holds the encoded bytes of requestInfo as signed or as read; xshbp writes these rather
        /// than re-encoding requestInfo.
        /// </summary>
        private mklxp requestInfoData;

        private ltose signatureAlgorithm;

        private zvujo signature;
        private snytm requestInfo;
        private xdiuk subject;
        /// <summary>
        /// Null after the byte constructor until qqtyr sets it, which is why qqtyr ends with a
        /// fallback to an empty list.
        /// </summary>
        private ueepd extensions;

        public ydksk(xdiuk subjectName, ltojo publicKey) {
            xdiuk subjectArgument = subjectName;
            for (; subjectArgument == null; ) {
                throw new ArgumentNullException(bg.ck(8431));
            }
            ltojo keyArgument = publicKey;
            for (; keyArgument == null; ) {
                throw new ArgumentNullException(bg.ck(9709));
            }
            // No signature is set here, so wkhvo, tcnkx and the verify methods throw until a
            // signing method runs.
            requestInfo = new snytm();
            requestInfo.fbulm = subjectName;
            requestInfo.zcmlc = publicKey;
            subject = subjectName;
            extensions = new ueepd();
        }

        public ydksk(byte[] data) {
            if (data == null) {
                throw new ArgumentNullException(bg.ck(11840));
            }
            if (data.Length == 0) {
                throw new ArgumentException(bg.ck(30193), bg.ck(11840));
            }

            // Input whose first byte is not 48 is treated as text and converted by DecodePem;
            // anything else goes straight to the parser.
            if (data[0] != 48) {
                data = DecodePem(data);
            }
            // fcgca.bktbh receives this object as the target; the fields it fills through rledk
            // are checked and expanded in qqtyr.
            fcgca.bktbh(this, data);
        }

        /// <summary>
        /// Turns header-framed base64 text back into bytes. Every byte must be below 127, and each
        /// failing step ends in CryptographicException.
        /// </summary>
        private static byte[] DecodePem(byte[] data) {
            int i = 0;
            for (int length = data.Length; i < length; i++) {
                byte value = data[i];
                if (value >= 127) {
                    throw new System.Security.Cryptography.CryptographicException(bg.ck(11848));
                }
            }
            string text = qhzro.evpra.GetString(data, 0, data.Length);
            text = text.TrimEnd(new char[] {
                '\0'}).Trim();
            text = text.Replace(bg.ck(11794), bg.ck(11786));

            string header = bg.ck(11838);
            string footer = bg.ck(11970);
            if (!text.StartsWith(header, StringComparison.Ordinal)) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(11848));
            }

            if (!text.EndsWith(footer, StringComparison.Ordinal)) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(11848));
            }
            // Keeps only the text between header and footer: for a 100-character text with a
            // 30-character header and a 28-character footer, the 42 characters starting at index
            // 30 remain.
            text = text.Substring(header.Length, text.Length - header.Length - footer.Length);

            try {
                // Convert.FromBase64String skips whitespace, so line breaks in the body are
                // accepted; a FormatException becomes the inner exception.
                return System.Convert.FromBase64String(text);
            } catch (System.FormatException ex) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(12000), ex);
            }
        }

        private void EnsureSigned() {
            if (signature == null) {
                throw new System.InvalidOperationException(bg.ck(11957));
            }
        }

        /// <summary>
        /// EnsureSigned runs before the path is opened, and the stream is disposed even if writing
        /// throws.
        /// </summary>
        public void tcnkx(string path) {
            if (path == null) {
                throw new System.ArgumentNullException(bg.ck(12126));
            }
            EnsureSigned();
            System.IO.Stream output = gcjxi.xuxwz(path);
            try {
                fkvbi(output);
            } finally {
                if (output != null) {
                    ((System.IDisposable)output).Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the encoded request as base64 between the same header and footer lines that
        /// DecodePem expects; wkhvo throws first if the request is unsigned.
        /// </summary>
        public void fkvbi(System.IO.Stream output) {
            if (output == null) {
                throw new ArgumentNullException(bg.ck(30143));
            }
            byte[] data = wkhvo();

            using (StreamWriter writer = new StreamWriter(pikbn.tldek(output))) {
                string header = bg.ck(11838);
                writer.WriteLine(header);
                jpdtu.vsvlm(writer, data);
                writer.WriteLine(bg.ck(11970));
            }
        }

        public bool ylokb() {
            return nnwfg(null);
        }

        /// <summary>
        /// Checks the signature with the public key inside requestInfo over the stored
        /// requestInfoData bytes. If expectedSubject is given and its ToString text differs from
        /// the subject, the result is false; a null expectedSubject skips that comparison.
        /// </summary>
        public bool nnwfg(xdiuk expectedSubject) {
            zvujo signatureValue = signature;
            if (signatureValue == null) {
                throw new System.InvalidOperationException(bg.ck(11957));
            }
            using (ltfaq verifier = new ltfaq()) {
                ltojo publicKey = requestInfo.zcmlc;
                verifier.agwce(publicKey);
                byte[] data = requestInfoData.jkawh;
                inpam parameters = CreateSignatureParameters(verifier.ejwoe);
                if (!verifier.ucjzr(data, signature.qgelj, parameters)) {
                    return false;
                }
            }
            if (expectedSubject != null) {
                if (requestInfo.fbulm.ToString() != expectedSubject.ToString()) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each signing method refuses to run once a signature exists, picks signatureAlgorithm
        /// through rnfye, then calls Sign. This one builds its own signer from the certificate and
        /// disposes it.
        /// </summary>
        public void osxmx(bbaen certificate, SignatureHashAlgorithm hashAlgorithm) {
            if (certificate == null) {
                throw new ArgumentNullException(bg.ck(29559));
            }
            if (signature != null) {
                throw new System.InvalidOperationException(bg.ck(12103));
            }
            using (ltfaq signer = new ltfaq()) {
                signer.jzegs(certificate);
                signatureAlgorithm = signer.rnfye(new System.Nullable<SignatureHashAlgorithm>(hashAlgorithm));
                Sign(signer);
            }
        }

        /// <summary>
        /// The caller supplies the signer, and this method does not dispose it.
        /// </summary>
        public void qxcgu(ltfaq signer, SignatureHashAlgorithm hashAlgorithm) {
            if (signer == null) {
                throw new ArgumentNullException(bg.ck(7699));
            }
            if (signature != null) {
                throw new System.InvalidOperationException(bg.ck(12103));
            }
            signatureAlgorithm = signer.rnfye(new System.Nullable<SignatureHashAlgorithm>(hashAlgorithm));
            Sign(signer);
        }

        public void ofhrl(AsymmetricAlgorithm key, SignatureHashAlgorithm hashAlgorithm) {
            if (key == null) {
                throw new ArgumentNullException(bg.ck(7699));
            }
            if (signature != null) {
                throw new System.InvalidOperationException(bg.ck(12103));
            }
            // The signer made from the key is disposed in the finally block even if signing fails.
            ltfaq signer = ltfaq.onyyy(key, false);
            try {
                signatureAlgorithm = signer.rnfye(new System.Nullable<SignatureHashAlgorithm>(hashAlgorithm));
                Sign(signer);
            } finally {
                if (signer != null) {
                    ((System.IDisposable)signer).Dispose();
                }
            }
        }

        /// <summary>
        /// Extensions become an attribute before the body is encoded, so the signature covers them;
        /// the same bytes are signed and stored.
        /// </summary>
        private void Sign(ltfaq signer) {
            int count = extensions.Count;
            if (count > 0) {
                byte[] extensionData = qiytt.dznqq(extensions);
                vneac attribute = new vneac(new dyuiq(bg.ck(12136)), new byte[][] {
                    extensionData});
                requestInfo.ppcnk.Add(attribute);
            }
            extensions.chehy();
            requestInfo.ppcnk.chehy();
            byte[] data = qiytt.dznqq(requestInfo);
            requestInfoData = new mklxp(data);
            inpam parameters = CreateSignatureParameters(signer.ejwoe);
            byte[] signatureData = signer.euekk(data, parameters);
            signature = new zvujo(signatureData, 0);
        }

        /// <summary>
        /// The hash comes from signatureAlgorithm, which must already be set; only ECDsa keys get
        /// the Pkcs signature format.
        /// </summary>
        private inpam CreateSignatureParameters(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm) {
            inpam parameters = new inpam();
            Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = signatureAlgorithm.qltju(true);
            parameters.dogbm = hashAlgorithm;
            if (keyAlgorithm == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa) {
                parameters.fwbmw = Rebex.Security.Cryptography.SignatureFormat.Pkcs;
            }
            return parameters;
        }

        public ltojo ijtqi { get {
                return requestInfo.zcmlc;
            }
        }

        public xdiuk nkjff { get {
                return subject;
            }
        }

        /// <summary>
        /// Finds the first extension whose sozax matches one fixed identifier and decodes its pncij
        /// into ghion. Returns the strings from vjkyh followed by the qvrbn addresses as text, so
        /// two strings and one address give three entries; it returns null if there is no match or
        /// no entries.
        /// </summary>
        public string[] soqlz() {
            dllyv extension = null;
            for (int i = 0; i < extensions.Count; i++) {
                if (extensions[i].sozax == bg.ck(29162)) {
                    extension = extensions[i];
                    break;
                }
            }
            if (extension == null) {
                return null;
            }
            ghion alternativeNames = new ghion();
            fcgca.bktbh(alternativeNames, extension.pncij);
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            string[] dnsNames = alternativeNames.vjkyh(wdxqu.wzgdv);
            for (int n = 0; n < dnsNames.Length; n++) {
                string name = dnsNames[n];
                names.Add(name);
            }
            IPAddress[] addresses = alternativeNames.qvrbn();
            for (int n = 0; n < addresses.Length; n++) {
                IPAddress address = addresses[n];
                names.Add(address.ToString());
            }
            if (names.Count == 0) {
                return null;
            }
            return names.ToArray();
        }

        /// <summary>
        /// This is the body's live attribute set; changes after signing do not alter wkhvo output,
        /// which comes from requestInfoData.
        /// </summary>
        public gjesq trdzc { get {
                return requestInfo.ppcnk;
            }
        }

        /// <summary>
        /// Sign reads this live list, so edits count only when made before signing.
        /// </summary>
        public ueepd thfhs { get {
                return extensions;
            }
        }

        public byte[] wkhvo() {
            EnsureSigned();
            return qiytt.dznqq(this);
        }
        void xhzls.egoam(ydwri type, bool constructed, int index) {
            fcgca.jkthr(ydwri.ghauf, type, constructed);
        }
        xhzls xhzls.rledk(ydwri type, bool constructed, int index) {
            switch (index) {
                case 0: {
                        requestInfoData = new mklxp();
                        return requestInfoData;
                    }
                case 1: {
                        signatureAlgorithm = new ltose();
                        return signatureAlgorithm;
                    }
                case 2: {
                        signature = new zvujo();
                        return signature;
                    }
                default: {
                        return null;
                    }
            }
        }
        void xhzls.vszwr(byte[] buffer, int offset, int count) {
        }
        /// <summary>
        /// Once the three parts are present, the body is decoded again from requestInfoData into a
        /// fresh snytm, and the subject is derived with stqbz.
        /// </summary>
        void xhzls.qqtyr() {
            mklxp data = requestInfoData;
            for (; data == null; ) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(12034));
            }
            ltose algorithm = signatureAlgorithm;
            for (; algorithm == null; ) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(12255));
            }

            if (signature == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(12183));
            }

            requestInfo = new snytm();
            fcgca.bktbh(requestInfo, requestInfoData.jkawh);
            subject = requestInfo.fbulm.stqbz();

            using (IEnumerator<vneac> enumerator = requestInfo.ppcnk.ngktd()) {
                while (enumerator.MoveNext()) {
                    vneac attribute = enumerator.Current;
                    // Attributes with another identifier or no values are skipped; if several
                    // match, each replaces extensions, so the last one wins, and only its first
                    // value is used.
                    if (!(attribute.ryrpf.coxkm == bg.ck(12136)) || attribute.dgozy.Count == 0) {
                        continue;
                    }
                    byte[] value = attribute.dgozy[0];
                    extensions = new ueepd(value);
                    extensions.chehy();
                }
            }
            // A request without the extension attribute gets an empty list instead of null.
            extensions = extensions ?? new ueepd();
        }
        void xhzls.xshbp(qiytt writer) {
            writer.upmga(new xhzls[] {
                requestInfoData,
                signatureAlgorithm,
                signature});
        }
    }
}
