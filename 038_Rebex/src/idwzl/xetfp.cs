/*
 * Combines a public key with an optional private key behind one object that encrypts, decrypts,
 * signs, verifies and exports key info. Encryption, decryption, signing and verification first ask
 * a selector method for an alternate provider, and a null answer means the wrapped key itself does
 * the work. For RSA the selectors check whether the wrapped key accepts the parameters and, if
 * not, build a provider from exported key info through a factory, caching it in one of five fields
 * for later calls. Private operations require the private key, and Dispose releases both keys and
 * every cached provider.
 */
using mlovd;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
namespace idwzl
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Heavy cooperation with many types is intented.")]
    internal sealed class xetfp : ilooo, ovoiz, fuckn, lacbo, System.IDisposable
    {
        /// <summary>
        /// The private key may be null, which gives a public-only wrapper; the algorithm id is read
        /// from the public key once here and decides every RSA branch below.
        /// </summary>
        public xetfp(ilooo publicKeyAlgorithm, dsyrx privateKeyAlgorithm)
        {
            Rebex.Security.Cryptography.CryptoHelper.advnp("CertificateKeyAlgorithm");
            if (publicKeyAlgorithm == null)
            {
                throw new System.ArgumentNullException("publicKeyAlgorithm");
            }
            else
            {
                publicKey = publicKeyAlgorithm;
                algorithmId = publicKeyAlgorithm.hmcxg;
                privateKey = privateKeyAlgorithm;
                return;
            }
        }
        public string txigc
        {
            get
            {
                return publicKey.txigc;
            }
        }
        public int KeySize
        {
            get
            {
                return publicKey.KeySize;
            }
        }
        public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId hmcxg
        {
            get
            {
                return algorithmId;
            }
        }
        /// <summary>
        /// Guards every private-key path; it must run before GetDecryptor or GetSigner, which call
        /// into privateKey without their own null check.
        /// </summary>
        private void EnsurePrivateKey()
        {
            if (privateKey == null)
            {
                throw new System.Security.Cryptography.CryptographicException("Private key not available.");
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Reports support for any parameters; the real choice happens per call, when GetEncryptor
        /// picks a provider or leaves the work to the public key.
        /// </summary>
        bool fuckn.ibibk(pnqlo parameters)
        {
            return true;
        }
        /// <summary>
        /// With no alternate encryptor the public key is used, and if it cannot encrypt either the
        /// call throws instead of returning null.
        /// </summary>
        byte[] fuckn.wswca(byte[] data, pnqlo parameters)
        {
            fuckn encryptor;
            encryptor = GetEncryptor(parameters);
            if (encryptor == null)
            {
                encryptor = publicKey as fuckn;
                if (encryptor == null)
                {
                    throw new System.Security.Cryptography.CryptographicException("Not supported for this key algorithm.");
                }
                else
                {
                    return encryptor.wswca(data, parameters);
                }
            }
            else
            {
                return encryptor.wswca(data, parameters);
            }
        }
        /// <summary>
        /// A null decryptor means the private key handles these parameters itself, so it is used
        /// directly.
        /// </summary>
        byte[] fuckn.eimqc(byte[] data, pnqlo parameters)
        {
            EnsurePrivateKey();
            var decryptor = GetDecryptor(parameters);
            if (decryptor != null)
            {
                return decryptor.eimqc(data, parameters);
            }
            else
            {
                return privateKey.eimqc(data, parameters);
            }
        }
        /// <summary>
        /// Same as ibibk: support is always reported, and GetSigner or GetVerifier decide per call.
        /// </summary>
        bool ovoiz.vfeac(mfvgm parameters)
        {
            return true;
        }
        byte[] ovoiz.rzkmv(byte[] hash, mfvgm parameters)
        {
            EnsurePrivateKey();
            var signer = GetSigner(parameters);
            if (signer != null)
            {
                return signer.rzkmv(hash, parameters);
            }
            else
            {
                return privateKey.rzkmv(hash, parameters);
            }
        }
        /// <summary>
        /// Mirrors encryption: no alternate verifier means the public key verifies, or the call
        /// throws if it cannot.
        /// </summary>
        bool ovoiz.fcrlk(byte[] hash, byte[] signature, mfvgm parameters)
        {
            ovoiz verifier;
            verifier = GetVerifier(parameters);
            if (verifier == null)
            {
                verifier = publicKey as ovoiz;
                if (verifier == null)
                {
                    throw new System.Security.Cryptography.CryptographicException("Not supported for this key algorithm.");
                }
                else
                {
                    return verifier.fcrlk(hash, signature, parameters);
                }
            }
            else
            {
                return verifier.fcrlk(hash, signature, parameters);
            }
        }
        /// <summary>
        /// Public key info comes from the public key alone, so this works on a public-only wrapper.
        /// </summary>
        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo lacbo.cvpoa()
        {
            var exporter = publicKey as lacbo;
            if (exporter != null)
            {
                return exporter.cvpoa();
            }
            else
            {
                throw new System.Security.Cryptography.CryptographicException("Not supported for this key algorithm.");
            }
        }
        /// <summary>
        /// Private key export and CSP parameters both defer to the private key once it is known to
        /// exist.
        /// </summary>
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo lacbo.gubow(bool exportable)
        {
            EnsurePrivateKey();
            return privateKey.gubow(exportable);
        }
        System.Security.Cryptography.CspParameters lacbo.ufcrb()
        {
            EnsurePrivateKey();
            return privateKey.ufcrb();
        }
        /// <summary>
        /// Non-RSA keys always decrypt with the private key. For RSA, a true answer from laaky
        /// (asked with throwIfUnsupported set) keeps the private key; otherwise a provider is
        /// built, and if it does not implement fuckn the cast yields null, which again falls back
        /// to the private key.
        /// </summary>
        private fuckn GetDecryptor(pnqlo parameters)
        {
            if (algorithmId == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.Rsa)
            {
                if (privateKey.laaky(parameters, true))
                {
                    return null;
                }
                else
                {
                    return GetPrivateProvider(parameters) as fuckn;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same pattern as GetDecryptor, plus a case for the combined MD5SHA1 hash: it goes to the
        /// legacy provider only when agcev equals xuriq.asyow, and with any other value null is
        /// returned so the private key signs.
        /// </summary>
        private ovoiz GetSigner(mfvgm parameters)
        {
            if (algorithmId == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.Rsa)
            {
                if (privateKey.aboep(parameters, true))
                {
                    return null;
                }
                else
                {
                    if (parameters.khoig == Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
                    {
                        if (parameters.agcev != xuriq.asyow)
                        {
                            return null;
                        }
                        else
                        {
                            return GetLegacyPrivateProvider() as ovoiz;
                        }
                    }
                    else
                    {
                        return GetPrivateProvider(parameters) as ovoiz;
                    }
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Exports the private key as key info and lets the factory choose a provider by the
        /// algorithm name; a null factory result becomes null, which callers treat as a fallback.
        /// Any export failure is rethrown as a CryptographicException naming the provider kind, for
        /// example "Unable to transfer private key to a legacy provider.".
        /// </summary>
        private static ilooo CreateFromPrivateKey(dsyrx key, System.Func<string, utmld> factory, string providerKind)
        {
            Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo keyInfo;
            bool exportable;
            try
            {
                // Exportability is requested only when CryptoHelper.anxrw is false.
                exportable = !Rebex.Security.Cryptography.CryptoHelper.anxrw;
                keyInfo = key.gubow(exportable);
            }
#pragma warning disable CA1031
            catch (System.Exception ex)
            {
                throw new System.Security.Cryptography.CryptographicException("Unable to transfer private key to a " + providerKind + " provider.", ex);
            }
#pragma warning restore CA1031
            var algorithmName = keyInfo.pfetx();
            utmld provider;
            provider = factory(algorithmName);
            if (provider == null)
            {
                return null;
            }
            else
            {
                return provider.bhjfs(keyInfo);
            }
        }
        /// <summary>
        /// privateProvider is one slot shared by the managed and "more capable" paths. With smrnr
        /// set and CryptoHelper.gzviq true no provider is offered; with smrnr set otherwise the
        /// slot must hold an RSAManaged, and anything else is disposed and replaced. With smrnr
        /// clear, whatever the slot holds is reused, an earlier RSAManaged included, and only an
        /// empty slot triggers creation.
        /// </summary>
        private ilooo GetPrivateProvider(gcepw parameters)
        {
            var provider = privateProvider;
            if (parameters.smrnr)
            {
                if (Rebex.Security.Cryptography.CryptoHelper.gzviq)
                {
                    return null;
                }
                else
                {
                    if (provider is Rebex.Security.Cryptography.RSAManaged)
                    {
                        return provider;
                    }
                    else
                    {
                        // The new provider is built before the old one is disposed, so an export
                        // that throws leaves the cached provider untouched.
                        provider = CreateFromPrivateKey(privateKey, Rebex.Security.Cryptography.RSAManaged.jolqq, "managed");
                        System.IDisposable previous;
                        previous = (privateProvider as System.IDisposable);
                        if (previous != null)
                        {
                            previous.Dispose();
                        }
                        privateProvider = provider;
                    }
                }
            }
            else if (provider == null)
            {
                // A null factory result is stored as null, so the next call tries to create the
                // provider again.
                provider = CreateFromPrivateKey(privateKey, ubbxv.kwzyl, "more capable");
                privateProvider = provider;
            }
            return provider;
        }
        /// <summary>
        /// Lazily builds and caches the legacy provider, retrying on later calls while the factory
        /// returns null.
        /// </summary>
        private ilooo GetLegacyPrivateProvider()
        {
            var provider = legacyPrivateProvider;
            if (provider == null)
            {
                provider = CreateFromPrivateKey(privateKey, ubbxv.wxskk, "legacy");
                legacyPrivateProvider = provider;
            }
            return provider;
        }
        /// <summary>
        /// Checks run in this order: under xuriq.asyow with CryptoHelper.ykbtn false,
        /// SHA-256/384/512 go to the native provider if one can be made; otherwise the public key
        /// is kept when it accepts the parameters; then MD5SHA1 goes to the legacy provider only
        /// under xuriq.asyow; any other case asks GetPublicProvider.
        /// </summary>
        private ovoiz GetVerifier(mfvgm parameters)
        {
            if (algorithmId == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.Rsa)
            {
                ovoiz verifier;
                if (parameters.agcev == xuriq.asyow && !Rebex.Security.Cryptography.CryptoHelper.ykbtn)
                {
                    switch (parameters.khoig)
                    {
                        case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256:
                        case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384:
                        case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512:
                            verifier = GetNativePublicProvider() as ovoiz;
                            if (verifier != null)
                            {
                                return verifier;
                            }
                            // A null native provider falls through to the ordinary checks instead
                            // of failing.
                            break;
                    }
                }
                // A public key that accepts the parameters wins, so the providers below are
                // reached only for parameters it rejects or when it cannot verify at all.
                verifier = publicKey as ovoiz;
                if (verifier != null && verifier.vfeac(parameters))
                {
                    return null;
                }
                if (parameters.khoig == Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
                {
                    if (parameters.agcev != xuriq.asyow)
                    {
                        return null;
                    }
                    else
                    {
                        return GetLegacyPublicProvider() as ovoiz;
                    }
                }
                else
                {
                    return GetPublicProvider(parameters) as ovoiz;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Like GetVerifier without the native or legacy branches: an RSA public key that accepts
        /// the parameters is used directly, and a provider is built only when zcgzg equals
        /// eujap.xnass; any other value yields null and the public key is tried.
        /// </summary>
        private fuckn GetEncryptor(pnqlo parameters)
        {
            if (algorithmId == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.Rsa)
            {
                fuckn encryptor;
                encryptor = publicKey as fuckn;
                if (encryptor != null)
                {
                    if (encryptor.ibibk(parameters))
                    {
                        return null;
                    }
                }
                if (parameters.zcgzg != eujap.xnass)
                {
                    return null;
                }
                else
                {
                    return GetPublicProvider(parameters) as fuckn;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// keyInfo stays null when the key does not implement lacbo or its export throws; both
        /// cases become one CryptographicException whose inner exception is the caught error, or
        /// null when the key could not export at all.
        /// </summary>
        private static ilooo CreateFromPublicKey(ilooo key, System.Func<string, utmld> factory, string providerKind)
        {
            Rebex.Security.Cryptography.Pkcs.PublicKeyInfo keyInfo;
            keyInfo = null;
            System.Exception error;
            error = null;
            lacbo exporter;
#pragma warning disable CA1031
            try
            {
                exporter = key as lacbo;
                if (exporter != null)
                {
                    keyInfo = exporter.cvpoa();
                }
            }
            catch (System.Exception ex)
            {
                error = ex;
            }
#pragma warning restore CA1031
            if (keyInfo == null)
            {
                throw new System.Security.Cryptography.CryptographicException("Unable to transfer public key to a " + providerKind + " provider.", error);
            }
            var algorithmName = keyInfo.viazs();
            utmld provider;
            provider = factory(algorithmName);
            if (provider == null)
            {
                return null;
            }
            else
            {
                return provider.hyqip(keyInfo);
            }
        }
        /// <summary>
        /// Same slot rules as GetPrivateProvider, applied to publicProvider and built from the
        /// public key.
        /// </summary>
        private ilooo GetPublicProvider(gcepw parameters)
        {
            var provider = publicProvider;
            if (parameters.smrnr)
            {
                if (Rebex.Security.Cryptography.CryptoHelper.gzviq)
                {
                    return null;
                }
                else
                {
                    if (provider is Rebex.Security.Cryptography.RSAManaged)
                    {
                        return provider;
                    }
                    else
                    {
                        provider = CreateFromPublicKey(publicKey, Rebex.Security.Cryptography.RSAManaged.jolqq, "managed");
                        System.IDisposable previous;
                        previous = (publicProvider as System.IDisposable);
                        if (previous != null)
                        {
                            previous.Dispose();
                        }
                        publicProvider = provider;
                    }
                }
            }
            else if (provider == null)
            {
                provider = CreateFromPublicKey(publicKey, ubbxv.kwzyl, "more capable");
                publicProvider = provider;
            }
            return provider;
        }
        /// <summary>
        /// Lazily built and cached like the legacy private provider, retrying while the factory
        /// returns null.
        /// </summary>
        private ilooo GetLegacyPublicProvider()
        {
            var provider = legacyPublicProvider;
            if (provider == null)
            {
                provider = CreateFromPublicKey(publicKey, ubbxv.wxskk, "legacy");
                legacyPublicProvider = provider;
            }
            return provider;
        }
        /// <summary>
        /// Used only for SHA-2 verification in GetVerifier; cached once created, retried while the
        /// factory returns null.
        /// </summary>
        private ilooo GetNativePublicProvider()
        {
            var provider = nativePublicProvider;
            if (provider == null)
            {
                provider = CreateFromPublicKey(publicKey, lcnkm.rofsg, "native");
                nativePublicProvider = provider;
            }
            return provider;
        }
        /// <summary>
        /// The flag is set before anything is released, so a repeated call does nothing; all seven
        /// held objects, both keys included, go through svbxn.skhvm, null ones too, such as a
        /// missing private key or a slot never filled.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                svbxn.skhvm(privateKey);
                svbxn.skhvm(publicKey);
                svbxn.skhvm(privateProvider);
                svbxn.skhvm(publicProvider);
                svbxn.skhvm(legacyPrivateProvider);
                svbxn.skhvm(legacyPublicProvider);
                svbxn.skhvm(nativePublicProvider);
            }
        }
        private readonly ilooo publicKey;
        private readonly Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithmId;
        private readonly dsyrx privateKey;
        /// <summary>
        /// Lazily filled caches; a slot stays null until its provider is first needed or when its
        /// factory gives none.
        /// </summary>
        private ilooo publicProvider;
        private ilooo privateProvider;
        private ilooo legacyPublicProvider;
        private ilooo legacyPrivateProvider;
        private ilooo nativePublicProvider;
        private bool disposed;
    }
}
