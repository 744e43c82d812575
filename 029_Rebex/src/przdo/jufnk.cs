/*
 * Builds and parses TLS handshake bodies for a certificate request, a server key exchange, a
 * server-hello-done marker and a client key exchange. Each class derives from uzhry, reports its
 * full size through annko and writes itself through cqehq, so a caller sizes the buffer from annko
 * before writing. Each class has one constructor that builds an outgoing message from local values
 * and another that parses received bytes, reading from four bytes past offset. In the server key
 * exchange, getSignedData produces the bytes that are signed, both when the message is built and
 * when vsigc verifies it. The client key exchange turns its premaster secret into length-prefixed
 * encrypted bytes and back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace przdo
{
	internal class xafff : uzhry
	{
		/// <summary>
		/// Raw certificate type bytes, written behind a one-byte count, so at most 255 fit.
		/// </summary>
		private byte[] certificateTypes;

		/// <summary>
		/// Two-byte algorithm codes; null means the section is left out of both the size and the
		/// output.
		/// </summary>
		private ushort[] signatureAlgorithms;

		private xdiuk[] authorities;

		public xdiuk[] snryd
		{
			get
			{
				return authorities;
			}
		}

		/// <summary>
		/// Example: 2 type bytes, 6 algorithms and authorities encoding to 100 and 50 bytes give 4
		/// + 3 + 14 + 2 + 102 + 52 = 177.
		/// </summary>
		public override int annko
		{
			get
			{
				int size = 4;
				// One length byte plus the type bytes.
				size += 1 + certificateTypes.Length;
				if (signatureAlgorithms != null)
				{
					size += 2 + signatureAlgorithms.Length * 2;
				}
				// Two-byte length of the whole authority list, counted even when the list is
				// empty.
				size += 2;
				for (int i = 0; i < authorities.Length; i++)
				{
					// Each authority is encoded again here, and that encoding must match the one
					// cqehq writes or the buffer size will be wrong.
					size += authorities[i].gtfkf().Length + 2;
				}
				return size;
			}
		}

		public override void cqehq(byte[] message, int offset)
		{
			// Body writing starts four bytes past offset, matching the four bytes annko counts
			// ahead of the body.
			base.cqehq(message, offset);
			int position = offset + 4;
			message[position] = (byte)certificateTypes.Length;
			position++;
			certificateTypes.CopyTo(message, position);
			position += certificateTypes.Length;
			if (signatureAlgorithms != null)
			{
				// The length field counts bytes, not entries, so six algorithms give 12.
				int algorithmsLength = signatureAlgorithms.Length * 2;
				message[position] = (byte)((algorithmsLength >> 8) & 0xFF);
				message[position + 1] = (byte)(algorithmsLength & 0xFF);
				position += 2;
				for (int i = 0; i < signatureAlgorithms.Length; i++)
				{
					// Each code goes out big-endian, high byte first.
					message[position] = (byte)(signatureAlgorithms[i] >> 8);
					message[position + 1] = (byte)(signatureAlgorithms[i] & 0xFF);
					position += 2;
				}
			}
			// Skips the two-byte list length; its value is known only after every authority is
			// written, and it is filled in at the end.
			position += 2;
			int listStart = position;
			for (int j = 0; j < authorities.Length; j++)
			{
				byte[] encoded = authorities[j].gtfkf();
				message[position] = (byte)((encoded.Length >> 8) & 0xFF);
				message[position + 1] = (byte)(encoded.Length & 0xFF);
				position += 2;
				encoded.CopyTo(message, position);
				position += encoded.Length;
			}
			// Turns the end position into the list's byte length; items of 100 and 50 bytes give
			// 102 + 52 = 154.
			position -= listStart;
			message[listStart - 2] = (byte)((position >> 8) & 0xFF);
			message[listStart - 1] = (byte)(position & 0xFF);
		}

		/// <summary>
		/// Outgoing request: the given authorities are referenced, not copied, and the algorithm
		/// list is added only from version zzaqt on.
		/// </summary>
		public xafff(xdiuk[] chain, gmdab version)
			: base(HandshakeType.CertificateRequest)
		{
			authorities = chain;
			certificateTypes = new byte[2] { 1, 2 };
			if (version >= gmdab.zzaqt)
			{
				signatureAlgorithms = new ushort[6] { 257, 513, 1025, 1281, 1537, 514 };
			}
		}

		/// <summary>
		/// Parses a received request; every read is checked against offset + length first, and any
		/// overrun throws rgezs.
		/// </summary>
		public xafff(byte[] buffer, int offset, int length, gmdab version)
			: base(HandshakeType.CertificateRequest)
		{
			int position = offset + 4;
			if (offset + length < position + 1)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55149)));
			}
			// One-byte count of certificate types, so 0 to 255 bytes follow.
			int typesLength = buffer[position];
			position++;
			if (offset + length < position + typesLength)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55149)));
			}
			certificateTypes = new byte[typesLength];
			Array.Copy(buffer, position, certificateTypes, 0, typesLength);
			position += typesLength;
			// The algorithm section is read only from version zzaqt on, matching the condition
			// under which the outgoing constructor adds it.
			if (version >= gmdab.zzaqt)
			{
				if (offset + length < position + 2)
				{
					throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55149)));
				}
				int algorithmsLength = buffer[position] * 256 + buffer[position + 1];
				position += 2;
				// An odd byte length cannot hold whole two-byte codes and is rejected along with
				// any overrun.
				if (offset + length < position + algorithmsLength || (algorithmsLength & 1) != 0)
				{
					throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55149)));
				}
				algorithmsLength /= 2;
				signatureAlgorithms = new ushort[algorithmsLength];
				for (int i = 0; i < algorithmsLength; i++)
				{
					signatureAlgorithms[i] = (ushort)(buffer[position] * 256 + buffer[position + 1]);
					position += 2;
				}
			}
			if (offset + length < position + 2)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55149)));
			}
			int itemLength = buffer[position] * 256 + buffer[position + 1];
			position += 2;
			// The list end is derived from the declared length; each entry below is bounds-checked
			// against the buffer on its own.
			int listEnd = position + itemLength;
			List<xdiuk> list = new List<xdiuk>();
			// An empty list (length 0) skips the loop and leaves authorities as an empty array.
			while (position < listEnd)
			{
				if (offset + length < position + 2)
				{
					throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55149)));
				}
				itemLength = buffer[position] * 256 + buffer[position + 1];
				if (offset + length < position + 2 + itemLength)
				{
					throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55149)));
				}
				byte[] encoded = new byte[itemLength];
				Array.Copy(buffer, position + 2, encoded, 0, itemLength);
				// Each entry's bytes are handed to xdiuk as a fresh copy.
				xdiuk item = new xdiuk(encoded);
				list.Add(item);
				position += 2 + itemLength;
			}
			authorities = list.ToArray();
		}
	}
}
namespace przdo
{
	internal class iaqjg : uzhry
	{
		/// <summary>
		/// In the curve form this holds the peer public key; in the RSA form it holds the modulus.
		/// </summary>
		private byte[] prime;

		/// <summary>
		/// In the curve form this holds the encoded curve parameters; in the RSA form it holds the
		/// exponent.
		/// </summary>
		private byte[] generator;

		/// <summary>
		/// In the RSA form built from RSAParameters this slot carries the signature instead of a
		/// key value.
		/// </summary>
		private byte[] publicValue;

		private byte[] signature;

		private Rebex.Security.Certificates.SignatureHashAlgorithm? hashAlgorithm;

		private KeyAlgorithm? signatureKeyAlgorithm;

		private ttpmd? curveType;

		/// <summary>
		/// When set, getSignedData leaves publicValue out, as it does when that slot carries a
		/// signature.
		/// </summary>
		private bool omitPublicValueFromHash;

		private inpam signatureParameters;

		/// <summary>
		/// Example without a curve or algorithm pair: a 128-byte prime, 3-byte generator and
		/// 128-byte public value give 4 + 130 + 5 + 130 = 269.
		/// </summary>
		public override int annko
		{
			get
			{
				int size = 4;
				if (curveType.HasValue)
				{
					// The curve parameters are already self-describing bytes, so no length prefix
					// is added.
					size += generator.Length;
				}
				else
				{
					size += 2 + prime.Length;
					size += 2 + generator.Length;
					size += 2 + publicValue.Length;
				}
				if (hashAlgorithm.HasValue || signatureKeyAlgorithm.HasValue)
				{
					// Two bytes for the hash and key algorithm pair written by uzhry.xakpy.
					size += 2;
				}
				if (signature != null)
				{
					size += 2 + signature.Length;
				}
				return size;
			}
		}

		public override void cqehq(byte[] message, int offset)
		{
			base.cqehq(message, offset);
			// Writes in the same order and with the same prefixes that annko counts.
			int position = offset + 4;
			if (curveType.HasValue)
			{
				generator.CopyTo(message, position);
				position += generator.Length;
			}
			else
			{
				message[position] = (byte)((prime.Length >> 8) & 0xFF);
				message[position + 1] = (byte)(prime.Length & 0xFF);
				prime.CopyTo(message, position + 2);
				position += prime.Length + 2;
				message[position] = (byte)((generator.Length >> 8) & 0xFF);
				message[position + 1] = (byte)(generator.Length & 0xFF);
				generator.CopyTo(message, position + 2);
				position += generator.Length + 2;
				message[position] = (byte)((publicValue.Length >> 8) & 0xFF);
				message[position + 1] = (byte)(publicValue.Length & 0xFF);
				publicValue.CopyTo(message, position + 2);
				position += publicValue.Length + 2;
			}
			if (hashAlgorithm.HasValue || signatureKeyAlgorithm.HasValue)
			{
				// Both algorithm fields are read with .Value, so they are expected to be set
				// together.
				uzhry.xakpy(hashAlgorithm.Value, signatureKeyAlgorithm.Value, message, ref position);
			}
			if (signature != null)
			{
				message[position] = (byte)((signature.Length >> 8) & 0xFF);
				message[position + 1] = (byte)(signature.Length & 0xFF);
				signature.CopyTo(message, position + 2);
				position += signature.Length + 2;
			}
		}

		private void hashParameters(lhecm hasher, byte[] clientRandom, byte[] serverRandom)
		{
			// The data is built as one array and then fed to the hasher in a single call.
			byte[] data = getSignedData(clientRandom, serverRandom);
			hasher.cltej(data, 0, data.Length);
		}

		/// <summary>
		/// Signed data is the client random, then the server random, then the parameters; the order
		/// must match between signing and verification or verification will fail.
		/// </summary>
		private byte[] getSignedData(byte[] clientRandom, byte[] serverRandom)
		{
			using MemoryStream memoryStream = new MemoryStream();
			memoryStream.Write(clientRandom, 0, clientRandom.Length);
			memoryStream.Write(serverRandom, 0, serverRandom.Length);
			if (curveType.HasValue)
			{
				// In the curve form the raw parameter bytes are hashed exactly as sent, with no
				// added prefix.
				memoryStream.Write(generator, 0, generator.Length);
			}
			else
			{
				memoryStream.WriteByte((byte)((prime.Length >> 8) & 0xFF));
				memoryStream.WriteByte((byte)(prime.Length & 0xFF));
				memoryStream.Write(prime, 0, prime.Length);

				memoryStream.WriteByte((byte)((generator.Length >> 8) & 0xFF));
				memoryStream.WriteByte((byte)(generator.Length & 0xFF));
				memoryStream.Write(generator, 0, generator.Length);

				// The public value is skipped when absent or when omitPublicValueFromHash is set.
				if (publicValue != null && !omitPublicValueFromHash)
				{
					memoryStream.WriteByte((byte)((publicValue.Length >> 8) & 0xFF));
					memoryStream.WriteByte((byte)(publicValue.Length & 0xFF));
					memoryStream.Write(publicValue, 0, publicValue.Length);
				}
			}
			return memoryStream.ToArray();
		}

		/// <summary>
		/// Verifies the signature with the peer key and returns the key's verdict; a key algorithm
		/// that does not match the message, a pair not allowed by sigAlgoHashAlgos, or malformed
		/// input throws rgezs instead of returning false.
		/// </summary>
		public bool vsigc(vvfjp key, Rebex.ArrayView<byte> sigAlgoHashAlgos, byte[] clientRandom, byte[] serverRandom)
		{
			KeyAlgorithm keyAlgorithm = key.voalp;
			if (signatureKeyAlgorithm.HasValue && keyAlgorithm != signatureKeyAlgorithm.Value)
			{
				throw new rgezs(qgxwh.txrwe, gp.he(54058));
			}
			// signatureParameters, filled by uzhry.rfqhy while parsing, takes priority over every
			// older path below.
			if (signatureParameters != null)
			{
				Rebex.Security.Certificates.SignatureHashAlgorithm hash = jhege.tbuoh(signatureParameters.dogbm);
				if (!uzhry.yfmhu(sigAlgoHashAlgos, keyAlgorithm, hash, signatureParameters.tcgug))
				{
					throw new rgezs(qgxwh.txrwe, gp.he(54058));
				}
				// With no separate signature, the value carried in publicValue is verified
				// instead.
				byte[] signedValue = ((signature != null) ? signature : publicValue);
				byte[] data = getSignedData(clientRandom, serverRandom);
				return key.snsho(data, signedValue, signatureParameters);
			}
			if (hashAlgorithm.HasValue && !uzhry.jwdfu(sigAlgoHashAlgos, keyAlgorithm, hashAlgorithm.Value))
			{
				throw new rgezs(qgxwh.txrwe, gp.he(54058));
			}
			// Without a signalled hash, RSA falls back to the combined MD5SHA1 hash.
			if (keyAlgorithm == KeyAlgorithm.RSA)
			{
				byte[] rsaSignature = ((signature != null) ? signature : publicValue);
				Rebex.Security.Certificates.SignatureHashAlgorithm rsaHash = hashAlgorithm ?? Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
				using (bmrvn hasher = new bmrvn(rsaHash))
				{
					hashParameters(hasher, clientRandom, serverRandom);
					return key.cntvk(hasher.vgfke(), rsaHash, rsaSignature);
				}
			}
			// ECDsa and ED25519 verify over the raw signed data, with the signature expected as a
			// DER sequence, defaulting to SHA1.
			if (keyAlgorithm == KeyAlgorithm.ECDsa || keyAlgorithm == KeyAlgorithm.ED25519)
			{
				byte[] ecSignature = ((signature != null) ? signature : publicValue);
				inpam parameters = new inpam();
				parameters.fwbmw = SignatureFormat.DsaAsnSequence;
				parameters.dogbm = jhege.lvamg(hashAlgorithm ?? Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1);
				byte[] data = getSignedData(clientRandom, serverRandom);
				return key.snsho(data, ecSignature, parameters);
			}
			// Any other key algorithm takes the DSA path, which needs a real signature field.
			if (signature == null)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
			}
			byte[] rawSignature;
			try
			{
				// Converts the DER-encoded DSA signature to raw form; a malformed encoding
				// surfaces as rgezs wrapping the CryptographicException.
				rawSignature = nlgdm.hiqtp(signature, KeyAlgorithm.DSA);
			}
			catch (CryptographicException ex)
			{
				throw new rgezs(xyjpo.rytpv, qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)), ex);
			}
			// This path hashes only with SHA1, so any other signalled hash is refused.
			if (hashAlgorithm.HasValue && hashAlgorithm.Value != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1)
			{
				throw new rgezs(qgxwh.txrwe, gp.he(31046));
			}
			lhecm sha1 = new kudfu(HashingAlgorithmId.SHA1).eqnbb();
			hashParameters(sha1, clientRandom, serverRandom);
			return key.cntvk(sha1.vgfke(), Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1, rawSignature);
		}

		public ttpmd kegth()
		{
			// Returns the default curve value when the message is not in curve form.
			return curveType.GetValueOrDefault();
		}

		public byte[] sqvkg()
		{
			return prime;
		}

		public qqbse miena()
		{
			qqbse result = default(qqbse);
			result.sgnxr = prime;
			result.bsits = generator;
			result.arrca = publicValue;
			return result;
		}

		/// <summary>
		/// Reads the RSA form back: modulus from prime, exponent from generator.
		/// </summary>
		public RSAParameters sstqk()
		{
			RSAParameters result = default(RSAParameters);
			result.Modulus = prime;
			result.Exponent = generator;
			return result;
		}

		/// <summary>
		/// Stores the parameters by reference without signing; the other constructors chain to this
		/// or fill the fields themselves.
		/// </summary>
		public iaqjg(qqbse keyExchange)
			: base(HandshakeType.ServerKeyExchange)
		{
			prime = keyExchange.sgnxr;
			generator = keyExchange.bsits;
			publicValue = keyExchange.arrca;
		}

		/// <summary>
		/// Signs plain parameters: RSA keys sign over a negotiated hash, other keys use SHA1 with a
		/// DER-encoded DSA-form signature.
		/// </summary>
		public iaqjg(vvfjp key, Rebex.ArrayView<byte> sigAlgoHashAlgos, qqbse parameters, byte[] clientRandom, byte[] serverRandom, gmdab version)
			: this(parameters)
		{
			if (key.voalp == KeyAlgorithm.RSA)
			{
				Rebex.Security.Certificates.SignatureHashAlgorithm hash;
				if (version >= gmdab.zzaqt)
				{
					signatureKeyAlgorithm = KeyAlgorithm.RSA;
					// uzhry.gbvlf picks the hash, preferring SHA256; the value -1 means no
					// acceptable hash and aborts.
					hashAlgorithm = (hash = uzhry.gbvlf(sigAlgoHashAlgos, key.voalp, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256));
					if (hash == (Rebex.Security.Certificates.SignatureHashAlgorithm)(-1))
					{
						throw new rgezs(qgxwh.txrwe, gp.he(55114));
					}
				}
				else
				{
					// Before version zzaqt no algorithm pair is sent and RSA always signs MD5SHA1.
					hash = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
				}
				using bmrvn hasher = new bmrvn(hash);
				hashParameters(hasher, clientRandom, serverRandom);
				signature = key.xtiso(hasher.vgfke(), hash, withHashOid: true);
			}
			else
			{
				if (version >= gmdab.zzaqt)
				{
					signatureKeyAlgorithm = KeyAlgorithm.DSA;
					hashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
					if (!uzhry.jwdfu(sigAlgoHashAlgos, KeyAlgorithm.DSA, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1))
					{
						throw new rgezs(qgxwh.txrwe, gp.he(55114));
					}
				}
				lhecm sha1 = new kudfu(HashingAlgorithmId.SHA1).eqnbb();
				hashParameters(sha1, clientRandom, serverRandom);
				byte[] rawSignature = key.xtiso(sha1.vgfke(), Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1, withHashOid: true);
				// Re-encodes the raw signature as DER for the wire.
				signature = nlgdm.wuiih(rawSignature, KeyAlgorithm.DSA);
			}
		}

		/// <summary>
		/// RSA form: sends modulus and exponent signed with MD5SHA1, and is refused from version
		/// hbuzq on.
		/// </summary>
		public iaqjg(vvfjp key, RSAParameters parameters, byte[] clientRandom, byte[] serverRandom, gmdab version)
			: base(HandshakeType.ServerKeyExchange)
		{
			if (version >= gmdab.hbuzq)
			{
				throw new rgezs(qgxwh.txrwe, gp.he(53355));
			}
			prime = parameters.Modulus;
			generator = parameters.Exponent;
			using bmrvn hasher = new bmrvn(Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1);
			hashParameters(hasher, clientRandom, serverRandom);
			// The signature is kept in publicValue; it is computed before omitPublicValueFromHash
			// is set, which excludes that slot from later hashing.
			publicValue = key.xtiso(hasher.vgfke(), Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1, withHashOid: true);
			omitPublicValueFromHash = true;
		}

		/// <summary>
		/// Curve form: builds the parameter bytes, picks a hash for the key algorithm and version,
		/// then signs.
		/// </summary>
		public iaqjg(vvfjp key, Rebex.ArrayView<byte> sigAlgoHashAlgos, ttpmd curveType, byte[] publicKey, byte[] clientRandom, byte[] serverRandom, gmdab version)
			: base(HandshakeType.ServerKeyExchange)
		{
			this.curveType = curveType;
			prime = publicKey;
			switch (key.voalp)
			{
			case KeyAlgorithm.RSA:
			case KeyAlgorithm.ECDsa:
			case KeyAlgorithm.ED25519:
				break;
			default:
				throw new rgezs(qgxwh.txrwe, gp.he(54058));
			}
			// The key length must fit the single length byte written below.
			if (publicKey.Length > 255)
			{
				throw new rgezs(qgxwh.txrwe, gp.he(54454));
			}
			// Parameters are one byte 3, the two-byte curve id, a one-byte key length and the key;
			// a 65-byte key gives 69 bytes.
			snwfy writer = new snwfy();
			writer.olsyd(3);
			writer.xaadq((ushort)curveType);
			writer.olsyd((byte)publicKey.Length);
			writer.rokfw(publicKey);
			generator = writer.xneiw();
			Rebex.Security.Certificates.SignatureHashAlgorithm hash;
			if (version >= gmdab.zzaqt)
			{
				if (key.voalp == KeyAlgorithm.ECDsa)
				{
					// For ECDsa the preferred hash comes from the key through jhege.vklvp, then
					// uzhry.gbvlf checks it against the peer list.
					hash = uzhry.gbvlf(sigAlgoHashAlgos, key.voalp, jhege.vklvp(key.yiusb()));
				}
				else
				{
					// ED25519 is fixed to SHA512; RSA prefers SHA256.
					hash = ((key.voalp == KeyAlgorithm.ED25519) ? Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512 : uzhry.gbvlf(sigAlgoHashAlgos, key.voalp, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256));
				}
				if (hash == (Rebex.Security.Certificates.SignatureHashAlgorithm)(-1))
				{
					throw new rgezs(qgxwh.txrwe, gp.he(55114));
				}
				signatureKeyAlgorithm = key.voalp;
				hashAlgorithm = hash;
			}
			else if (key.voalp == KeyAlgorithm.ECDsa)
			{
				hash = Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
			}
			else if (key.voalp == KeyAlgorithm.RSA || key.voalp == KeyAlgorithm.DSA)
			{
				hash = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
			}
			else
			{
				throw new rgezs(qgxwh.txrwe, gp.he(54058));
			}
			// ECDsa and ED25519 sign the whole signed data, not a precomputed hash.
			if (key.voalp == KeyAlgorithm.ECDsa || key.voalp == KeyAlgorithm.ED25519)
			{
				inpam parameters = new inpam();
				parameters.fwbmw = SignatureFormat.DsaAsnSequence;
				parameters.dogbm = jhege.lvamg(hash);
				byte[] message = getSignedData(clientRandom, serverRandom);
				signature = key.vjkmi(message, parameters);
			}
			else
			{
				using bmrvn hasher = new bmrvn(hash);
				hashParameters(hasher, clientRandom, serverRandom);
				signature = key.xtiso(hasher.vgfke(), hash, withHashOid: true);
			}
		}

		/// <summary>
		/// Parses either the curve form, chosen by settings.zzngt, or the form with three
		/// length-prefixed values and an optional signature.
		/// </summary>
		public iaqjg(byte[] buffer, int offset, int length, gmdab version, thhxc settings)
			: base(HandshakeType.ServerKeyExchange)
		{
			int position = offset + 4;
			hwufu exchange = settings.zzngt;
			if (exchange == hwufu.xbeaj || exchange == hwufu.erwro)
			{
				// The reader is bounded by offset + length, so reads past the message end are left
				// to the reader.
				snwfy reader = new snwfy(buffer, offset + length);
				int parametersStart = position;
				reader.nkhnp(position);
				if (reader.douit() != 3)
				{
					throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
				}
				ttpmd curve = (ttpmd)reader.xhwzi();
				int keyLength = reader.douit();
				byte[] publicKey = reader.naoop(keyLength);
				// Records where the parameters end, before the algorithm pair and signature.
				int parametersEnd = (position = reader.lmsgk);
				if (version >= gmdab.zzaqt)
				{
					uzhry.rfqhy(buffer, ref position, out hashAlgorithm, out signatureKeyAlgorithm, out signatureParameters);
				}
				reader.lmsgk = position;
				int signatureLength = reader.xhwzi();
				byte[] signatureValue = reader.naoop(signatureLength);
				curveType = curve;
				prime = publicKey;
				// Keeps the received parameter bytes verbatim so getSignedData hashes exactly what
				// was sent.
				generator = new byte[parametersEnd - parametersStart];
				Array.Copy(buffer, parametersStart, generator, 0, generator.Length);
				signature = signatureValue;
				return;
			}
			if (offset + length < position + 2)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
			}
			int itemLength = buffer[position] * 256 + buffer[position + 1];
			if (offset + length < position + 2 + itemLength)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
			}
			prime = new byte[itemLength];
			Array.Copy(buffer, position + 2, prime, 0, itemLength);
			position += 2 + itemLength;
			if (offset + length < position + 2)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
			}
			itemLength = buffer[position] * 256 + buffer[position + 1];
			if (offset + length < position + 2 + itemLength)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
			}
			generator = new byte[itemLength];
			Array.Copy(buffer, position + 2, generator, 0, itemLength);
			position += 2 + itemLength;
			if (offset + length < position + 2)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
			}
			itemLength = buffer[position] * 256 + buffer[position + 1];
			if (offset + length < position + 2 + itemLength)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
			}
			publicValue = new byte[itemLength];
			Array.Copy(buffer, position + 2, publicValue, 0, itemLength);
			position += 2 + itemLength;
			// Under this setting and exchange, the public value is left out of the signed data.
			if (settings.gsdsc && settings.zzngt == hwufu.dxlgn)
			{
				omitPublicValueFromHash = true;
			}
			// Fewer than two bytes left means no signature follows; the message is kept unsigned.
			if (offset + length < position + 2)
			{
				return;
			}
			if (version >= gmdab.zzaqt)
			{
				uzhry.rfqhy(buffer, ref position, out hashAlgorithm, out signatureKeyAlgorithm, out signatureParameters);
				// After the algorithm pair, two more bytes must remain for the signature length.
				if (offset + length < position + 2)
				{
					throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
				}
			}
			itemLength = buffer[position] * 256 + buffer[position + 1];
			if (offset + length < position + 2 + itemLength)
			{
				throw new rgezs(qgxwh.appbj, roihn.ihwnc(gp.he(53334), (object)gp.he(55160)));
			}
			signature = new byte[itemLength];
			Array.Copy(buffer, position + 2, signature, 0, itemLength);
		}
	}
}
namespace przdo
{
	/// <summary>
	/// Carries no body: its size is just the four bytes annko counts, and the parsing constructor
	/// reads nothing.
	/// </summary>
	internal class vdgpo : uzhry
	{
		public override int annko
		{
			get
			{
				return 4;
			}
		}

		public override void cqehq(byte[] message, int offset)
		{
			base.cqehq(message, offset);
		}

		public vdgpo(byte[] buffer, int offset, int length)
			: base(HandshakeType.ServerHelloDone)
		{
		}

		public vdgpo()
			: base(HandshakeType.ServerHelloDone)
		{
		}
	}
}
namespace przdo
{
	internal class uqepg : uzhry
	{
		/// <summary>
		/// 48 bytes whose first two carry the version when generated locally.
		/// </summary>
		private byte[] preMasterSecret;

		/// <summary>
		/// The premaster secret as sent: encrypted and possibly length-prefixed.
		/// </summary>
		private byte[] encodedKey;

		public override int annko
		{
			get
			{
				return encodedKey.Length + 4;
			}
		}

		public override void cqehq(byte[] message, int offset)
		{
			base.cqehq(message, offset);
			encodedKey.CopyTo(message, 4);
		}

		/// <summary>
		/// Reads the first two bytes big-endian; bytes 3 and 1 give (3 &lt;&lt; 8) + 1 = 769.
		/// </summary>
		public int dnezz => (preMasterSecret[0] << 8) + preMasterSecret[1];

		public byte[] jqpjx
		{
			get
			{
				return preMasterSecret;
			}
		}

		public uqepg(byte[] buffer, int offset, int length)
			: base(HandshakeType.ClientKeyExchange)
		{
			// Takes everything after four header bytes as the encoded key, with no prefix stripped
			// here.
			encodedKey = new byte[length - 4];
			Array.Copy(buffer, 4, encodedKey, 0, length - 4);
		}

		/// <summary>
		/// Stores data behind a 0-, 1- or 2-byte big-endian length; any other prefix size throws
		/// ArgumentException.
		/// </summary>
		private void encode(byte[] data, int lengthPrefixSize)
		{
			switch (lengthPrefixSize)
			{
			case 0:
				encodedKey = data;
				return;
			case 1:
				// A one-byte prefix caps data at 255 bytes and a two-byte prefix at 65535; longer
				// data throws rgezs.
				if (data.Length > 255)
				{
					throw new rgezs(qgxwh.appbj, gp.he(54407));
				}
				encodedKey = new byte[data.Length + 1];
				encodedKey[0] = (byte)data.Length;
				data.CopyTo(encodedKey, 1);
				return;
			case 2:
				if (data.Length > 65535)
				{
					throw new rgezs(qgxwh.appbj, gp.he(54407));
				}
				encodedKey = new byte[data.Length + 2];
				encodedKey[0] = (byte)(data.Length >> 8);
				encodedKey[1] = (byte)(data.Length & 0xFF);
				data.CopyTo(encodedKey, 2);
				return;
			default:
				throw new ArgumentException(gp.he(54417), gp.he(54516));
			}
		}

		private void encodeWithPrefix(byte[] data, bool shortPrefix)
		{
			encode(data, shortPrefix ? 1 : 2);
		}

		private void encodeForVersion(int version, byte[] data)
		{
			// Version 768 sends the data with no length prefix; every other version uses a
			// two-byte prefix.
			encode(data, (version != 768) ? 2 : 0);
		}

		public void glxrp(int version, ltfaq cipher)
		{
			// Encrypts the premaster secret with the given cipher, then frames it for the version.
			byte[] data = cipher.vflgs(preMasterSecret);
			encodeForVersion(version, data);
		}

		/// <summary>
		/// Reverses encode, requiring non-empty data and a prefix equal to the remaining length.
		/// </summary>
		private byte[] decode(int lengthPrefixSize)
		{
			byte[] result;
			int dataLength;
			switch (lengthPrefixSize)
			{
			case 0:
				result = encodedKey;
				break;
			case 1:
				dataLength = encodedKey.Length - 1;
				// Example: 5 encoded bytes leave 4 data bytes, so the first byte must be 4.
				if (dataLength <= 0 || encodedKey[0] != dataLength)
				{
					throw new rgezs(qgxwh.appbj, gp.he(53334));
				}
				result = new byte[dataLength];
				Array.Copy(encodedKey, 1, result, 0, dataLength);
				break;
			case 2:
				dataLength = encodedKey.Length - 2;
				if (dataLength <= 0 || encodedKey[0] * 256 + encodedKey[1] != dataLength)
				{
					throw new rgezs(qgxwh.appbj, gp.he(53334));
				}
				result = new byte[dataLength];
				Array.Copy(encodedKey, 2, result, 0, dataLength);
				break;
			default:
				throw new ArgumentException(gp.he(54417), gp.he(54516));
			}
			return result;
		}

		public byte[] qayfj(bool shortPrefix)
		{
			return decode(shortPrefix ? 1 : 2);
		}

		private byte[] decodeForVersion(int version)
		{
			return decode((version != 768) ? 2 : 0);
		}

		/// <summary>
		/// Must follow parsing: decodes the framed bytes, then decrypts them with the cipher into
		/// the premaster secret.
		/// </summary>
		public void nnozk(int version, ltfaq cipher)
		{
			byte[] data = decodeForVersion(version);
			preMasterSecret = cipher.apnyb(data);
		}

		public void afzqp(int version, vvfjp key)
		{
			byte[] data = decodeForVersion(version);
			// Decrypts with the private key of the given key instead of a cipher.
			preMasterSecret = key.dbyrl(data, usePrivateKey: true);
		}

		public uqepg(int version)
			: base(HandshakeType.ClientKeyExchange)
		{
			// Random 48 bytes with the version written over the first two, which dnezz reads back.
			preMasterSecret = nlgdm.gpdqm(48);
			preMasterSecret[0] = (byte)((version >> 8) & 0xFF);
			preMasterSecret[1] = (byte)(version & 0xFF);
		}

		/// <summary>
		/// Wraps already-prepared data behind a one- or two-byte length without encrypting it.
		/// </summary>
		public uqepg(byte[] data, bool shortPrefix)
			: base(HandshakeType.ClientKeyExchange)
		{
			encodeWithPrefix(data, shortPrefix);
		}
	}
}
