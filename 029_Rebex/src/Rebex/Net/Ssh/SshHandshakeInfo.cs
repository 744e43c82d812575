/*
 * Holds a read-only record of what an SSH2 handshake settled on: the key exchange, the host key,
 * each direction's cipher, cipher mode and MAC, and whether each direction is compressed. The
 * internal constructor reads these from the cipher and MAC objects once, and no member changes
 * them afterwards. Two static helpers map negotiated algorithm names to enum values, and the
 * key-exchange helper also returns the parameters tied to each name. Empty gives a record with
 * every field at its default, and ToString turns a record into a one-line summary.
 */
using System.Text;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace Rebex.Net.Ssh {
	/// <summary>
	/// SSH2 handshake information.
	/// </summary>
	public class SshHandshakeInfo {

		/// <summary>
		/// Gets outbound MAC algorithm.
		/// </summary>
		public SshMacAlgorithm OutgoingMacAlgorithm {
			get { return outgoingMac; }
		}

		/// <summary>
		/// Gets outbound MAC algorithm name.
		/// </summary>
		public string OutgoingMacAlgorithmName {
			get { return outgoingMacName; }
		}

		/// <summary>
		/// Gets outbound encryption algorithm.
		/// </summary>
		public SshEncryptionAlgorithm OutgoingEncryptionAlgorithm {
			get { return outgoingCipher; }
		}

		/// <summary>
		/// Gets outbound block cipher cipher mode.
		/// </summary>
		public SshCipherMode OutgoingCipherMode {
			get { return outgoingCipherMode; }
		}

		/// <summary>
		/// Gets outbound encryption algorithm name.
		/// </summary>
		public string OutgoingEncryptionAlgorithmName {
			get { return outgoingCipherName; }
		}

		/// <summary>
		/// Gets inbound MAC algorithm.
		/// </summary>
		public SshMacAlgorithm IncomingMacAlgorithm {
			get { return incomingMac; }
		}

		/// <summary>
		/// Gets inbound MAC algorithm name.
		/// </summary>
		public string IncomingMacAlgorithmName {
			get { return incomingMacName; }
		}

		/// <summary>
		/// Gets incoming encryption algorithm.
		/// </summary>
		public SshEncryptionAlgorithm IncomingEncryptionAlgorithm {
			get { return incomingCipher; }
		}

		/// <summary>
		/// Gets inbound block cipher cipher mode.
		/// </summary>
		public SshCipherMode IncomingCipherMode {
			get { return incomingCipherMode; }
		}

		/// <summary>
		/// Gets incoming encryption algorithm name.
		/// </summary>
		public string IncomingEncryptionAlgorithmName {
			get { return incomingCipherName; }
		}

		/// <summary>
		/// Gets key-exchange algorithm.
		/// </summary>
		public SshKeyExchangeAlgorithm KeyExchangeAlgorithm {
			get { return keyExchange; }
		}

		/// <summary>
		/// Gets key-exchange algorithm name.
		/// </summary>
		public string KeyExchangeAlgorithmName {
			get { return keyExchangeName; }
		}

		/// <summary>
		/// Gets hostkey algorithm.
		/// </summary>
		public SshHostKeyAlgorithm HostKeyAlgorithm {
			get { return hostKeyAlgorithm; }
		}

		/// <summary>
		/// Gets hostkey algorithm name.
		/// </summary>
		public string HostKeyAlgorithmName {
			get { return hostKeyName; }
		}

		/// <summary>
		/// Gets the hash algorithm used for the host key signature.
		/// </summary>
		public SignatureHashAlgorithm SignatureHashAlgorithm {
			// The hash is taken from the host key name when the record is built and is converted
			// through SignatureHelper each time this property is read.
			get { return SignatureHelper.GetSignatureHashAlgorithm(hostKeyHash); }
		}

		/// <summary>
		/// Gets a value indicating whether outbound stream is compressed.
		/// </summary>
		public bool IsOutgoingCompressed {
			get { return outgoingCompressed; }
		}

		/// <summary>
		/// Gets a value indicating whether inbound stream is compressed.
		/// </summary>
		public bool IsIncomingCompressed {
			get { return incomingCompressed; }
		}

		/// <summary>
		/// Returns a string that represents the entire object.
		/// </summary>
		/// <returns>
		/// A string that describes this object.
		/// </returns>
		public override string ToString() {
			// build and return
			StringBuilder sb = new StringBuilder();
			// The summary lists, in order, the key exchange name, the host key name and then the
			// outgoing and incoming cipher names, joined by fixed separators.
			sb.Append(global::fb.fq(29295));
			sb.Append(keyExchangeName);
			sb.Append(global::fb.fq(4188));
			sb.Append(hostKeyName);
			sb.Append(global::fb.fq(4188));
			sb.Append(outgoingCipherName);
			sb.Append(global::fb.fq(29265));
			sb.Append(incomingCipherName);
			// The MAC part is added only when either direction has a nonzero MAC algorithm. A
			// direction built without a MAC object has a null name, so its cipher name is printed
			// in its place.
			if (outgoingMac != 0 || incomingMac != 0) {
				sb.Append(global::fb.fq(4188));
				sb.Append(outgoingMacName ?? outgoingCipherName);
				sb.Append(global::fb.fq(29265));
				sb.Append(incomingMacName ?? incomingCipherName);
			}
			// The compression part appears only if at least one direction is compressed, and each
			// side prints one of two fixed strings according to its flag.
			if (outgoingCompressed || incomingCompressed) {
				sb.Append(global::fb.fq(4188));
				sb.Append(outgoingCompressed ? global::fb.fq(27658) : global::fb.fq(7082));
				sb.Append(global::fb.fq(29265));
				sb.Append(incomingCompressed ? global::fb.fq(27658) : global::fb.fq(7082));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Gets key-exchange algorithm and its parameters.
		/// </summary>
		internal static SshKeyExchangeAlgorithm GetKeyExchangeAlgorithm(string alg, out HashingAlgorithmId shaVariant, out int desIvSize, out int desKeySize, out string oid) {
			// These defaults stay in effect for any branch that does not set them, including the
			// no-match case.
			desIvSize = 0;
			desKeySize = 0;
			oid = null;

			// Names are compared with ordinal, case-sensitive string equality, and the first match
			// returns.
			if (alg == global::fb.fq(29267)) {
				shaVariant  =  HashingAlgorithmId.SHA1;
				desIvSize   =  2;
				return        SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
			}

			if (alg == global::fb.fq(29236)) {
				shaVariant  =  HashingAlgorithmId.SHA1;
				desIvSize   =  14;
				return        SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
			}

			if (alg == global::fb.fq(29224)) {
				shaVariant  =  HashingAlgorithmId.SHA256;
				desIvSize   =  14;
				return        SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
			}

			// This branch and the next three give the same enum value and differ only in desIvSize
			// (15, 16, 17, 18). A caller that needs to tell these names apart must read the out
			// value, not the return value.
			if (alg == global::fb.fq(29198)) {
				shaVariant  =  HashingAlgorithmId.SHA512;
				desIvSize   =  15;
				return        SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}

			if (alg == global::fb.fq(29420)) {
				shaVariant  =  HashingAlgorithmId.SHA512;
				desIvSize   =  16;
				return        SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}

			if (alg == global::fb.fq(29378)) {
				shaVariant  =  HashingAlgorithmId.SHA512;
				desIvSize   =  17;
				return        SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}

			if (alg == global::fb.fq(29344)) {
				shaVariant  =  HashingAlgorithmId.SHA512;
				desIvSize   =  18;
				return        SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}

			// The group-exchange branches set only shaVariant, so desIvSize and desKeySize stay 0
			// and oid stays null.
			if (alg == global::fb.fq(29318)) {
				shaVariant = HashingAlgorithmId.SHA1;
				return       SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
			}

			if (alg == global::fb.fq(29539)) {
				shaVariant = HashingAlgorithmId.SHA256;
				return       SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
			}

			// The elliptic-curve branches and the Curve25519 branch set an oid, set desKeySize to
			// 256, 384 or 521, and set desIvSize to -1. The Diffie-Hellman branches above leave
			// desIvSize at zero or above.
			if (alg == global::fb.fq(29518)) {
				oid = global::fb.fq(29647);
				shaVariant = HashingAlgorithmId.SHA256;
				desKeySize = 256;
				desIvSize = -1;
				return       SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
			}

			if (alg == global::fb.fq(29499)) {
				oid = global::fb.fq(29627);
				shaVariant = HashingAlgorithmId.SHA384;
				desKeySize = 384;
				desIvSize = -1;
				return       SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
			}

			if (alg == global::fb.fq(29460)) {
				oid = global::fb.fq(29614);
				shaVariant = HashingAlgorithmId.SHA512;
				desKeySize = 521;
				desIvSize = -1;
				return       SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
			}

			if (alg == global::fb.fq(29441)) {
				oid = global::fb.fq(29597);
				shaVariant = HashingAlgorithmId.SHA256;
				desKeySize = 256;
				desIvSize = -1;
				return       SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1;
			}

			// Either of two names selects Curve25519.
			if (alg == global::fb.fq(29694) || alg == global::fb.fq(29672)) {
				oid = global::fb.fq(29568);
				shaVariant = HashingAlgorithmId.SHA256;
				desKeySize = 256;
				desIvSize = -1;
				return       SshKeyExchangeAlgorithm.Curve25519;
			}

			// For an unknown name the result is None, shaVariant is its default and the other
			// outputs keep the values set at the top, so callers must check for None.
			shaVariant = default(HashingAlgorithmId);
			return SshKeyExchangeAlgorithm.None;
		}

		/// <summary>
		/// Gets host key algorithm.
		/// </summary>
		internal static SshHostKeyAlgorithm GetHostKeyAlgorithm(string name) {
			// Four names map to RSA and seven further down map to Certificate, each by exact
			// match. Any unlisted name gives None.
			if (name == global::fb.fq(27482)
				|| name == global::fb.fq(27498)
				|| name == global::fb.fq(27443)
				|| name == global::fb.fq(27430))
				return SshHostKeyAlgorithm.RSA;

			if (name == global::fb.fq(27474))
				return SshHostKeyAlgorithm.DSS;

			if (name == global::fb.fq(29812)
				|| name == global::fb.fq(29762)
				|| name == global::fb.fq(29731)
				|| name == global::fb.fq(29700)
				|| name == global::fb.fq(29945)
				|| name == global::fb.fq(29794)
				|| name == global::fb.fq(29778))
				return SshHostKeyAlgorithm.Certificate;

			if (name == global::fb.fq(29906))
				return SshHostKeyAlgorithm.ED25519;

			if (name == global::fb.fq(29894))
				return SshHostKeyAlgorithm.ECDsaNistP256;

			if (name == global::fb.fq(29874))
				return SshHostKeyAlgorithm.ECDsaNistP384;

			if (name == global::fb.fq(29870))
				return SshHostKeyAlgorithm.ECDsaNistP521;

			if (name == global::fb.fq(29850))
				return SshHostKeyAlgorithm.ECDsaSecp256k1;

			return SshHostKeyAlgorithm.None;
		}


		/// <summary>
		/// Used only to build Empty, so every field keeps its default value.
		/// </summary>
		private SshHandshakeInfo() { }

		/// <summary>
		/// Either MAC may be null; that direction then gets SshMacAlgorithm.None and a null name.
		/// Both ciphers are dereferenced without a check, so neither may be null.
		/// </summary>
		internal SshHandshakeInfo(SshMac sendMac, SshMac recvMac, SshCipher sendCipher, SshCipher recvCipher, SshKeyExchangeAlgorithm kex, string kexAlg, SshHostKeyAlgorithm hostKey, string hostKeyAlg, bool sendZlib, bool recvZlib) {

			if (sendMac != null) {
				outgoingMac = sendMac.Algorithm;
				outgoingMacName = sendMac.Name;
			} else {
				outgoingMac = SshMacAlgorithm.None;
			}

			outgoingCipher = sendCipher.Algorithm;
			outgoingCipherMode = sendCipher.GetCipherMode();
			outgoingCipherName = sendCipher.Name;

			if (recvMac != null) {
				incomingMac = recvMac.Algorithm;
				incomingMacName = recvMac.Name;
			} else {
				incomingMac = SshMacAlgorithm.None;
			}

			incomingCipher = recvCipher.Algorithm;
			incomingCipherMode = recvCipher.GetCipherMode();
			incomingCipherName = recvCipher.Name;

			keyExchange = kex;
			keyExchangeName = kexAlg;
			hostKeyAlgorithm = hostKey;
			hostKeyName = hostKeyAlg;
			// The hash comes from the host key name string, not from the hostKey enum, so
			// different names that share one enum value can give different hashes.
			hostKeyHash = SshPublicKey.GetHashAlgorithm(hostKeyAlg);

			outgoingCompressed = sendZlib;
			incomingCompressed = recvZlib;
		}

		/// <summary>
		/// This one shared instance is possible only because no member can change a record after it
		/// is built.
		/// </summary>
		internal static readonly SshHandshakeInfo Empty = new SshHandshakeInfo();

		/// <summary>
		/// These fields are assigned only in the constructor.
		/// </summary>
		SshMacAlgorithm outgoingMac;
		string outgoingMacName;

		SshMacAlgorithm incomingMac;
		string incomingMacName;

		SshEncryptionAlgorithm outgoingCipher;
		SshCipherMode outgoingCipherMode;
		string outgoingCipherName;

		SshEncryptionAlgorithm incomingCipher;
		SshCipherMode incomingCipherMode;
		string incomingCipherName;

		bool outgoingCompressed;
		bool incomingCompressed;

		SshKeyExchangeAlgorithm keyExchange;
		string keyExchangeName;
		SshHostKeyAlgorithm hostKeyAlgorithm;
		string hostKeyName;
		HashingAlgorithmId hostKeyHash;
	}
}
