/*
 * Holds an ordered list of certificates, leaf first and issuers after it, and lets callers fill
 * it, save it, check signatures with it and validate it. A chain can come from the constructors
 * and Add, from PFX data through LoadPfx, from DER or PEM bytes through LoadFromStream and
 * LoadCertificatesFromFile, or from one certificate through BuildFrom. BuildFrom and
 * ValidateCertificate first ask the manager stored by sgxuv.SetCurrent, unless it is absent or
 * equals sgxuv.Builtin. Otherwise they fall back to the platform X509Chain, where hoaip.nnnon
 * selects the machine context. Validate splits the chain into the leaf plus a collection of extra
 * certificates and sends them down that same path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Security.Certificates;

namespace ollck
{
    public sealed class fhmgb : IEnumerable<ajmea>, IDisposable
    {
        /// <summary>
        /// Makes Dispose idempotent, so the held certificates are disposed at most once.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Index 0 is the leaf, and Root and Leaf read the two ends of this list. The indexer
        /// setter can replace any entry without checking issuer order.
        /// </summary>
        private List<ajmea> certificates = new List<ajmea>();

        [Obsolete("CertificateChain.DefaultEngine property has been deprecated. Please use CertificateChainEngine.Auto instead.", false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public static hoaip DefaultEngine => GetDefaultEngine();
        /// <summary>
        /// The engine that BuildFrom and ValidateCertificate fall back to when hoaip.bminl finds no
        /// usable manager. LoadPfx also starts from this value.
        /// </summary>
        internal static hoaip GetDefaultEngine() => hoaip.cpcco;

        /// <summary>
        /// Gets the number of certificates in the chain.
        /// </summary>
        public int Count => certificates.Count;

        /// <summary>
        /// Gets certificate in the chain at the specified index.
        /// The leaf is at index 0, its issuers follow.
        /// </summary>
        public ajmea this[int i]
        {
            get => certificates[i];
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from List.
            set => certificates[i] = value;
        }

        /// <summary>
        /// Gets the root certificate.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Returns null if the last certificate of the chain is not self-issued,
        /// because such a chain is not completely resolved.
        /// </para>
        /// </remarks>
        public ajmea Root
        {
            get
            {
                // An empty chain yields null instead of throwing.
                if (certificates.Count == 0)
                    return null;
                ajmea c = certificates[certificates.Count - 1];
                // The last certificate counts as the root only when altho() and utyql() compare
                // equal. Otherwise the chain is treated as unresolved and null is returned, even
                // when it is not empty.
                if (c.altho() != c.utyql())
                {
                    return null;
                }
                return c;
            }
        }

        /// <summary>
        /// Gets the leaf certificate.
        /// </summary>
        public ajmea Leaf
        {
            get
            {
                if (certificates.Count == 0)
                    return null;
                return certificates[0];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => certificates.GetEnumerator();
        public IEnumerator<ajmea> GetEnumerator() => certificates.GetEnumerator();

        /// <summary>
        /// Adds a certificate to the chain.
        /// </summary>
        /// <param name="certificate">The certificate to add.</param>
        /// <returns>Index of the added certificate.</returns>
        /// <remarks>
        /// The certificate is added to the end of the chain.
        /// </remarks>
        public int Add(ajmea certificate)
        {
            // The count is read before adding, so it is the new element's index. For example, with
            // 2 certificates already present, Add returns 2. Null is not rejected.
            int a = certificates.Count;
            certificates.Add(certificate);
            return a;
        }

        /// <summary>
        /// Creates an empty <see cref="fhmgb"/>.
        /// </summary>
        /// <remarks>
        /// Use the <see cref="Add" /> method to build the chain.
        /// </remarks>
        public fhmgb()
        {
        }

        /// <summary>
        /// Creates a new <see cref="fhmgb"/> containing the specified certificates in the given order.
        /// </summary>
        public fhmgb(params ajmea[] certificates)
        {
            // Only a null array is rejected; null elements inside it are added as they are.
            if (certificates == null)
            {
                throw new ArgumentNullException(ba.ce(28814));
            }
            for (int i = 0; i < certificates.Length; i++)
            {
                Add(certificates[i]);
            }
        }

        /// <summary>
        /// Loads a certificate chain from file.
        /// Shortcut for <see cref="LoadPfx(string, string, KeySetOptions)"/> with <see cref="KeySetOptions.Exportable"/> | <see cref="KeySetOptions.UserKeySet"/>.
        /// </summary>
        public static fhmgb LoadPfx(string path, string password) => LoadPfx(path, password, KeySetOptions.Exportable | KeySetOptions.UserKeySet);


        /// <summary>
        /// Reads a certificate chain from a blob.
        /// Shortcut for <see cref="LoadPfx(byte[], string, KeySetOptions)" /> with <see cref="KeySetOptions.Exportable" /> | <see cref="KeySetOptions.UserKeySet" />.
        /// </summary>
        public static fhmgb LoadPfx(byte[] data, string password) => LoadPfx(data, password, KeySetOptions.Exportable | KeySetOptions.UserKeySet);

        /// <summary>
        /// Load a certificate chain from file.
        /// </summary>
        /// <param name="keySetOptions">
        /// The flags that control where and how to store the persisted key (if key is present).
        /// </param>
        public static fhmgb LoadPfx(string path, string password, KeySetOptions keySetOptions)
        {
            if (path == null)
            {
                throw new ArgumentNullException(ba.ce(22812));
            }
            if (password == null)
            {
                throw new ArgumentNullException(ba.ce(32678));
            }
            byte[] buffer;
            // The whole file is read into a buffer sized from its length and then parsed by the
            // byte-array overload. ReadExactly throws EndOfStreamException if fewer bytes arrive.
            FileStream file = fsxyg.uufwr(path);
            buffer = new byte[file.Length];
            file.ReadExactly(buffer, 0, buffer.Length);
            file.Close();
            return LoadPfx(buffer, password, keySetOptions);
        }

        /// <summary>
        /// Reads a certificate chain from a blob.
        /// </summary>
        /// <param name="keySetOptions">
        /// The flags that control where and how to store the persisted key (if key is present).
        /// </param>
        public static fhmgb LoadPfx(byte[] data, string password, KeySetOptions keySetOptions)
        {
            if (data == null)
            {
                throw new ArgumentNullException(ba.ce(20685));
            }
            if (password == null)
            {
                throw new ArgumentNullException(ba.ce(32678));
            }

            // Picks the engine for the later BuildFrom call. The options are masked with 0x1020,
            // and only the result 0x20 switches to nnnon. For example, 0x20 alone gives nnnon,
            // while 0x1020 keeps cpcco.
            hoaip a = hoaip.cpcco;
            if (((int)keySetOptions & 0x1020) == 0x20)
            {
                a = hoaip.nnnon;
            }
            ajmea b = null;
            fdbpe ccc;
            // dzcgt.vengt chooses between parsing with fdbpe.nvtfu and loading through the
            // platform X509Certificate2Collection.
            if (dzcgt.vengt)
            {
                ccc = fdbpe.nvtfu(data, password, keySetOptions);

                // The first certificate that sjkdb returns becomes the leaf, and mlqhw ties it to
                // the loaded collection.
                ajmea[] d = ccc.sjkdb(icslk.wsvxo);
                if ((d != null) && (d.Length > 0))
                {
                    b = d[0];
                    b.mlqhw(ccc);
                    // Without PersistKeySet in the options, the leaf also gets wndxg(true).
                    if ((keySetOptions & KeySetOptions.PersistKeySet) != KeySetOptions.PersistKeySet)
                    {
                        b.wndxg(true);
                    }
                }
            }
            else
            {
                X509Certificate2Collection certs;
                try
                {
                    certs = hlmaz.jtcqw(data, password, ajmea.sgwff(keySetOptions));
                }
                catch (System.Security.Cryptography.CryptographicException e)
                {
                    // rethrow common exceptions with a nicer message
                    if (iwvlv.qodaf(e, out Exception newEx))
                        throw newEx;

                    // preserve the exception with the original message
                    throw;
                }

                // The first certificate for which feroz() is true becomes the leaf. Every other
                // certificate, including later ones that also pass feroz(), goes into the
                // collection. For example, [CA, A, B] with feroz() true only for A gives leaf A
                // and extras {CA, B}.
                ccc = new fdbpe();
                foreach (X509Certificate2 cert in certs)
                {
                    ajmea c = ajmea.dvajg(cert, true);
                    if ((b == null) && (c.feroz()))
                    {
                        b = c;
                        b.mlqhw(ccc);
                    }
                    else
                    {
                        ccc.fmaen(c);
                    }
                }
            }

            // No leaf was found on either path. The collection is disposed before throwing,
            // because no chain will take it over.
            if (b == null)
            {
                ccc.Dispose();
                throw new nbihp(ba.ce(32687));
            }

            // The leaf plus the remaining PFX certificates are passed to BuildFrom as the
            // certificate and its extra certificates, using the engine picked above.
            return BuildFrom(b, ccc, a);
        }

        /// <summary>
        /// Loads a certificate chain from a file in DER or PEM format.
        /// </summary>
        /// <param name="path">Path to a file.</param>
        /// <returns>Certificate chain loaded from the file.</returns>
        public static fhmgb LoadFromFile(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(ba.ce(22812));
            }

            // The stream is disposed in the finally block, even when parsing throws.
            System.IO.Stream c = fsxyg.uufwr(path);
            try
            {
                return LoadFromStream(c);
            }
            finally
            {
                c?.Dispose();
            }
        }

        /// <summary>
        /// Loads a certificate chain from a stream in DER or PEM format.
        /// </summary>
        /// <param name="stream">Stream to read the certificate chain from.</param>
        /// <returns>Certificate chain loaded from the stream.</returns>
        public static fhmgb LoadFromStream(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(ba.ce(30993));
            }
            byte[] buffer = evunn.uzfqa(stream, 1048576);
            // A first byte of 48 sends the buffer straight to the binary parser. Any other first
            // byte treats it as PEM text, which abprv.fetza decodes and whose label it returns in
            // ej.
            if (buffer[0] != 48)
            {
                string ej;
                try
                {
                    buffer = abprv.fetza(buffer, buffer.Length, out ej);
                }
                catch (FormatException d)
                {
                    // A decode FormatException is rethrown as nbihp, keeping its message and
                    // keeping it as the inner exception.
                    throw new nbihp(d.Message, d);
                }
                // Only one PEM label is accepted. Any other label is put into the nbihp message.
                if (ej != ba.ce(28923))
                    throw new nbihp(ba.ce(28897) + ej + ba.ce(28888));
            }

            // gfzje parses the buffer, and its ygnnw items are added in parsed order. So the first
            // certificate in the input becomes the leaf.
            var s2 = new gfzje();
            s2.oeqbw(buffer);
            var cc = new fhmgb();
            for (int i = 0; i < s2.ygnnw.Count; i++)
            {
                cc.Add(s2.ygnnw[i]);
            }
            return cc;
        }

        /// <summary>
        /// For a non-DSA leaf, verification is delegated to the leaf's ecuxd with the options. For
        /// a DSA leaf, the signature goes through VerifySignature with SHA1, after conversion when
        /// the options request the Pkcs format.
        /// </summary>
        internal bool VerifyMessage(byte[] data, byte[] signature, vrcim options)
        {
            if (Count == 0)
            {
                throw new nbihp(ba.ce(28891));
            }

            ajmea a = this[0];

            if (a.ixjln != KeyAlgorithm.DSA)
            {
                return a.ecuxd(data, signature, options);
            }

            if (options.xthjf() == Rebex.Security.Cryptography.SignatureFormat.Pkcs)
            {
                // mwweq.bcfud is given the signature and 40. Its result replaces the signature
                // before the SHA1 check.
                signature = mwweq.bcfud(signature, 40);
            }

            return VerifySignature(data, SignatureHashAlgorithm.SHA1, signature);
        }


        /// <summary>
        /// Each certificate is replaced by its xyzvh() result. The params constructor then keeps
        /// the order, so the leaf stays at index 0.
        /// </summary>
        internal fhmgb Clone()
        {
            int c = Count;
            if (c == 0)
            {
                return new fhmgb();
            }

            ajmea[] copies = new ajmea[c];
            for (int i = 0; i < c; i++)
            {
                copies[i] = certificates[i].xyzvh();
            }
            return new fhmgb(copies);
        }

        /// <summary>
        /// Releases the certificates of the chain.
        /// </summary>
        public void Dispose()
        {
            // A second call returns at once, so disposing twice does not dispose the certificates
            // twice.
            if (disposed)
            {
                return;
            }

            foreach (var cert in certificates)
            {
                cert.Dispose();
            }
            disposed = true;
        }

        /// <summary>
        /// Validates a signature using the public key of the first certificate in the chain.
        /// </summary>
        /// <param name="data">Signature input.</param>
        /// <param name="algorithm">Hashing algorithm.</param>
        /// <param name="signature">Signature to be verified.</param>
        /// <returns><c>true</c> if signature is valid; otherwise <c>false</c>.</returns>
        public bool VerifySignature(byte[] data, SignatureHashAlgorithm algorithm, byte[] signature)
        {
            if (data == null)
            {
                throw new ArgumentNullException(ba.ce(29382));
            }
            if (signature == null)
            {
                throw new ArgumentNullException(ba.ce(29387));
            }
            if (Count == 0)
            {
                throw new nbihp(ba.ce(28891));
            }
            ajmea a = this[0];
            // A non-DSA leaf uses its own ykuht check with the requested algorithm. Only DSA
            // leaves take the path below.
            if (a.ixjln != KeyAlgorithm.DSA)
            {
                return a.ykuht(data, algorithm, signature);
            }
            // DSA verification here supports SHA1 only. Any other algorithm throws nbihp.
            if (algorithm != SignatureHashAlgorithm.SHA1)
            {
                throw new nbihp(ba.ce(28707));
            }
            // Walks from the leaf upward to the first certificate whose lzzqv() bytes are not
            // empty. Those bytes and the leaf's yziha build the DSA parameters, and that single
            // check decides the result. For example, if the leaf's bytes are empty and its
            // issuer's are not, the issuer's bytes are used with the leaf's key.
            for (int i = 0; i < Count; i++)
            {
                byte[] hm = this[i].lzzqv();
                if (hm.Length == 0)
                {
                    continue;
                }
                System.Security.Cryptography.DSAParameters h = a.yziha(hm);
                using (nzjyd dsaSignature = new nzjyd())
                {
                    dsaSignature.brbgj(h);
                    return dsaSignature.kuvil(data, algorithm, signature);
                }
            }
            // Reached only when every certificate's lzzqv() result is empty.
            throw new nbihp(ba.ce(28794));
        }

        /// <summary>
        /// Builds a certificate chain for the specified certificate.
        /// </summary>
        public static fhmgb BuildFrom(ajmea certificate)
        {
            // Using hoaip.bminl means a manager set through sgxuv.SetCurrent is asked first.
            return BuildFrom(certificate, null, hoaip.bminl);
        }

        public static fhmgb BuildFrom(ajmea certificate, hoaip engine)
        {
            return BuildFrom(certificate, null, engine);
        }

        public static fhmgb BuildFrom(ajmea certificate, fdbpe extraCertificates)
        {
            return BuildFrom(certificate, extraCertificates, hoaip.bminl);
        }

        public static fhmgb BuildFrom(ajmea certificate, fdbpe extraCertificates, hoaip engine)
        {
            if (certificate == null)
            {
                throw new ArgumentNullException(ba.ce(29103));
            }

            // Default is mapped to bminl, so both take the manager-first path.
            if (engine == hoaip.Default)
            {
                engine = hoaip.bminl;
            }

            if (engine == hoaip.bminl)
            {
                // A manager equal to Builtin is treated as if none were set, which sends building
                // to the platform X509Chain below.
                var a = sgxuv.GetCurrent();
                if (a == sgxuv.Builtin)
                {
                    a = null;
                }
                if (a != null)
                {
                    return a.BuildChainFromCollection(certificate, extraCertificates);
                }

                // No usable manager was found, so the fallback engine is used for the X509Chain.
                engine = GetDefaultEngine();
            }

            // The policy only gathers issuers. Extra certificates are copied into ExtraStore,
            // revocation is not checked, and URL retrieval is limited to 100 ms. Build's boolean
            // result is ignored, so a chain is returned even when it does not validate; only
            // exceptions change the outcome.
            X509ChainPolicy ccc = new X509ChainPolicy();
            if (extraCertificates != null)
            {
                extraCertificates.wkejk(ccc.ExtraStore);
            }
            ccc.RevocationFlag = X509RevocationFlag.EndCertificateOnly;
            ccc.RevocationMode = X509RevocationMode.NoCheck;
            ccc.UrlRetrievalTimeout = TimeSpan.FromMilliseconds(100);

            // The machine context is used only for hoaip.nnnon.
            X509Chain chain = new X509Chain((engine == hoaip.nnnon));
            chain.ChainPolicy = ccc;
            try
            {
                chain.Build(certificate.qjfqm());
            }
            catch (Exception e)
            {
                // On platforms flagged by dxdqf, some exceptions while building for an ED25519
                // certificate are turned into a chain holding only that certificate. The exception
                // is matched by type or message text, or by the code that czdsn.kmjmv returns.
                if ((certificate.ixjln == KeyAlgorithm.ED25519))
                {
                    if (dxdqf.etigp)
                    {
                        if ((e is NotSupportedException) || e.Message.Contains((ba.ce(29076)), StringComparison.Ordinal) || (e is ArgumentException))
                        {
                            return new fhmgb(certificate);
                        }
                    }
                    else if ((dxdqf.frcvl))
                    {
                        int i = czdsn.kmjmv(e);
                        if ((i == -2146893816) || (i == -2146233087))
                        {
                            return new fhmgb(certificate);
                        }
                    }
                }

                // When idhoo() is true, any CryptographicException gives a one-certificate chain.
                // Otherwise, only DSA certificates on platforms with both ylduc and bfeqg get that
                // result; everything else is rethrown.
                if (dxdqf.idhoo())
                {
                    if (e is System.Security.Cryptography.CryptographicException)
                    {
                        return new fhmgb(certificate);
                    }
                }
                else if ((certificate.ixjln == KeyAlgorithm.DSA) && (dxdqf.ylduc) && (dxdqf.bfeqg))
                {
                    return new fhmgb(certificate);
                }

                throw;
            }

            // The leaf is the caller's own object. Elements from index 1 on are rebuilt from raw
            // bytes as new ajmea instances, so they stay usable after the chain is reset. Three
            // chain elements give a result with Count 3.
            var result = new fhmgb();
            result.Add(certificate);
            for (int i = 1; i < chain.ChainElements.Count; i++)
            {
                byte[] buf = chain.ChainElements[i].Certificate.GetRawCertData();
                result.Add(new ajmea(buf));
            }

            // Reset runs only on this success path, after all element data has been copied.
            chain.Reset();
            return result;
        }

        /// <summary>
        /// Validates the certificate chain.
        /// </summary>
        public hdams Validate()
        {
            // The defaults are no host name, the vocwi.lgosa flags and the manager-first engine.
            return Validate(null, vocwi.lgosa, hoaip.bminl);
        }
        public hdams Validate(vocwi flags)
        {
            return Validate(null, flags, hoaip.bminl);
        }
        public hdams Validate(string hostName, vocwi flags)
        {
            return Validate(hostName, flags, hoaip.bminl);
        }

        /// <summary>
        /// Validates the certificate chain using the specified engine.
        /// </summary>
        public hdams Validate(string hostName, vocwi flags, hoaip engine)
        {
            // An empty chain reports IncompleteChain without consulting any engine.
            if (0 == Count)
            {
                return new hdams(ValidationStatus.IncompleteChain);
            }

            // Elements 1..Count-1 go into a temporary collection that is disposed after
            // validation. The engine rebuilds the path from the leaf and this collection, so the
            // stored order is not passed on.
            using (fdbpe q = new fdbpe())
            {
                for (int i = 1; i < Count; i++)
                {
                    q.fmaen(this[i]);
                }

                return ValidateCertificate(engine, this[0], q, hostName, flags);
            }
        }


        /// <summary>
        /// Resolves the engine the same way BuildFrom does. A usable current manager first builds
        /// its own chain from the collection and then validates it with a context made from the
        /// flags and host name.
        /// </summary>
        internal static hdams ValidateCertificate(hoaip engine, ajmea certificate, fdbpe extraCertificates, string hostName, vocwi flags)
        {
            if (engine == hoaip.Default)
            {
                engine = hoaip.bminl;
            }

            if (engine == hoaip.bminl)
            {
                sgxuv a = sgxuv.GetCurrent();
                if (a == sgxuv.Builtin)
                {
                    a = null;
                }

                if (a != null)
                {
                    fhmgb c = a.BuildChainFromCollection(certificate, extraCertificates);
                    cxccc ctx = new cxccc(flags, hostName);
                    return a.Validate(c, ctx);
                }

                engine = GetDefaultEngine();
            }

            // No manager applies, so validation runs on the platform X509Chain with the resolved
            // engine.
            return ValidateWithX509Chain(engine, certificate, extraCertificates, flags, hostName, false);
        }

        internal static hdams ValidateWithX509Chain(hoaip engine, ajmea certificate, fdbpe extraCertificates, vocwi flags, string hostName, bool reserved)
        {
            // When dxdqf.etigp is set, any key algorithm other than RSA or DSA is reported as
            // UnsupportedSignatureAlgorithm without building a chain.
            if (certificate.ixjln != KeyAlgorithm.RSA && certificate.ixjln != KeyAlgorithm.DSA && dxdqf.etigp)
            {
                hdams unsupported = new hdams(ValidationStatus.UnsupportedSignatureAlgorithm);
                unsupported.tcphr(certificate, hostName, flags);
                return unsupported;
            }

            X509ChainPolicy chp = new X509ChainPolicy();

            if (extraCertificates != null)
            {
                extraCertificates.wkejk(chp.ExtraStore);
            }
            // xpmvt takes precedence over pkexq. Both set gives NoCheck, pkexq alone gives
            // Offline, and neither gives Online. DisableCertificateDownloads follows pkexq even
            // when xpmvt is set.
            chp.RevocationFlag = X509RevocationFlag.ExcludeRoot;
            if ((flags & vocwi.xpmvt) != 0)
            {
                chp.RevocationMode = X509RevocationMode.NoCheck;
            }
            else if ((flags & vocwi.pkexq) != 0)
            {
                chp.RevocationMode = X509RevocationMode.Offline;
            }
            else
            {
                chp.RevocationMode = X509RevocationMode.Online;
            }
            chp.DisableCertificateDownloads = (flags & vocwi.pkexq) != 0;
            // Only the low 12 bits of flags are cast directly to X509VerificationFlags, so higher
            // vocwi bits never reach the platform policy.
            chp.VerificationFlags = (X509VerificationFlags)((int)flags & 0xfff);

            X509Chain chain = new X509Chain((engine == hoaip.nnnon));
            try
            {
                // result starts as Build's answer and can be forced to false by the checks below.
                // vs gathers the reported statuses, while chainFlags keeps every raw platform flag
                // before any filtering.
                bool result = false;
                ValidationStatus vs = 0;
                int chainFlags = 0;

                chain.ChainPolicy = chp;
                try
                {
                    result = chain.Build(certificate.qjfqm());
                }
                catch (System.Security.Cryptography.CryptographicException e)
                {
                    // An ED25519 build failure on frcvl platforms with either error code becomes
                    // UnsupportedSignatureAlgorithm. This result is returned without tcphr.
                    if (certificate.ixjln == KeyAlgorithm.ED25519 && (dxdqf.frcvl))
                    {
                        int i = czdsn.kmjmv(e);
                        if ((i == -2146893816) || (i == -2146233087))
                        {
                            return new hdams(ValidationStatus.UnsupportedSignatureAlgorithm);
                        }
                    }

                    if (dxdqf.idhoo())
                    {
                        hdams ccc0 = new hdams(ValidationStatus.UnknownError);
                        ccc0.tcphr(certificate, hostName, flags);
                        return ccc0;
                    }

                    throw;
                }
                catch (NullReferenceException)
                {
                    // Only etigp platforms recover from this. They open and close the current
                    // user's CertificateAuthority store read-write, then retry Build once, and an
                    // exception from the retry propagates.
                    if (!(dxdqf.etigp))
                    {
                        throw;
                    }

                    X509Store store = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
                    try
                    {
                        store.Open(OpenFlags.ReadWrite);
                    }
                    finally
                    {
                        store.Close();
                    }

                    result = chain.Build(certificate.qjfqm());
                }

                // Raw flags are ORed into chainFlags first. The ignore flags then clear matching
                // bits only in the copy that goes into vs.
                foreach (X509ChainStatus status in chain.ChainStatus)
                {
                    X509ChainStatusFlags j = status.Status;
                    chainFlags |= (int)j;

                    if ((flags & vocwi.txsgm) != 0)
                    {
                        j &= ~X509ChainStatusFlags.CtlNotTimeValid;
                    }
                    if ((flags & vocwi.bgqmw) != 0)
                    {
                        j &= ~X509ChainStatusFlags.NotTimeValid;
                    }
                    if ((flags & vocwi.uylzt) != 0)
                    {
                        j &= ~X509ChainStatusFlags.NotTimeNested;
                    }
                    if ((flags & vocwi.gejcu) != 0)
                    {
                        j &= ~X509ChainStatusFlags.NotValidForUsage;
                    }

                    // yfceh is tested as a group. With all its bits set, the revocation-unknown
                    // flags are always cleared; with only some set, they are cleared only when
                    // Build returned true.
                    if ((flags & vocwi.yfceh) != 0)
                    {
                        if ((flags & vocwi.yfceh) == vocwi.yfceh)
                        {
                            j &= ~(X509ChainStatusFlags.OfflineRevocation | X509ChainStatusFlags.RevocationStatusUnknown);
                        }
                        else
                        {
                            if (result) j &= ~(X509ChainStatusFlags.OfflineRevocation | X509ChainStatusFlags.RevocationStatusUnknown);
                        }
                    }

                    // The kept bits are masked and cast directly, so they keep their
                    // X509ChainStatusFlags positions inside ValidationStatus.
                    vs |= (ValidationStatus)((int)j & 253755391);
                }
                // Unless already flagged, the leaf's fpqrv value and the key algorithm of each
                // issuer from index 1 on are compared against one string. A match marks
                // UnsupportedSignatureAlgorithm and fails the result.
                if ((vs & ValidationStatus.UnsupportedSignatureAlgorithm) == 0)
                {
                    if ((certificate.csnxa().dhhvs.fpqrv == (ba.ce(32164))))
                    {
                        vs |= ValidationStatus.UnsupportedSignatureAlgorithm;
                        result = false;
                    }
                    for (int i = 1; i < chain.ChainElements.Count; i++)
                    {
                        if (chain.ChainElements[i].Certificate.GetKeyAlgorithm() == (ba.ce(32164)))
                        {
                            vs |= ValidationStatus.UnsupportedSignatureAlgorithm;
                            result = false;
                        }
                    }
                }

                // On platforms with zeibu and without ajths, validity times are checked again
                // against the current UTC time. The leaf is checked through blkck and zdnrm, then
                // each chain element, stopping at the first failure.
                if ((dxdqf.zeibu) && (!dxdqf.ajths))
                {
                    DateTime ddd = DateTime.UtcNow;

                    if ((vs & ValidationStatus.TimeNotValid) == 0)
                    {
                        if (ddd < certificate.blkck() || ddd > certificate.zdnrm())
                        {
                            vs |= ValidationStatus.TimeNotValid;
                            result = false;
                        }
                    }
                    if ((vs & ValidationStatus.TimeNotValid) == 0)
                    {
                        for (int i = 0; i < chain.ChainElements.Count; i++)
                        {
                            X509Certificate2 cert = chain.ChainElements[i].Certificate;
                            if ((ddd < cert.NotBefore.ToUniversalTime()) || (ddd > cert.NotAfter.ToUniversalTime()))
                            {
                                vs |= ValidationStatus.TimeNotValid;
                                result = false;
                                break;
                            }
                        }
                    }
                    // An incomplete chain with no elements, for a certificate whose bqxtr is true,
                    // is reported as RootNotTrusted instead of IncompleteChain. The inner zeibu
                    // test always holds inside this block.
                    if (((vs & ValidationStatus.IncompleteChain) != 0) && (chain.ChainElements.Count == 0))
                    {
                        if (certificate.bqxtr)
                        {
                            if (dxdqf.zeibu)
                            {
                                vs = (vs | ValidationStatus.RootNotTrusted) & ~ValidationStatus.IncompleteChain;
                            }
                        }
                    }
                }

                // Any raw platform flag outside the mask used above adds MoreErrors, so statuses
                // that were not copied into vs are not silently lost.
                if (chainFlags != (chainFlags & 253755391))
                {
                    vs |= ValidationStatus.MoreErrors;
                }

                // The result combines Build's outcome (possibly overridden), vs converted by
                // dzcgt.zknbv, and the unfiltered chainFlags. tcphr then attaches the certificate,
                // host name and flags.
                hdams ccc = new hdams(result, dzcgt.zknbv((long)vs), chainFlags);
                ccc.tcphr(certificate, hostName, flags);
                return ccc;
            }
            finally
            {
                // Reset runs on every exit from the try block, including early returns and
                // rethrows.
                chain.Reset();
            }
        }

        /// <summary>
        /// Saves the certificate chain to a file.
        /// </summary>
        /// <param name="path">Output file name.</param>
        public void SaveToFile(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(ba.ce(31000));
            }

            // An empty path throws ArgumentException before any stream is created.
            if (0 == path.Length)
            {
                throw new ArgumentException(ba.ce(29176), path);
            }

            System.IO.Stream c = fsxyg.szvyc(path);
            try
            {
                SaveToStream(c);
            }
            finally
            {
                c?.Dispose();
            }
        }

        /// <summary>
        /// Saves the certificate chain to a stream.
        /// </summary>
        /// <param name="stream">The stream to write the certificates to.</param>
        public void SaveToStream(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(ba.ce(20782));
            }

            // Certificates are written through gfzje in chain order, leaf first. The caller's
            // stream is left open.
            var w = new gfzje();
            foreach (var c in this)
            {
                w.ygnnw.Add(c);
            }
            w.qgsep(stream);
        }

        /// <summary>
        /// Loads a certificate chain from a file holding a single DER certificate or PEM certificates.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <returns>Certificate chain built from the loaded certificates.</returns>
        public static fhmgb LoadCertificatesFromFile(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(ba.ce(22812));
            }

            // a is the only accepted PEM label, begin marks where a block starts, and b is the
            // text that ends a block.
            string a = ba.ce(29136);
            string begin = ba.ce(31954);
            string b = ba.ce(31950);
            byte[] lbuf;
            using (Stream stream = fsxyg.uufwr(path))
            {
                lbuf = evunn.uzfqa(stream, 1048576);
            }
            // An empty file throws nbihp before its first byte is inspected.
            if (lbuf.Length == 0)
            {
                throw new nbihp(ba.ce(29148));
            }

            List<ajmea> c = new List<ajmea>();

            // A first byte of 48 treats the file as one binary certificate. Anything else is
            // decoded as text, one substring is removed from it, and the text is scanned for
            // blocks.
            if (lbuf[0] != 48)
            {
                string d = pewcz.npxna.GetString(lbuf, 0, lbuf.Length);
                d = d.Replace((ba.ce(21896)), "");
                int stpos = 0;
                while (true)
                {
                    // Each pass finds the next begin marker from stpos and the end marker after
                    // it. It decodes the block from the begin marker through the end marker and
                    // moves stpos past it. A missing end marker or a wrong label throws. For
                    // example, a file with two blocks gives c two certificates.
                    int i = d.IndexOf(begin, stpos);
                    if (i < 0)
                    {
                        break;
                    }
                    stpos = d.IndexOf(b, i);
                    if (stpos < 0)
                    {
                        throw new nbihp(ba.ce(31755));
                    }

                    stpos += b.Length;
                    string certType;
                    lbuf = abprv.jrdye(d.Substring(i, stpos - i), out certType);
                    if (certType != a)
                    {
                        throw new nbihp(ba.ce(31755));
                    }

                    c.Add(new ajmea(lbuf));
                }
            }
            else
            {
                // A binary file gives a single certificate with no extras. GetCurrentOrDefault
                // falls back to Builtin when no manager was set.
                return sgxuv.GetCurrentOrDefault().BuildChain(new ajmea(lbuf), null);
            }

            // The text held no begin marker at all.
            if (c.Count == 0)
            {
                throw new nbihp(ba.ce(28983));
            }

            // The first block becomes the leaf, and every decoded certificate, including the leaf,
            // is passed as extras. So the manager decides the order of the returned chain, not the
            // file.
            return sgxuv.GetCurrentOrDefault().BuildChain(c[0], c);
        }
    }
}
