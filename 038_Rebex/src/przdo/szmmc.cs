/*
 * Reads and writes a binary private-key container with this layout: magic, cipher name, KDF name
 * and options, key count, public blob, and a private section that may be encrypted. On save the
 * container is wrapped as PEM-style text. Load parses the header and gets key and IV from
 * DeriveKeyFromKdf. It then decrypts along the path chosen by CreateCipher's flags. Finally
 * ReadPrivateKey checks the two check values and passes the rest to the pnfdo registered in
 * keyFormats. Save runs the same steps in reverse, with a fresh salt and 10 KDF rounds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rebex;
using Rebex.Security.Cryptography;
using StringOrByteArray = Rebex.Utils.StringOrByteArray;
using ljopc = wjmaq.ChaCha20;
using ChaCha20ImplementationType = Rebex.Security.Cryptography.Symmetric.ChaCha20ImplementationType;
using wfywc = idwzl.Poly1305Base;
using CryptographicException = System.Security.Cryptography.CryptographicException;

namespace przdo
{
	internal class OpenSshPrivateKeyFormat
	{
		public const string KdfBcrypt = "bcrypt";

		public const string KdfNone = "none";

		public const string CipherNone = "none";

		private const string InvalidPasswordMessage = "Invalid password or bad data.";

		/// <summary>
		/// Maps each key type name to its serializer. The three ECDSA names share one instance
		/// because cupwm recovers the curve from the type name. Unregistered names make Save and
		/// ReadPrivateKey throw NotSupportedException.
		/// </summary>
		private readonly Dictionary<string, pnfdo> keyFormats = new Dictionary<string, pnfdo>();

		public OpenSshPrivateKeyFormat()
		{
			keyFormats.Add(bg.ck(7689), new SshDsaKeyFormat());
			keyFormats.Add(bg.ck(7681), new SshRsaKeyFormat());
			keyFormats.Add(bg.ck(7123), new SshEd25519KeyFormat());
			SshEcdsaKeyFormat ecdsaFormat = new SshEcdsaKeyFormat();
			keyFormats.Add(bg.ck(8038), ecdsaFormat);
			keyFormats.Add(bg.ck(7950), ecdsaFormat);
			keyFormats.Add(bg.ck(8150), ecdsaFormat);
		}

		public bbaen Load(byte[] data, StringOrByteArray password)
		{
			snwfy reader = new snwfy(data);
			// The leading magic must equal what Save writes first, or the data is rejected.
			if (reader.ixowa() != bg.ck(51388))
			{
				throw new CryptographicException(bg.ck(51375));
			}
			bool isCtr;
			bool isGcm;
			bool isChaCha;
			rshtq cipher = CreateCipher(reader.zcgkw(), out isCtr, out isGcm, out isChaCha);
			try
			{
				string kdfName = reader.zcgkw();
				byte[] kdfOptions = reader.jwssj();
				DeriveKeyFromKdf(password, kdfName, kdfOptions, cipher, out var key, out var iv);
				// Only containers holding exactly one key are accepted, matching the count of 1
				// that Save writes.
				if (reader.ickvd() != 1)
				{
					throw new CryptographicException(bg.ck(51524));
				}
				// gmllv moves past the field Save writes here, the public key blob. Load does not
				// use that blob.
				reader.gmllv();
				byte[] encrypted = reader.jwssj();
				ArrayView<byte> decrypted;
				if (isChaCha)
				{
					// For ChaCha20-Poly1305 and GCM, a raw 16-byte tag follows the encrypted
					// string instead of being inside it.
					byte[] tag = reader.naoop(16);
					decrypted = DecryptChaCha20Poly1305(key, encrypted, tag);
				}
				else if (isGcm)
				{
					byte[] tag = reader.naoop(16);
					cipher.ykccs(key);
					cipher.nnown(iv);
					cipher.gpoja(tag);
					decrypted = cipher.ewmkx(encrypted, ArrayView<byte>.Empty, bg.ck(53593));
				}
				else if (isCtr)
				{
					cipher.ykccs(key);
					// The CTR names produce AES in ECB mode with no padding. CtrTransform uses
					// that cipher as the block function, seeded with the derived IV, so the output
					// is exactly as long as the input.
					using (CtrTransform transform = new CtrTransform(cipher.flhlc(), iv))
					{
						byte[] output = new byte[encrypted.Length];
						transform.TransformBlock(encrypted, 0, encrypted.Length, output, 0);
						decrypted = output;
					}
				}
				else
				{
					decrypted = bbaen.vxutj(encrypted, key, iv, cipher);
				}
				snwfy privateReader = new snwfy(decrypted);
				return ReadPrivateKey(privateReader);
			}
			finally
			{
				cipher?.Dispose();
			}
		}

		public byte[] Save(bbaen key, StringOrByteArray password)
		{
			return Save(key, password, null);
		}

		public byte[] Save(bbaen key, StringOrByteArray password, string cipherName)
		{
			// A null or empty password forces the no-cipher name and KDF, and any cipherName
			// passed in is ignored.
			bool encrypt = !password.IsNullOrEmpty;
			if (!encrypt)
			{
				cipherName = bg.ck(6728);
			}
			else if (cipherName == null)
			{
				// The first name is chosen when nlgdm.xmtxv or xrpcj.eypsd is false or xrpcj.kamdl
				// is true; otherwise the second.
				cipherName = ((!nlgdm.xmtxv || !xrpcj.eypsd || xrpcj.kamdl) ? bg.ck(51555) : bg.ck(12794));
			}
			snwfy writer = new snwfy();
			writer.eqwlz(bg.ck(51388));
			// An unknown key type fails here, before any cipher or key derivation work starts.
			if (!keyFormats.TryGetValue(key.zjnkd, out var format))
			{
				throw new NotSupportedException(bg.ck(51482) + key.zjnkd + bg.ck(54386));
			}
			SshKeyBlobs blobs = format.nantw(key);
			bool isCtr = false;
			bool isGcm = false;
			bool isChaCha = false;
			rshtq cipher = CreateCipher(cipherName, out isCtr, out isGcm, out isChaCha);
			try
			{
				writer.erxir(cipherName);
				writer.erxir(encrypt ? bg.ck(51458) : bg.ck(6728));
				byte[] kdfOptions;
				ArraySegment<byte> encrypted;
				byte[] tag;
				// The private section is padded to a multiple of 8 when there is no cipher,
				// otherwise to the cipher's dxzgb.
				int blockSize = ((cipher == null) ? 8 : cipher.dxzgb);
				byte[] privateSection = CreatePrivateSection(blobs.PrivateKey, key.zjnkd, blockSize);
				if (cipher == null)
				{
					kdfOptions = new byte[0];
					encrypted = new ArraySegment<byte>(privateSection);
					tag = null;
				}
				else
				{
					// The salt and the fixed 10 rounds are also stored as the KDF options. This
					// lets DeriveKeyFromKdf reproduce the same key and IV during Load.
					byte[] salt = nlgdm.gpdqm(128);
					DeriveKeyAndIv(password, salt, 10, cipher, out var derivedKey, out var iv);
					snwfy kdfWriter = new snwfy();
					kdfWriter.bucgx(salt);
					kdfWriter.qxhoj(10);
					kdfOptions = kdfWriter.xneiw();
					cipher.ykccs(derivedKey);
					cipher.nnown(iv);
					if (isGcm)
					{
						// A buffer of cipher.wxgyu() bytes is given to the cipher through gpoja
						// before iyatl runs. The same array is appended after the ciphertext.
						tag = nlgdm.gpdqm(cipher.wxgyu());
						cipher.gpoja(tag);
						encrypted = cipher.iyatl(privateSection, ArrayView<byte>.Empty);
					}
					else
					{
						// These ciphers can be loaded but not saved, so they throw here after the
						// key has already been derived.
						if (isChaCha || isCtr)
						{
							throw new NotSupportedException(bg.ck(7439));
						}
						tag = null;
						encrypted = new ArraySegment<byte>(bbaen.legtf(privateSection, derivedKey, iv, cipher));
					}
				}
				writer.bucgx(kdfOptions);
				writer.qxhoj(1);
				writer.bucgx(blobs.PublicKey);
				// The tag is written with rokfw as raw bytes, which Load reads back as a fixed 16
				// bytes with naoop.
				writer.rqtmq(encrypted.Array, encrypted.Offset, encrypted.Count);
				if (tag != null)
				{
					writer.rokfw(tag);
				}
			}
			finally
			{
				cipher?.Dispose();
			}
			byte[] binary = writer.xneiw();
			// The StreamWriter is disposed before ToArray so its buffered text reaches the stream.
			// NewLine is set explicitly so the output does not depend on the platform default.
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (StreamWriter streamWriter = new StreamWriter(memoryStream, qhzro.evpra))
				{
					streamWriter.NewLine = bg.ck(51461);
					streamWriter.WriteLine(bg.ck(51467));
					PemFormat.WriteBody(streamWriter, binary);
					streamWriter.WriteLine(bg.ck(51503));
				}
				return memoryStream.ToArray();
			}
		}

		/// <summary>
		/// A single KDF stream of keyLength + ivLength bytes is split into key then IV. The order
		/// of the two GetBytes calls therefore decides which bytes become which. Reset in finally
		/// runs even if GetBytes throws.
		/// </summary>
		private static void DeriveKeyAndIv(StringOrByteArray password, byte[] salt, int rounds, rshtq cipher, out byte[] key, out byte[] iv)
		{
			int keyLength;
			int ivLength;
			switch (cipher.yihug)
			{
			// Asks for 64 key bytes and no IV. DecryptChaCha20Poly1305 takes its key from the
			// first 32 of them.
			case (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7: // ChaCha20, as ltose names it
				keyLength = 64;
				ivLength = 0;
				break;
			default:
				keyLength = cipher.lcnfy / 8;
				// The key length is lcnfy / 8 (e.g. 256 gives 32 bytes). The IV is 12 bytes for
				// AEAD ciphers, otherwise dxzgb / 8.
				ivLength = ((!cipher.IsAead) ? (cipher.dxzgb / 8) : 12);
				break;
			}
			zxjmb kdf = new zxjmb(password.GetArray(qhzro.cnqpz), salt, rounds, keyLength + ivLength);
			try
			{
				key = kdf.GetBytes(keyLength);
				iv = ((ivLength > 0) ? kdf.GetBytes(ivLength) : null);
			}
			finally
			{
				kdf.Reset();
			}
		}

		private static void DeriveKeyFromKdf(StringOrByteArray password, string kdfName, byte[] kdfOptions, rshtq cipher, out byte[] key, out byte[] iv)
		{
			// The plain KDF name yields a null key and IV. The name Save writes for encrypted
			// output also needs a cipher, and its options must hold a salt string followed by a
			// round count. Any other combination throws NotSupportedException.
			if (kdfName == bg.ck(6728))
			{
				key = null;
				iv = null;
				return;
			}
			if (kdfName == bg.ck(51458) && cipher != null)
			{
				snwfy optionsReader = new snwfy(kdfOptions);
				byte[] saltValue = optionsReader.jwssj();
				int rounds = optionsReader.ickvd();
				DeriveKeyAndIv(password, saltValue, rounds, cipher, out key, out iv);
				return;
			}
			throw new NotSupportedException(roihn.ihwnc(bg.ck(51661), kdfName));
		}

		private bbaen ReadPrivateKey(snwfy reader)
		{
			// CreatePrivateSection writes the same random value twice, so unequal values mean
			// decryption produced the wrong bytes, typically from a wrong password.
			int checkInt1 = reader.ickvd();
			int checkInt2 = reader.ickvd();
			if (checkInt1 != checkInt2)
			{
				throw new CryptographicException(bg.ck(53593));
			}
			string keyType = reader.zcgkw();
			if (!keyFormats.TryGetValue(keyType, out var format))
			{
				throw new NotSupportedException(bg.ck(51482) + keyType + bg.ck(51615));
			}
			// The reader is left just past the type name, where cupwm expects the key fields to
			// begin.
			return format.cupwm(reader, keyType);
		}

		/// <summary>
		/// The section holds two copies of a random 32-bit value, the type name, the raw private
		/// blob, and an empty byte string. Padding bytes 1, 2, 3, ... follow until the length is a
		/// multiple of blockSize. Example: a length of 45 with blockSize 8 appends 1, 2, 3 to reach
		/// 48.
		/// </summary>
		private byte[] CreatePrivateSection(byte[] privateKey, string keyType, int blockSize)
		{
			snwfy writer = new snwfy();
			uint checkInt = mzwzo.pnimr(nlgdm.gpdqm(4), 0);
			writer.uiror(checkInt);
			writer.uiror(checkInt);
			writer.erxir(keyType);
			writer.rokfw(privateKey);
			writer.bucgx(new byte[0]);
			for (byte padding = 1; writer.graen % blockSize > 0; padding = (byte)(padding + 1))
			{
				writer.olsyd(padding);
			}
			return writer.xneiw();
		}

		private static byte[] DecryptChaCha20Poly1305(byte[] key, byte[] data, byte[] tag)
		{
			// Only the first 32 key bytes are used, with a 12-byte all-zero nonce.
			byte[] mainKey = new byte[32];
			Array.Copy(key, 0, mainKey, 0, 32);
			byte[] nonce = new byte[12];
			using ljopc chaCha = ljopc.Create(mainKey, nonce, 0, ChaCha20ImplementationType.Unspecified);
			byte[] polyKey = new byte[32];
			// Counter block 0 turns 32 zero bytes into the Poly1305 key. The MAC covers only the
			// ciphertext and is checked before any decryption.
			chaCha.Transform(new byte[32], 0, 32, polyKey, 0);
			byte[] mac;
			using (wfywc poly = wfywc.Create(polyKey))
			{
				poly.Process(data, 0, data.Length);
				mac = poly.GetHash();
			}
			if (!mzwzo.jyfup(tag, mac))
			{
				throw new CryptographicException(bg.ck(53593));
			}
			// Decryption restarts the keystream at counter 1, so the block used for the Poly1305
			// key is never reused.
			chaCha.ResetNonce(nonce, 1);
			byte[] output = new byte[data.Length];
			chaCha.Transform(data, 0, data.Length, output, 0);
			return output;
		}

		/// <summary>
		/// Returns the cipher plus flags that pick the Load and Save paths. The plain name gives
		/// null. Three CTR names give ECB AES at 128, 192 or 256 bits, and three more names give
		/// GCM or ChaCha. Any other name goes to rshtq.zfmnh with all flags false.
		/// </summary>
		private static rshtq CreateCipher(string name, out bool isCtr, out bool isGcm, out bool isChaCha)
		{
			bool ctr = false;
			bool gcm = false;
			bool chaCha = false;
			rshtq result;
			if (name == bg.ck(6728))
			{
				result = null;
			}
			else if (name == bg.ck(51635))
			{
				ctr = true;
				result = new rshtq(SymmetricKeyAlgorithmId.AES)
				{
					lcnfy = 128,
					lmyhl = CipherMode.ECB,
					atppe = System.Security.Cryptography.PaddingMode.None
				};
			}
			else if (name == bg.ck(51646))
			{
				ctr = true;
				result = new rshtq(SymmetricKeyAlgorithmId.AES)
				{
					lcnfy = 192,
					lmyhl = CipherMode.ECB,
					atppe = System.Security.Cryptography.PaddingMode.None
				};
			}
			else if (name == bg.ck(51621))
			{
				ctr = true;
				result = new rshtq(SymmetricKeyAlgorithmId.AES)
				{
					lcnfy = 256,
					lmyhl = CipherMode.ECB,
					atppe = System.Security.Cryptography.PaddingMode.None
				};
			}
			else if (name == bg.ck(51555))
			{
				gcm = true;
				result = new rshtq(bg.ck(16338));
			}
			else if (name == bg.ck(63056))
			{
				gcm = true;
				result = new rshtq(bg.ck(16131));
			}
			else if (name == bg.ck(63051))
			{
				chaCha = true;
				result = new rshtq(bg.ck(16330));
			}
			else
			{
				result = rshtq.zfmnh(name);
			}
			isCtr = ctr;
			isGcm = gcm;
			isChaCha = chaCha;
			return result;
		}
	}

	/// <summary>
	/// The public blob is written in the container header and the private blob in the private
	/// section.
	/// </summary>
	internal struct SshKeyBlobs
	{
		public byte[] PublicKey;

		public byte[] PrivateKey;

		public SshKeyBlobs(byte[] publicKey, byte[] privateKey)
		{
			PublicKey = publicKey;
			PrivateKey = privateKey;
		}
	}

	internal class SshRsaKeyFormat : pnfdo
	{
		public bbaen cupwm(snwfy reader, string keyType)
		{
			RSAParameters parameters = default(RSAParameters);
			// Six integers are read with ngdau, in the order nantw writes them: modulus, exponent,
			// D, InverseQ, P, Q.
			parameters.Modulus = reader.ngdau();
			parameters.Exponent = reader.ngdau();
			parameters.D = reader.ngdau();
			parameters.InverseQ = reader.ngdau();
			parameters.P = reader.ngdau();
			parameters.Q = reader.ngdau();
			return new bbaen(parameters);
		}

		public SshKeyBlobs nantw(bbaen key)
		{
			RSAParameters parameters = key.ocduh();
			snwfy privateWriter = new snwfy();
			privateWriter.swumt(parameters.Modulus);
			privateWriter.swumt(parameters.Exponent);
			privateWriter.swumt(parameters.D);
			privateWriter.swumt(parameters.InverseQ);
			privateWriter.swumt(parameters.P);
			privateWriter.swumt(parameters.Q);
			snwfy publicWriter = new snwfy();
			publicWriter.erxir(key.zjnkd);
			// The public blob puts the exponent before the modulus, the reverse of the private
			// blob.
			publicWriter.swumt(parameters.Exponent);
			publicWriter.swumt(parameters.Modulus);
			return new SshKeyBlobs(publicWriter.xneiw(), privateWriter.xneiw());
		}
	}

	/// <summary>
	/// Holds RSA encryption padding as an upfup scheme plus hash, mask hash and label. The
	/// RSAEncryptionPadding constructor maps Pkcs1 to zlhdd and Oaep to aaxnz, setting both hashes
	/// equal.
	/// </summary>
	internal class RsaEncryptionParameters : jksjq
	{
		private readonly upfup padding;

		private readonly byte[] label;

		private readonly HashingAlgorithmId hashAlgorithm;

		private readonly HashingAlgorithmId maskHashAlgorithm;

		public upfup Padding => padding;

		public HashingAlgorithmId HashAlgorithm => hashAlgorithm;

		public HashingAlgorithmId MaskHashAlgorithm => maskHashAlgorithm;

		public bool HasDistinctMaskHash
		{
			get
			{
				// Only the aaxnz scheme can have a mask hash that differs from the main hash.
				if (padding == upfup.aaxnz)
				{
					return hashAlgorithm != maskHashAlgorithm;
				}
				return false;
			}
		}

		public bool IsNonStandard
		{
			get
			{
				if (!HasDistinctMaskHash)
				{
					// Settings count as non-standard when the mask hash differs or the main hash
					// is SHA224.
					return hashAlgorithm == HashingAlgorithmId.SHA224;
				}
				return true;
			}
		}

		public byte[] Label => label;

		internal static readonly RsaEncryptionParameters DefaultPkcs1 = new RsaEncryptionParameters(upfup.zlhdd, default(HashingAlgorithmId), default(HashingAlgorithmId), null);

		/// <summary>
		/// Returns true only when a built-in RSAEncryptionPadding matches exactly. That means
		/// zlhdd, or aaxnz with a label passing mzwzo.uqzoc, equal hashes, and SHA1, 256, 384 or
		/// 512. On false, result holds a placeholder; for example aaxnz with SHA224 gives OaepSHA1.
		/// </summary>
		internal bool TryGetPadding(out RSAEncryptionPadding result)
		{
			switch (padding)
			{
			case upfup.zlhdd:
				result = RSAEncryptionPadding.Pkcs1;
				return true;
			case upfup.aaxnz:
				if (mzwzo.uqzoc(label) && hashAlgorithm == maskHashAlgorithm)
				{
					switch (hashAlgorithm)
					{
					case HashingAlgorithmId.SHA1:
						result = RSAEncryptionPadding.OaepSHA1;
						return true;
					case HashingAlgorithmId.SHA256:
						result = RSAEncryptionPadding.OaepSHA256;
						return true;
					case HashingAlgorithmId.SHA384:
						result = RSAEncryptionPadding.OaepSHA384;
						return true;
					case HashingAlgorithmId.SHA512:
						result = RSAEncryptionPadding.OaepSHA512;
						return true;
					default:
						result = RSAEncryptionPadding.OaepSHA1;
						return false;
					}
				}
				result = RSAEncryptionPadding.Pkcs1;
				return false;
			default:
				result = RSAEncryptionPadding.Pkcs1;
				return false;
			}
		}

		public RsaEncryptionParameters(RSAEncryptionPadding rsaPadding)
		{
			switch (rsaPadding.Mode)
			{
			case RSAEncryptionPaddingMode.Pkcs1:
				padding = upfup.zlhdd;
				hashAlgorithm = (maskHashAlgorithm = default(HashingAlgorithmId));
				label = new byte[0];
				break;
			case RSAEncryptionPaddingMode.Oaep:
				padding = upfup.aaxnz;
				hashAlgorithm = (maskHashAlgorithm = jhege.uqsch(rsaPadding.OaepHashAlgorithm.Name));
				label = new byte[0];
				break;
			default:
				throw new CryptographicException(bg.ck(12632));
			}
		}

		public RsaEncryptionParameters(upfup paddingScheme, HashingAlgorithmId hash, HashingAlgorithmId maskHash, byte[] oaepLabel)
		{
			padding = paddingScheme;
			hashAlgorithm = hash;
			maskHashAlgorithm = maskHash;
			// A null label is stored as an empty array, so Label is never null after this
			// constructor.
			label = oaepLabel ?? new byte[0];
			Validate();
		}

		private void Validate()
		{
			// Non-standard settings are rejected while nlgdm.xmtxv is set. The message differs for
			// a distinct mask hash versus SHA224.
			if (IsNonStandard && nlgdm.xmtxv)
			{
				string text = (HasDistinctMaskHash ? bg.ck(62982) : bg.ck(63077));
				throw new CryptographicException(bg.ck(63037) + text + bg.ck(63020));
			}
			if (Padding == upfup.aaxnz)
			{
				// Both the main hash and the mask hash are passed to kudfu.wavyl for OAEP.
				kudfu.wavyl(HashAlgorithm, false);
				kudfu.wavyl(MaskHashAlgorithm, false);
			}
		}
	}
}
