/*
 * Builds TLS 1.3 key schedule results (rhoes) one stage at a time: an early-data stage from a PSK,
 * handshake stages with or without a PSK, an application stage, traffic-secret updates, and a
 * handshake stage combined with application secrets. Most steps take the previous result and use
 * obeyg from its cnlbt secret set to derive a salt. The new secrets come from that salt and the
 * hash service. The derivation steps end in CreateKeyScheduleResult, which expands keys and IVs
 * and builds the encryptor and decryptor for the caller's role. Every result is a new ymzxw
 * finished with whywh.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Cryptography;

namespace idwzl
{
    internal sealed class gjaal : ftvns, IDisposable
    {
        /// <summary>
        /// Passed as KeyDerivationFunction to the external deriver in DeriveWithPsk, together with
        /// the salt bytes as the HMAC key.
        /// </summary>
        private const string HmacKeyDerivationFunction = "HMAC";

        /// <summary>
        /// Supplies key and IV sizes for a cipher suite and creates the AEAD encryptors and
        /// decryptors. It is cast to the role-specific provider interfaces.
        /// </summary>
        private readonly mxstn aeadTransformProvider;

        /// <summary>
        /// Supplies a role- and PSK-specific deriver for the PSK branch of the handshake schedule.
        /// </summary>
        private readonly suave secretDeriverProvider;

        private bool disposed;

        public gjaal(suave handshakeSecretDeriverProvider, mxstn tlsAeadTransformProvider)
        {
            if (handshakeSecretDeriverProvider == null)
            {
                throw new ArgumentNullException("handshakeSecretDeriverProvider");
            }

            if (tlsAeadTransformProvider == null)
            {
                throw new ArgumentNullException("tlsAeadTransformProvider");
            }

            secretDeriverProvider = handshakeSecretDeriverProvider;
            aeadTransformProvider = tlsAeadTransformProvider;
        }

        /// <summary>
        /// Builds the EarlyData schedule. The PSK value (or a substitute) is extracted into the
        /// early secret, which then yields a client traffic secret and an early exporter secret.
        /// The server secret and the fifth cnlbt slot stay default. Both transform slots get the
        /// empty kfstl value, and the cipher suite is left at its default.
        /// </summary>
        public rhoes rfeez(bhxnk role, ypvxd psk, ekrht hashService, ijynx debugLogger = null)
        {
            // A default role, a PSK without mbdhd set, or a null hash service are rejected before
            // any derivation.
            if (role == default(bhxnk))
            {
                throw new ArgumentException("role");
            }

            if (!psk.mbdhd)
            {
                throw new ArgumentException("psk");
            }

            if (hashService == null)
            {
                throw new ArgumentNullException("hashService");
            }

            dnxas nMacLen = hashService.onsmr;
            dbgvu baseHashAlgorithm = dbgvu.ambzk(hashService.ymwuv);
            // When the PSK bytes are empty, the value yjwjg.fouts gives for the hash algorithm is
            // extracted instead, so extraction always gets key material.
            ypvxd pskValue = (psk.gukqg.ffiau) ? new ypvxd(yjwjg.fouts(hashService.ymwuv)) : psk;
            psicv earlySecret = new psicv(yqmmu.hotqj(baseHashAlgorithm, pskValue, nMacLen, hashService.ymwuv), nMacLen);
            mbqws clientTrafficSecret = new mbqws(jwuvn.bvcjc(earlySecret, hsucj.nfsre, hashService.kzjfc, hashService.ymwuv), nMacLen);
            hplsj earlyExporterMasterSecret = new hplsj(jwuvn.bvcjc(earlySecret, hsucj.qonkm, hashService.ocqms, hashService.ymwuv), nMacLen);
            cnlbt secretsWithNotSelectedTransform = new cnlbt(earlySecret, clientTrafficSecret, default(ydilo), earlyExporterMasterSecret, default(abmcv));
            return new ymzxw(role, KeyScheduleType.EarlyData, kfstl<iwbxz>.oacfq, kfstl<cwfza>.oacfq, secretsWithNotSelectedTransform, hashService.ymwuv, default(StandardCipherSuite), debugLogger).whywh();
        }

        /// <summary>
        /// Accepts only an Application schedule. It derives one more secret from obeyg with label
        /// gtges and stores it in the fifth cnlbt slot. All other secrets, the encryptor and
        /// decryptor (hjlcm, kngqy), the role, the hash, the suite and vkkyu are carried over
        /// unchanged.
        /// </summary>
        public rhoes zsnsn(rhoes lastKeyScheduleResult, ekrht hashService)
        {
            ValidateArguments(lastKeyScheduleResult, hashService);
            if (lastKeyScheduleResult.ylzyg != KeyScheduleType.Application)
            {
                throw new ArgumentException("lastKeyScheduleResult");
            }

            cnlbt secretsWithNotSelectedTransform = lastKeyScheduleResult.snnwf;
            abmcv noEarlyDataSecret = new abmcv(jwuvn.bvcjc(secretsWithNotSelectedTransform.obeyg, hsucj.gtges, hashService.kzjfc, hashService.ymwuv), hashService.onsmr);
            cnlbt secretsWithNotSelectedTransform2 = new cnlbt(secretsWithNotSelectedTransform.obeyg, secretsWithNotSelectedTransform.srged, secretsWithNotSelectedTransform.dliou, secretsWithNotSelectedTransform.tppfj, noEarlyDataSecret);
            return new ymzxw(lastKeyScheduleResult.zpqud, KeyScheduleType.Application, lastKeyScheduleResult.hjlcm, lastKeyScheduleResult.kngqy, secretsWithNotSelectedTransform2, lastKeyScheduleResult.iurew, lastKeyScheduleResult.tbxpf, lastKeyScheduleResult.vkkyu).whywh();
        }

        /// <summary>
        /// Same as mcomc except that the type is HandshakeLimited. For that type
        /// CreateKeyScheduleResult holds back the client's encryptor or the server's decryptor
        /// until vrdfj releases it.
        /// </summary>
        public rhoes xwnrl(rhoes lastKeyScheduleResult, ekrht hashService, kfstl<hxmyc> psk, nxfcx? selectedNamedGroup, StandardCipherSuite cipherSuite)
        {
            return CreateHandshakeKeySchedule(lastKeyScheduleResult, hashService, psk, selectedNamedGroup, cipherSuite, KeyScheduleType.HandshakeLimited);
        }

        public rhoes mcomc(rhoes lastKeyScheduleResult, ekrht hashService, kfstl<hxmyc> psk, nxfcx? selectedNamedGroup, StandardCipherSuite cipherSuite)
        {
            return CreateHandshakeKeySchedule(lastKeyScheduleResult, hashService, psk, selectedNamedGroup, cipherSuite, KeyScheduleType.Handshake);
        }

        /// <summary>
        /// Both inputs must belong to role xpfjl: handshakeSecrets must be Handshake and appSecrets
        /// must be Application. The result encrypts with the application encryptor
        /// (appSecrets.hjlcm) but still decrypts with the handshake decryptor
        /// (handshakeSecrets.kngqy). It keeps the whole appSecrets for sxpot to return later. Its
        /// vkkyu keeps the handshake value, with kdtzu from the application side passed as the
        /// second qqbzo argument.
        /// </summary>
        public rhoes kvhnf(rhoes handshakeSecrets, rhoes appSecrets)
        {
            if (handshakeSecrets == null)
            {
                throw new ArgumentNullException("handshakeSecrets");
            }

            if (appSecrets == null)
            {
                throw new ArgumentNullException("appSecrets");
            }

            if (handshakeSecrets.ylzyg != KeyScheduleType.Handshake || handshakeSecrets.zpqud != bhxnk.xpfjl)
            {
                throw new ArgumentException("handshakeSecrets");
            }

            if (appSecrets.ylzyg != KeyScheduleType.Application || appSecrets.zpqud != bhxnk.xpfjl)
            {
                throw new ArgumentException("appSecrets");
            }

            ymzxw result = new ymzxw(handshakeSecrets.zpqud, KeyScheduleType.HandshakeWithAppSecretsEncryptor, appSecrets.hjlcm, handshakeSecrets.kngqy, kfstl<iwbxz>.oacfq, kfstl<cwfza>.oacfq, handshakeSecrets.snnwf, handshakeSecrets.iurew, handshakeSecrets.tbxpf, appSecrets, handshakeSecrets.vkkyu.qqbzo(null, appSecrets.vkkyu.kdtzu));
            result.bevkt();
            return result;
        }

        /// <summary>
        /// A Handshake input is returned unchanged. A HandshakeLimited input is promoted by moving
        /// the held-back transform into its active slot. A client takes the deferred encryptor
        /// (rxhdk) and keeps its decryptor. A server keeps its encryptor and takes the deferred
        /// decryptor (oqxxt). The tppfj and webki secrets are dropped and vkkyu is passed through
        /// onxqp.
        /// </summary>
        public rhoes vrdfj(rhoes lastKeyScheduleResult)
        {
            if (lastKeyScheduleResult == null)
            {
                throw new ArgumentNullException("lastKeyScheduleResult");
            }

            if (lastKeyScheduleResult.ylzyg != KeyScheduleType.HandshakeLimited && lastKeyScheduleResult.ylzyg != KeyScheduleType.Handshake)
            {
                throw new ArgumentException("lastKeyScheduleResult");
            }

            if (lastKeyScheduleResult.ylzyg == KeyScheduleType.Handshake)
            {
                return lastKeyScheduleResult;
            }

            bool isClient = lastKeyScheduleResult.zpqud == bhxnk.mjawx;
            cnlbt snnwf = lastKeyScheduleResult.snnwf;
            return new ymzxw(lastKeyScheduleResult.zpqud, KeyScheduleType.Handshake, isClient ? lastKeyScheduleResult.rxhdk : lastKeyScheduleResult.hjlcm, isClient ? lastKeyScheduleResult.kngqy : lastKeyScheduleResult.oqxxt, new cnlbt(snnwf.obeyg, snnwf.srged, snnwf.dliou, default(hplsj), default(abmcv)), lastKeyScheduleResult.iurew, lastKeyScheduleResult.tbxpf, lastKeyScheduleResult.vkkyu.onxqp()).whywh();
        }

        /// <summary>
        /// The salt comes from the previous obeyg, and the value from yjwjg.fouts is extracted
        /// under that salt. The resulting secret yields client and server traffic secrets under
        /// labels yyjdi and bulwh. The previous cipher suite is kept, and the new stage is typed
        /// Application.
        /// </summary>
        public rhoes fobps(rhoes lastKeyScheduleResult, ekrht hashService)
        {
            ValidateArguments(lastKeyScheduleResult, hashService);
            dbgvu baseHashAlgorithm = DeriveSalt(lastKeyScheduleResult.snnwf.obeyg, hashService);
            psicv handshakeSecret = new psicv(yqmmu.hotqj(baseHashAlgorithm, new ypvxd(yjwjg.fouts(hashService.ymwuv)), hashService.onsmr, hashService.ymwuv), hashService.onsmr);
            return DeriveTrafficSecrets(lastKeyScheduleResult, KeyScheduleType.Application, hashService, lastKeyScheduleResult.tbxpf, handshakeSecret, hsucj.yyjdi, hsucj.bulwh);
        }

        /// <summary>
        /// Moves both traffic secrets one step forward with NextClientTrafficSecret and
        /// NextServerTrafficSecret, and rebuilds the keys, IVs, encryptor and decryptor from them.
        /// The type becomes Application whatever the input type, and CreateKeyScheduleResult resets
        /// vkkyu through qqbzo(0, 0).
        /// </summary>
        public rhoes sbdep(rhoes lastKeyScheduleResult)
        {
            cnlbt snnwf = lastKeyScheduleResult.snnwf;
            mbqws clientAppTrafficSecret = NextClientTrafficSecret(snnwf.srged, lastKeyScheduleResult.iurew);
            ydilo serverAppTrafficSecret = NextServerTrafficSecret(snnwf.dliou, lastKeyScheduleResult.iurew);
            return CreateKeyScheduleResult(lastKeyScheduleResult, KeyScheduleType.Application, lastKeyScheduleResult.tbxpf, snnwf.obeyg, clientAppTrafficSecret, serverAppTrafficSecret);
        }

        /// <summary>
        /// Runs the full update but keeps only the new encryptor and the new client secret. The
        /// decryptor, server secret and other secrets stay as they were. vkkyu goes through ztvyi,
        /// then nuipe is called on the input and bevkt on the discarded update.
        /// </summary>
        public rhoes mtmgn(rhoes currentKeyScheduleResult)
        {
            rhoes updated = sbdep(currentKeyScheduleResult);
            rhoes result = new ymzxw(updated.zpqud, updated.ylzyg, updated.hjlcm, currentKeyScheduleResult.kngqy, kfstl<iwbxz>.oacfq, kfstl<cwfza>.oacfq, new cnlbt(currentKeyScheduleResult.snnwf.obeyg, updated.snnwf.srged, currentKeyScheduleResult.snnwf.dliou, currentKeyScheduleResult.snnwf.tppfj, currentKeyScheduleResult.snnwf.webki), currentKeyScheduleResult.iurew, currentKeyScheduleResult.tbxpf, null, currentKeyScheduleResult.vkkyu.ztvyi()).whywh();
            currentKeyScheduleResult.nuipe();
            updated.bevkt();
            return result;
        }

        /// <summary>
        /// Mirror of mtmgn: it keeps the current encryptor and takes the new decryptor and new
        /// server secret. vkkyu goes through fasac, then bevkt is called on the input and nuipe on
        /// the discarded update.
        /// </summary>
        public rhoes sinpi(rhoes currentKeyScheduleResult)
        {
            rhoes updated = sbdep(currentKeyScheduleResult);
            rhoes result = new ymzxw(updated.zpqud, updated.ylzyg, currentKeyScheduleResult.hjlcm, updated.kngqy, kfstl<iwbxz>.oacfq, kfstl<cwfza>.oacfq, new cnlbt(currentKeyScheduleResult.snnwf.obeyg, currentKeyScheduleResult.snnwf.srged, updated.snnwf.dliou, currentKeyScheduleResult.snnwf.tppfj, currentKeyScheduleResult.snnwf.webki), currentKeyScheduleResult.iurew, currentKeyScheduleResult.tbxpf, null, currentKeyScheduleResult.vkkyu.fasac()).whywh();
            currentKeyScheduleResult.bevkt();
            updated.nuipe();
            return result;
        }

        /// <summary>
        /// Returns the application schedule that kvhnf stored in bsdto. It throws unless the input
        /// is HandshakeWithAppSecretsEncryptor, bsdto.cwbhq is false, and the stored schedule is of
        /// type Application.
        /// </summary>
        public rhoes sxpot(rhoes handshakeSecretsWithAppSecretsEncryptor)
        {
            if (handshakeSecretsWithAppSecretsEncryptor == null)
            {
                throw new ArgumentNullException("handshakeSecretsWithAppSecretsEncryptor");
            }

            if (handshakeSecretsWithAppSecretsEncryptor.ylzyg != KeyScheduleType.HandshakeWithAppSecretsEncryptor || handshakeSecretsWithAppSecretsEncryptor.bsdto.cwbhq || handshakeSecretsWithAppSecretsEncryptor.bsdto.mfxef().ylzyg != KeyScheduleType.Application)
            {
                throw new ArgumentException("handshakeSecretsWithAppSecretsEncryptor");
            }

            return handshakeSecretsWithAppSecretsEncryptor.bsdto.mfxef();
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        /// <summary>
        /// The length comes from yjwjg.exutv for the hash algorithm. The secret is expanded with
        /// label waidn and an empty context, and the next server secret below is derived the same
        /// way.
        /// </summary>
        private static mbqws NextClientTrafficSecret(mbqws currentSecret, HashingAlgorithmId hashAlgorithm)
        {
            dnxas nMacLen = yjwjg.exutv(hashAlgorithm);
            return new mbqws(jwuvn.smuab(currentSecret, hsucj.waidn, new ouhhh(supgy<byte>.jyiin), nMacLen, hashAlgorithm), nMacLen);
        }

        private static ydilo NextServerTrafficSecret(ydilo currentSecret, HashingAlgorithmId hashAlgorithm)
        {
            dnxas nMacLen = yjwjg.exutv(hashAlgorithm);
            return new ydilo(jwuvn.smuab(currentSecret, hsucj.waidn, new ouhhh(supgy<byte>.jyiin), nMacLen, hashAlgorithm), nMacLen);
        }

        private static void ValidateArguments(rhoes lastKeyScheduleResult, ekrht hashService)
        {
            if (lastKeyScheduleResult == null)
            {
                throw new ArgumentNullException("lastKeyScheduleResult");
            }
            if (hashService == null)
            {
                throw new ArgumentNullException("hashService");
            }
        }

        /// <summary>
        /// Derives the client and server traffic secrets from secretPrefix with the two labels and
        /// context kzjfc, then builds the result. logLabel is passed through to the ymzxw
        /// unchanged.
        /// </summary>
        private rhoes DeriveTrafficSecrets(rhoes lastKeyScheduleResult, KeyScheduleType keyScheduleType, ekrht hashService, StandardCipherSuite cipherSuite, psicv secretPrefix, hcqhg clientLabel, hcqhg serverLabel, supgy<byte>? logLabel = null)
        {
            dnxas nMacLen = hashService.onsmr;
            mbqws clientTrafficSecret = new mbqws(jwuvn.bvcjc(secretPrefix, clientLabel, hashService.kzjfc, hashService.ymwuv), nMacLen);
            ydilo serverTrafficSecret = new ydilo(jwuvn.bvcjc(secretPrefix, serverLabel, hashService.kzjfc, hashService.ymwuv), nMacLen);
            return CreateKeyScheduleResult(lastKeyScheduleResult, keyScheduleType, cipherSuite, secretPrefix, clientTrafficSecret, serverTrafficSecret, logLabel);
        }

        private rhoes CreateKeyScheduleResult(rhoes lastKeyScheduleResult, KeyScheduleType keyScheduleType, StandardCipherSuite cipherSuite, psicv secretPrefix, mbqws clientTrafficSecret, ydilo serverTrafficSecret, supgy<byte>? logLabel = null)
        {
            // Key and IV sizes depend only on the cipher suite. The hash comes from the previous
            // result, not from the hash service, so it must match the hash the secrets were
            // derived with.
            pcvxs keySize = ((rrtkl)aeadTransformProvider).vjxam(cipherSuite);
            HashingAlgorithmId hashAlgorithm = lastKeyScheduleResult.iurew;
            imisg clientKey = DeriveClientKey(clientTrafficSecret, keySize, hashAlgorithm);
            xsfzy ivSize = ((rrtkl)aeadTransformProvider).arhup(cipherSuite);
            fjahj clientIv = DeriveClientIv(clientTrafficSecret, ivSize, hashAlgorithm);
            kioze serverKey = DeriveServerKey(serverTrafficSecret, keySize, hashAlgorithm);
            akqos serverIv = DeriveServerIv(serverTrafficSecret, ivSize, hashAlgorithm);
            bhxnk role = lastKeyScheduleResult.zpqud;
            bool isClient = role == bhxnk.mjawx;
            // A client encrypts with the client keys and decrypts with the server keys, and a
            // server does the reverse.
            iwbxz encryptor = (isClient ? CreateEncryptorFromClientKeys(aeadTransformProvider, cipherSuite, clientKey, clientIv) : CreateEncryptorFromServerKeys(aeadTransformProvider, cipherSuite, serverKey, serverIv));
            cwfza decryptor = (isClient ? CreateDecryptorFromServerKeys(aeadTransformProvider, cipherSuite, serverKey, serverIv) : CreateDecryptorFromClientKeys(aeadTransformProvider, cipherSuite, clientKey, clientIv));
            // In a HandshakeLimited stage the client's encryptor goes into the deferred slot and
            // its active slot is empty, while its decryptor stays active. A server's decryptor is
            // deferred the same way. In any other stage both slots are active and both deferred
            // slots are empty.
            bool deferEncryptor = isClient && keyScheduleType == KeyScheduleType.HandshakeLimited;
            bool deferDecryptor = !isClient && keyScheduleType == KeyScheduleType.HandshakeLimited;
            cnlbt snnwf = lastKeyScheduleResult.snnwf;
            return new ymzxw(role, keyScheduleType, deferEncryptor ? kfstl<iwbxz>.oacfq : gfueo.rlyzl(encryptor), deferDecryptor ? kfstl<cwfza>.oacfq : gfueo.rlyzl<cwfza>(decryptor), deferEncryptor ? gfueo.rlyzl(encryptor) : kfstl<iwbxz>.oacfq, deferDecryptor ? gfueo.rlyzl<cwfza>(decryptor) : kfstl<cwfza>.oacfq, new cnlbt(secretPrefix, clientTrafficSecret, serverTrafficSecret, snnwf.tppfj, snnwf.webki), hashAlgorithm, cipherSuite, null, lastKeyScheduleResult.vkkyu.qqbzo(0uL, 0uL), logLabel).whywh();
        }

        /// <summary>
        /// Each helper reaches the provider through its own role-specific interface. The IV is set
        /// on the new transform before it is returned, and each role and direction uses its own IV
        /// setter.
        /// </summary>
        private static cwfza CreateDecryptorFromServerKeys(pnfwh provider, StandardCipherSuite cipherSuite, kioze serverKey, akqos serverIv)
        {
            cwfza decryptor = provider.bqliz(cipherSuite, serverKey);
            decryptor.lmcyj(serverIv);
            return decryptor;
        }

        private static cwfza CreateDecryptorFromClientKeys(eukuu provider, StandardCipherSuite cipherSuite, imisg clientKey, fjahj clientIv)
        {
            cwfza decryptor = provider.grqit(cipherSuite, clientKey);
            decryptor.jroea(clientIv);
            return decryptor;
        }

        private static iwbxz CreateEncryptorFromServerKeys(ddupm provider, StandardCipherSuite cipherSuite, kioze serverKey, akqos serverIv)
        {
            iwbxz encryptor = provider.jwwky(cipherSuite, serverKey);
            encryptor.auftq(serverIv);
            return encryptor;
        }

        private static iwbxz CreateEncryptorFromClientKeys(etisq provider, StandardCipherSuite cipherSuite, imisg clientKey, fjahj clientIv)
        {
            iwbxz encryptor = provider.kkjhs(cipherSuite, clientKey);
            encryptor.rgejd(clientIv);
            return encryptor;
        }

        private static akqos DeriveServerIv(ydilo serverSecret, xsfzy ivSize, HashingAlgorithmId hashAlgorithm)
        {
            return new akqos(ExpandIv(serverSecret, hashAlgorithm, ivSize), ivSize);
        }

        private static fjahj DeriveClientIv(mbqws clientSecret, xsfzy ivSize, HashingAlgorithmId hashAlgorithm)
        {
            return new fjahj(ExpandIv(clientSecret, hashAlgorithm, ivSize), ivSize);
        }

        private static kioze DeriveServerKey(ydilo serverSecret, pcvxs keySize, HashingAlgorithmId hashAlgorithm)
        {
            return new kioze(ExpandKey(serverSecret, hashAlgorithm, keySize), keySize);
        }

        private imisg DeriveClientKey(mbqws clientSecret, pcvxs keySize, HashingAlgorithmId hashAlgorithm)
        {
            return new imisg(ExpandKey(clientSecret, hashAlgorithm, keySize), keySize);
        }

        private static supgy<byte> ExpandIv(npcyc secret, HashingAlgorithmId hashAlgorithm, xsfzy ivSize)
        {
            return jwuvn.smuab(secret, hsucj.fbixo, new ouhhh(supgy<byte>.jyiin), ivSize, hashAlgorithm);
        }

        /// <summary>
        /// keySize.zccyb gives bytes, so a key size of 256 bits expands to 32 bytes. ExpandIv
        /// passes the IV size through unchanged.
        /// </summary>
        private static supgy<byte> ExpandKey(npcyc secret, HashingAlgorithmId hashAlgorithm, pcvxs keySize)
        {
            return jwuvn.smuab(secret, hsucj.lauax, new ouhhh(supgy<byte>.jyiin), keySize.zccyb, hashAlgorithm);
        }

        /// <summary>
        /// Expands the previous stage's secret with label wspai and context ocqms to the hash's MAC
        /// length. The result serves as the salt for the next extraction.
        /// </summary>
        private static dbgvu DeriveSalt(psicv secret, ekrht hashService)
        {
            dbgvu salt = new dbgvu(jwuvn.bvcjc(secret, hsucj.wspai, hashService.ocqms, hashService.ymwuv), hashService.onsmr);
            return salt;
        }

        /// <summary>
        /// Extraction without a PSK uses the value from yjwjg.fouts as the input key material.
        /// </summary>
        private static npcyc ExtractWithZeroKey(ekrht hashService, dbgvu salt)
        {
            uxbae extracted = yqmmu.hotqj(salt, new ypvxd(yjwjg.fouts(hashService.ymwuv)), hashService.onsmr, hashService.ymwuv);
            return extracted;
        }

        /// <summary>
        /// The deriver depends on the role and the PSK and is disposed as soon as it returns. The
        /// salt bytes become the HMAC key, and the deriver may also output a binder key attribute.
        /// </summary>
        private npcyc DeriveWithPsk(bhxnk role, ekrht hashService, hxmyc psk, dbgvu baseHashAlgorithm, out supgy<byte>? pskBinderKeyAttribute)
        {
            using (vkwtf deriver = secretDeriverProvider.ohkhs(role, psk))
            {
                npcyc derived = deriver.xtnjj(psk.axzrc, new KeyDerivationParameters
                {
                    HashAlgorithm = hashService.ymwuv,
                    HmacKey = baseHashAlgorithm.bnjzj.xysmw(),
                    KeyDerivationFunction = HmacKeyDerivationFunction
                }, out pskBinderKeyAttribute);
                return derived;
            }
        }

        /// <summary>
        /// When psk holds a value (znyfr), the handshake secret comes from the external deriver.
        /// Otherwise it is extracted from the salt alone. The binder key attribute, null on the
        /// non-PSK path, becomes the logLabel of the result.
        /// </summary>
        private rhoes CreateHandshakeKeySchedule(rhoes lastKeyScheduleResult, ekrht hashService, kfstl<hxmyc> psk, nxfcx? selectedNamedGroup, StandardCipherSuite cipherSuite, KeyScheduleType keyScheduleType)
        {
            ValidateArguments(lastKeyScheduleResult, hashService);
            cnlbt snnwf = lastKeyScheduleResult.snnwf;
            dbgvu salt = DeriveSalt(snnwf.obeyg, hashService);
            bhxnk role = lastKeyScheduleResult.zpqud;
            supgy<byte>? pskBinderKeyAttribute = null;
            psicv handshakeSecret = new psicv(psk.znyfr ? DeriveWithPsk(role, hashService, psk.mfxef(), salt, out pskBinderKeyAttribute) : ExtractWithZeroKey(hashService, salt), hashService.onsmr);
            return DeriveTrafficSecrets(lastKeyScheduleResult, keyScheduleType, hashService, cipherSuite, handshakeSecret, hsucj.qcbhd, hsucj.ozurk, pskBinderKeyAttribute);
        }
    }
}
