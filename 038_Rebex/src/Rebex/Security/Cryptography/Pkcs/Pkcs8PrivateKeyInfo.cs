using System;
using System.Formats.Asn1;
using System.IO;
using System.Text;
using System.Numerics;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Cryptography.OpenSshFileBlob;

namespace Rebex.Security.Cryptography.Pkcs
{
	/// <summary>
	/// An asymmetric private key (PKCS #8 PrivateKeyInfo): the key's algorithm, its raw private
	/// value (RSAPrivateKey for RSA, the INTEGER x for DSA, the bare key for EdDSA) and, where the
	/// raw value lacks it, the raw public key.
	/// </summary>
	public class PrivateKeyInfo
	{
		private AlgorithmIdentifier algorithm;
		private byte[] privateKey;
		private byte[] publicKey;
		private AsymmetricKeyAlgorithmId keyAlgorithm;

		/// <summary>
		/// Creates an empty key, to be read by <see cref="Load"/>.
		/// </summary>
		public PrivateKeyInfo()
		{
		}

		public PrivateKeyInfo(AlgorithmIdentifier algorithm, byte[] privateKey, byte[] publicKey, AsymmetricKeyAlgorithmId keyAlgorithm)
		{
			if (algorithm == null)
				throw new ArgumentNullException("algorithm");
			if (privateKey == null)
				throw new ArgumentNullException("privateKey");
			this.algorithm = algorithm;
			this.privateKey = privateKey;
			this.publicKey = publicKey;
			this.keyAlgorithm = keyAlgorithm;
		}

		/// <summary>
		/// Creates an RSA private key. DP and DQ are computed from D, P and Q where they are missing.
		/// </summary>
		public PrivateKeyInfo(RSAParameters parameters)
			: this(new AlgorithmIdentifier(Oids.RSAEncryption, NullParameters), EncodeRsa(parameters), null, AsymmetricKeyAlgorithmId.RSA)
		{
		}

		/// <summary>
		/// Creates a DSA private key; the domain parameters go to the algorithm identifier, Y to the
		/// public key.
		/// </summary>
		public PrivateKeyInfo(DSAParameters parameters)
			: this(new AlgorithmIdentifier(Oids.DSA, EncodeIntegers(parameters.P, parameters.Q, parameters.G)),
				EncodeInteger(parameters.X), EncodeInteger(parameters.Y), AsymmetricKeyAlgorithmId.DSA)
		{
		}

		private static readonly byte[] NullParameters = { 0x05, 0x00 };

		/// <summary>
		/// Gets the algorithm (OID and parameters) of this key.
		/// </summary>
		public AlgorithmIdentifier KeyAlgorithm
		{
			get { return algorithm; }
		}

		/// <summary>
		/// Gets or sets the key's comment.
		/// </summary>
		public string Comment { get; set; }

		/// <summary>
		/// Reads the key from PKCS #8 (DER, or PEM "PRIVATE KEY" / "ENCRYPTED PRIVATE KEY"), from
		/// the PEM forms "RSA PRIVATE KEY", "DSA PRIVATE KEY" and "EC PRIVATE KEY" (PKCS #1, the six
		/// integers, SEC 1; plain or encrypted by OpenSSL's DEK-Info header) or from OpenSSH's own
		/// "OPENSSH PRIVATE KEY".
		/// </summary>
		public void Load(Stream input, string password)
		{
			if (input == null)
				throw new ArgumentNullException("input");
			var data = new MemoryStream();
			input.CopyTo(data);
			byte[] bytes = data.ToArray();

			string label = "PRIVATE KEY";
			string text = Encoding.ASCII.GetString(bytes);
			PemFields pem;
			if (PemEncoding.TryFind(text, out pem))
			{
				label = text[pem.Label];
				bytes = Convert.FromBase64String(text[pem.Base64Data]);
			}
			else if (text.Contains("DEK-Info:"))
			{
				bytes = DecryptTraditional(text, password, out label);
			}

			byte[] pkcs8;
			switch (label)
			{
				case "PRIVATE KEY":
					pkcs8 = bytes;
					break;
				case "ENCRYPTED PRIVATE KEY":
					pkcs8 = DecryptPkcs8(bytes, password);
					break;
				case "RSA PRIVATE KEY":
					using (RSA rsa = RSA.Create())
					{
						rsa.ImportRSAPrivateKey(bytes, out _);
						pkcs8 = rsa.ExportPkcs8PrivateKey();
					}
					break;
				case "EC PRIVATE KEY":
					using (ECDsa ecdsa = ECDsa.Create())
					{
						ecdsa.ImportECPrivateKey(bytes, out _);
						pkcs8 = ecdsa.ExportPkcs8PrivateKey();
					}
					break;
				case "DSA PRIVATE KEY":
					// the six integers EncodeTraditional writes: version, P, Q, G, Y, X
					AsnReader dsa = new AsnReader(bytes, AsnEncodingRules.DER).ReadSequence();
					dsa.ReadInteger();
					var dsaParameters = new DSAParameters { P = ReadInteger(dsa), Q = ReadInteger(dsa), G = ReadInteger(dsa), Y = ReadInteger(dsa), X = ReadInteger(dsa) };
					pkcs8 = new PrivateKeyInfo(dsaParameters).Encode();
					break;
				case "OPENSSH PRIVATE KEY":
					Assign(DecodeOpenSshV1(bytes, password));
					return;
				default:
					throw new CryptographicException(StringUtil.Format("Private key format '{0}' is not supported.", label));
			}

			Assign(Decode(pkcs8));
		}

		private void Assign(PrivateKeyInfo info)
		{
			algorithm = info.algorithm;
			privateKey = info.privateKey;
			publicKey = info.publicKey;
			keyAlgorithm = info.keyAlgorithm;
			Comment = info.Comment;
		}

		// OpenSSL's traditional PEM with "Proc-Type: 4,ENCRYPTED" and "DEK-Info: <cipher>,<IV>" headers,
		// as EncodeTraditional writes it: the key from the password and the IV's first 8 bytes by
		// MD5 (OpenSSL's EVP_BytesToKey, one round), the data in CBC mode
		private static byte[] DecryptTraditional(string text, string password, out string label)
		{
			int begin = text.IndexOf("-----BEGIN ", StringComparison.Ordinal) + 11;
			int labelEnd = text.IndexOf("-----", begin, StringComparison.Ordinal);
			int end = text.IndexOf("-----END ", labelEnd, StringComparison.Ordinal);
			if (begin < 11 || labelEnd < 0 || end < 0)
				throw new CryptographicException("Invalid PEM private key.");
			label = text.Substring(begin, labelEnd - begin);
			string body = text.Substring(labelEnd + 5, end - labelEnd - 5).Replace("\r", "");
			int blank = body.IndexOf("\n\n", StringComparison.Ordinal);
			int info = body.IndexOf("DEK-Info:", StringComparison.Ordinal);
			if (blank < 0 || info < 0 || info > blank)
				throw new CryptographicException("Invalid PEM private key.");
			string[] dek = body.Substring(info + 9, body.IndexOf('\n', info) - info - 9).Trim().Split(',');
			byte[] data = Convert.FromBase64String(body.Substring(blank + 2));
			if (password == null)
				throw new CryptographicException("The private key is encrypted; a password is needed.");
			byte[] iv = Convert.FromHexString(dek[1].Trim());
			SymmetricAlgorithm cipher;
			switch (dek[0].Trim())
			{
				case "AES-128-CBC": cipher = Aes.Create(); cipher.KeySize = 128; break;
				case "AES-192-CBC": cipher = Aes.Create(); cipher.KeySize = 192; break;
				case "AES-256-CBC": cipher = Aes.Create(); cipher.KeySize = 256; break;
				case "DES-EDE3-CBC": cipher = TripleDES.Create(); cipher.KeySize = 192; break;
				default: throw new CryptographicException(StringUtil.Format("Key encryption '{0}' is not supported.", dek[0]));
			}
			using (cipher)
			{
				byte[] secret = Concat(Encoding.UTF8.GetBytes(password), ArrayHead(iv, 8));
				byte[] key = new byte[0], block = new byte[0];
				while (key.Length < cipher.KeySize / 8)
				{
					block = MD5.HashData(Concat(block, secret));
					key = Concat(key, block);
				}
				cipher.Key = ArrayHead(key, cipher.KeySize / 8);
				try
				{
					return cipher.DecryptCbc(data, iv);
				}
				catch (System.Security.Cryptography.CryptographicException ex)
				{
					throw new CryptographicException("Unable to decrypt the private key: wrong password or bad data.", ex);
				}
			}
		}

		// OpenSSH's own format ("openssh-key-v1"), as EncodeOpenSshV1 writes it; an encrypted private
		// section takes its key and IV from the password by bcrypt (przdo.zxjmb) and is in AES's CTR,
		// CBC or GCM mode; the key itself is read by the OpenSshFileBlob parser of its kind
		private static PrivateKeyInfo DecodeOpenSshV1(byte[] data, string password)
		{
			var file = new PacketStream(data);
			if (file.ReadNullTerminatedString() != OpenSshMagic)
				throw new CryptographicException("Invalid OpenSSH private key.");
			string cipher = file.ReadString();
			string kdf = file.ReadString();
			byte[] kdfOptions = file.ReadBlock();
			if (file.ReadInt32() != 1)
				throw new CryptographicException("Only an OpenSSH key file with one key is supported.");
			file.ReadBlock(); // the public key, which the private section repeats
			byte[] section = file.ReadBlock();
			if (cipher != "none")
			{
				if (kdf != "bcrypt")
					throw new NotSupportedException(StringUtil.Format("Key derivation '{0}' is not supported.", kdf));
				if (password == null)
					throw new CryptographicException("The private key is encrypted; a password is needed.");
				int keyLength;
				switch (cipher)
				{
					case "aes128-ctr": case "aes128-cbc": case "aes128-gcm@openssh.com": keyLength = 16; break;
					case "aes192-ctr": case "aes192-cbc": keyLength = 24; break;
					case "aes256-ctr": case "aes256-cbc": case "aes256-gcm@openssh.com": keyLength = 32; break;
					default: throw new NotSupportedException(StringUtil.Format("Key encryption '{0}' is not supported.", cipher));
				}
				bool gcm = cipher.EndsWith("-gcm@openssh.com", StringComparison.Ordinal);
				var options = new PacketStream(kdfOptions);
				byte[] salt = options.ReadBlock();
				int rounds = options.ReadInt32();
				int ivLength = gcm ? 12 : 16;
				byte[] derived;
				using (var bcrypt = new przdo.zxjmb(Encoding.UTF8.GetBytes(password), salt, rounds, keyLength + ivLength))
					derived = bcrypt.GetBytes(keyLength + ivLength);
				byte[] key = ArrayHead(derived, keyLength);
				byte[] iv = ArrayTail(derived, ivLength);
				using (Aes aes = Aes.Create())
				{
					aes.Key = key;
					aes.Mode = CipherMode.ECB;
					aes.Padding = PaddingMode.None;
					if (gcm)
					{
						byte[] plain = new byte[section.Length];
						using (var aesGcm = new AesGcm(key, 16))
						{
							try
							{
								aesGcm.Decrypt(iv, section, file.ReadData(16), plain);
							}
							catch (System.Security.Cryptography.CryptographicException ex)
							{
								throw new CryptographicException("Unable to decrypt the private key: wrong password or bad data.", ex);
							}
						}
						section = plain;
					}
					else if (cipher.EndsWith("-cbc", StringComparison.Ordinal))
					{
						section = aes.DecryptCbc(section, iv, PaddingMode.None);
					}
					else
					{
						byte[] plain = new byte[section.Length];
						using (var ctr = new CtrTransform(aes.CreateEncryptor(), iv))
							ctr.TransformBlock(section, 0, section.Length, plain, 0);
						section = plain;
					}
				}
			}

			// two equal check numbers: a wrong password gives two different ones
			var reader = new PacketStream(section);
			if (reader.ReadInt32() != reader.ReadInt32())
				throw new CryptographicException("Unable to decrypt the private key: wrong password or bad data.");
			string name = reader.ReadString();
			IOpenSshFileBlobParser parser;
			switch (name)
			{
				case global::Rebex.SshAlgorithmNames.SshRsa: parser = new RsaFileBlobParser(); break;
				case global::Rebex.SshAlgorithmNames.SshDss: parser = new DssFileBlobParser(); break;
				case global::Rebex.SshAlgorithmNames.SshEd25519: parser = new Ed25519FileBlobParser(); break;
				case global::Rebex.SshAlgorithmNames.EcdsaNistP256:
				case global::Rebex.SshAlgorithmNames.EcdsaNistP384:
				case global::Rebex.SshAlgorithmNames.EcdsaNistP521: parser = new EcdsaFileBlobParser(); break;
				default: throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not read in OpenSSH's format here.", name));
			}
			PrivateKeyInfo info = parser.Parse(reader, name);
			info.Comment = reader.ReadString();
			return info;
		}

		private const string OpenSshMagic = "openssh-key-v1";

		private static byte[] DecryptPkcs8(byte[] encrypted, string password)
		{
			if (password == null)
				throw new CryptographicException("The private key is encrypted; a password is needed.");
			// the encrypted key does not tell its algorithm before it is decrypted: each kind of
			// key is tried in turn, and the one that imports it exports it unencrypted
			AsymmetricAlgorithm[] candidates = { RSA.Create(), ECDsa.Create(), DSA.Create() };
			try
			{
				foreach (AsymmetricAlgorithm candidate in candidates)
				{
					try
					{
						candidate.ImportEncryptedPkcs8PrivateKey(password, encrypted, out _);
						return candidate.ExportPkcs8PrivateKey();
					}
					catch (System.Security.Cryptography.CryptographicException)
					{
						// a key of another kind, or a wrong password
					}
				}
				throw new CryptographicException("Unable to decrypt the private key: wrong password or unsupported key.");
			}
			finally
			{
				foreach (AsymmetricAlgorithm candidate in candidates)
					candidate.Dispose();
			}
		}

		/// <summary>
		/// Gets the key's PKCS #8 encoding (unencrypted PrivateKeyInfo).
		/// </summary>
		public byte[] Encode()
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			writer.WriteInteger(0);
			algorithm.Write(writer);
			writer.WriteOctetString(privateKey);
			writer.PopSequence();
			return writer.Encode();
		}

		/// <summary>
		/// Writes the key in the given format: PKCS #8 as PEM or DER, or OpenSSL's traditional PEM
		/// (the "OpenSsh" format), OpenSSH's own format (unencrypted only) or PuTTY's (version 3
		/// unencrypted only). A null or empty password leaves the key unencrypted; otherwise PKCS #8
		/// is encrypted with AES-256-CBC (PBKDF2, HMAC-SHA256), the traditional PEM with
		/// AES-128-CBC and PuTTY's version 2 with AES-256-CBC.
		/// </summary>
		public void Save(Stream output, string password, PrivateKeyFormat format)
		{
			if (output == null)
				throw new ArgumentNullException("output");
			byte[] data;
			switch (format)
			{
				case PrivateKeyFormat.Base64Pkcs8:
				case PrivateKeyFormat.RawPkcs8:
					data = EncodePkcs8(password, new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA256, 2048), format == PrivateKeyFormat.Base64Pkcs8);
					break;
				case PrivateKeyFormat.OpenSsh:
					data = EncodeTraditional(password);
					break;
				case PrivateKeyFormat.NewOpenSsh:
					data = EncodeOpenSshV1(password);
					break;
				case PrivateKeyFormat.Putty:
					data = EncodePutty(password, 2);
					break;
				case PrivateKeyFormat.PPK3:
					data = EncodePutty(password, 3);
					break;
				default:
					throw new NotSupportedException(StringUtil.Format("Private key format '{0}' is not supported.", format));
			}
			output.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Writes the key as PEM PKCS #8, encrypted with the given scheme (the OID of PKCS #12's
		/// pbeWithSHAAnd3-KeyTripleDES-CBC, or of AES-128/192/256-CBC under PBES2 with HMAC-SHA1)
		/// unless the password is null or empty.
		/// </summary>
		public void SaveEncrypted(Stream output, string password, przdo.dyuiq encryptionAlgorithm)
		{
			if (output == null)
				throw new ArgumentNullException("output");
			PbeParameters pbe = null;
			if (!string.IsNullOrEmpty(password))
			{
				if (encryptionAlgorithm == null)
					throw new ArgumentNullException("encryptionAlgorithm");
				switch (encryptionAlgorithm.coxkm)
				{
					case "1.2.840.113549.1.12.1.3": pbe = new PbeParameters(PbeEncryptionAlgorithm.TripleDes3KeyPkcs12, HashAlgorithmName.SHA1, 2048); break;
					case "2.16.840.1.101.3.4.1.2": pbe = new PbeParameters(PbeEncryptionAlgorithm.Aes128Cbc, HashAlgorithmName.SHA1, 2048); break;
					case "2.16.840.1.101.3.4.1.22": pbe = new PbeParameters(PbeEncryptionAlgorithm.Aes192Cbc, HashAlgorithmName.SHA1, 2048); break;
					case "2.16.840.1.101.3.4.1.42": pbe = new PbeParameters(PbeEncryptionAlgorithm.Aes256Cbc, HashAlgorithmName.SHA1, 2048); break;
					default: throw new NotSupportedException(StringUtil.Format("Key encryption '{0}' is not supported.", encryptionAlgorithm.coxkm));
				}
			}
			byte[] data = EncodePkcs8(password, pbe, true);
			output.Write(data, 0, data.Length);
		}

		private byte[] EncodePkcs8(string password, PbeParameters pbe, bool pem)
		{
			if (string.IsNullOrEmpty(password))
				return pem ? Pem("PRIVATE KEY", null, Encode()) : Encode();
			byte[] encrypted;
			using (AsymmetricAlgorithm key = CreateAlgorithm())
				encrypted = key.ExportEncryptedPkcs8PrivateKey(password, pbe);
			return pem ? Pem("ENCRYPTED PRIVATE KEY", null, encrypted) : encrypted;
		}

		// the key as OpenSSL writes it traditionally: PKCS #1 for RSA, the six integers for DSA,
		// SEC 1 for EC; with a password, encrypted with AES-128-CBC under a key made from the
		// password and the IV's first 8 bytes by MD5 (OpenSSL's EVP_BytesToKey)
		private byte[] EncodeTraditional(string password)
		{
			string label;
			byte[] der;
			switch (keyAlgorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
					label = "RSA PRIVATE KEY";
					der = privateKey;
					break;
				case AsymmetricKeyAlgorithmId.DSA:
					label = "DSA PRIVATE KEY";
					DSAParameters dsa = GetDSAParameters();
					der = EncodeIntegers(new byte[] { 0 }, dsa.P, dsa.Q, dsa.G, dsa.Y, dsa.X);
					break;
				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.ECDH:
					label = "EC PRIVATE KEY";
					using (var ec = (ECDsa)CreateAlgorithm())
						der = ec.ExportECPrivateKey();
					break;
				default:
					throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' has no traditional PEM form.", keyAlgorithm));
			}
			if (string.IsNullOrEmpty(password))
				return Pem(label, null, der);

			byte[] iv = RandomNumberGenerator.GetBytes(16);
			using (Aes aes = Aes.Create())
			{
				aes.Key = MD5.HashData(Concat(Encoding.UTF8.GetBytes(password), ArrayHead(iv, 8)));
				der = aes.EncryptCbc(der, iv);
			}
			return Pem(label, "Proc-Type: 4,ENCRYPTED\nDEK-Info: AES-128-CBC," + Convert.ToHexString(iv) + "\n\n", der);
		}

		// OpenSSH's own format ("openssh-key-v1"), unencrypted: the public blob, then a private
		// section of two equal check numbers, the key, its comment and padding 1, 2, 3... to 8 bytes
		private byte[] EncodeOpenSshV1(string password)
		{
			if (!string.IsNullOrEmpty(password))
				throw new NotSupportedException("An encrypted key in OpenSSH's own format is not written here.");
			IOpenSshFileBlobParser parser;
			switch (keyAlgorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA: parser = new RsaFileBlobParser(); break;
				case AsymmetricKeyAlgorithmId.DSA: parser = new DssFileBlobParser(); break;
				case AsymmetricKeyAlgorithmId.EdDsa: parser = new Ed25519FileBlobParser(); break;
				case AsymmetricKeyAlgorithmId.ECDsa: parser = new EcdsaFileBlobParser(); break;
				default: throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not written in OpenSSH's format here.", keyAlgorithm));
			}
			OpenSshSerializedKey blobs = parser.Serialize(this);

			var section = new PacketStream();
			int check = RandomNumberGenerator.GetInt32(int.MaxValue);
			section.Write(check);
			section.Write(check);
			section.Write(SshAlgorithmName);
			section.WriteData(blobs.PrivateKey);
			section.Write(Comment ?? "");
			int padding = (8 - section.ToArray().Length % 8) % 8;
			for (int i = 1; i <= padding; i++)
				section.Write((byte)i);

			var file = new PacketStream();
			file.WriteData(Encoding.ASCII.GetBytes(OpenSshMagic + "\0"));
			file.Write("none"); // cipher
			file.Write("none"); // key derivation
			file.WriteBlock(new byte[0]);
			file.Write(1);
			file.WriteBlock(blobs.PublicKey);
			file.WriteBlock(section.ToArray());
			return Pem("OPENSSH PRIVATE KEY", null, file.ToArray());
		}

		// PuTTY's key file (RSA and DSA keys): the public blob, the private values (RSA: d, p, q,
		// iqmp; DSA: x) and a MAC over both; version 2 takes the MAC key from the password and
		// encrypts with AES-256-CBC, version 3 (unencrypted only here) uses HMAC-SHA256
		private byte[] EncodePutty(string password, int version)
		{
			bool encrypt = !string.IsNullOrEmpty(password);
			if (encrypt && version != 2)
				throw new NotSupportedException("An encrypted PuTTY key of version 3 (Argon2) is not written here.");
			byte[] publicBlob;
			var privateBlob = new PacketStream();
			switch (keyAlgorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
					publicBlob = new RsaFileBlobParser().Serialize(this).PublicKey;
					RSAParameters rsa = GetRSAParameters();
					privateBlob.WriteBigInt(rsa.D);
					privateBlob.WriteBigInt(rsa.P);
					privateBlob.WriteBigInt(rsa.Q);
					privateBlob.WriteBigInt(rsa.InverseQ);
					break;
				case AsymmetricKeyAlgorithmId.DSA:
					publicBlob = new DssFileBlobParser().Serialize(this).PublicKey;
					privateBlob.WriteBigInt(GetDSAParameters().X);
					break;
				default:
					throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not written in PuTTY's format here.", keyAlgorithm));
			}
			string encryption = encrypt ? "aes256-cbc" : "none";
			string comment = Comment ?? "";
			byte[] secret = Encoding.UTF8.GetBytes(password ?? "");
			byte[] privateData = privateBlob.ToArray();
			if (encrypt)
				Array.Resize(ref privateData, privateData.Length + (16 - privateData.Length % 16) % 16);

			var macData = new PacketStream();
			macData.Write(SshAlgorithmName);
			macData.Write(encryption);
			macData.Write(comment);
			macData.WriteBlock(publicBlob);
			macData.WriteBlock(privateData);
			byte[] mac = version == 2
				? HMACSHA1.HashData(SHA1.HashData(Concat(Encoding.ASCII.GetBytes("putty-private-key-file-mac-key"), secret)), macData.ToArray())
				: HMACSHA256.HashData(new byte[0], macData.ToArray());

			if (encrypt)
			{
				byte[] key = Concat(SHA1.HashData(Concat(new byte[] { 0, 0, 0, 0 }, secret)), SHA1.HashData(Concat(new byte[] { 0, 0, 0, 1 }, secret)));
				Array.Resize(ref key, 32);
				using (Aes aes = Aes.Create())
				{
					aes.Key = key;
					privateData = aes.EncryptCbc(privateData, new byte[16], PaddingMode.None);
				}
			}

			var text = new StringBuilder();
			text.Append("PuTTY-User-Key-File-").Append(version).Append(": ").Append(SshAlgorithmName).Append('\n');
			text.Append("Encryption: ").Append(encryption).Append('\n');
			text.Append("Comment: ").Append(comment).Append('\n');
			AppendPuttyLines(text, "Public-Lines", publicBlob);
			AppendPuttyLines(text, "Private-Lines", privateData);
			text.Append("Private-MAC: ").Append(Convert.ToHexString(mac).ToLowerInvariant()).Append('\n');
			return Encoding.ASCII.GetBytes(text.ToString());
		}

		private static void AppendPuttyLines(StringBuilder text, string name, byte[] data)
		{
			string base64 = Convert.ToBase64String(data);
			text.Append(name).Append(": ").Append((base64.Length + 63) / 64).Append('\n');
			for (int i = 0; i < base64.Length; i += 64)
				text.Append(base64, i, Math.Min(64, base64.Length - i)).Append('\n');
		}

		private static byte[] Concat(byte[] first, byte[] second)
		{
			byte[] result = new byte[first.Length + second.Length];
			Buffer.BlockCopy(first, 0, result, 0, first.Length);
			Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
			return result;
		}

		// a .NET key holding this key, for the encodings that .NET writes
		private AsymmetricAlgorithm CreateAlgorithm()
		{
			AsymmetricAlgorithm key;
			switch (keyAlgorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA: key = RSA.Create(); break;
				case AsymmetricKeyAlgorithmId.DSA: key = DSA.Create(); break;
				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.ECDH: key = ECDsa.Create(); break;
				default: throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' can't be written encrypted here.", keyAlgorithm));
			}
			key.ImportPkcs8PrivateKey(Encode(), out _);
			return key;
		}

		// PEM with 64-character lines; headers, where given, come before the data
		private static byte[] Pem(string label, string headers, byte[] der)
		{
			var text = new StringBuilder();
			text.Append("-----BEGIN ").Append(label).Append("-----\n").Append(headers);
			string base64 = Convert.ToBase64String(der);
			for (int i = 0; i < base64.Length; i += 64)
				text.Append(base64, i, Math.Min(64, base64.Length - i)).Append('\n');
			text.Append("-----END ").Append(label).Append("-----\n");
			return Encoding.ASCII.GetBytes(text.ToString());
		}

		// PrivateKeyInfo ::= SEQUENCE { version INTEGER, privateKeyAlgorithm AlgorithmIdentifier,
		// privateKey OCTET STRING, attributes [0] OPTIONAL }; a DSA key's Y is computed from X.
		internal static PrivateKeyInfo Decode(byte[] pkcs8)
		{
			AsnReader seq = new AsnReader(pkcs8, AsnEncodingRules.DER).ReadSequence();
			seq.ReadInteger();
			AlgorithmIdentifier algorithm = AlgorithmIdentifier.Read(seq);
			byte[] privateKey = seq.ReadOctetString();
			switch (algorithm.Oid)
			{
				case Oids.RSAEncryption:
					return new PrivateKeyInfo(algorithm, privateKey, null, AsymmetricKeyAlgorithmId.RSA);
				case Oids.DSA:
					AsnReader parameters = new AsnReader(algorithm.Parameters, AsnEncodingRules.DER).ReadSequence();
					BigInteger p = parameters.ReadInteger();
					parameters.ReadInteger();
					BigInteger g = parameters.ReadInteger();
					BigInteger x = new AsnReader(privateKey, AsnEncodingRules.DER).ReadInteger();
					return new PrivateKeyInfo(algorithm, privateKey, EncodeInteger(BigInteger.ModPow(g, x, p).ToByteArray(true, true)), AsymmetricKeyAlgorithmId.DSA);
				case EcPublicKeyOid:
					return new PrivateKeyInfo(algorithm, privateKey, null, AsymmetricKeyAlgorithmId.ECDsa);
				default:
					throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' is not supported.", algorithm.Oid));
			}
		}

		internal const string EcPublicKeyOid = "1.2.840.10045.2.1";

		/// <summary>
		/// Gets the name of this key's algorithm in SSH.
		/// </summary>
		public string SshAlgorithmName
		{
			get
			{
				switch (keyAlgorithm)
				{
					case AsymmetricKeyAlgorithmId.RSA: return global::Rebex.SshAlgorithmNames.SshRsa;
					case AsymmetricKeyAlgorithmId.DSA: return global::Rebex.SshAlgorithmNames.SshDss;
					case AsymmetricKeyAlgorithmId.EdDsa: return global::Rebex.SshAlgorithmNames.SshEd25519;
					case AsymmetricKeyAlgorithmId.ECDsa: return global::Rebex.SshAlgorithmNames.EcdsaPrefix + global::Rebex.SshAlgorithmNames.Sha2 + global::Rebex.SshAlgorithmNames.Separator + mqnbr.wolem.gwgtm(algorithm.Parameters);
					default: throw new CryptographicException(StringUtil.Format("Key algorithm '{0}' has no SSH name here.", keyAlgorithm));
				}
			}
		}

		/// <summary>
		/// Gets the raw private value of this key.
		/// </summary>
		public byte[] GetRawPrivateKey()
		{
			return (byte[])privateKey.Clone();
		}

		/// <summary>
		/// Gets the public key that belongs to this private key.
		/// </summary>
		public PublicKeyInfo GetPublicKey()
		{
			switch (keyAlgorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
					RSAParameters rsa = GetRSAParameters();
					return new PublicKeyInfo(algorithm, EncodeIntegers(rsa.Modulus, rsa.Exponent));
				case AsymmetricKeyAlgorithmId.EdDsa:
					// an Ed25519 key of 64 bytes is the seed followed by the public key
					if (publicKey == null && privateKey.Length == 64)
						return new PublicKeyInfo(algorithm, ArrayTail(privateKey, 32));
					break;
			}
			if (publicKey == null)
				throw new CryptographicException("The private key holds no public key.");
			return new PublicKeyInfo(algorithm, (byte[])publicKey.Clone());
		}

		/// <summary>
		/// Gets the RSA parameters of this key.
		/// </summary>
		public RSAParameters GetRSAParameters()
		{
			if (keyAlgorithm != AsymmetricKeyAlgorithmId.RSA)
				throw new CryptographicException("Not an RSA key.");
			AsnReader seq = new AsnReader(privateKey, AsnEncodingRules.DER).ReadSequence();
			seq.ReadInteger(); // version
			var p = new RSAParameters();
			p.Modulus = ReadInteger(seq);
			p.Exponent = ReadInteger(seq);
			// as RSA.ImportParameters wants them: D as long as the modulus, the rest half as long
			int half = (p.Modulus.Length + 1) / 2;
			p.D = ReadInteger(seq, p.Modulus.Length);
			p.P = ReadInteger(seq, half);
			p.Q = ReadInteger(seq, half);
			p.DP = ReadInteger(seq, half);
			p.DQ = ReadInteger(seq, half);
			p.InverseQ = ReadInteger(seq, half);
			return p;
		}

		/// <summary>
		/// Gets the DSA parameters of this key.
		/// </summary>
		public DSAParameters GetDSAParameters()
		{
			if (keyAlgorithm != AsymmetricKeyAlgorithmId.DSA)
				throw new CryptographicException("Not a DSA key.");
			AsnReader seq = new AsnReader(algorithm.Parameters, AsnEncodingRules.DER).ReadSequence();
			var p = new DSAParameters();
			// as DSA.ImportParameters wants them: G and Y as long as P, X as long as Q
			p.P = ReadInteger(seq);
			p.Q = ReadInteger(seq);
			p.G = ReadInteger(seq, p.P.Length);
			p.X = ReadInteger(new AsnReader(privateKey, AsnEncodingRules.DER), p.Q.Length);
			p.Y = ReadInteger(new AsnReader(publicKey, AsnEncodingRules.DER), p.P.Length);
			return p;
		}

		internal static byte[] ReadInteger(AsnReader reader)
		{
			return reader.ReadInteger().ToByteArray(true, true);
		}

		internal static byte[] ReadInteger(AsnReader reader, int length)
		{
			byte[] value = ReadInteger(reader);
			if (value.Length >= length)
				return value;
			byte[] padded = new byte[length];
			Buffer.BlockCopy(value, 0, padded, length - value.Length, value.Length);
			return padded;
		}

		private static BigInteger ToInteger(byte[] value)
		{
			return new BigInteger(value, true, true);
		}

		private static byte[] EncodeInteger(byte[] value)
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.WriteInteger(ToInteger(value));
			return writer.Encode();
		}

		private static byte[] EncodeIntegers(params byte[][] values)
		{
			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.PushSequence();
			foreach (byte[] value in values)
				writer.WriteInteger(ToInteger(value));
			writer.PopSequence();
			return writer.Encode();
		}

		private static byte[] EncodeRsa(RSAParameters p)
		{
			BigInteger d = ToInteger(p.D);
			byte[] dp = p.DP ?? BigInteger.Remainder(d, ToInteger(p.P) - 1).ToByteArray(true, true);
			byte[] dq = p.DQ ?? BigInteger.Remainder(d, ToInteger(p.Q) - 1).ToByteArray(true, true);
			return EncodeIntegers(new byte[] { 0 }, p.Modulus, p.Exponent, p.D, p.P, p.Q, dp, dq, p.InverseQ);
		}

		private static byte[] ArrayHead(byte[] array, int count)
		{
			byte[] head = new byte[count];
			Buffer.BlockCopy(array, 0, head, 0, count);
			return head;
		}

		private static byte[] ArrayTail(byte[] array, int count)
		{
			byte[] tail = new byte[count];
			Buffer.BlockCopy(array, array.Length - count, tail, 0, count);
			return tail;
		}
	}
}
