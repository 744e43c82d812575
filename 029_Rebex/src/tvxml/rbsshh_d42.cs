using System;
using System.Collections.Generic;
using System.IO;
using Rebex.Net;

namespace tvxml {

	/// <summary>
	/// Represents a SHA-256 server fingerprint in a form of unpadded Base-64-encoded string.
	/// </summary>
	public class thmba {
		readonly byte[] hostKey;

		thmba(byte[] key) {
			// The caller's array is kept without a copy, so changing it afterwards changes every
			// fingerprint.
			hostKey = key;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="thmba"/> class with the specified server host key.
		/// </summary>
		/// <param name="key">The server host key (blob).</param>
		public static thmba civkl(byte[] key) {
			if (key == null)
				throw new ArgumentNullException(nameof(key));

			return new thmba(key);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="thmba"/> class with the specified Base-64 encoded server host key.
		/// </summary>
		/// <param name="encodedKey">The base64 encoded server host key.</param>
		public static thmba dxzze(string encodedKey) {
			if (encodedKey == null)
				throw new ArgumentNullException(nameof(encodedKey));

			byte[] key;
			try {
				key = Convert.FromBase64String(encodedKey);
			} catch (FormatException) {
				throw new ArgumentException("Invalid Base-64 encoding.", nameof(encodedKey));
			}

			return new thmba(key);
		}

		/// <summary>Returns a value computed from the instance.</summary>
		/// <returns>The computed byte array.</returns>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("ToArray() method has been deprecated. Use ToArray(SignatureHashAlgorithm) instead.", false), System.ComponentModel.Browsable(false)]
		public byte[] gxhxp() {
			return emdym(Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256);
		}

		/// <summary>
		/// Returns the fingerprint string of the key.
		/// </summary>
		/// <returns>SHA-256 fingerprint of the key in a form of unpadded Base-64-encoded string.</returns>
		public override string ToString() {
			return zccro(Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256, true);
		}

		/// <summary>Returns a value computed from the instance.</summary>
		/// <param name="algorithm">The algorithm.</param>
		/// <returns>The computed byte array.</returns>
		public byte[] emdym(Rebex.Security.Certificates.SignatureHashAlgorithm algorithm) {
			Rebex.Security.Cryptography.HashingAlgorithmId hashing = algorithm switch {
				Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512 => Rebex.Security.Cryptography.HashingAlgorithmId.SHA512,
				Rebex.Security.Certificates.SignatureHashAlgorithm.SHA224 => Rebex.Security.Cryptography.HashingAlgorithmId.SHA224,
				Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384 => Rebex.Security.Cryptography.HashingAlgorithmId.SHA384,
				Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256 => Rebex.Security.Cryptography.HashingAlgorithmId.SHA256,
				Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1 => Rebex.Security.Cryptography.HashingAlgorithmId.SHA1,
				Rebex.Security.Certificates.SignatureHashAlgorithm.MD5 => Rebex.Security.Cryptography.HashingAlgorithmId.MD5,
				Rebex.Security.Certificates.SignatureHashAlgorithm.MD4 => Rebex.Security.Cryptography.HashingAlgorithmId.MD4,
				_ => default,
			};
			var hashFunction = new fdcuu(hashing, true);
			// The digest is over the raw host-key blob as given, not over an encoded form of it.
			return hashFunction.mpoeb(hostKey);
		}

		/// <summary>
		/// Returns the fingerprint string of the key.
		/// </summary>
		/// <returns>Fingerprint of the key signed with specified algorithm in a form of hexadecimal, colon separated, string.</returns>
		/// <param name="algorithm"> The fingerprint signature algorithm.</param>
		public string wxech(Rebex.Security.Certificates.SignatureHashAlgorithm algorithm) {
			return zccro(algorithm, false);
		}

		/// <summary>
		/// Returns the fingerprint string of the key.
		/// </summary>
		/// <returns>Fingerprint of the key signed with specified algorithm in a form of unpadded Base-64-encoded string or colon-separated hex string depending.</returns>
		/// <param name="algorithm"> The fingerprint signature algorithm.</param>
		/// <param name="base64"> True if the fingerprint should be in Base-64 encoding.</param>
		public string zccro(Rebex.Security.Certificates.SignatureHashAlgorithm algorithm, bool base64) {
			byte[] hashedKey = this.emdym(algorithm);
			if (base64) {
				// Padding is stripped. A 32-byte SHA-256 digest encodes to 44 characters ending in
				// one '=', which leaves 43.
				return Convert.ToBase64String(hashedKey).TrimEnd('=');
			} else {
				// "AB-CD-..." becomes "ab:cd:...". A 16-byte MD5 digest gives 47 characters.
				return BitConverter.ToString(hashedKey).ToLower(System.Globalization.CultureInfo.InvariantCulture).Replace('-', ':');
			}
		}
	}

	/// <summary>
	/// Defines parameters for GSS-API.
	/// </summary>
	public class ngugc : ICloneable {
		string serviceType;
		string hostName;
		string userName;
		string realm;
		string principal;
		jxipv[] allowedMechanisms;
		bool allowClientAuthentication;

		internal const string nxatp = "1.3.6.1.4.1.311.2.2.10";
		internal const string cgzmy = "1.2.840.113554.1.2.2";

		/// <summary>
		/// Creates a copy of the instance.
		/// </summary>
		/// <returns>The object.</returns>
		public ngugc uonqg() {

			// The mechanism array is shared with the copy. This holds only because fwmlm always
			// stores a fresh clone and nothing edits the array in place.
			var result = new ngugc(this.serviceType, this.userName, this.hostName) {
				realm = this.realm,
				principal = this.principal,
				allowedMechanisms = this.allowedMechanisms,
				allowClientAuthentication = this.allowClientAuthentication
			};

			return result;
		}

		/// <summary>
		/// Creates a copy of this instance.
		/// </summary>
		/// <returns>Copy of this instance.</returns>
		object ICloneable.Clone() {
			return this.uonqg();
		}

		/// <summary>
		/// Gets or sets the server service type.
		/// </summary>
		public string apawr {
			get { return this.serviceType; }
			set { this.serviceType = value; }
		}

		/// <summary>
		/// Gets or sets the hostname of the server.
		/// </summary>
		public string uiajo {
			get { return this.hostName; }
			set { this.hostName = value; }
		}

		/// <summary>
		/// Gets or sets the username/principal name used for authentication.
		/// </summary>
		public string nquvn {
			get { return this.userName; }
			set { this.userName = value; }
		}

		/// <summary>
		/// Gets or sets the realm name.
		/// </summary>
		public string haeug {
			get { return this.realm; }
			set { this.realm = value; }
		}

		/// <summary>
		/// Gets or sets the principal name or group.
		/// </summary>
		public string pvsnq {
			get { return this.principal; }
			set { this.principal = value; }
		}

		/// <summary>
		/// Gets an array of object IDs of all supported mechanisms. 
		/// </summary>
		internal string[] vpnej() {
			string[] result = new string[this.allowedMechanisms.Length];

			for (int a = 0; a < result.Length; a++) {
				string oid;
				// fwmlm admits only these two values, so the default branch is not reached through
				// it. If it were, a null entry would stay at that index. Result indexes match
				// allowedMechanisms.
				switch (allowedMechanisms[a]) {
					case jxipv.rxsdd: oid = nxatp; break;
					case jxipv.ewoew: oid = cgzmy; break;
					default: continue;
				}
				result[a] = oid;
			}
			return result;
		}

		/// <summary>
		/// Gets or sets whether the GSSAPI client authentication is allowed when GSSAPI key exchange is enabled.
		/// </summary>
		public bool xpbci {
			get { return this.allowClientAuthentication; }
			set { this.allowClientAuthentication = value; }
		}

		/// <summary>
		/// Creates a new instance with the specified parameters.
		/// </summary>
		public ngugc() {
			fwmlm(null);
		}

		/// <summary>
		/// Creates a new instance with the specified parameters.
		/// </summary>
		public ngugc(string serviceType, string userName, string hostName) : this() {
			// this() has already set the default mechanisms. Realm and principal stay null.
			this.serviceType = serviceType;
			this.hostName = hostName;
			this.userName = userName;
		}

		/// <summary>
		/// Gets the list of GSSAPI mechanisms.
		/// </summary>
		/// <returns>An array containing the list of allowed GSSAPI mechanisms.</returns>
		public jxipv[] wtxbi() {
			return (jxipv[])this.allowedMechanisms.Clone();
		}

		/// <summary>
		/// Sets supported GSSAPI mechanisms.
		/// </summary>
		public void fwmlm(params jxipv[] mechanisms) {
			// A null or empty list restores the default of both mechanisms, with ewoew first.
			if (mechanisms == null || mechanisms.Length == 0) {
				this.allowedMechanisms = [
					jxipv.ewoew,
					jxipv.rxsdd
				];
				return;
			}

			// Only ewoew and rxsdd are accepted. Duplicates are not rejected and are kept.
			foreach (jxipv gss in mechanisms) {
				if (gss != jxipv.ewoew && gss != jxipv.rxsdd)
					throw new ArgumentException("Unsupported GSSAPI mechanism.", nameof(mechanisms));
			}
			// The array is cloned so that later edits by the caller don't change the allowed set.
			this.allowedMechanisms = (jxipv[])mechanisms.Clone();
		}
	}

	//
	// SSHv2 key-exchange algorithm calculators (i.e. Diffie-Hellman).
	//

	/// <summary>
	/// Abstract base class for key-exchange algorithm calculators (i.e. Diffie-Hellman).
	/// </summary>
	abstract class gwlox {
		public abstract byte[] ducpx(byte[] value1, byte[] value2);

		public abstract void cbeft();

		public lfsde mpzlw(byte[] clientSeed, byte[] serverSeed) {
			// The seeds are held by reference. Every key derived from this object uses the
			// calculator's shared secret.
			return new lfsde(this, clientSeed, serverSeed);
		}
	}

	internal class lfsde {
		readonly gwlox calculator;
		readonly byte[] clientSeed;
		readonly byte[] serverSeed;

		public lfsde(gwlox calculator, byte[] clientSeed, byte[] serverSeed) {
			this.calculator = calculator;
			this.clientSeed = clientSeed;
			this.serverSeed = serverSeed;
		}

		/// <summary>
		/// Each key is hashed as length || K || clientSeed || id || serverSeed, with the length and
		/// K prepended by ducpx. Each further block is hashed as length || K || clientSeed || all
		/// earlier digests. For example, with a 32-byte digest and bytesNeeded 40, the result is
		/// all 32 bytes of the first digest plus the first 8 bytes of the second.
		/// </summary>
		public byte[] phkjq(char id, int bytesNeeded) {
			if (bytesNeeded == 0)
				return new byte[0];

			using MemoryStream memory = new MemoryStream();
			memory.Write(this.clientSeed, 0, this.clientSeed.Length);
			memory.WriteByte((byte)id);
			memory.Write(this.serverSeed, 0, this.serverSeed.Length);

			// iteration 1
			byte[] digest = calculator.ducpx(null, memory.ToArray());
			// Cuts the buffer back to clientSeed only. The id and serverSeed go into the first
			// block only, and later blocks append digests after clientSeed.
			memory.SetLength(this.clientSeed.Length);

			byte[] result = new byte[bytesNeeded];
			int written = 0;
			while (true) {
				int toCopy = Math.Min(digest.Length, bytesNeeded - written);
				Array.Copy(digest, 0, result, written, toCopy);
				written += toCopy;

				if (written == bytesNeeded)
					break;

				// subsequent iteration
				memory.Write(digest, 0, digest.Length);
				digest = calculator.ducpx(null, memory.ToArray());
			}

			return result;
		}
	}

	/// <summary>
	/// Diffie-Hellman key-exchange algorithm calculator.
	/// </summary>
	class dptna : gwlox {
		readonly rgdie hashFunction;
		readonly byte[] sharedSecret;
		readonly byte[] sharedSecretLength;

		public dptna(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] sharedSecret) {
			this.hashFunction = new fdcuu(hashAlgorithm).unhsg();
			this.sharedSecret = sharedSecret;
			// BitConverter gives 4 bytes in host order. Reversing on little-endian makes a
			// big-endian uint32 prefix, so a 256-byte secret gives 00 00 01 00.
			this.sharedSecretLength = BitConverter.GetBytes(sharedSecret.Length);
			if (BitConverter.IsLittleEndian)
				Array.Reverse(this.sharedSecretLength, 0, sharedSecretLength.Length);
		}

		/// <summary>
		/// value1 goes before the length-prefixed secret and value2 after it. The exchange hash
		/// passes value1, and key derivation passes value2.
		/// </summary>
		public override byte[] ducpx(byte[] value1, byte[] value2) {
			if (value1 != null)
				this.hashFunction.caobq(value1, 0, value1.Length);

			this.hashFunction.caobq(sharedSecretLength, 0, sharedSecretLength.Length);
			this.hashFunction.caobq(sharedSecret, 0, sharedSecret.Length);

			if (value2 != null)
				this.hashFunction.caobq(value2, 0, value2.Length);

			// One hash object serves every call, so nothing from an earlier call may carry into
			// the next one.
			byte[] result = this.hashFunction.bcboi();
			this.hashFunction.yrbaa();

			return result;
		}

		public override void cbeft() {
			((IDisposable)this.hashFunction).Dispose();
		}
	}

	/// <summary>
	/// Provides information about failure of SSH key exchange between client and server.
	/// </summary>
	public class ncjea {
		int reasonCode;
		string description;
		bool isLocal;
		string reason;

		/// <summary>
		/// Gets SSH-standard disconnect reason code if not zero.
		/// </summary>
		public long nzfjd { get { return this.reasonCode; } }

		/// <summary>
		/// Gets SSH-standard disconnect reason code description if not null.
		/// </summary>
		public string caefj { get { return this.description; } }

		/// <summary>
		/// Gets true if disconnect initiator is us, false if the initiator is the other party of DISCONNECT message.
		/// </summary>
		public bool xeooe { get { return this.isLocal; } }

		/// <summary>
		/// Gets comment provided with DISCONNECT message (failure reason/description) if not empty.
		/// </summary>
		public string dhwsv { get { return this.reason; } }

		/// <summary>
		/// Only the reason code is set here. Description and reason stay null, and isLocal stays
		/// false.
		/// </summary>
		internal ncjea(uint reasonCode) {
			this.reasonCode = (int)reasonCode;
		}

		/// <summary>
		/// The reason code stays zero with this constructor.
		/// </summary>
		internal ncjea(string description, bool local, string reason) {
			this.description = description;
			this.isLocal = local;
			this.reason = reason;
		}
	}

	class qgpij {
		readonly object syncRoot = new();
		readonly icjkh id;
		readonly kdpfa request;
		bool completed;
		object[] results;

		public bool tbtld {
			get {
				lock (syncRoot) {
					return completed;
				}
			}
		}

		public object[] rbqox { get { return results; } }

		public icjkh zhzjz {
			get { return id; }
		}

		public kdpfa kajqy {
			get { return request; }
		}

		public qgpij(icjkh cqId, kdpfa request) {
			this.id = cqId;
			this.request = request;
		}

		/// <summary>
		/// Results and the completed flag are set under one lock, so a reader that sees completed
		/// also sees the results.
		/// </summary>
		public void jzjfd(jwuqk packet) {
			lock (syncRoot) {
				results = packet.zywsc;
				completed = true;
			}
		}

		/// <summary>
		/// Completes without results, so rbqox stays null.
		/// </summary>
		public void lfcri() {
			lock (syncRoot) {
				completed = true;
			}
		}
	}

	/// <summary>
	/// Status message returned from the pubkey agent.
	/// </summary>
	public class zkwwn {
		string status;
		int code;
		object tag;
		readonly Queue<whbzy> messages;

		internal zkwwn() {
			this.messages = new Queue<whbzy>();
		}

		/// <summary>
		/// Gets the text status from the agent.
		/// </summary>
		public string sjptr {
			get { return this.status; }
			internal set { this.status = value; }
		}

		/// <summary>
		/// Gets the status code from the agent.
		/// </summary>
		public int paqib {
			get { return this.code; }
			internal set { this.code = value; }
		}

		/// <summary>
		/// Gets or sets an arbitrary user-defined object.
		/// </summary>
		public object dvjdj {
			get { return this.tag; }
			set { this.tag = value; }
		}

		internal void trtmw(whbzy msg) {
			lock (messages) {
				messages.Enqueue(msg);
			}
		}

		/// <summary>
		/// An empty queue returns null rather than throwing.
		/// </summary>
		internal whbzy zsemy() {
			lock (messages) {
				if (messages.Count == 0)
					return null;
				return messages.Dequeue();
			}
		}
	}

	/// <summary>
	/// Public key identity received from the agent.
	/// </summary>
	public class nzrwt {
		string algorithmName;
		string comment;
		readonly bool hasPublicKey;

		internal nzrwt(string algorithmName, bool hasPublicKey) {
			this.algorithmName = algorithmName;
			this.hasPublicKey = hasPublicKey;
		}

		/// <summary>
		/// Gets the algorithm name.
		/// </summary>
		/// <example>"ssh-rsa", "ssh-ed25519", "ecdsa-sha2-nistp256", "ecdsa-sha2-nistp384", "ecdsa-sha2-nistp521"</example>
		public string bakpx {
			get { return this.algorithmName; }
		}

		/// <summary>
		/// Gets the key comment.
		/// </summary>
		public string edgef {
			get { return this.comment; }
			set { this.comment = value; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance has public key.
		/// </summary>
		public bool yxida {
			get { return this.hasPublicKey; }
		}
	}

	class ohtzu : rscic {
		readonly int kexVersion;
		readonly Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

		public ohtzu(int kexVersion, string clientVersion, string serverVersion, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
			: base(clientVersion, serverVersion) {
				this.kexVersion = kexVersion;
				this.hashAlgorithm = hashAlgorithm;
		}

		public override void zyavn(dmhsz session, byte[] clientKexPayload, byte[] serverKexPayload,
			byte[] clientHostKeyAlgo, byte[] serverHostKeyAlgo, out gwlox calculator, out byte[] k, out rbrbk hCalc) {

			session.hcohk(fqkvi.Kex, "Negotiating key using '{0}'.", new object[] { this.usnhj });

			// Generate client DH-group exchange request
			byte[] clientPayload;
			byte[] hostKey;
			byte[] hostFingerprint;
			byte[] f;
			// The calculator is built inside this block because the secret is disposed when it
			// ends.
			using (nclcf secret = new nclcf()) {
				// Choose a DH-group.
				rbgev group = vbvfd.otjgl(this.kexVersion);
				secret.dcmbb(group);

				int actual = session.nydmk.qcaam();
				int len = secret.edzbd;
				session.hcohk(fqkvi.Kex, "Using {0}-bit Diffie-Hellman prime (minimum allowed size is {1} bits).", new object[] { len, actual });

				// REQUEST
				clientPayload = auwxi.lhfhf(secret.dsvag());
				vtdom request = new vtdom(clientPayload);
				session.johhr(request, true);

				// Receive server response
				byte[] buffer = session.yobtz(jknnn.euggv);

				// REPLY
				gwxzl reply = new gwxzl(buffer, 0, buffer.Length, hnxfo.yywhz);
				hostFingerprint = reply.lyasv();
				hostKey = reply.jeszi();
				f = reply.gbkdv();
				byte[] compute = auwxi.lhfhf(secret.lylpx(f));

				// Create the shared-secret calculator.
				calculator = new dptna(this.hashAlgorithm, compute);
			}

			// Runs after the shared secret is fixed and before the exchange hash is computed.
			this.fcobp(session);

			// Calculate exchange hash (H).
			using (MemoryStream h = new MemoryStream()) {
				rscic.kmcwd(h, clientKexPayload);
				rscic.kmcwd(h, serverKexPayload);
				rscic.kmcwd(h, clientHostKeyAlgo);
				rscic.kmcwd(h, serverHostKeyAlgo);
				rscic.kmcwd(h, hostKey);
				rscic.kmcwd(h, clientPayload);
				rscic.kmcwd(h, f);

				// Hashes the collected fields followed by the length-prefixed shared secret.
				k = calculator.ducpx(h.ToArray(), null);
			}

			this.yfpup(hostKey, k, hostFingerprint, out hCalc);
		}
	}

	class awvfr : rscic {
		readonly string kemOid;
		readonly string curveId;
		readonly Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

		public awvfr(string clientVersion, string serverVersion, SshKeyExchangeAlgorithm kexAlgo, string ecId, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, int sc)
			: base(clientVersion, serverVersion) {
			// MLKem768 is tested first, so it wins if both flags are set. With neither flag,
			// kemOid stays null and the exchange is plain ECDH.
			if ((kexAlgo & SshKeyExchangeAlgorithm.MLKem768) != 0)
				this.kemOid = "2.16.840.1.101.3.4.4.2";
			else if ((kexAlgo & SshKeyExchangeAlgorithm.MLKem1024) != 0)
				this.kemOid = "2.16.840.1.101.3.4.4.3";
			this.curveId = ecId;
			this.hashAlgorithm = hashAlgorithm;
		}

		public override void zyavn(dmhsz session, byte[] clientKexPayload, byte[] serverKexPayload, byte[] clientHostKeyAlgo, byte[] serverHostKeyAlgo, out gwlox calculator, out byte[] k, out rbrbk hCalc) {
			session.hcohk(fqkvi.Kex, "Negotiating key using '{0}'.", new object[] { this.usnhj });

			// Key-agreement.
			nclcf ecdhKem = new nclcf();

			ecdhKem.qinia(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, this.curveId, 0);

			// REQUEST
			byte[] ecdhKey = ecdhKem.dsvag();
			byte[] requestPayload;
			byte[] tmsk = null;
			axpnl parameterSet = null;
			// With a KEM, the request carries the KEM data together with the ECDH key. Without
			// one, it carries the ECDH key alone.
			if (this.kemOid != null) {
				parameterSet = bhqsl.gszxu(this.kemOid);
				tmsk = parameterSet.oyotb();

				byte[] clientPayloadPQ = auwxi.awutf(tmsk, ecdhKey);
				requestPayload = clientPayloadPQ;
			} else {
				requestPayload = ecdhKey;
			}

			focld request = new focld(requestPayload);
			session.johhr(request, true);

			// Receive server response
			byte[] responsePayload = session.yobtz(jknnn.euggv);

			// REPLY
			vwbmv reply = new vwbmv(responsePayload, 0, responsePayload.Length, hnxfo.yywhz);
			byte[] hostKey = reply.kduyo();
			byte[] f = reply.emykx();
			byte[] serverSignature = reply.jmihv();

			byte[] initiatedSecret = null;
			byte[] receivedSecret;
			if (this.kemOid != null) {
				receivedSecret = new byte[ecdhKey.Length];
				// The reply's f holds the KEM part first and a server ECDH share of the same
				// length as our own key last. For example, f of 1120 bytes with a 32-byte ecdhKey
				// gives 1088 bytes for gvmrl and the last 32 bytes for ECDH. If f is shorter than
				// ecdhKey, the array size is negative and allocation throws.
				byte[] ecdhSecret = new byte[f.Length - receivedSecret.Length];
				Array.Copy(f, 0, ecdhSecret, 0, ecdhSecret.Length);
				Array.Copy(f, ecdhSecret.Length, receivedSecret, 0, receivedSecret.Length);

				initiatedSecret = parameterSet.gvmrl(ecdhSecret);
			} else {
				receivedSecret = f;
			}

			// Compute shared secret.
			byte[] ecdhComputed = ecdhKem.lylpx(receivedSecret);

			// Create the shared-secret calculator.
			byte[] compute;
			// The hybrid secret is the hash of the KEM secret followed by the ECDH secret. This
			// order must match the peer's, or the derived keys differ. Plain ECDH uses ybpoc
			// instead.
			if (this.kemOid != null) compute = fdcuu.evpor(this.hashAlgorithm, auwxi.awutf(initiatedSecret, ecdhComputed));
			else compute = auwxi.ybpoc(ecdhComputed);

			calculator = new dptna(this.hashAlgorithm, compute);

			// The agreement objects are released only after the shared secret has been copied into
			// the calculator.
			ecdhKem.Dispose();
			if (this.kemOid != null)
				parameterSet.Dispose();

			this.fcobp(session);

			// Calculate exchange hash (H).
			using (MemoryStream h = new MemoryStream()) {
				rscic.kmcwd(h, clientKexPayload);
				rscic.kmcwd(h, serverKexPayload);
				rscic.kmcwd(h, clientHostKeyAlgo);
				rscic.kmcwd(h, serverHostKeyAlgo);
				rscic.kmcwd(h, hostKey);
				rscic.kmcwd(h, requestPayload);
				rscic.kmcwd(h, f);

				k = calculator.ducpx(h.ToArray(), null);
			}

			this.yfpup(hostKey, k, serverSignature, out hCalc);
		}
	}
}
