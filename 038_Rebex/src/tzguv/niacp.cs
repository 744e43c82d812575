#if NET6_0_OR_GREATER
using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace tzguv
{
    /// <summary>
    /// Certificate key algorithm combining a public key algorithm with a private key provider.
    /// </summary>
    internal sealed class niacp:
        sqmbq,
        zsncf,
        xlksi,
        qvxul,
        IDisposable
    {
        private readonly sqmbq publicKeyAlgorithm;
        private readonly AsymmetricKeyAlgorithmId algorithmId;
        private readonly fwfwz privateKeyAlgorithm;

        private sqmbq? alternatePublicAlgorithm;
        private sqmbq? alternatePrivateAlgorithm;
        private sqmbq? legacyPublicAlgorithm;
        private sqmbq? legacyPrivateAlgorithm;
        private bool disposed;

        public niacp(sqmbq publicKeyAlgorithm, fwfwz certificatePrivateKeyAlgorithm)
        {
            tmqlb.rfycp("CertificateKeyAlgorithm");
            if (publicKeyAlgorithm == null)
                throw new ArgumentNullException("publicKeyAlgorithm");

            this.publicKeyAlgorithm = publicKeyAlgorithm;
            this.algorithmId = publicKeyAlgorithm.qafgx;
            this.privateKeyAlgorithm = certificatePrivateKeyAlgorithm;
        }

        private void EnsurePrivateKey()
        {
            if (privateKeyAlgorithm == null)
                throw new CryptographicException("Private key not available.");
        }

        #region sqmbq

        public string dfznf => publicKeyAlgorithm.dfznf;

        public int KeySize => publicKeyAlgorithm.KeySize;

        public AsymmetricKeyAlgorithmId qafgx => algorithmId;

        #endregion

        #region xlksi

        bool xlksi.brsef(iogzz parameters)
        {
            return true;
        }

        byte[] xlksi.mjprn(byte[] input, iogzz parameters)
        {
            var sigFormatter = GetPublicEncryptionProvider(parameters);
            if (sigFormatter == null)
            {
                sigFormatter = publicKeyAlgorithm as xlksi;
                if (sigFormatter == null)
                    throw new CryptographicException("Not supported for this key algorithm.");
            }

            return sigFormatter.mjprn(input, parameters);
        }

        byte[] xlksi.dqolr(byte[] input, iogzz parameters)
        {
            EnsurePrivateKey();

            var sigFormatter = GetPrivateEncryptionProvider(parameters);
            if (sigFormatter != null)
                return sigFormatter.dqolr(input, parameters);

            return privateKeyAlgorithm.dqolr(input, parameters);
        }

        #endregion

        #region zsncf

        bool zsncf.forpl(skfcs parameters)
        {
            return true;
        }

        byte[] zsncf.ikltx(byte[] hash, skfcs parameters)
        {
            EnsurePrivateKey();

            var cryptoFormatter = GetPrivateSignatureProvider(parameters);
            if (cryptoFormatter != null)
                return cryptoFormatter.ikltx(hash, parameters);

            return privateKeyAlgorithm.ikltx(hash, parameters);
        }

        bool zsncf.kpysh(byte[] hash, byte[] signature, skfcs parameters)
        {
            var cryptoFormatter = GetPublicSignatureProvider(parameters);
            if (cryptoFormatter == null)
            {
                cryptoFormatter = publicKeyAlgorithm as zsncf;
                if (cryptoFormatter == null)
                    throw new CryptographicException("Not supported for this key algorithm.");
            }

            return cryptoFormatter.kpysh(hash, signature, parameters);
        }

        #endregion

        #region qvxul

        atias qvxul.kkyep()
        {
            if (publicKeyAlgorithm is qvxul lb)
                return lb.kkyep();

            throw new CryptographicException("Not supported for this key algorithm.");
        }

        kdffz qvxul.ypuuu(bool export)
        {
            EnsurePrivateKey();
            return privateKeyAlgorithm.ypuuu(export);
        }

        CspParameters qvxul.kpmlc()
        {
            EnsurePrivateKey();
            return privateKeyAlgorithm.kpmlc();
        }

        #endregion

        #region private

        private xlksi? GetPrivateEncryptionProvider(iogzz parameters)
        {
            if (algorithmId != AsymmetricKeyAlgorithmId.RSA)
                return null;

            if (privateKeyAlgorithm.wnjcb(parameters, true))
                return null;

            return GetAlternatePrivateAlgorithm(parameters) as xlksi;
        }

        private zsncf? GetPrivateSignatureProvider(skfcs parameters)
        {
            if (algorithmId != AsymmetricKeyAlgorithmId.RSA)
                return null;

            if (privateKeyAlgorithm.ukgoz(parameters, true))
                return null;

            if (parameters.vharh == SignatureHashAlgorithm.MD5SHA1)
            {
                if (parameters.uyiqg != wcutg.cjhxq)
                    return null;

                return GetLegacyPrivateAlgorithm() as zsncf;
            }

            return GetAlternatePrivateAlgorithm(parameters) as zsncf;
        }

        private static sqmbq TransferPrivateKey(
            fwfwz cspPrivateAlgorithmProvider, Func<string, mggqs> factoryMethod, string keyAlgorithmTypeName)
        {
            kdffz exported;
            try
            {
                var exportPrivateKey = !tmqlb.vgmhr;
                var hybridPrivateKey = cspPrivateAlgorithmProvider.ypuuu(exportPrivateKey);
                exported = hybridPrivateKey;
            }
            catch (Exception ex)
            {
                throw new CryptographicException("Unable to transfer private key to a " + keyAlgorithmTypeName + " provider.", ex);
            }

            var providerType = exported.vrxyb();
            var factory = factoryMethod(providerType);

            if (factory == null)
                return null;

            return factory.dekzw(exported);
        }

        private sqmbq? GetAlternatePrivateAlgorithm(fjqkz parameters)
        {
            var k = alternatePrivateAlgorithm;

            if (parameters.jtqxa)
            {
                if (tmqlb.lcrtd)
                    return null;

                if (k is krjtr)
                    return k;

                k = TransferPrivateKey(privateKeyAlgorithm, krjtr.zdpgf, "managed");

                (alternatePrivateAlgorithm as IDisposable)?.Dispose();
                alternatePrivateAlgorithm = k;
            }
            else if (k == null)
            {
                k = TransferPrivateKey(privateKeyAlgorithm, eqjnu.loejd, "more capable");
                alternatePrivateAlgorithm = k;
            }

            return k;
        }

        private sqmbq? GetLegacyPrivateAlgorithm()
        {
            var k = legacyPrivateAlgorithm;

            if (k == null)
            {
                k = TransferPrivateKey(privateKeyAlgorithm, eqjnu.dpvrk, "legacy");
                legacyPrivateAlgorithm = k;
            }

            return k;
        }

        private zsncf? GetPublicSignatureProvider(skfcs parameters)
        {
            if (algorithmId != AsymmetricKeyAlgorithmId.RSA)
                return null;

            if (publicKeyAlgorithm is zsncf fmt)
            {
                if (fmt.forpl(parameters))
                    return null;
            }

            if (parameters.vharh == SignatureHashAlgorithm.MD5SHA1)
            {
                if (parameters.uyiqg != wcutg.cjhxq)
                    return null;

                return GetLegacyPublicAlgorithm() as zsncf;
            }

            return GetAlternatePublicAlgorithm(parameters) as zsncf;
        }

        private xlksi? GetPublicEncryptionProvider(iogzz parameters)
        {
            if (algorithmId != AsymmetricKeyAlgorithmId.RSA)
                return null;

            if (publicKeyAlgorithm is xlksi fsf)
            {
                if (fsf.brsef(parameters))
                    return null;
            }

            if (parameters.laxxl != bbida.asiaz)
                return null;

            return GetAlternatePublicAlgorithm(parameters) as xlksi;
        }

        private static sqmbq? TransferPublicKey(sqmbq publicKeyAlgorithm, Func<string, mggqs> factoryMethod, string keyAlgorithmTypeName)
        {
            atias? exported = null;
            Exception? exportedException = null;
            try
            {
                if (publicKeyAlgorithm is qvxul fexvh)
                    exported = fexvh.kkyep();
            }
            catch (Exception ex)
            {
                exportedException = ex;
            }

            if (exported == null)
                throw new CryptographicException("Unable to transfer public key to a " + keyAlgorithmTypeName + " provider.", exportedException);

            var providerType = exported.bmxbb();
            var factory = factoryMethod(providerType);

            if (factory == null)
                return null;

            return factory.aclrv(exported);
        }

        private sqmbq? GetAlternatePublicAlgorithm(fjqkz parameters)
        {
            var k = alternatePublicAlgorithm;

            if (parameters.jtqxa)
            {
                if (tmqlb.lcrtd)
                    return null;

                if (k is krjtr)
                    return k;

                k = TransferPublicKey(publicKeyAlgorithm, krjtr.zdpgf, "managed");

                (alternatePublicAlgorithm as IDisposable)?.Dispose();
                alternatePublicAlgorithm = k;
            }
            else if (k == null)
            {
                k = TransferPublicKey(publicKeyAlgorithm, eqjnu.loejd, "more capable");
                alternatePublicAlgorithm = k;
            }

            return k;
        }

        private sqmbq? GetLegacyPublicAlgorithm()
        {
            var k = legacyPublicAlgorithm;

            if (k == null)
            {
                k = TransferPublicKey(publicKeyAlgorithm, eqjnu.dpvrk, "legacy");
                legacyPublicAlgorithm = k;
            }

            return k;
        }

        #endregion

        #region IDisposable

        /// <inheritdoc/>
        public void Dispose()
        {
            if (disposed)
                return;

            disposed = true;
            ucicw.xupvn(privateKeyAlgorithm);
            ucicw.xupvn(publicKeyAlgorithm);
            ucicw.xupvn(alternatePrivateAlgorithm);
            ucicw.xupvn(alternatePublicAlgorithm);
            ucicw.xupvn(legacyPrivateAlgorithm);
            ucicw.xupvn(legacyPublicAlgorithm);
        }

        #endregion
    }
}
#endif
