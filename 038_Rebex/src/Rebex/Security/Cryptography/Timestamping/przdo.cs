/*
 * Builds, encodes, decodes and checks time-stamp requests, responses and tokens. A client makes a
 * TimestampRequest from a hash, or from a signer's signature value, and the request gets a fresh
 * nonce. A server turns that request plus TimestampSigningOptions into a signed TimestampToken,
 * then wraps it with TimestampResponse.Create or answers with CreateRejection. The request, the
 * response and the message imprint implement xhzls: rledk hands out the holder for each child
 * position or tag, and xshbp writes the fields back through qiytt. A decoded response is matched
 * against its request by GetError, which checks status, token version, nonce, policy and imprint.
 * It is then validated through the token's ValidateCore, which checks the signed data, the hash
 * and each signer's certificates.
 */
using ucegz = Rebex.Security.Certificates.CertificateCollection;
using System;
using przdo;


namespace Rebex.Security.Cryptography.Timestamping
{
	/// <summary>
	/// Settings read by TimestampToken.Create: the signer, the signature hash algorithm,
	/// compatibility mode and the flag word that goes to the signed data.
	/// </summary>
	public class TimestampSigningOptions
	{
		/// <summary>
		/// Bit set handed to the signed data by TimestampToken.Create, with uiuxi.hkiwd added
		/// there; this class sets only the fdoys bit.
		/// </summary>
		private uiuxi flags;
		private bool compatibilityMode;
		private oclel signer;
		private Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;
		internal uiuxi Flags
		{
			get
			{
				return this.flags;
			}
		}

		public bool SkipCertificateCheck
		{
			get
			{
				return (this.flags & uiuxi.fdoys) == uiuxi.fdoys;
			}
			set
			{
				if (value)
				{
					this.flags = (this.flags | uiuxi.fdoys);
					return;
				}
				this.flags = (uiuxi)0L;
			}
		}

		public bool CompatibilityMode
		{
			get
			{
				return this.compatibilityMode;
			}
			set
			{
				this.compatibilityMode = value;
			}
		}

		public oclel Signer
		{
			get
			{
				return this.signer;
			}
			set
			{
				this.signer = value;
			}
		}

		public Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm
		{
			get
			{
				return this.hashAlgorithm;
			}
			set
			{
				this.hashAlgorithm = value;
			}
		}

		/// <summary>
		/// A null certificate leaves Signer null, which TimestampToken.Create rejects with
		/// ArgumentException; otherwise the signer comes from oclel.yndkr. SHA-256 is the default
		/// signature hash.
		/// </summary>
		public TimestampSigningOptions(vvfjp certificate = null, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256)
		{
			this.Signer = ((certificate == null) ? null : oclel.yndkr(certificate));
			this.HashAlgorithm = hashAlgorithm;
		}

		public TimestampSigningOptions(oclel signer, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256)
		{
			this.Signer = signer;
			this.HashAlgorithm = hashAlgorithm;
		}
	}
}
namespace Rebex.Security.Cryptography.Timestamping
{
	/// <summary>
	/// Pairs a hash algorithm identifier with hash bytes; both fields always hold objects, and
	/// these are empty holders when the imprint is built for decoding.
	/// </summary>
	public class MessageImprint : xhzls
	{
		private ltose hashAlgorithmIdentifier;
		private iwlcz hashedMessage;
		public ltose HashAlgorithmIdentifier
		{
			get
			{
				return this.hashAlgorithmIdentifier;
			}
		}

		public Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm
		{
			get
			{
				return this.hashAlgorithmIdentifier.qltju(true);
			}
		}

		/// <summary>
		/// Returns the stored array itself, for internal comparisons; public callers use
		/// GetHashedMessage, which hands out a copy so the imprint cannot be changed from outside.
		/// </summary>
		internal byte[] HashedMessage
		{
			get
			{
				return this.hashedMessage.ihtaf;
			}
		}

		public byte[] GetHashedMessage()
		{
			return (byte[])this.hashedMessage.ihtaf.Clone();
		}

		internal MessageImprint()
		{
			this.hashAlgorithmIdentifier = new ltose();
			this.hashedMessage = new iwlcz();
		}

		/// <summary>
		/// Throws ArgumentNullException for a null hash, and throws the khwxb.sirmd exception when
		/// ltose.kpeeu yields no identifier for the algorithm.
		/// </summary>
		internal MessageImprint(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] hash)
		{
			if (hash == null)
			{
				throw new ArgumentNullException(bg.ck(32400));
			}
			this.hashAlgorithmIdentifier = ltose.kpeeu(hashAlgorithm, false);
			bool flag = this.hashAlgorithmIdentifier == null;
			if (flag)
			{
				throw khwxb.sirmd(bg.ck(7699), hashAlgorithm, bg.ck(6355));
			}
			this.hashedMessage = new iwlcz(hash, true);
		}

		/// <summary>
		/// Passes the incoming tag to fcgca.jkthr along with ydwri.ghauf; TimestampRequest and
		/// TimestampResponse open with the same call.
		/// </summary>
		void xhzls.egoam(ydwri tag, bool isConstructed, int length)
		{
			fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
		}

		/// <summary>
		/// Child 0 is the algorithm identifier and child 1 the hash; any further child yields null.
		/// </summary>
		xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
		{
			switch (index)
			{
			case 0:
				return this.hashAlgorithmIdentifier;
			case 1:
				return this.hashedMessage;
			default:
				return null;
			}
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
		}

		/// <summary>
		/// Writes the two children in the same order rledk expects them when reading.
		/// </summary>
		void xhzls.xshbp(qiytt writer)
		{
			xhzls[] items = new xhzls[]
			{
				this.hashAlgorithmIdentifier,
				this.hashedMessage
			};
			writer.upmga(items);
		}
	}
}
namespace Rebex.Security.Cryptography.Timestamping
{
	/// <summary>
	/// Public constructors always fill version 1, the imprint, a nonce and the certificate flag;
	/// the private one leaves the optional fields null until decoding meets them.
	/// </summary>
	public class TimestampRequest : xhzls
	{
		/// <summary>
		/// Tag value that picks out the nonce among the optional children in rledk.
		/// </summary>
		private const int IntegerTag = 2;

		private henaf version;
		private MessageImprint messageImprint;
		private gqlkt policy;
		private henaf nonce;
		private fwwts certificateRequested;
		private ueepd extensions;
		public int Version
		{
			get
			{
				return this.version.xdkqd();
			}
		}

		public MessageImprint MessageImprint
		{
			get
			{
				return this.messageImprint;
			}
		}

		/// <summary>
		/// Null when the request carries no policy.
		/// </summary>
		public dyuiq Policy
		{
			get
			{
				bool flag = this.policy != null;
				dyuiq result;
				if (flag)
				{
					result = this.policy.exzla;
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		/// <summary>
		/// Internal access without a copy, used by GetError and TimestampToken.Create; GetNonce
		/// returns a copy instead.
		/// </summary>
		internal byte[] Nonce
		{
			get
			{
				bool flag = this.nonce != null;
				byte[] result;
				if (flag)
				{
					result = this.nonce.ihtaf;
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		public byte[] GetNonce()
		{
			bool flag = this.nonce != null;
			byte[] result;
			if (flag)
			{
				result = (byte[])this.nonce.ihtaf.Clone();
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// False both when the field is absent and when its value is false.
		/// </summary>
		public bool CertificateRequested
		{
			get
			{
				return this.certificateRequested != null && this.certificateRequested.ybvfu();
			}
		}

		public TimestampRequest(byte[] hash, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, string policy = null, bool requestCertificate = true)
		{
			this.version = new henaf(1);
			this.messageImprint = new MessageImprint(hashAlgorithm, hash);
			// Eight bytes from nlgdm.gpdqm become the nonce; the next lines adjust the first byte
			// of the array read back through ihtaf.
			this.nonce = new henaf(nlgdm.gpdqm(8));
			byte[] nonceBytes = this.nonce.ihtaf;
			// Clearing bit 7 and setting bit 0 puts the first byte in 1..127. For example, 0xF0
			// becomes 0x71. Read as a signed big-endian integer, the nonce is then positive and
			// has no leading zero byte.
			nonceBytes[0] &= 127;
			nonceBytes[0] |= 1;
			// The certificate flag is stored even when false, so xshbp always writes it for
			// requests built here.
			this.certificateRequested = new fwwts(requestCertificate);
			bool flag = policy != null;
			if (flag)
			{
				this.policy = new gqlkt(policy);
			}
		}

		/// <summary>
		/// Before the main constructor runs, HashSignature hashes the signer's gzdgd value with the
		/// chosen algorithm. TimestampResponse.ValidateSignature later hashes the same gzdgd value
		/// to check the token.
		/// </summary>
		public TimestampRequest(ognws signerInfo, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, string policy = null, bool requestCertificate = true) : this(TimestampRequest.HashSignature(signerInfo, hashAlgorithm), hashAlgorithm, policy, requestCertificate)
		{
		}

		/// <summary>
		/// Throws ArgumentNullException for a null signer, and InvalidOperationException when the
		/// signer has no signature value.
		/// </summary>
		private static byte[] HashSignature(ognws signerInfo, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
		{
			bool flag = signerInfo == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(50684));
			}
			byte[] signature = signerInfo.gzdgd;
			bool flag2 = signature == null;
			if (flag2)
			{
				throw new InvalidOperationException(bg.ck(50051));
			}
			return kudfu.avtsp(hashAlgorithm, signature);
		}

		private TimestampRequest()
		{
			this.version = new henaf();
			this.messageImprint = new MessageImprint();
		}

		/// <summary>
		/// Fills a blank request from the whole byte array through fcgca.bktbh.
		/// </summary>
		public static TimestampRequest Decode(byte[] data)
		{
			TimestampRequest request = new TimestampRequest();
			fcgca.bktbh(request, data);
			return request;
		}

		/// <summary>
		/// Streams input into an fcgca decoder bound to a blank request; the request is returned
		/// after the using block has disposed the decoder.
		/// </summary>
		public static TimestampRequest Load(System.IO.Stream input)
		{
			TimestampRequest request = new TimestampRequest();
			using (fcgca decoder = new fcgca(request))
			{
				input.CopyTo(decoder);
			}
			return request;
		}

		/// <summary>
		/// Throws ArgumentNullException for a null stream, then writes with gwvif and calls gwniw
		/// on the writer.
		/// </summary>
		public void Save(System.IO.Stream output)
		{
			bool flag = output == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(24012));
			}
			qiytt writer = new qiytt(output);
			writer.gwvif(this);
			writer.gwniw();
		}

		public byte[] Encode()
		{
			return qiytt.dznqq(this);
		}

		void xhzls.egoam(ydwri tag, bool isConstructed, int length)
		{
			fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
		}

		/// <summary>
		/// Positions 0 and 1 are the fixed version and imprint. Later children are told apart by
		/// tag, because xshbp omits absent optional fields and their positions shift. An existing
		/// holder is reused; otherwise a new one is created.
		/// </summary>
		xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
		{
			switch (index)
			{
			case 0:
				return this.version;
			case 1:
				return this.messageImprint;
			// Index 65536 yields a fresh extensions holder wrapped in hvhvh with 0 and
			// ydwri.ghauf, the same wrapper that xshbp writes.
			case 65536:
				this.extensions = new ueepd();
				return new hvhvh(this.extensions, 0, ydwri.ghauf);
			}
			if ((int)tag == IntegerTag)
			{
				return this.nonce ?? (this.nonce = new henaf());
			}
			if (tag == ydwri.thlwc)
			{
				return this.policy ?? (this.policy = new gqlkt());
			}
			if (tag == ydwri.yaawx)
			{
				return this.certificateRequested ?? (this.certificateRequested = new fwwts());
			}
			return null;
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
		}

		/// <summary>
		/// Field order is fixed: version, imprint, then policy, nonce, certificate flag and
		/// extensions, each only when present. The list is written between writer.dkvkm and
		/// writer.rntko.
		/// </summary>
		void xhzls.xshbp(qiytt writer)
		{
			System.Collections.Generic.List<xhzls> list = new System.Collections.Generic.List<xhzls>();
			list.Add(this.version);
			list.Add(this.messageImprint);
			bool flag2 = this.policy != null;
			if (flag2)
			{
				list.Add(this.policy);
			}
			bool flag3 = this.nonce != null;
			if (flag3)
			{
				list.Add(this.nonce);
			}
			bool flag4 = this.certificateRequested != null;
			if (flag4)
			{
				list.Add(this.certificateRequested);
			}
			bool flag5 = this.extensions != null;
			if (flag5)
			{
				list.Add(new hvhvh(this.extensions, 0, ydwri.ghauf));
			}
			writer.dkvkm();
			writer.qknqc(list);
			writer.rntko();
		}
	}
}
namespace Rebex.Security.Cryptography.Timestamping
{
	/// <summary>
	/// Holds a status and, when one was granted, the encoded token; after decoding, the token
	/// object is parsed from those bytes.
	/// </summary>
	public class TimestampResponse : xhzls
	{
		/// <summary>
		/// Status codes that GetError treats specially: 0 and 1 always pass, and 4 passes only when
		/// a token exists.
		/// </summary>
		private const int StatusGranted = 0;
		private const int StatusGrantedWithModifications = 1;
		private const int StatusRevocationWarning = 4;

		private noufc statusInfo;
		/// <summary>
		/// tokenData carries the encoded token; token is the parsed form, set in qqtyr.
		/// </summary>
		private mklxp tokenData;
		private TimestampToken token;
		internal noufc StatusInfo
		{
			get
			{
				return this.statusInfo;
			}
		}

		public ozwbw Status
		{
			get
			{
				return this.statusInfo.mhqwr;
			}
		}

		public string StatusText
		{
			get
			{
				return this.statusInfo.gkmtf;
			}
		}

		public TimestampToken Token
		{
			get
			{
				return this.token;
			}
		}

		public cnoqi TokenInfo
		{
			get
			{
				bool flag = this.token != null;
				cnoqi result;
				if (flag)
				{
					result = this.token.Info;
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		/// <summary>
		/// Keeps only the encoded token in tokenData, which is what xshbp writes.
		/// </summary>
		private TimestampResponse(noufc statusInfo, TimestampToken token)
		{
			this.statusInfo = statusInfo;
			bool flag = token != null;
			if (flag)
			{
				this.tokenData = new mklxp(token.Encode());
			}
		}

		/// <summary>
		/// statusInfo is created up front because rledk returns it as child 0; tokenData stays null
		/// until a second child is asked for.
		/// </summary>
		private TimestampResponse()
		{
			this.statusInfo = new noufc();
		}

		public static TimestampResponse Decode(byte[] data)
		{
			TimestampResponse response = new TimestampResponse();
			fcgca.bktbh(response, data);
			return response;
		}

		public static TimestampResponse Load(System.IO.Stream input)
		{
			TimestampResponse response = new TimestampResponse();
			using (fcgca decoder = new fcgca(response))
			{
				input.CopyTo(decoder);
			}
			return response;
		}

		/// <summary>
		/// Throws ArgumentNullException for a null token; otherwise the status is ozwbw.rsfna with
		/// no text.
		/// </summary>
		public static TimestampResponse Create(TimestampToken token)
		{
			bool flag = token == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(50092), bg.ck(49238));
			}
			return new TimestampResponse(new noufc(ozwbw.rsfna, null), token);
		}

		/// <summary>
		/// Builds a response with status ozwbw.tdovc, the given text and no token.
		/// </summary>
		public static TimestampResponse CreateRejection(string statusText)
		{
			return new TimestampResponse(new noufc(ozwbw.tdovc, statusText), null);
		}

		public void Save(System.IO.Stream output)
		{
			bool flag = output == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(24012));
			}
			qiytt writer = new qiytt(output);
			writer.gwvif(this);
			writer.gwniw();
		}

		public byte[] Encode()
		{
			return qiytt.dznqq(this);
		}

		void xhzls.egoam(ydwri tag, bool isConstructed, int length)
		{
			fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
		}

		xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
		{
			switch (index)
			{
			case 0:
				return this.statusInfo;
			case 1:
				// The token child is optional, so its holder is created only when it is asked for.
				return this.tokenData ?? (this.tokenData = new mklxp());
			default:
				return null;
			}
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Parses tokenData into token when it holds bytes. The TimestampToken constructor throws
		/// CryptographicException when its content type checks fail.
		/// </summary>
		void xhzls.qqtyr()
		{
			bool flag2 = this.tokenData == null || this.tokenData.jkawh == null;
			if (!flag2)
			{
				this.token = new TimestampToken(this.tokenData.jkawh);
			}
		}

		/// <summary>
		/// Writes the status first, then the token only when tokenData holds bytes, so a rejection
		/// encodes as the status alone.
		/// </summary>
		void xhzls.xshbp(qiytt writer)
		{
			System.Collections.Generic.List<xhzls> list = new System.Collections.Generic.List<xhzls>();
			list.Add(this.statusInfo);
			bool flag2 = this.tokenData != null;
			if (flag2)
			{
				bool flag3 = this.tokenData.jkawh != null;
				if (flag3)
				{
					list.Add(this.tokenData);
				}
			}
			writer.dkvkm();
			writer.qknqc(list);
			writer.rntko();
		}

		/// <summary>
		/// Checks the response against the request with GetError. Any mismatch returns a result
		/// with tieyg.ytvmb instead of throwing; otherwise the request's hash is checked against
		/// the token.
		/// </summary>
		public yeubt ValidateRequest(TimestampRequest request, bool skipCertificateChecks = false, hkqkm validationFlags = hkqkm.fxsut, vbnqk validationOptions = vbnqk.ltzwt)
		{
			bool flag = request == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(11840), bg.ck(49238));
			}
			string text = this.GetError(request);
			bool flag2 = text != null;
			if (flag2)
			{
				return new yeubt(tieyg.ytvmb);
			}
			return this.token.ValidateHash(request.MessageImprint.HashedMessage, skipCertificateChecks, validationFlags, validationOptions);
		}

		/// <summary>
		/// Throws for a null signer or one without a signature value. Otherwise token.ValidateData
		/// hashes gzdgd with the token's algorithm, matching what the request constructor taking
		/// ognws hashed.
		/// </summary>
		public yeubt ValidateSignature(ognws signerInfo, bool skipCertificateChecks = false, hkqkm validationFlags = hkqkm.fxsut, vbnqk validationOptions = vbnqk.ltzwt)
		{
			bool flag = signerInfo == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(32405), bg.ck(49238));
			}
			bool flag2 = signerInfo.gzdgd == null;
			if (flag2)
			{
				throw new ArgumentException(bg.ck(49224), bg.ck(32405));
			}
			bool flag3 = !this.HasValidToken();
			if (flag3)
			{
				return new yeubt(tieyg.ytvmb);
			}
			return this.token.ValidateData(signerInfo.gzdgd, skipCertificateChecks, validationFlags, validationOptions);
		}

		public yeubt ValidateData(byte[] data, bool skipCertificateChecks = false, hkqkm validationFlags = hkqkm.fxsut, vbnqk validationOptions = vbnqk.ltzwt)
		{
			bool flag = data == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(32387), bg.ck(49238));
			}
			bool flag2 = !this.HasValidToken();
			if (flag2)
			{
				return new yeubt(tieyg.ytvmb);
			}
			return this.token.ValidateData(data, skipCertificateChecks, validationFlags, validationOptions);
		}

		public yeubt ValidateHash(byte[] hash, bool skipCertificateChecks = false, hkqkm validationFlags = hkqkm.fxsut, vbnqk validationOptions = vbnqk.ltzwt)
		{
			bool flag = hash == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(32400), bg.ck(49238));
			}
			bool flag2 = !this.HasValidToken();
			if (flag2)
			{
				return new yeubt(tieyg.ytvmb);
			}
			return this.token.ValidateHash(hash, skipCertificateChecks, validationFlags, validationOptions);
		}

		/// <summary>
		/// Checks status, token presence and version, then the token's signature and certificates
		/// without comparing any hash.
		/// </summary>
		public yeubt Validate(bool skipCertificateChecks = false, hkqkm validationFlags = hkqkm.fxsut, vbnqk validationOptions = vbnqk.ltzwt)
		{
			bool flag = !this.HasValidToken();
			if (flag)
			{
				return new yeubt(tieyg.ytvmb);
			}
			return this.token.Validate(skipCertificateChecks, validationFlags, validationOptions);
		}

		/// <summary>
		/// Throwing counterpart of ValidateRequest: raises CryptographicException carrying the
		/// GetError text.
		/// </summary>
		internal void EnsureMatches(TimestampRequest request)
		{
			string text = this.GetError(request);
			bool flag2 = text != null;
			if (flag2)
			{
				throw new System.Security.Cryptography.CryptographicException(text);
			}
		}

		/// <summary>
		/// Passing null skips the request-specific checks, leaving only status, token, token info
		/// and version.
		/// </summary>
		private bool HasValidToken()
		{
			return this.GetError(null) == null;
		}

		/// <summary>
		/// Returns the first failing check's message, or null. Status 4 with a token passes the
		/// status test, status 4 without one fails it, and status 2 always fails. With a request,
		/// the nonce is compared only when the request has one, and the policy only when the
		/// request names one. The hash bytes and algorithm identifier are always compared, and both
		/// mismatches give the same message.
		/// </summary>
		private string GetError(TimestampRequest request)
		{
			int status = (int)this.StatusInfo.mhqwr;
			bool accepted;
			if (status == StatusGranted || status == StatusGrantedWithModifications)
			{
				accepted = true;
			}
			else if (status == StatusRevocationWarning)
			{
				accepted = (this.Token != null);
			}
			else
			{
				accepted = false;
			}
			if (!accepted)
			{
				return roihn.ihwnc(bg.ck(49249), this.StatusInfo.ToString());
			}
			bool flag4 = this.Token == null;
			if (flag4)
			{
				return bg.ck(49166);
			}
			bool flag5 = this.TokenInfo == null;
			if (flag5)
			{
				return bg.ck(49368);
			}
			// Only token info version 1 is accepted.
			bool flag6 = this.TokenInfo.fixia != 1;
			if (flag6)
			{
				return roihn.ihwnc(bg.ck(49390), this.TokenInfo.fixia);
			}
			bool flag7 = request != null;
			if (flag7)
			{
				bool flag8 = request.Nonce != null;
				if (flag8)
				{
					bool flag9 = this.TokenInfo.qwjjp == null;
					if (flag9)
					{
						return bg.ck(49334);
					}
					bool flag10 = !mzwzo.baoea(request.Nonce, this.TokenInfo.qwjjp);
					if (flag10)
					{
						return bg.ck(49499);
					}
				}
				bool flag11 = request.Policy != null && request.Policy.coxkm != this.TokenInfo.bsprx.coxkm;
				if (flag11)
				{
					return bg.ck(49507);
				}
				bool flag12 = !mzwzo.baoea(request.MessageImprint.HashedMessage, this.TokenInfo.tkxkh.HashedMessage);
				if (flag12)
				{
					return bg.ck(49416);
				}
				bool flag13 = request.MessageImprint.HashAlgorithmIdentifier.ojvdn.coxkm != this.TokenInfo.tkxkh.HashAlgorithmIdentifier.ojvdn.coxkm;
				if (flag13)
				{
					return bg.ck(49416);
				}
			}
			return null;
		}
	}
}
namespace Rebex.Security.Cryptography.Timestamping
{
	/// <summary>
	/// Wraps signed data whose content is token info. Tokens parsed from bytes keep those bytes in
	/// rawData, so Save and Encode reproduce them unchanged; created tokens are encoded from
	/// signedData.
	/// </summary>
	public class TimestampToken
	{
		/// <summary>
		/// When decoding, this content type string is compared, ignoring case, against both the
		/// outer and the inner content type.
		/// </summary>
		private static readonly dyuiq TstInfoContentType = new dyuiq(bg.ck(49625));
		private static readonly dyuiq SigningCertificateAttribute = new dyuiq(bg.ck(53009));
		private mklxp rawData;
		private mshsv signedData;
		private cnoqi info;
		public cnoqi Info
		{
			get
			{
				return this.info;
			}
		}

		public nvtyi SignatureSettings
		{
			get
			{
				return this.signedData.pbofl;
			}
			set
			{
				this.signedData.pbofl = value;
			}
		}

		public ucegz Certificates
		{
			get
			{
				return this.signedData.cpvvl;
			}
		}

		public nhazb SignerInfos
		{
			get
			{
				return this.signedData.faoxj;
			}
		}

		public jgicb CertificateInclusion
		{
			get
			{
				return this.signedData.clvqz;
			}
			set
			{
				this.signedData.clvqz = value;
			}
		}

		private TimestampToken(mshsv signedData, cnoqi info)
		{
			this.signedData = signedData;
			this.info = info;
		}

		/// <summary>
		/// ajzts and clvqz are set before yzygu parses the data. Decoding throws
		/// CryptographicException when the outer type does not match, when cwvdc is missing, or
		/// when cwvdc's own type does not match; only after these checks is info parsed.
		/// </summary>
		internal TimestampToken(byte[] data)
		{
			this.rawData = new mklxp(data);
			this.signedData = new mshsv();
			this.signedData.ajzts = true;
			this.signedData.clvqz = jgicb.nquzg;
			this.signedData.yzygu(data);
			bool flag = !this.signedData.fnnwq.coxkm.Equals(bg.ck(49625), System.StringComparison.OrdinalIgnoreCase);
			if (flag)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(49655));
			}
			bool flag2 = this.signedData.cwvdc == null;
			if (flag2)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(49646));
			}
			bool flag3 = !this.signedData.cwvdc.xygmt.coxkm.Equals(bg.ck(49625), System.StringComparison.OrdinalIgnoreCase);
			if (flag3)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(49550));
			}
			this.info = new cnoqi(this.signedData.cwvdc.zagvb());
		}

		/// <summary>
		/// Throws ArgumentNullException for a null request or certificate, then delegates with
		/// SHA-256 options.
		/// </summary>
		public static TimestampToken Create(TimestampRequest request, vvfjp certificate)
		{
			bool flag = request == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(11840));
			}
			bool flag2 = certificate == null;
			if (flag2)
			{
				throw new ArgumentNullException(bg.ck(9864));
			}
			return TimestampToken.Create(request, new TimestampSigningOptions(certificate, Rebex.Security.Cryptography.HashingAlgorithmId.SHA256));
		}

		/// <summary>
		/// Requires a signer that has a certificate. Unless SkipCertificateCheck is set, the
		/// certificate goes through CheckSigningCertificate, and a failure throws dacgo with the
		/// reason appended.
		/// </summary>
		public static TimestampToken Create(TimestampRequest request, TimestampSigningOptions options)
		{
			bool flag = request == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(11840));
			}
			bool flag2 = options == null;
			if (flag2)
			{
				throw new ArgumentNullException(bg.ck(52820));
			}
			oclel signer = options.Signer;
			bool flag3 = signer == null;
			if (flag3)
			{
				throw new ArgumentException(bg.ck(52828), bg.ck(52820));
			}
			vvfjp certificate = signer.ahoxv;
			bool flag4 = certificate == null;
			if (flag4)
			{
				throw new ArgumentException(bg.ck(52828), bg.ck(52820));
			}
			bool flag5 = !options.SkipCertificateCheck;
			if (flag5)
			{
				string text = TimestampToken.CheckSigningCertificate(certificate);
				bool flag6 = text != null;
				if (flag6)
				{
					throw new dacgo(bg.ck(52863) + text);
				}
			}
			// The same local-clock instant goes into the token info and into the signer's dyrry
			// value.
			DateTime now = DateTime.Now;
			// The token info copies the request's policy, imprint and nonce, so GetError's
			// comparisons against that request succeed. Sixteen bytes from a new Guid and
			// certificate.yxket() fill other fields.
			cnoqi info = new cnoqi(request.Policy, request.MessageImprint, System.Guid.NewGuid().ToByteArray(), now, request.Nonce, certificate.yxket(), false);
			inpam parameters = new inpam
			{
				fwbmw = Rebex.Security.Cryptography.SignatureFormat.Pkcs,
				dogbm = options.HashAlgorithm,
				ittvk = options.CompatibilityMode
			};
			ognws signerInfo = new ognws(signer, parameters, wtroi.kexfn);
			// The signer carries an attribute holding the echty encoding of the signing
			// certificate.
			signerInfo.zxhnh.Add(new vneac(TimestampToken.SigningCertificateAttribute, new byte[][]
			{
				new echty(certificate).xodyv()
			}));
			signerInfo.dyrry = new DateTime?(now);
			mshsv signedData = new mshsv(new ktqdy(TimestampToken.TstInfoContentType, info.nfhoq()))
			{
				tbpkv = options.CompatibilityMode,
				faoxj = 
				{
					signerInfo
				}
			};
			// The option flags always gain uiuxi.hkiwd before gzlpt receives them.
			signedData.gzlpt(options.Flags | uiuxi.hkiwd);
			// Certificates are included with jgicb.nquzg only when the request asked for them;
			// otherwise jykwh is used.
			signedData.clvqz = (request.CertificateRequested ? jgicb.nquzg : jgicb.jykwh);
			signedData.ajzts = true;
			return new TimestampToken(signedData, info);
		}

		public static TimestampToken Decode(byte[] data)
		{
			return new TimestampToken(data);
		}

		public void Save(System.IO.Stream output)
		{
			bool flag = output == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(24012));
			}
			// Writes the decoded bytes as they are when present; created tokens have no rawData
			// and are written through signedData.auxts.
			bool flag2 = this.rawData != null && this.rawData.jkawh != null && this.rawData.jkawh.Length != 0;
			if (flag2)
			{
				output.Write(this.rawData.jkawh, 0, this.rawData.jkawh.Length);
			}
			else
			{
				this.signedData.auxts(output);
			}
		}

		public byte[] Encode()
		{
			bool flag = this.rawData != null && this.rawData.jkawh != null && this.rawData.jkawh.Length != 0;
			byte[] result;
			if (flag)
			{
				result = (byte[])this.rawData.jkawh.Clone();
			}
			else
			{
				result = this.signedData.yvqpj();
			}
			return result;
		}

		/// <summary>
		/// Hashes the data with the algorithm named in the token's imprint, then checks it the same
		/// way ValidateHash does.
		/// </summary>
		public yeubt ValidateData(byte[] data, bool skipCertificateChecks = false, hkqkm validationFlags = hkqkm.fxsut, vbnqk validationOptions = vbnqk.ltzwt)
		{
			if (data == null)
			{
				throw new ArgumentNullException(bg.ck(32387), bg.ck(49238));
			}
			byte[] hash = kudfu.avtsp(this.Info.tkxkh.HashAlgorithm, data);
			return this.ValidateCore(hash, skipCertificateChecks, validationFlags, validationOptions);
		}

		public yeubt ValidateHash(byte[] hash, bool skipCertificateChecks = false, hkqkm validationFlags = hkqkm.fxsut, vbnqk validationOptions = vbnqk.ltzwt)
		{
			bool flag = hash == null;
			if (flag)
			{
				throw new ArgumentNullException(bg.ck(32400), bg.ck(49238));
			}
			return this.ValidateCore(hash, skipCertificateChecks, validationFlags, validationOptions);
		}

		/// <summary>
		/// Checks the signature and certificates only; no hash is compared.
		/// </summary>
		public yeubt Validate(bool skipCertificateChecks = false, hkqkm validationFlags = hkqkm.fxsut, vbnqk validationOptions = vbnqk.ltzwt)
		{
			return this.ValidateCore(null, skipCertificateChecks, validationFlags, validationOptions);
		}

		/// <summary>
		/// Starts with the signed-data check from zrnxs, then adds the hash comparison and the
		/// per-signer certificate checks to the same result.
		/// </summary>
		private yeubt ValidateCore(byte[] hash, bool skipCertificateChecks, hkqkm validationFlags, vbnqk validationOptions)
		{
			// hkqkm.omeon is always ORed into the flags given to zrnxs, while skipTime below reads
			// the caller's flags. So the per-certificate check against info.noszk still runs
			// unless the caller set omeon.
			yeubt result = this.signedData.zrnxs(skipCertificateChecks, validationFlags | hkqkm.omeon, validationOptions);
			bool flag2 = hash != null;
			if (flag2)
			{
				// A hash mismatch adds tieyg.ytvmb through ihnjl, but the certificate checks still
				// run.
				bool flag3 = !mzwzo.baoea(hash, this.info.tkxkh.HashedMessage);
				if (flag3)
				{
					result.ihnjl(tieyg.ytvmb);
				}
			}
			if (skipCertificateChecks)
			{
				return result;
			}
			bool skipUsage = (validationFlags & hkqkm.jmyds) != 0;
			bool skipTime = (validationFlags & hkqkm.omeon) != 0;
			if (skipTime && skipUsage)
			{
				return result;
			}
			using (System.Collections.Generic.IEnumerator<ognws> enumerator = this.signedData.faoxj.ngktd())
			{
				while (enumerator.MoveNext())
				{
					ognws current = enumerator.Current;
					// Applies the same usage rules as token creation to each signer's dkgwg
					// certificate, adding WrongUsage on failure.
					bool flag8 = !skipUsage && current.dkgwg != null;
					if (flag8)
					{
						string text = TimestampToken.CheckSigningCertificate(current.dkgwg);
						bool flag9 = text != null;
						if (flag9)
						{
							result.lwhhi(Rebex.Security.Certificates.ValidationStatus.WrongUsage);
						}
					}
					// Every certificate in gwicr must pass yvpfk for the token's noszk value;
					// otherwise TimeNotValid is added, and one failure is enough.
					bool flag10 = !skipTime && current.gwicr != null;
					if (flag10)
					{
						vvfjp[] certificates = current.gwicr;
						for (int i = 0; i < certificates.Length; i++)
						{
							vvfjp certificate = certificates[i];
							bool flag11 = !certificate.yvpfk(this.info.noszk);
							if (flag11)
							{
								result.lwhhi(Rebex.Security.Certificates.ValidationStatus.TimeNotValid);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns null when the certificate passes, else the text for the first rule it breaks.
		/// The rules, in order: bit 128 of ccogw is set, the extension found by mfxzq exists, its
		/// kdwyw is true, and bdzpt lists the expected entry.
		/// </summary>
		private static string CheckSigningCertificate(vvfjp certificate)
		{
			bool flag = ((int)certificate.ccogw() & 128) == 0;
			string result;
			if (flag)
			{
				result = bg.ck(52742);
			}
			else
			{
				dllyv extension = certificate.mfxzq(bg.ck(29060));
				bool flag2 = extension == null;
				if (flag2)
				{
					result = bg.ck(52783);
				}
				else
				{
					bool flag3 = !extension.kdwyw;
					if (flag3)
					{
						result = bg.ck(52977);
					}
					else
					{
						string[] array = certificate.bdzpt();
						bool flag4 = array == null || Array.IndexOf<string>(array, bg.ck(8885)) < 0;
						if (flag4)
						{
							result = bg.ck(52864);
						}
						else
						{
							result = null;
						}
					}
				}
			}
			return result;
		}
	}
}
