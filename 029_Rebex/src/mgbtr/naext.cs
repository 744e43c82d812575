/*
 * Builds the stages of a role-based key schedule: an early stage from a pre-shared key, handshake
 * stages from an optional key share, an application stage, and later one-sided key updates. Each
 * public step takes the previous result (kscko) and checks its stage tag (evrqy) and, where
 * relevant, its role. It derives new secrets through the injected deriver, using a hashing
 * algorithm created for the call and disposed at its end. It then returns a new result built by
 * cjuom and finished by izdrc. CreateResult turns each client/server secret pair into keys, IVs
 * and transforms, choosing by role which side encrypts. The static classes at the end add
 * hash-length, empty-buffer and channel-wrapping extension methods.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace mgbtr {
	internal class naext : phdoj, IDisposable {
		/// <summary>
		/// Passed as KeyDerivationFunction in ExtractWithKeyShare, so the agreed value is processed
		/// with HMAC keyed by the salt bytes.
		/// </summary>
		private const string HmacKeyDerivationFunction = "HMAC";
		/// <summary>
		/// Used as four different provider types when transforms are created in CreateResult, and
		/// also supplies key and IV lengths per cipher suite.
		/// </summary>
		private readonly oityi aeadTransforms;
		private readonly hgqla secretDeriver;
		private readonly tavqa handshakeDerivers;
		private readonly wgjip hashServices;
		/// <summary>
		/// Set only by Dispose and read by qylgx; mmejt is the one public method that does not
		/// consult it.
		/// </summary>
		private bool disposed;
		public naext(hgqla deriver, tavqa handshakeSecretDeriverProvider, wgjip hashServiceProvider, oityi aeadTransformProvider) {
			if (deriver == null) {
				throw new ArgumentNullException("deriver");
			}
			if (handshakeSecretDeriverProvider == null) {
				throw new ArgumentNullException("handshakeSecretDeriverProvider");
			}
			if (hashServiceProvider == null) {
				throw new ArgumentNullException("hashServiceProvider");
			}
			if (aeadTransformProvider == null) {
				throw new ArgumentNullException("aeadTransformProvider");
			}
			secretDeriver = deriver;
			handshakeDerivers = handshakeSecretDeriverProvider;
			hashServices = hashServiceProvider;
			aeadTransforms = aeadTransformProvider;
		}
		/// <summary>
		/// Starts a schedule from a pre-shared key. The result has stage oxxmy, empty encryptor and
		/// decryptor slots, and a default cipher suite, so no record protection exists yet at this
		/// stage.
		/// </summary>
		public kscko fhgmk(qvcif role, kceco psk, tahxv hashService, vfrhn sequence = null) {
			qylgx();
			if (role == default(qvcif)) {
				throw new ArgumentException("role");
			}
			if (!psk.uwshf) {
				throw new ArgumentException("psk");
			}
			if (hashService == null) {
				throw new ArgumentNullException("hashService");
			}
			using HashingAlgorithm hashingAlgorithm = CreateHashingAlgorithm(hashService);
			// The starting salt depends only on the hash length, not on any earlier secret.
			irelf hkey = irelf.qgshx(hashService.fxagb);
			// When psk.himhl.vdiky holds, a zero-filled key of the hash length replaces the given
			// key; for example, a fxagb of 32 gives 32 zero bytes.
			kceco inputKey = (psk.himhl.vdiky ? new kceco(new byte[(int)hashService.fxagb]) : psk);
			teofh earlySecret = new teofh(secretDeriver.xtpgw(new spspp(hkey, inputKey, hashService.fxagb, hashingAlgorithm)), hashingAlgorithm.mxrgs());
			// The client early secret and the binder key below both come from earlySecret but use
			// different labels and different hash-service inputs (etodd versus hheye).
			skcil clientEarlySecret = new skcil(secretDeriver.egzhc(new murjl(earlySecret, zwsop.uauds, hashService.etodd, hashingAlgorithm)), hashingAlgorithm.mxrgs());
			yezrd binderKey = new yezrd(secretDeriver.egzhc(new murjl(earlySecret, zwsop.qtwku, hashService.hheye, hashingAlgorithm)), hashingAlgorithm.Algorithm.savtp());
			// The server-secret and fifth-secret slots stay default until later stages fill them.
			vdsmg secrets = new vdsmg(earlySecret, clientEarlySecret, default(bevem), binderKey, default(uzvof));
			return new cjuom(role, dlvsa.oxxmy, pfgru<fmanr>.hgljg, pfgru<ywjhy>.hgljg, secrets, hashingAlgorithm.Algorithm, default(kfdmp), sequence).izdrc();
		}
		/// <summary>
		/// Requires a bkjbm-stage result and fills the fifth secret slot from its base secret
		/// (label qtdzm). All transforms, the cipher suite and the sequence are carried over
		/// unchanged.
		/// </summary>
		public kscko omagl(kscko lastKeyScheduleResult, tahxv hashService) {
			qylgx();
			CheckArguments(lastKeyScheduleResult, hashService);
			if (lastKeyScheduleResult.evrqy != dlvsa.bkjbm) {
				throw new ArgumentException("lastKeyScheduleResult");
			}
			vdsmg secrets = lastKeyScheduleResult.oonfy;
			using HashingAlgorithm hashingAlgorithm = CreateHashingAlgorithm(lastKeyScheduleResult.moekg);
			uzvof derivedSecret = new uzvof(secretDeriver.egzhc(new murjl(secrets.zhbbx, zwsop.qtdzm, hashService.etodd, hashingAlgorithm)), hashingAlgorithm.mxrgs());
			vdsmg updatedSecrets = new vdsmg(secrets.zhbbx, secrets.dlseg, secrets.ymfgd, secrets.sxnzl, derivedSecret);
			return new cjuom(lastKeyScheduleResult.tqzvj, dlvsa.bkjbm, lastKeyScheduleResult.meuxv, lastKeyScheduleResult.ucfgv, updatedSecrets, lastKeyScheduleResult.moekg, lastKeyScheduleResult.bptvr, lastKeyScheduleResult.lzuks).izdrc();
		}
		/// <summary>
		/// Same derivation as rglcq. Only the stage tag differs, and with iiful CreateResult parks
		/// one direction in the deferred slots.
		/// </summary>
		public kscko betkl(kscko lastKeyScheduleResult, tahxv hashService, pfgru<hdrfv> keyShare, qinfb? group, kfdmp cipherSuite) {
			qylgx();
			return DeriveHandshakeSecrets(lastKeyScheduleResult, hashService, keyShare, group, cipherSuite, dlvsa.iiful);
		}
		public kscko rglcq(kscko lastKeyScheduleResult, tahxv hashService, pfgru<hdrfv> keyShare, qinfb? group, kfdmp cipherSuite) {
			qylgx();
			return DeriveHandshakeSecrets(lastKeyScheduleResult, hashService, keyShare, group, cipherSuite, dlvsa.ysxfi);
		}
		/// <summary>
		/// Merges a server-role handshake result (ysxfi) with a server-role application result
		/// (bkjbm) into a dbffb result. That result encrypts with the application encryptor,
		/// decrypts with the handshake decryptor, and holds the application result itself for eqpma
		/// to return.
		/// </summary>
		public kscko qdtir(kscko handshakeSecrets, kscko appSecrets) {
			qylgx();
			if (handshakeSecrets == null) {
				throw new ArgumentNullException("handshakeSecrets");
			}
			if (appSecrets == null) {
				throw new ArgumentNullException("appSecrets");
			}
			if (handshakeSecrets.evrqy != dlvsa.ysxfi || handshakeSecrets.tqzvj != qvcif.rpsjp) {
				throw new ArgumentException("handshakeSecrets");
			}
			if (appSecrets.evrqy != dlvsa.bkjbm || appSecrets.tqzvj != qvcif.rpsjp) {
				throw new ArgumentException("appSecrets");
			}
			return new cjuom(handshakeSecrets.tqzvj, dlvsa.dbffb, appSecrets.meuxv, handshakeSecrets.ucfgv, pfgru<fmanr>.hgljg, pfgru<ywjhy>.hgljg, handshakeSecrets.oonfy, handshakeSecrets.moekg, handshakeSecrets.bptvr, appSecrets, handshakeSecrets.lzuks.ofnzi(null, appSecrets.lzuks.gvtvt, null));
		}
		/// <summary>
		/// Promotes an iiful result to ysxfi, and returns a ysxfi result unchanged.
		/// </summary>
		public kscko mmejt(kscko lastKeyScheduleResult) {
			if (lastKeyScheduleResult == null) {
				throw new ArgumentNullException("lastKeyScheduleResult");
			}
			if (lastKeyScheduleResult.evrqy != dlvsa.iiful && lastKeyScheduleResult.evrqy != dlvsa.ysxfi) {
				throw new ArgumentException("lastKeyScheduleResult");
			}
			if (lastKeyScheduleResult.evrqy == dlvsa.ysxfi) {
				return lastKeyScheduleResult;
			}
			// A client moves its deferred encryptor (vmmqo) into the active slot and keeps its
			// decryptor. A server keeps its encryptor and activates its deferred decryptor
			// (tncko).
			bool isClient = lastKeyScheduleResult.tqzvj == qvcif.otfqh;
			vdsmg secrets = lastKeyScheduleResult.oonfy;
			// The binder key and the fifth secret are dropped here.
			return new cjuom(lastKeyScheduleResult.tqzvj, dlvsa.ysxfi, isClient ? lastKeyScheduleResult.vmmqo : lastKeyScheduleResult.meuxv, isClient ? lastKeyScheduleResult.ucfgv : lastKeyScheduleResult.tncko, new vdsmg(secrets.zhbbx, secrets.dlseg, secrets.ymfgd, default(yezrd), default(uzvof)), lastKeyScheduleResult.moekg, lastKeyScheduleResult.bptvr, lastKeyScheduleResult.lzuks.nlsxz()).izdrc();
		}
		/// <summary>
		/// Derives the application stage. A salt is taken from the previous base secret, and a zero
		/// key of the hash length is combined with it to form the new base secret. Client and
		/// server traffic secrets are then derived with labels hcmdd and pltpz, keeping the
		/// previous cipher suite.
		/// </summary>
		public kscko rwxoe(kscko lastKeyScheduleResult, tahxv hashService) {
			qylgx();
			CheckArguments(lastKeyScheduleResult, hashService);
			using HashingAlgorithm hashingAlgorithm = CreateHashingAlgorithm(lastKeyScheduleResult.moekg);
			irelf salt = DeriveSalt(lastKeyScheduleResult.oonfy.zhbbx, hashingAlgorithm, hashService);
			teofh masterSecret = new teofh(secretDeriver.xtpgw(new spspp(salt, new kceco(new byte[(int)hashService.fxagb]), hashService.fxagb, hashingAlgorithm)), hashingAlgorithm.mxrgs());
			return DeriveTrafficSecrets(new LabeledSecretContext(lastKeyScheduleResult, dlvsa.bkjbm, hashService, lastKeyScheduleResult.bptvr, masterSecret, hashingAlgorithm, zwsop.hcmdd, zwsop.pltpz));
		}
		/// <summary>
		/// Advances both the client and server secrets through UpdateClientSecret and
		/// UpdateServerSecret, then rebuilds keys, IVs and both transforms. The base secret is
		/// reused as is, so a plain SecretContext is enough here.
		/// </summary>
		public kscko ukqrj(kscko current) {
			qylgx();
			vdsmg secrets = current.oonfy;
			using HashingAlgorithm hashingAlgorithm = CreateHashingAlgorithm(current.moekg);
			skcil clientSecret = UpdateClientSecret(secrets.dlseg, hashingAlgorithm);
			bevem serverSecret = UpdateServerSecret(secrets.ymfgd, hashingAlgorithm);
			return CreateResult(new SecretContext(current, dlvsa.bkjbm, current.bptvr, secrets.zhbbx, hashingAlgorithm), clientSecret, serverSecret);
		}
		/// <summary>
		/// One-sided update built on ukqrj. It takes the encryptor and the client secret from the
		/// updated result, and the decryptor and the server secret from current.
		/// </summary>
		public kscko abyjj(kscko current) {
			qylgx();
			kscko updated = ukqrj(current);
			kscko result = new cjuom(updated.tqzvj, updated.evrqy, updated.meuxv, current.ucfgv, pfgru<fmanr>.hgljg, pfgru<ywjhy>.hgljg, new vdsmg(current.oonfy.zhbbx, updated.oonfy.dlseg, current.oonfy.ymfgd, current.oonfy.sxnzl, current.oonfy.vldbw), current.moekg, current.bptvr, (kscko)null, current.lzuks.uoeky()).izdrc();
			// jdprm is called on current and vacow on updated; zoumg calls them the other way
			// round, matching which half each result gives up.
			current.jdprm();
			updated.vacow();
			return result;
		}
		/// <summary>
		/// Mirror of abyjj. It keeps current's encryptor and client secret, and takes the decryptor
		/// and the server secret from the updated result.
		/// </summary>
		public kscko zoumg(kscko current) {
			qylgx();
			kscko updated = ukqrj(current);
			kscko result = new cjuom(updated.tqzvj, updated.evrqy, current.meuxv, updated.ucfgv, pfgru<fmanr>.hgljg, pfgru<ywjhy>.hgljg, new vdsmg(current.oonfy.zhbbx, current.oonfy.dlseg, updated.oonfy.ymfgd, current.oonfy.sxnzl, current.oonfy.vldbw), current.moekg, current.bptvr, (kscko)null, current.lzuks.ddkjj()).izdrc();
			current.vacow();
			updated.jdprm();
			return result;
		}
		public kscko eqpma(kscko secrets) {
			qylgx();
			if (secrets == null) {
				throw new ArgumentNullException("handshakeSecretsWithAppSecretsEncryptor");
			}
			// Accepts only a dbffb result whose nested result is present and is itself at stage
			// bkjbm.
			if (secrets.evrqy != dlvsa.dbffb || secrets.iazyq.zjmmk || secrets.iazyq.bytvx().evrqy != dlvsa.bkjbm) {
				throw new ArgumentException("handshakeSecretsWithAppSecretsEncryptor");
			}
			return secrets.iazyq.bytvx();
		}
		/// <summary>
		/// Only marks the instance disposed; the injected collaborators are not disposed here.
		/// </summary>
		public void Dispose() {
			if (disposed) {
				return;
			}
			disposed = true;
		}
		/// <summary>
		/// After Dispose, bghld.hkjqc is called with the runtime type before any work is done.
		/// </summary>
		protected virtual void qylgx() {
			if (disposed) {
				bghld.hkjqc(GetType());
			}
		}
		protected void vtkri(bool disposing) {
		}
		/// <summary>
		/// The new secret has the same length as the hash output, taken from
		/// HashingAlgorithm.shwft, and uses label aaydq with an empty context.
		/// </summary>
		private skcil UpdateClientSecret(skcil secret, HashingAlgorithm hashingAlgorithm) {
			return new skcil(secretDeriver.ksgsl(new murjl(secret, zwsop.aaydq, new amopa(lyuhs<byte>.mwfze), HashingAlgorithm.shwft(hashingAlgorithm.Algorithm).Value, hashingAlgorithm)), hashingAlgorithm.mxrgs());
		}
		private bevem UpdateServerSecret(bevem secret, HashingAlgorithm hashingAlgorithm) {
			return new bevem(secretDeriver.ksgsl(new murjl(secret, zwsop.aaydq, new amopa(lyuhs<byte>.mwfze), HashingAlgorithm.shwft(hashingAlgorithm.Algorithm).Value, hashingAlgorithm)), hashingAlgorithm.mxrgs());
		}
		private static void CheckArguments(kscko lastKeyScheduleResult, tahxv hashService) {
			if (lastKeyScheduleResult == null) {
				throw new ArgumentNullException("lastKeyScheduleResult");
			}
			if (hashService == null) {
				throw new ArgumentNullException("hashService");
			}
		}
		/// <summary>
		/// Both traffic secrets come from the same base secret and hash-service input, differing
		/// only in the context's two labels, and both get the hash length.
		/// </summary>
		private kscko DeriveTrafficSecrets(LabeledSecretContext context) {
			spxri secretLength = context.tiwto.mxrgs();
			skcil clientSecret = new skcil(secretDeriver.egzhc(new murjl(context.fyfsb, context.tdgwn, context.jjzwj.etodd, context.tiwto)), secretLength);
			bevem serverSecret = new bevem(secretDeriver.egzhc(new murjl(context.fyfsb, context.kcles, context.jjzwj.etodd, context.tiwto)), secretLength);
			return CreateResult(context, clientSecret, serverSecret);
		}
		/// <summary>
		/// Key and IV lengths depend on the cipher suite; both directions get a key and an IV even
		/// though each role uses opposite halves for encrypting and decrypting.
		/// </summary>
		private kscko CreateResult(SecretContext context, skcil clientSecret, bevem serverSecret) {
			kfdmp cipherSuite = context.mijtl;
			wwzkz keyLength = aeadTransforms.mewbc(context.mijtl);
			HashingAlgorithm hashingAlgorithm = context.tiwto;
			wnbbo clientKey = CreateClientKey(clientSecret, keyLength, hashingAlgorithm);
			cxedp ivLength = aeadTransforms.zxynz(cipherSuite);
			gxlrd clientIv = CreateClientIv(clientSecret, ivLength, hashingAlgorithm);
			yogwd serverKey = CreateServerKey(serverSecret, keyLength, hashingAlgorithm);
			amvkk serverIv = CreateServerIv(serverSecret, ivLength, hashingAlgorithm);
			qvcif role = context.irygd.tqzvj;
			bool isClient = role == qvcif.otfqh;
			fmanr encryptor = (isClient ? CreateClientEncryptor(aeadTransforms, cipherSuite, clientKey, clientIv) : CreateServerEncryptor(aeadTransforms, cipherSuite, serverKey, serverIv));
			ywjhy decryptor = (isClient ? CreateServerDecryptor(aeadTransforms, cipherSuite, serverKey, serverIv) : CreateClientDecryptor(aeadTransforms, cipherSuite, clientKey, clientIv));
			// Only at stage iiful is one direction deferred. A client parks its encryptor in the
			// fifth argument's slot and keeps its decryptor active. A server parks its decryptor
			// and keeps its encryptor active. At any other stage both are active and the deferred
			// slots are empty.
			bool deferEncryptor = isClient && context.ndajp == dlvsa.iiful;
			bool deferDecryptor = !isClient && context.ndajp == dlvsa.iiful;
			// The sequence is rebuilt by ofnzi with 0 and 0, so every new set of transforms starts
			// from zero.
			return new cjuom(role, context.ndajp, deferEncryptor ? pfgru<fmanr>.hgljg : jyfpx.pwqxk<fmanr>(encryptor), deferDecryptor ? pfgru<ywjhy>.hgljg : jyfpx.pwqxk<ywjhy>(decryptor), deferEncryptor ? jyfpx.pwqxk<fmanr>(encryptor) : pfgru<fmanr>.hgljg, deferDecryptor ? jyfpx.pwqxk<ywjhy>(decryptor) : pfgru<ywjhy>.hgljg, new vdsmg(context.fyfsb, clientSecret, serverSecret, context.irygd.oonfy.sxnzl, context.irygd.oonfy.vldbw), hashingAlgorithm.Algorithm, context.mijtl, (kscko)null, context.irygd.lzuks.ofnzi(0uL, 0uL, null)).izdrc();
		}
		/// <summary>
		/// Each of these four factories creates the transform from the key and sets its IV before
		/// handing it out.
		/// </summary>
		private static ywjhy CreateServerDecryptor(pfbyp provider, kfdmp cipherSuite, yogwd key, amvkk iv) {
			yyjek decryptor = provider.fyowh(cipherSuite, key);
			decryptor.wfjjr(iv);
			return decryptor;
		}
		private static ywjhy CreateClientDecryptor(yaoka provider, kfdmp cipherSuite, wnbbo key, gxlrd iv) {
			mtihk decryptor = provider.hduhv(cipherSuite, key);
			decryptor.oyfvl(iv);
			return decryptor;
		}
		private static fmanr CreateServerEncryptor(yazxl provider, kfdmp cipherSuite, yogwd key, amvkk iv) {
			czmzr encryptor = provider.mduin(cipherSuite, key);
			encryptor.bwqgv(iv);
			return encryptor;
		}
		private static fmanr CreateClientEncryptor(vfual provider, kfdmp cipherSuite, wnbbo key, gxlrd iv) {
			yozus encryptor = provider.ixrkq(cipherSuite, key);
			encryptor.dvnka(iv);
			return encryptor;
		}
		private amvkk CreateServerIv(bevem secret, cxedp ivLength, HashingAlgorithm hashingAlgorithm) {
			return new amvkk(ExpandIv(secret, hashingAlgorithm, ivLength), ivLength);
		}
		private gxlrd CreateClientIv(skcil secret, cxedp ivLength, HashingAlgorithm hashingAlgorithm) {
			return new gxlrd(ExpandIv(secret, hashingAlgorithm, ivLength), ivLength);
		}
		private yogwd CreateServerKey(bevem secret, wwzkz keyLength, HashingAlgorithm hashingAlgorithm) {
			return new yogwd(ExpandKey(secret, hashingAlgorithm, keyLength), keyLength);
		}
		private wnbbo CreateClientKey(skcil secret, wwzkz keyLength, HashingAlgorithm hashingAlgorithm) {
			return new wnbbo(ExpandKey(secret, hashingAlgorithm, keyLength), keyLength);
		}
		/// <summary>
		/// Expands the secret with label uuvvk and an empty context to exactly the IV length;
		/// ExpandKey does the same with label alouh and keyLength.ingpg.
		/// </summary>
		private lyuhs<byte> ExpandIv(dlpay secret, HashingAlgorithm hashingAlgorithm, cxedp ivLength) {
			return (lyuhs<byte>)secretDeriver.ksgsl(new murjl(secret, zwsop.uuvvk, new amopa(lyuhs<byte>.mwfze), (int)ivLength, hashingAlgorithm));
		}
		private lyuhs<byte> ExpandKey(dlpay secret, HashingAlgorithm hashingAlgorithm, wwzkz keyLength) {
			return (lyuhs<byte>)secretDeriver.ksgsl(new murjl(secret, zwsop.alouh, new amopa(lyuhs<byte>.mwfze), keyLength.ingpg, hashingAlgorithm));
		}
		private HashingAlgorithm CreateHashingAlgorithm(tahxv hashService) {
			return CreateHashingAlgorithm(hashService.aobcd);
		}
		private HashingAlgorithm CreateHashingAlgorithm(HashingAlgorithmId algorithm) {
			return hashServices.dvzwm(algorithm);
		}
		/// <summary>
		/// Derives from the previous base secret with label nthhl and the hheye input, giving a
		/// salt of the hash length.
		/// </summary>
		private irelf DeriveSalt(teofh secret, HashingAlgorithm hashingAlgorithm, tahxv hashService) {
			return new irelf(secretDeriver.egzhc(new murjl(secret, zwsop.nthhl, hashService.hheye, hashingAlgorithm)), hashingAlgorithm.mxrgs());
		}
		/// <summary>
		/// The input key is fxagb zero bytes, used when no key share is available.
		/// </summary>
		private dlpay ExtractWithEmptyKey(tahxv hashService, irelf salt, HashingAlgorithm hashingAlgorithm) {
			return secretDeriver.xtpgw(new spspp(salt, new kceco(new byte[(int)hashService.fxagb]), hashService.fxagb, hashingAlgorithm));
		}
		/// <summary>
		/// Builds a key agreement for the group from the share's ifyyz value, derives with the
		/// share's zhvmu value, and disposes the agreement after the call.
		/// </summary>
		private dlpay ExtractWithKeyShare(tahxv hashService, hdrfv keyShare, qinfb group, irelf salt) {
			using xpgus agreement = handshakeDerivers.cxmjz(group, keyShare.ifyyz.bytvx());
			return agreement.etkym(keyShare.zhvmu, new KeyDerivationParameters {
				HashAlgorithm = hashService.aobcd,
				HmacKey = salt.tomje.uhehj(),
				KeyDerivationFunction = HmacKeyDerivationFunction
			});
		}
		private kscko DeriveHandshakeSecrets(kscko lastKeyScheduleResult, tahxv hashService, pfgru<hdrfv> keyShare, qinfb? group, kfdmp cipherSuite, dlvsa type) {
			CheckArguments(lastKeyScheduleResult, hashService);
			using HashingAlgorithm hashingAlgorithm = CreateHashingAlgorithm(hashService);
			irelf salt = DeriveSalt(lastKeyScheduleResult.oonfy.zhbbx, hashingAlgorithm, hashService);
			// eqhin chooses the branch. With a share present, key agreement is used and
			// group.Value must be set, since an empty nullable throws InvalidOperationException.
			// With no share, the zero-key extraction is used.
			teofh handshakeSecret = new teofh((vzwfd)keyShare.eqhin(share => ExtractWithKeyShare(hashService, share, group.Value, salt), () => ExtractWithEmptyKey(hashService, salt, hashingAlgorithm)), hashingAlgorithm.mxrgs());
			return DeriveTrafficSecrets(new LabeledSecretContext(lastKeyScheduleResult, type, hashService, cipherSuite, handshakeSecret, hashingAlgorithm, zwsop.okrpw, zwsop.qkdrc));
		}
		/// <summary>
		/// Carries the previous result, target stage, cipher suite, base secret and hash algorithm
		/// into CreateResult. The properties are set only by the constructor.
		/// </summary>
		private class SecretContext {
			private kscko lastResult;
			private dlvsa resultType;
			private kfdmp suite;
			private teofh baseSecret;
			private HashingAlgorithm algorithm;
			public SecretContext(kscko lastKeyScheduleResult, dlvsa type, kfdmp cipherSuite, teofh newBaseSecret, HashingAlgorithm hashingAlgorithm) {
				irygd = lastKeyScheduleResult;
				ndajp = type;
				mijtl = cipherSuite;
				fyfsb = newBaseSecret;
				tiwto = hashingAlgorithm;
			}
			public kscko irygd {
				get {
					return lastResult;
				}
				private set {
					lastResult = value;
				}
			}
			public dlvsa ndajp {
				get {
					return resultType;
				}
				private set {
					resultType = value;
				}
			}
			public kfdmp mijtl {
				get {
					return suite;
				}
				private set {
					suite = value;
				}
			}
			public teofh fyfsb {
				get {
					return baseSecret;
				}
				private set {
					baseSecret = value;
				}
			}
			public HashingAlgorithm tiwto {
				get {
					return algorithm;
				}
				private set {
					algorithm = value;
				}
			}
		}
		/// <summary>
		/// Adds the hash service and the client and server labels that DeriveTrafficSecrets needs.
		/// </summary>
		private class LabeledSecretContext : SecretContext {
			private tahxv service;
			private xdwwh clientSecretLabel;
			private xdwwh serverSecretLabel;
			public LabeledSecretContext(kscko lastKeyScheduleResult, dlvsa type, tahxv hashService, kfdmp cipherSuite, teofh newBaseSecret, HashingAlgorithm hashingAlgorithm, xdwwh clientLabel, xdwwh serverLabel)
				: base(lastKeyScheduleResult, type, cipherSuite, newBaseSecret, hashingAlgorithm) {
				jjzwj = hashService;
				tdgwn = clientLabel;
				kcles = serverLabel;
			}
			public tahxv jjzwj {
				get {
					return service;
				}
				private set {
					service = value;
				}
			}
			public xdwwh tdgwn {
				get {
					return clientSecretLabel;
				}
				private set {
					clientSecretLabel = value;
				}
			}
			public xdwwh kcles {
				get {
					return serverSecretLabel;
				}
				private set {
					serverSecretLabel = value;
				}
			}
		}
	}
	internal static class xtflq {
		/// <summary>
		/// Caches one zero-filled buffer per hash algorithm. GetOrAdd may run the factory more than
		/// once under contention, but only one buffer is kept.
		/// </summary>
		private static readonly ConcurrentDictionary<HashingAlgorithmId, lyuhs<byte>> emptyBuffers;
		static xtflq() {
			emptyBuffers = new ConcurrentDictionary<HashingAlgorithmId, lyuhs<byte>>();
		}
		/// <summary>
		/// Wraps the hash output length, as given by HashingAlgorithm.shwft, in spxri.
		/// </summary>
		public static spxri savtp(this HashingAlgorithmId algorithm) {
			return new spxri(HashingAlgorithm.shwft(algorithm).Value);
		}
		public static lyuhs<byte> ypuca(this HashingAlgorithmId algorithm) {
			return emptyBuffers.GetOrAdd(algorithm, CreateEmptyBuffer);
		}
		private static lyuhs<byte> CreateEmptyBuffer(HashingAlgorithmId algorithm) {
			// The array length equals the algorithm's output length, so a 48-byte hash gives 48
			// zero bytes.
			return new byte[(int)algorithm.savtp()];
		}
	}
	internal static class flkfo {
		/// <summary>
		/// Rejects null, then reports the output length of the algorithm's identifier.
		/// </summary>
		public static spxri mxrgs(this HashingAlgorithm hashingAlgorithm) {
			if (hashingAlgorithm == null) {
				throw new ArgumentNullException("hashingAlgorithm");
			}
			return hashingAlgorithm.Algorithm.savtp();
		}
	}
	internal static class uswfg {
		/// <summary>
		/// Wraps the channel with the given data. For role rpsjp, ookee is called on the wrapper
		/// before it is returned.
		/// </summary>
		public static zdefe qwoat(this zdefe channel, lyuhs<byte> data, qvcif role) {
			if (channel == null) {
				throw new ArgumentNullException("channel");
			}
			qtyct result = new qtyct(channel, data);
			if (role == qvcif.rpsjp) {
				result.ookee();
			}
			return result;
		}
		/// <summary>
		/// Wraps the channel in mjrgr with the given options after a null check.
		/// </summary>
		public static zdefe qfuch(this zdefe channel, lnogg options) {
			if (channel == null) {
				throw new ArgumentNullException("channel");
			}
			return new mjrgr(channel, options);
		}
	}
}
