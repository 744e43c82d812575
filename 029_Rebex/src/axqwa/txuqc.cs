/*
 * Builds the stages of a TLS 1.3-style key schedule as nyoey results made by sjnpa. stcbj starts
 * from a pre-shared key with an EarlyData stage, czgyc or iztfc mix in an optional key share to
 * get handshake traffic secrets, vddwl derives the master and application traffic secrets, and
 * wggcb adds a resumption secret. The handshake and application steps salt their extract with a
 * secret expanded from the previous stage's base secret, so the calls must follow that order.
 * wttsp, nqzxb and ogbtx ratchet traffic secrets, and iknhd and cjpnf pack and unpack an
 * application stage inside a handshake stage.
 */
using System;
using System.Runtime.CompilerServices;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Cryptography;

namespace axqwa;

internal sealed class txuqc : muvps, IDisposable
{
	/// <summary>
	/// Passed as the key derivation function name to the key-share deriver in ExtractWithKeyShare,
	/// which takes the salt as its HMAC key.
	/// </summary>
	private const string HmacKeyDerivationFunction = "HMAC";

	/// <summary>
	/// Passed to the Create* helpers under four different interface types, so it has to convert to
	/// each of them.
	/// </summary>
	private readonly bgyfs aeadTransformProvider;

	private readonly xdhjz secretDeriverProvider;

	private bool disposed = false;

	public txuqc(xdhjz handshakeSecretDeriverProvider, bgyfs tlsAeadTransformProvider)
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
	/// Role must be non-default and psk.ugwov must be true. When psk.cuyno.fezlr is set, a
	/// hash-length zero block replaces the key, for example 32 zero bytes for a 32-byte hash. The
	/// early secret comes from zeroSalt and that key. The client early secret (label tejub, hash
	/// swahu) and the binder key (label zmphb, hash fdyuk) are expanded from it. No encryptor,
	/// decryptor or cipher suite is set yet.
	/// </summary>
	public nyoey stcbj(wotqy role, dsngo psk, cvxgi hashService, hwisp counters = null)
	{
		if (role == default(wotqy))
		{
			throw new ArgumentException("role");
		}
		if (!psk.ugwov)
		{
			throw new ArgumentException("psk");
		}
		if (hashService == null)
		{
			throw new ArgumentNullException("hashService");
		}
		tpvms hashLength = hashService.ukzvy;
		vugsn zeroSalt = vugsn.hpdrm(hashService.whdxs);
		dsngo inputKey = (psk.cuyno.fezlr ? new dsngo(puwjm.clkvc(hashService.whdxs)) : psk);
		vjwss earlySecret = new vjwss(jnxxh.ocxfw(zeroSalt, inputKey, (int)hashLength, hashService.whdxs), in hashLength);
		vjfik clientEarlySecret = new vjfik(zwczk.sfjwd(earlySecret, lhhfk.tejub, hashService.swahu, hashService.whdxs), in hashLength);
		woeps binderKey = new woeps(zwczk.sfjwd(earlySecret, lhhfk.zmphb, hashService.fdyuk, hashService.whdxs), in hashLength);
		// zeyjx takes its secrets in the order base, client, server, binder, resumption; the
		// server and resumption secrets stay default here.
		zeyjx secrets = new zeyjx(earlySecret, clientEarlySecret, default(pinde), binderKey, default(khuep));
		return new sjnpa(role, KeyScheduleType.EarlyData, ugmod<iraqm>.jjkjs, ugmod<ulfla>.jjkjs, secrets, hashService.whdxs, default(StandardCipherSuite), counters).vobfu();
	}

	/// <summary>
	/// Accepts only an Application stage. The resumption secret is expanded from its base (master)
	/// secret with label gizci over hash swahu, and every other part, including transforms and
	/// counters, is carried over.
	/// </summary>
	public nyoey wggcb(nyoey lastKeyScheduleResult, cvxgi hashService)
	{
		CheckArguments(lastKeyScheduleResult, hashService);
		if (lastKeyScheduleResult.gzpdw != KeyScheduleType.Application)
		{
			throw new ArgumentException("lastKeyScheduleResult");
		}
		zeyjx secrets = lastKeyScheduleResult.ytsfo;
		khuep resumptionSecret = new khuep(zwczk.sfjwd(secrets.lzzmd, lhhfk.gizci, hashService.swahu, hashService.whdxs), hashService.ukzvy);
		zeyjx newSecrets = new zeyjx(secrets.lzzmd, secrets.reihw, secrets.himie, secrets.fxrhr, resumptionSecret);
		return new sjnpa(lastKeyScheduleResult.elucm, KeyScheduleType.Application, lastKeyScheduleResult.nuwhp, lastKeyScheduleResult.osylu, newSecrets, lastKeyScheduleResult.mbseg, lastKeyScheduleResult.qulwf, lastKeyScheduleResult.ujewd).vobfu();
	}

	/// <summary>
	/// Same as iztfc but with type HandshakeLimited, which CreateTrafficKeys uses to hold back the
	/// client's encryptor or the server's decryptor until vqcss.
	/// </summary>
	public nyoey czgyc(nyoey lastKeyScheduleResult, cvxgi hashService, ugmod<tnktn> keyShare, fsmnz? namedGroup, StandardCipherSuite cipherSuite)
	{
		return DeriveHandshakeSecrets(lastKeyScheduleResult, hashService, keyShare, namedGroup, cipherSuite, KeyScheduleType.HandshakeLimited);
	}

	public nyoey iztfc(nyoey lastKeyScheduleResult, cvxgi hashService, ugmod<tnktn> keyShare, fsmnz? namedGroup, StandardCipherSuite cipherSuite)
	{
		return DeriveHandshakeSecrets(lastKeyScheduleResult, hashService, keyShare, namedGroup, cipherSuite, KeyScheduleType.Handshake);
	}

	/// <summary>
	/// Both inputs must be iutna-role stages, one Handshake and one Application. The result
	/// encrypts with the application encryptor but decrypts with the handshake decryptor, and it
	/// keeps the handshake secrets. It embeds appSecrets so that cjpnf can return them later. Its
	/// counters come from the handshake stage, with only the middle value replaced by the
	/// application stage's awkcj.
	/// </summary>
	public nyoey iknhd(nyoey handshakeSecrets, nyoey appSecrets)
	{
		if (handshakeSecrets == null)
		{
			throw new ArgumentNullException("handshakeSecrets");
		}
		if (appSecrets == null)
		{
			throw new ArgumentNullException("appSecrets");
		}
		if (handshakeSecrets.gzpdw != KeyScheduleType.Handshake || handshakeSecrets.elucm != wotqy.iutna)
		{
			throw new ArgumentException("handshakeSecrets");
		}
		if (appSecrets.gzpdw != KeyScheduleType.Application || appSecrets.elucm != wotqy.iutna)
		{
			throw new ArgumentException("appSecrets");
		}
		sjnpa result = new sjnpa(handshakeSecrets.elucm, KeyScheduleType.HandshakeWithAppSecretsEncryptor, appSecrets.nuwhp, handshakeSecrets.osylu, ugmod<iraqm>.jjkjs, ugmod<ulfla>.jjkjs, handshakeSecrets.ytsfo, handshakeSecrets.mbseg, handshakeSecrets.qulwf, appSecrets, handshakeSecrets.ujewd.cilhl(default(ulong?), new ulong?(appSecrets.ujewd.awkcj), default(ulong?)), default(cvgth<byte>?));
		result.jzdao();
		return result;
	}

	/// <summary>
	/// Promotes a HandshakeLimited stage to Handshake by moving the held-back transform into the
	/// active position: a client (eumdn) takes its deferred encryptor smnsn, and any other role
	/// takes its deferred decryptor xzdiu. A stage that is already Handshake comes back unchanged.
	/// Binder and resumption secrets are dropped, and counters pass through rsjww.
	/// </summary>
	public nyoey vqcss(nyoey lastKeyScheduleResult)
	{
		if (lastKeyScheduleResult == null)
		{
			throw new ArgumentNullException("lastKeyScheduleResult");
		}
		if (lastKeyScheduleResult.gzpdw != KeyScheduleType.HandshakeLimited && lastKeyScheduleResult.gzpdw != KeyScheduleType.Handshake)
		{
			throw new ArgumentException("lastKeyScheduleResult");
		}
		if (lastKeyScheduleResult.gzpdw == KeyScheduleType.Handshake)
		{
			return lastKeyScheduleResult;
		}
		bool isClient = lastKeyScheduleResult.elucm == wotqy.eumdn;
		zeyjx secrets = lastKeyScheduleResult.ytsfo;
		zeyjx newSecrets = new zeyjx(secrets.lzzmd, secrets.reihw, secrets.himie, default(woeps), default(khuep));
		return new sjnpa(lastKeyScheduleResult.elucm, KeyScheduleType.Handshake, isClient ? lastKeyScheduleResult.smnsn : lastKeyScheduleResult.nuwhp, isClient ? lastKeyScheduleResult.osylu : lastKeyScheduleResult.xzdiu, newSecrets, lastKeyScheduleResult.mbseg, lastKeyScheduleResult.qulwf, lastKeyScheduleResult.ujewd.rsjww()).vobfu();
	}

	/// <summary>
	/// The salt is expanded from the handshake base secret. It is then extracted with a hash-length
	/// zero block in place of a key share to give the master secret. Client and server application
	/// secrets follow with labels jfmoh and hdqep, and the cipher suite is taken from the previous
	/// stage.
	/// </summary>
	public nyoey vddwl(nyoey lastKeyScheduleResult, cvxgi hashService)
	{
		CheckArguments(lastKeyScheduleResult, hashService);
		vugsn salt = DeriveSaltSecret(lastKeyScheduleResult.ytsfo.lzzmd, hashService);
		vjwss masterSecret = new vjwss(jnxxh.ocxfw(salt, new dsngo(puwjm.clkvc(hashService.whdxs)), (int)hashService.ukzvy, hashService.whdxs), hashService.ukzvy);
		return DeriveTrafficSecrets(lastKeyScheduleResult, KeyScheduleType.Application, hashService, lastKeyScheduleResult.qulwf, masterSecret, lhhfk.jfmoh, lhhfk.hdqep);
	}

	/// <summary>
	/// Ratchets both traffic secrets one step and rebuilds keys, IVs and transforms from them as an
	/// Application stage. The base secret stays the same, and the counters go through
	/// CreateTrafficKeys' cilhl call.
	/// </summary>
	public nyoey wttsp(nyoey current)
	{
		zeyjx secrets = current.ytsfo;
		vjfik clientSecret = NextClientTrafficSecret(secrets.reihw, current.mbseg);
		pinde serverSecret = NextServerTrafficSecret(secrets.himie, current.mbseg);
		return CreateTrafficKeys(current, KeyScheduleType.Application, current.qulwf, secrets.lzzmd, clientSecret, serverSecret);
	}

	/// <summary>
	/// Keeps only one direction of the ratchet: the new encryptor and new client secret from wttsp
	/// are combined with the current decryptor and current server secret, and counters go through
	/// qdxlb.
	/// </summary>
	public nyoey nqzxb(nyoey current)
	{
		nyoey updated = wttsp(current);
		nyoey result = new sjnpa(updated.elucm, updated.gzpdw, updated.nuwhp, current.osylu, ugmod<iraqm>.jjkjs, ugmod<ulfla>.jjkjs, new zeyjx(current.ytsfo.lzzmd, updated.ytsfo.reihw, current.ytsfo.himie, current.ytsfo.fxrhr, current.ytsfo.auprc), current.mbseg, current.qulwf, default(nyoey), current.ujewd.qdxlb(), default(cvgth<byte>?)).vobfu();
		// jzdao is called on the stage whose encryptor was kept and soeco on the one whose
		// decryptor was kept; ogbtx follows the same pairing.
		current.soeco();
		updated.jzdao();
		return result;
	}

	/// <summary>
	/// Mirror of nqzxb: keeps the current encryptor and client secret, takes the new decryptor and
	/// server secret, and advances counters with qtesb.
	/// </summary>
	public nyoey ogbtx(nyoey current)
	{
		nyoey updated = wttsp(current);
		nyoey result = new sjnpa(updated.elucm, updated.gzpdw, current.nuwhp, updated.osylu, ugmod<iraqm>.jjkjs, ugmod<ulfla>.jjkjs, new zeyjx(current.ytsfo.lzzmd, current.ytsfo.reihw, updated.ytsfo.himie, current.ytsfo.fxrhr, current.ytsfo.auprc), current.mbseg, current.qulwf, default(nyoey), current.ujewd.qtesb(), default(cvgth<byte>?)).vobfu();
		current.jzdao();
		updated.soeco();
		return result;
	}

	/// <summary>
	/// Returns the application stage packed by iknhd. It throws unless the input is
	/// HandshakeWithAppSecretsEncryptor and dausp holds an Application stage.
	/// </summary>
	public nyoey cjpnf(nyoey handshakeSecretsWithAppSecretsEncryptor)
	{
		if (handshakeSecretsWithAppSecretsEncryptor == null)
		{
			throw new ArgumentNullException("handshakeSecretsWithAppSecretsEncryptor");
		}
		if (handshakeSecretsWithAppSecretsEncryptor.gzpdw != KeyScheduleType.HandshakeWithAppSecretsEncryptor || handshakeSecretsWithAppSecretsEncryptor.dausp.cngzg || handshakeSecretsWithAppSecretsEncryptor.dausp.sezgt().gzpdw != KeyScheduleType.Application)
		{
			throw new ArgumentException("handshakeSecretsWithAppSecretsEncryptor");
		}
		return handshakeSecretsWithAppSecretsEncryptor.dausp.sezgt();
	}

	public void Dispose()
	{
		if (!disposed)
		{
			disposed = true;
		}
	}

	/// <summary>
	/// Expands the current secret with label uhxgc and context cvgth&lt;byte&gt;.ikpqp to the hash
	/// length, so the next secret is as long as the last; NextServerTrafficSecret does the same for
	/// the server type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static vjfik NextClientTrafficSecret(vjfik secret, HashingAlgorithmId hashAlgorithm)
	{
		tpvms hashLength = puwjm.bwnlf(hashAlgorithm);
		return new vjfik(zwczk.aswjv(secret, lhhfk.uhxgc, new awygo(cvgth<byte>.ikpqp), (int)hashLength, hashAlgorithm), in hashLength);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static pinde NextServerTrafficSecret(pinde secret, HashingAlgorithmId hashAlgorithm)
	{
		tpvms hashLength = puwjm.bwnlf(hashAlgorithm);
		return new pinde(zwczk.aswjv(secret, lhhfk.uhxgc, new awygo(cvgth<byte>.ikpqp), (int)hashLength, hashAlgorithm), in hashLength);
	}

	private static void CheckArguments(nyoey lastKeyScheduleResult, cvxgi hashService)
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

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private nyoey DeriveTrafficSecrets(nyoey last, KeyScheduleType scheduleType, cvxgi hashService, StandardCipherSuite cipherSuite, vjwss baseSecret, gvall clientLabel, gvall serverLabel, cvgth<byte>? keyExchangeData = null)
	{
		tpvms hashLength = hashService.ukzvy;
		vjfik clientSecret = new vjfik(zwczk.sfjwd(baseSecret, clientLabel, hashService.swahu, hashService.whdxs), in hashLength);
		pinde serverSecret = new pinde(zwczk.sfjwd(baseSecret, serverLabel, hashService.swahu, hashService.whdxs), in hashLength);
		return CreateTrafficKeys(last, scheduleType, cipherSuite, baseSecret, clientSecret, serverSecret, keyExchangeData);
	}

	/// <summary>
	/// Key length comes from keyInfo.pumvs and IV length from ivInfo, both chosen per cipher suite,
	/// and the hash is the previous stage's. A client encrypts with the client key and IV and
	/// decrypts with the server's; a server does the reverse.
	/// </summary>
	private nyoey CreateTrafficKeys(nyoey last, KeyScheduleType scheduleType, StandardCipherSuite cipherSuite, vjwss baseSecret, vjfik clientSecret, pinde serverSecret, cvgth<byte>? keyExchangeData = null)
	{
		cpzca keyInfo = aeadTransformProvider.hmqdh(cipherSuite);
		HashingAlgorithmId hashAlgorithm = last.mbseg;
		vqqar clientKey = DeriveClientKey(clientSecret, keyInfo, hashAlgorithm);
		kbzij ivInfo = aeadTransformProvider.enmgv(cipherSuite);
		fziwt clientIv = DeriveClientIv(clientSecret, ivInfo, hashAlgorithm);
		tebig serverKey = DeriveServerKey(serverSecret, keyInfo, hashAlgorithm);
		ltbic serverIv = DeriveServerIv(serverSecret, ivInfo, hashAlgorithm);
		wotqy role = last.elucm;
		bool isClient = role == wotqy.eumdn;
		iraqm encryptor = (isClient ? CreateClientEncryptor(aeadTransformProvider, cipherSuite, clientKey, clientIv) : CreateServerEncryptor(aeadTransformProvider, cipherSuite, serverKey, serverIv));
		ulfla decryptor = (isClient ? CreateServerDecryptor(aeadTransformProvider, cipherSuite, serverKey, serverIv) : CreateClientDecryptor(aeadTransformProvider, cipherSuite, clientKey, clientIv));
		// In a HandshakeLimited stage, the client's encryptor and the server's decryptor go to the
		// deferred positions and jjkjs fills the active ones. For example, a client gets the
		// server decryptor as active and its own encryptor as deferred.
		bool deferEncryptor = isClient && scheduleType == KeyScheduleType.HandshakeLimited;
		bool deferDecryptor = !isClient && scheduleType == KeyScheduleType.HandshakeLimited;
		zeyjx secrets = last.ytsfo;
		// New base, client and server secrets replace the old ones while binder and resumption
		// secrets carry over; counters pass through cilhl with 0 for the first two values.
		return new sjnpa(role, scheduleType, deferEncryptor ? ugmod<iraqm>.jjkjs : geftq.xkswz(encryptor), deferDecryptor ? ugmod<ulfla>.jjkjs : geftq.xkswz(decryptor), deferEncryptor ? geftq.xkswz(encryptor) : ugmod<iraqm>.jjkjs, deferDecryptor ? geftq.xkswz(decryptor) : ugmod<ulfla>.jjkjs, new zeyjx(baseSecret, clientSecret, serverSecret, secrets.fxrhr, secrets.auprc), hashAlgorithm, cipherSuite, default(nyoey), last.ujewd.cilhl(new ulong?(0uL), new ulong?(0uL), default(ulong?)), keyExchangeData).vobfu();
	}

	/// <summary>
	/// Each Create* helper gets a transform for the key from the provider, then installs the
	/// matching IV with a direction-specific call before returning it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static ulfla CreateServerDecryptor(irjel provider, StandardCipherSuite cipherSuite, tebig key, ltbic iv)
	{
		ulfla decryptor = provider.mcmpe(cipherSuite, key);
		decryptor.ivlic(iv);
		return decryptor;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static ulfla CreateClientDecryptor(mpaok provider, StandardCipherSuite cipherSuite, vqqar key, fziwt iv)
	{
		ulfla decryptor = provider.gpihi(cipherSuite, key);
		decryptor.rpndy(iv);
		return decryptor;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static iraqm CreateServerEncryptor(qihhv provider, StandardCipherSuite cipherSuite, tebig key, ltbic iv)
	{
		iraqm encryptor = provider.lffyr(cipherSuite, key);
		encryptor.guzhf(iv);
		return encryptor;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static iraqm CreateClientEncryptor(ajtnw provider, StandardCipherSuite cipherSuite, vqqar key, fziwt iv)
	{
		iraqm encryptor = provider.znytn(cipherSuite, key);
		encryptor.qsdds(iv);
		return encryptor;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static ltbic DeriveServerIv(pinde secret, kbzij ivInfo, HashingAlgorithmId hashAlgorithm)
	{
		return new ltbic(DeriveIv(secret, hashAlgorithm, ivInfo), in ivInfo);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static fziwt DeriveClientIv(vjfik secret, kbzij ivInfo, HashingAlgorithmId hashAlgorithm)
	{
		return new fziwt(DeriveIv(secret, hashAlgorithm, ivInfo), in ivInfo);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static tebig DeriveServerKey(pinde secret, cpzca keyInfo, HashingAlgorithmId hashAlgorithm)
	{
		return new tebig(DeriveKey(secret, hashAlgorithm, keyInfo), in keyInfo);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private vqqar DeriveClientKey(vjfik secret, cpzca keyInfo, HashingAlgorithmId hashAlgorithm)
	{
		return new vqqar(DeriveKey(secret, hashAlgorithm, keyInfo), in keyInfo);
	}

	/// <summary>
	/// IV bytes are expanded from a traffic secret with label cxqwl to (int)ivInfo bytes; DeriveKey
	/// below uses label qngmx and keyInfo.pumvs bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static cvgth<byte> DeriveIv(jxzdd secret, HashingAlgorithmId hashAlgorithm, kbzij ivInfo)
	{
		return (cvgth<byte>)zwczk.aswjv(secret, lhhfk.cxqwl, new awygo(cvgth<byte>.ikpqp), (int)ivInfo, hashAlgorithm);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static cvgth<byte> DeriveKey(jxzdd secret, HashingAlgorithmId hashAlgorithm, cpzca keyInfo)
	{
		return (cvgth<byte>)zwczk.aswjv(secret, lhhfk.qngmx, new awygo(cvgth<byte>.ikpqp), keyInfo.pumvs, hashAlgorithm);
	}

	/// <summary>
	/// Salt for the next extract step, expanded from the previous base secret with label nwqjs over
	/// hash fdyuk; both handshake and master secret derivations use it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static vugsn DeriveSaltSecret(vjwss secret, cvxgi hashService)
	{
		return new vugsn(zwczk.sfjwd(secret, lhhfk.nwqjs, hashService.fdyuk, hashService.whdxs), hashService.ukzvy);
	}

	/// <summary>
	/// Used when no key share is present: a hash-length zero block is the input key, matching what
	/// vddwl uses for the master secret.
	/// </summary>
	private static jxzdd ExtractWithoutKeyShare(cvxgi hashService, vugsn salt)
	{
		return jnxxh.ocxfw(salt, new dsngo(puwjm.clkvc(hashService.whdxs)), (int)hashService.ukzvy, hashService.whdxs);
	}

	/// <summary>
	/// Gets a deriver for this role and key share and derives from keyShare.scfhi, using the salt
	/// bytes as the HMAC key. It returns any keyExchangeData the deriver reports, which
	/// DeriveTrafficSecrets then stores in the result. The using statement disposes the deriver
	/// once tpxuq returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private jxzdd ExtractWithKeyShare(wotqy role, cvxgi hashService, tnktn keyShare, vugsn salt, out cvgth<byte>? keyExchangeData)
	{
		using qllcl deriver = secretDeriverProvider.jwnkc(role, keyShare);
		return deriver.tpxuq(keyShare.scfhi, new KeyDerivationParameters
		{
			HashAlgorithm = hashService.whdxs,
			HmacKey = salt.nebdr.xgotk(),
			KeyDerivationFunction = HmacKeyDerivationFunction
		}, out keyExchangeData);
	}

	/// <summary>
	/// keyShare.kagvq selects the key-share extract; without it keyExchangeData stays null.
	/// Handshake traffic secrets use labels sbxvm and shyrs.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private nyoey DeriveHandshakeSecrets(nyoey lastKeyScheduleResult, cvxgi hashService, ugmod<tnktn> keyShare, fsmnz? namedGroup, StandardCipherSuite cipherSuite, KeyScheduleType scheduleType)
	{
		CheckArguments(lastKeyScheduleResult, hashService);
		vugsn salt = DeriveSaltSecret(lastKeyScheduleResult.ytsfo.lzzmd, hashService);
		wotqy role = lastKeyScheduleResult.elucm;
		cvgth<byte>? keyExchangeData = default(cvgth<byte>?);
		jxzdd extracted = (keyShare.kagvq ? ExtractWithKeyShare(role, hashService, keyShare.sezgt(), salt, out keyExchangeData) : ExtractWithoutKeyShare(hashService, salt));
		vjwss handshakeSecret = new vjwss(extracted, hashService.ukzvy);
		return DeriveTrafficSecrets(lastKeyScheduleResult, scheduleType, hashService, cipherSuite, handshakeSecret, lhhfk.sbxvm, lhhfk.shyrs, keyExchangeData);
	}
}
