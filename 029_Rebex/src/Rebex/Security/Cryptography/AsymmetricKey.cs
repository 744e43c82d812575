using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;

using Rebex.Net;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Represents a private key for an asymmetric cryptosystem (like RSA or DSA).
	/// </summary>
	public class AsymmetricKey : SshKeyBase, ISshKey
	{
		#region factory methods

		/// <summary>
		/// RSA key generator using default key size of 2048 bits.
		/// </summary>
		/// <returns>An <b>AsymmetricKey</b> containing a newly generated key.</returns>
		public static AsymmetricKey GenerateRsaKey()
		{
			return GenerateRsaKey(SshHostKeyAlgorithm.RSA, 2048);
		}

		/// <summary>
		/// Key generator using the default key size of the provided algorithm.
		/// </summary>
		/// <returns>An <b>AsymmetricKey</b> containing a newly generated key.</returns>
		/// <param name="algorithm">Algorithm of the new key. (like RSA, DSA)</param>
		public static AsymmetricKey GenerateKey(SshHostKeyAlgorithm algorithm)
		{
			return GenerateRsaKey(algorithm, 0);
		}

		/// <summary>
		/// Generates a new key for the selected algorithm with a key length based on provided size.
		/// </summary>
		/// <returns>An <b>AsymmetricKey</b> containing a newly generated key.</returns>
		/// <param name="algorithm">The algorithm for the new key. (like RSA, DSA)</param>
		/// <param name="size">Size of the key to be generated.</param>
		public static AsymmetricKey GenerateRsaKey(SshHostKeyAlgorithm algorithm, int size)
		{
			AsymmetricKeyAlgorithmId algorithmId;
			string curveName;
			switch (algorithm)
			{
				case SshHostKeyAlgorithm.RSA:
					{
						algorithmId = AsymmetricKeyAlgorithmId.RSA;
						curveName = null;
						break;
					}

				case SshHostKeyAlgorithm.DSS:
					{
						algorithmId = AsymmetricKeyAlgorithmId.DSA;
						curveName = null;
						break;
					}

				case SshHostKeyAlgorithm.ED25519:
					{
						algorithmId = AsymmetricKeyAlgorithmId.EdDsa;
						curveName = ResourceStrings.Get(15039);
						break;
					}

				case SshHostKeyAlgorithm.ECDsaNistP256:
					{
						algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
						curveName = ResourceStrings.Get(3079);
						break;
					}

				case SshHostKeyAlgorithm.ECDsaNistP384:
					{
						algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
						curveName = ResourceStrings.Get(3091);
						break;
					}

				case SshHostKeyAlgorithm.ECDsaNistP521:
					{
						algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
						curveName = ResourceStrings.Get(3168);
						break;
					}

				case SshHostKeyAlgorithm.ECDsaSecp256k1:
					{
						algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
						curveName = ResourceStrings.Get(3189);
						break;
					}

				default:
					{
						throw new CryptographicException(ResourceStrings.Get(15313));
					}
			}

			var key = new AsymmetricKey()
			{
				sshHostKeyAlgorithm = Util.GetSshHostKeyAlgorithm(algorithm),
				core = new KeyCache()
			};
			key.core.GenerateKey(algorithmId, curveName, size);
			return key;
		}

		/// <summary>
		/// Creates a key from private key information.
		/// </summary>
		/// <param name="privateKeyInfo">Private key information which values will provide the ones for the result.</param>
		/// <returns>An <b>AsymmetricKey</b> containing the provided key.</returns>
		public static AsymmetricKey CreateFromPrivateKeyInfo(DerContext privateKeyInfo)
		{
			if (privateKeyInfo is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(15133));
			}

			var result = new AsymmetricKey() { core = new KeyCache() };
			result.core.InitByDER(privateKeyInfo);
			result.SetAlgorithmName(privateKeyInfo);
			result.comment = privateKeyInfo.Comment;
			return result;
		}

		/// <summary>
		/// RSA key generator using RSAParameters.
		/// </summary>
		/// <param name="parameters">The structure representing the RSA private key.</param>
		/// <returns>An <b>AsymmetricKey</b> containing a key given by the param RSAParameters.</returns>
		public static AsymmetricKey CreateFromRsaParameters(RSAParameters parameters)
		{
			if ((parameters.Modulus is null ||
				parameters.Exponent is null ||
				parameters.D is null) ||
				(parameters.P is null ||
				parameters.Q is null ||
				parameters.DP is null ||
				parameters.DQ is null ||
				parameters.InverseQ is null))
			{
				throw new CryptographicException(ResourceStrings.Get(15120));
			}

			AsymmetricKey crkey = new AsymmetricKey() { core = new KeyCache() };
			crkey.core.InitByRsaParameters(parameters);
			crkey.sshHostKeyAlgorithm = ResourceStrings.Get(5918);
			return crkey;
		}

		/// <summary>
		/// DSA key generator using DSAParameters.
		/// </summary>
		/// <param name="parameters">The structure representing the DSA private key.</param>
		/// <returns>An <b>AsymmetricKey</b> containing a key given by the param DSAParameters.</returns>
		public static AsymmetricKey CreateFromDsaParameters(DSAParameters parameters)
		{
			if (parameters.P is null ||
				parameters.Q is null ||
				parameters.G is null ||
				parameters.X is null)
			{
				throw new CryptographicException(ResourceStrings.Get(15120));
			}

			var crkey = new AsymmetricKey() { core = new KeyCache() };
			crkey.core.InitByDsaParameters(parameters);
			crkey.sshHostKeyAlgorithm = ResourceStrings.Get(5910);
			return crkey;
		}
		#endregion

		#region constructors

		private AsymmetricKey()
		{

		}

		/// <summary>
		/// Creates a key using <see cref="AlgKey"/>.
		/// </summary>
		/// <param name="algKey"><see cref="AlgKey"/> from which the key will be created.</param>
		public AsymmetricKey(AlgKey algKey)
		{
			if (algKey is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(15219));
			}

			innerAlgKey = algKey;
			keyProvider = KeyProvider.Create(algKey);
			sshHostKeyAlgorithm = GetAlgorithmName(algKey);
			comment = innerAlgKey.GetComment();
		}

		/// <summary>
		/// Creates a key using a key provider.
		/// </summary>
		/// <param name="provider"><see cref="KeyProvider"/> from which the key will be created.</param>
		public AsymmetricKey(KeyProvider provider)
		{
			if (provider is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(15175));
			}

			AlgKey algKey = provider.AlgKey;
			if (algKey is null)
			{
				throw new InvalidOperationException(ResourceStrings.Get(15197));
			}

			innerAlgKey = algKey;
			keyProvider = provider;
			sshHostKeyAlgorithm = GetAlgorithmName(algKey);
			comment = innerAlgKey.GetComment();
		}

		/// <summary>
		/// Creates a key from a file containing a key either in PEM or in DER form.
		/// </summary>
		/// <param name="keyString">Path to the file containing the key.</param>
		/// <param name="password">Password for encrypted keys.</param>
		public AsymmetricKey(string keyString, string password = null)
		{
			if (keyString is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(14498));
			}

			using (Stream s = FileUtil.OpenFile(keyString))
			{
				PrivateKeyFileInit(s, password);
			}
		}

		/// <summary>
		/// Creates a key from a stream containing a key either in PEM or in DER form.
		/// </summary>
		/// <param name="stream">Stream containing the key.</param>
		/// <param name="password">Password for encrypted keys.</param>
		public AsymmetricKey(Stream stream, string password = null)
		{
			if (stream is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(14527));
			}

			var buffer = new byte[0x7fff];
			var size = stream.ReadAtLeast(buffer, buffer.Length, false);
			if (size >= 0x7fff)
			{
				throw new CryptographicException(ResourceStrings.Get(14517));
			}

			stream = new MemoryStream(buffer, 0, size, false, false);

			PrivateKeyFileInit(stream, password);
		}

		/// <summary>
		/// Creates a key from an array of bytes containing a key either in PEM or in DER form.
		/// </summary>
		/// <param name="keyArray">Array containing the key.</param>
		/// <param name="password">Password for encrypted keys.</param>
		public AsymmetricKey(byte[] keyArray, string password = null)
		{
			if (keyArray is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(14498));
			}

			using (MemoryStream s = new MemoryStream(keyArray, 0, keyArray.Length, false, false))
			{
				PrivateKeyFileInit(s, password);
			}
		}

		/// <summary>
		/// Creates a key that wraps an existing <see cref="AsymmetricAlgorithm">AsymmetricAlgorithm</see> object.
		/// </summary>
		/// <param name="alg">An AsymmetricAlgorithm object containing the key that should be wrapped.</param>
		public AsymmetricKey(AsymmetricAlgorithm alg)
		{
			core = KeyCache.WrapAlgorithm(alg, false);
			sshHostKeyAlgorithm = ResolveAlgorithmName(core);
		}

		/// <summary>
		/// Creates a key from a copy of an existing key container.
		/// </summary>
		/// <param name="key">Key to wrap.</param>
		public AsymmetricKey(KeyCache key)
		{
			if (key is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(14471));
			}

			core = key.Clone();
			sshHostKeyAlgorithm = ResolveAlgorithmName(core);
		}

		/// <summary>
		/// Initializes key based on the type of the key.
		/// </summary>
		/// <param name="stream">A stream containing a PEM or DER encoded key.</param>
		/// <param name="password">Password for encrypted private key.</param>
		private void PrivateKeyFileInit(Stream stream, string password)
		{
			try
			{
				var der = new DerContext();
				der.Load(stream, password);
				SetAlgorithmName(der);
				core = new KeyCache();
				core.InitByDER(der);
				comment = der.Comment;
			}
			finally
			{
#if NET8_0_OR_GREATER
				stream.Dispose();
#else
				stream.Close();
#endif
			}
		}

		/// <summary>
		/// Determines the SSH algorithm name from the algorithm of the key.
		/// </summary>
		/// <param name="der">The private key information.</param>
		private void SetAlgorithmName(DerContext der)
		{
			var keyAlgorithm = der.Algorithm;
			var algorithm = keyAlgorithm.Oid.Value;

			if (algorithm != null)
			{
				switch (algorithm.Length)
				{
					case 17:
						{
							switch (algorithm[12])
							{
								case '0':
									{
										if (algorithm == ResourceStrings.Get(14566))
										{
											sshHostKeyAlgorithm = ResourceStrings.Get(5910);
											return;
										}
										break;
									}

								case '5':
									{
										if (algorithm == ResourceStrings.Get(14576))
										{
											string curve = EcCurves.GetCurveName(keyAlgorithm);
											if (curve == ResourceStrings.Get(3079))
											{
												sshHostKeyAlgorithm = ResourceStrings.Get(3336);
												return;
											}

											if (curve == ResourceStrings.Get(3091))
											{
												sshHostKeyAlgorithm = ResourceStrings.Get(3348);
												return;
											}

											if (curve == ResourceStrings.Get(3168))
											{
												sshHostKeyAlgorithm = ResourceStrings.Get(3424);
												return;
											}

											if (curve == ResourceStrings.Get(3189))
											{
												sshHostKeyAlgorithm = ResourceStrings.Get(3404);
												return;
											}

											throw new CryptographicException(ResourceStrings.Get(14342));
										}
										break;
									}
							}
							break;
						}

					case 19:
						{
							switch (algorithm[18])
							{
								case '2':
									{
										if (algorithm == ResourceStrings.Get(14530))
										{
											sshHostKeyAlgorithm = ResourceStrings.Get(3336);
											return;
										}
										break;
									}

								case '3':
									{
										if (algorithm == ResourceStrings.Get(14382))
										{
											sshHostKeyAlgorithm = ResourceStrings.Get(3348);
											return;
										}
										break;
									}

								case '4':
									{
										if (algorithm == ResourceStrings.Get(14394))
										{
											sshHostKeyAlgorithm = ResourceStrings.Get(3424);
											return;
										}
										break;
									}
							}
							break;
						}

					case 20:
						{
							if (algorithm == ResourceStrings.Get(14489))
							{
								sshHostKeyAlgorithm = ResourceStrings.Get(5918);
								return;
							}
							break;
						}

					case 11:
						{
							if (algorithm == ResourceStrings.Get(15039))
							{
								sshHostKeyAlgorithm = ResourceStrings.Get(3380);
								return;
							}
							break;
						}

					case 12:
						{
							if (algorithm == ResourceStrings.Get(3189))
							{
								sshHostKeyAlgorithm = ResourceStrings.Get(3404);
								return;
							}
							break;
						}
				}
			}

			throw new CryptographicException(StringUtil.Format(ResourceStrings.Get(14353), keyAlgorithm.Oid.Value));
		}

		#endregion constructors

		/// <summary>
		/// Returns the private key information of the key.
		/// </summary>
		/// <returns>The private key information.</returns>
		public DerContext GetPrivateKeyInfo()
		{
			if (innerAlgKey != null)
			{
				return innerAlgKey.GetPrivateKeyInfo(true);
			}

			string name = sshHostKeyAlgorithm;
			bool supported = false;
			if (name != null)
			{
				switch (name.Length)
				{
					case 7:
						{
							switch (name[4])
							{
								case 'd':
									supported = name == ResourceStrings.Get(5910);
									break;

								case 'r':
									supported = name == ResourceStrings.Get(5918);
									break;
							}
							break;
						}

					case 19:
						{
							switch (name[16])
							{
								case '2':
									supported = name == ResourceStrings.Get(3336);
									break;

								case '3':
									supported = name == ResourceStrings.Get(3348);
									break;

								case '5':
									supported = name == ResourceStrings.Get(3424);
									break;
							}
							break;
						}

					case 11:
						{
							supported = name == ResourceStrings.Get(3380);
							break;
						}

					case 23:
						{
							supported = name == ResourceStrings.Get(3404);
							break;
						}
				}
			}

			if (!supported)
			{
				throw new InvalidOperationException(ResourceStrings.Get(14450));
			}

			DerContext info = core.GetPrivateKey();
			info.Comment = comment;
			return info;
		}

		/// <summary>
		/// Saves the key to a stream.
		/// </summary>
		/// <param name="filename">Stream to which the key will be saved to.</param>
		/// <param name="password">Password for the key.</param>
		/// <param name="privateKeyFormat">Private key format</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method has been deprecated. Use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
		public void Save(Stream filename, string password, object privateKeyFormat)
		{
			if (filename is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(14425));
			}

			PrivateKeyFormat format;
			var algorithm = ConvertFromOpenSslAlgorithm(privateKeyFormat, out format);
			DerContext info = GetPrivateKeyInfo();
			if (format == PrivateKeyFormat.Base64Der)
			{
				info.SaveEncrypted(filename, password, new KeyEncryption(algorithm));
				return;
			}

			info.Save(filename, password, format);
		}

		/// <summary>
		/// Saves the key to a file.
		/// </summary>
		/// <param name="filename">Name of the file to which the key will be saved to.</param>
		/// <param name="password">Password for the key.</param>
		/// <param name="privateKeyFormat">Private key format</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method has been deprecated. Use Save(string, string, SshPrivateKeyFormat) instead.", false)]
		public void Save(string filename, string password, object privateKeyFormat)
		{
			if (filename is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(14498));
			}

			PrivateKeyFormat format;
			var algorithm = ConvertFromOpenSslAlgorithm(privateKeyFormat, out format);
			DerContext info = GetPrivateKeyInfo();

#pragma warning disable CA2000 // Dispose objects before losing scope

			Stream s = FileUtil.CreateFile(filename);
#pragma warning restore CA2000 // Dispose objects before losing scope

			try
			{
				if (format == PrivateKeyFormat.Base64Der)
				{
					info.SaveEncrypted(s, password, new KeyEncryption(algorithm));
					return;
				}

				info.Save(s, password, format);
			}
			finally
			{
#if NET8_0_OR_GREATER
				s?.Dispose();
#else
				s?.Close();
#endif
			}
		}

		/// <summary>
		/// Saves the key to a stream.
		/// </summary>
		/// <param name="stream">Stream to which the key is saved.</param>
		/// <param name="password">Password for the key.</param>
		/// <param name="privateKeyFormat">Private key format </param>
		public void Save(Stream stream, string password, PrivateKeyFileFormat privateKeyFormat)
		{
			if (stream is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(14425));
			}

			GetPrivateKeyInfo().Save(stream, password, privateKeyFormat);
		}

		/// <summary>
		/// Saves the key to a file.
		/// </summary>
		/// <param name="filename">Name of the file to which the key will be saved to.</param>
		/// <param name="password">Password for the key.</param>
		/// <param name="privateKeyFormat">Private key format</param>
		public void Save(string filename, string password, PrivateKeyFileFormat privateKeyFormat)
		{
			if (filename is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(14498));
			}

			Stream s = FileUtil.CreateFile(filename);
			try
			{
				Save(s, password, privateKeyFormat);
			}
			finally
			{
				s?.Close();
			}
		}

		private static string ConvertFromOpenSslAlgorithm(object p0, out PrivateKeyFormat p1)
		{
			if (p0 is null)
			{
				p0 = ResourceStrings.Get(14416);
			}

			if (p0 is Type type)
			{
				if (type.IsSubclassOf(typeof(System.Security.Cryptography.DES)))
				{
					p0 = ResourceStrings.Get(14765);
				}

				else if (type.IsSubclassOf(typeof(System.Security.Cryptography.TripleDES)))
				{
					p0 = ResourceStrings.Get(14416);
				}

				else if (type.IsSubclassOf(typeof(System.Security.Cryptography.RC2)))
				{
					p0 = ResourceStrings.Get(14761);
				}
			}

			string str = p0 as string;
			if (str != null)
			{
				str = str.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			}

			if (str != null)
			{
				switch (str.Length)
				{
					case 3:
						{
							switch (str[0])
							{
								case 'd':
									{
										if (str == ResourceStrings.Get(14847))
										{
											p1 = PrivateKeyFormat.Base64Der;
											return ResourceStrings.Get(14839);
										}

										break;
									}

								case 'r':
									{
										if (str == ResourceStrings.Get(14843))
										{
											p1 = PrivateKeyFormat.Base64Der;
											return ResourceStrings.Get(14828);
										}

										break;
									}
							}

							break;
						}

					case 4:
						{
							if (str == ResourceStrings.Get(14724))
							{
								p1 = PrivateKeyFormat.Base64Der;
								return ResourceStrings.Get(14721);
							}
							break;
						}

					case 5:
						{
							if (str == ResourceStrings.Get(14757))
							{
								p1 = PrivateKeyFormat.Putty;
								return null;
							}
							break;
						}

					case 6:
						{
							if (str == ResourceStrings.Get(14755))
							{
								p1 = PrivateKeyFormat.OpenSsh;
								return null;
							}
							break;
						}

					case 7:
						{
							if (str == ResourceStrings.Get(14778))
							{
								p1 = PrivateKeyFormat.OpenSsh;
								return null;
							}
							break;
						}

					case 9:
						{
							if (str == ResourceStrings.Get(14770))
							{
								p1 = PrivateKeyFormat.Base64Der;
								return ResourceStrings.Get(14721);
							}
							break;
						}

					case 12:
						{
							if (str == ResourceStrings.Get(14839))
							{
								p1 = PrivateKeyFormat.Base64Der;
								return ResourceStrings.Get(14839);
							}
							break;
						}

					case 18:
						{
							switch (str[17])
							{
								case '2':
									{
										if (str == ResourceStrings.Get(14828))
										{
											p1 = PrivateKeyFormat.Base64Der;
											return ResourceStrings.Get(14828);
										}
										break;
									}

								case '7':
									{
										if (str == ResourceStrings.Get(14721))
										{
											p1 = PrivateKeyFormat.Base64Der;
											return ResourceStrings.Get(14721);
										}
										break;
									}
							}
							break;
						}
				}
			}

			throw new ArgumentException(ResourceStrings.Get(31046), ResourceStrings.Get(14788));
		}

		/// <summary>
		/// Returns the private key encoded as an array of bytes.
		/// </summary>
		/// <returns>An <b>array of bytes</b> containing the key.</returns>
		public byte[] ToByteArray()
		{
			return GetPrivateKeyInfo().Encode();
		}

		/// <summary>
		/// Returns DSA algorithm parameters from a key.
		/// </summary>
		/// <returns><b>DSAParameters</b> containing the key parameters from the key.</returns>
		public DSAParameters GetDsaParameters()
		{
			return GetDsaParameters(true);
		}

		/// <summary>
		/// Returns RSA algorithm parameters from a key.
		/// </summary>
		/// <returns><b>RSAParameters</b> containing the key parameters from the key.</returns>
		public RSAParameters GetRsaParameters()
		{
			return GetRsaParameters(true);
		}

		internal override DSAParameters GetDsaParameters(bool includePrivate)
		{
			if (innerAlgKey is AlgKey)
			{
				return innerAlgKey.GetDsaKeyParameters(includePrivate, true);
			}

			if (core.Identifier != AsymmetricKeyAlgorithmId.DSA)
			{
				throw new CryptographicException(ResourceStrings.Get(14800));
			}

			try
			{
				if (includePrivate)
				{
					return core.GetPrivateKey().GetDSAParameters();
				}
			}
			catch (CryptographicException e)
			{
				throw new CryptographicException(ResourceStrings.Get(14631), e);
			}

			return core.GetPublicKey().GetDSAParameters();
		}

		internal override RSAParameters GetRsaParameters(bool includePrivate)
		{
			if (innerAlgKey is AlgKey)
			{
				return innerAlgKey.GetRsaKeyParameters(includePrivate, true);
			}

			if (core is null)
			{
				throw new InvalidOperationException(ResourceStrings.Get(14616));
			}

			if (core.Identifier != AsymmetricKeyAlgorithmId.RSA)
			{
				throw new CryptographicException(ResourceStrings.Get(14686));
			}

			try
			{
				if (includePrivate)
				{
					return core.GetPrivateKey().GetRSAParameters();
				}
			}
			catch (CryptographicException e)
			{
				throw new CryptographicException(ResourceStrings.Get(14631), e);
			}

			return core.GetPublicKey().GetRSAParameters();
		}

		private enum SigningMethod
		{
			None,
			Rsa,
			Dss,
			Ecdsa,
			InnerEcdsaPrefixed,
			Ed25519,
			InnerPrefixed,
			Inner
		}

		private static SigningMethod GetSigningMethod(string algorithm)
		{
			if (algorithm is null)
			{
				return SigningMethod.None;
			}

			switch (algorithm.Length)
			{
				case 7:
					{
						switch (algorithm[4])
						{
							case 'd':
								{
									if (algorithm == ResourceStrings.Get(5910))
									{
										return SigningMethod.Dss;
									}
									break;
								}

							case 'r':
								{
									if (algorithm == ResourceStrings.Get(5918))
									{
										return SigningMethod.Rsa;
									}
									break;
								}
						}
						break;
					}

				case 12:
					{
						switch (algorithm[9])
						{
							case '2':
								{
									if (algorithm == ResourceStrings.Get(6005))
									{
										return SigningMethod.Rsa;
									}
									break;
								}

							case '5':
								{
									if (algorithm == ResourceStrings.Get(5962))
									{
										return SigningMethod.Rsa;
									}
									break;
								}
						}
						break;
					}

				case 19:
					{
						switch (algorithm[16])
						{
							case '2':
								{
									if (algorithm == ResourceStrings.Get(3336))
									{
										return SigningMethod.Ecdsa;
									}
									break;
								}

							case '3':
								{
									if (algorithm == ResourceStrings.Get(3348))
									{
										return SigningMethod.Ecdsa;
									}
									break;
								}

							case '5':
								{
									if (algorithm == ResourceStrings.Get(3424))
									{
										return SigningMethod.Ecdsa;
									}
									break;
								}
						}
						break;
					}

				case 26:
					{
						switch (algorithm[23])
						{
							case '2':
								{
									if (algorithm == ResourceStrings.Get(3563))
									{
										return SigningMethod.InnerEcdsaPrefixed;
									}
									break;
								}

							case '3':
								{
									if (algorithm == ResourceStrings.Get(3534))
									{
										return SigningMethod.InnerEcdsaPrefixed;
									}
									break;
								}

							case '5':
								{
									if (algorithm == ResourceStrings.Get(3537))
									{
										return SigningMethod.InnerEcdsaPrefixed;
									}
									break;
								}
						}
						break;
					}

				case 15:
					{
						switch (algorithm[12])
						{
							case 'd':
								{
									if (algorithm == ResourceStrings.Get(3508))
									{
										return SigningMethod.Inner;
									}
									break;
								}

							case 'r':
								{
									if (algorithm == ResourceStrings.Get(3492))
									{
										return SigningMethod.Inner;
									}
									break;
								}
						}
						break;
					}

				case 22:
					{
						if (algorithm == ResourceStrings.Get(5998))
						{
							return SigningMethod.Rsa;
						}
						break;
					}

				case 23:
					{
						if (algorithm == ResourceStrings.Get(3404))
						{
							return SigningMethod.Ecdsa;
						}
						break;
					}

				case 11:
					{
						if (algorithm == ResourceStrings.Get(3380))
						{
							return SigningMethod.Ed25519;
						}
						break;
					}

				case 21:
					{
						if (algorithm == ResourceStrings.Get(3166))
						{
							return SigningMethod.InnerPrefixed;
						}
						break;
					}

				case 30:
					{
						if (algorithm == ResourceStrings.Get(3460))
						{
							return SigningMethod.Inner;
						}
						break;
					}
			}

			return SigningMethod.None;
		}

		internal byte[] CreateSignature(byte[] data, string algorithm, bool convertSignature)
		{
			if (data is null)
			{
				throw new ArgumentNullException(ResourceStrings.Get(16046));
			}

			var hashAlgorithm = SshKeyBase.GetHashAlgorithm(algorithm);
			if (hashAlgorithm == default(HashingAlgorithmId))
			{
				throw ExceptionFactory.Create(ResourceStrings.Get(16038), algorithm, ResourceStrings.Get(16053));
			}

			var options = new SigningOptions();
			options.HashInput = true;
			options.Format = SignatureFormat.Raw;
			options.HashAlgorithm = hashAlgorithm;

			byte[] signature;
			switch (GetSigningMethod(algorithm))
			{
				case SigningMethod.Rsa:
					{
						if (core is null)
						{
							throw new CryptographicException(ResourceStrings.Get(16017));
						}

						signature = core.Sign(data, options);
						if (convertSignature)
						{
							signature = SignatureConverter.Convert(signature);
						}
						break;
					}

				case SigningMethod.Dss:
					{
						if (core is null)
						{
							throw new CryptographicException(ResourceStrings.Get(16017));
						}

						signature = core.Sign(data, options);
						break;
					}

				case SigningMethod.Ecdsa:
					{
						if (core is null)
						{
							throw new CryptographicException(ResourceStrings.Get(16017));
						}

						signature = core.Sign(data, options);
						signature = Util.ConvertSignature(signature, core.GetKeySize());
						break;
					}

				case SigningMethod.InnerEcdsaPrefixed:
					{
						signature = innerAlgKey.Sign(data, options);
						signature = Util.ConvertSignature(signature, innerAlgKey.GetKeySize());
						algorithm = algorithm.Substring(ResourceStrings.Get(16025).Length);
						break;
					}

				case SigningMethod.Ed25519:
					{
						if (core is null)
						{
							throw new CryptographicException(ResourceStrings.Get(16017));
						}

						signature = core.SignMessage(data);
						break;
					}

				case SigningMethod.InnerPrefixed:
					{
						if (innerAlgKey is null)
						{
							throw new CryptographicException(ResourceStrings.Get(16017));
						}

						signature = innerAlgKey.Sign(data, options);
						algorithm = algorithm.Substring(ResourceStrings.Get(16025).Length);
						break;
					}

				case SigningMethod.Inner:
					{
						if (innerAlgKey is null)
						{
							throw new CryptographicException(ResourceStrings.Get(16017));
						}

						signature = innerAlgKey.Sign(data, options);
						break;
					}

				default:
					{
						throw new CryptographicException(ResourceStrings.Get(16017));
					}
			}

			Ssh2Buffers ssh2Buffers = new Ssh2Buffers(Ssh2Encoding.Default);
			Ssh2Writer.WriteString(ssh2Buffers, algorithm);
			Ssh2Writer.WriteBlob(ssh2Buffers, signature, false);
			return ((MemoryStream)ssh2Buffers).ToArray();
		}

		#region Properties

		/// <summary>
		/// Gets the wrapped key provider.
		/// </summary>
		public AlgKey InnerAlgKey
		{
			get
			{
				return innerAlgKey;
			}
		}

		internal override bool HasAlgKey
		{
			get
			{
				return innerAlgKey != null;
			}
		}

		#endregion properties

		internal override byte[] GetKeyData()
		{
			return EncodeKeyData();
		}

		byte[] ISshKey.CreateSignature(byte[] data, string hashAlgorithm, bool convertSignature)
		{
			return CreateSignature(data, hashAlgorithm, convertSignature);
		}

		byte[] ISshKey.ToSshCertKeyData()
		{
			return GetSshPublicKey();
		}

		Rebex.Net.SshHostKeyAlgorithm ISshKey.SshHostKeyAlgorithm
			=> HostKeyAlgorithm;

		int ISshKey.SignatureSize
		{
			get { return SignatureSize; }
		}

		AlgKey ISshKey.AlgKey
		{
			get { return InnerAlgKey; }
		}

		SshKeyInfo ISshKey.KeyInfo
		{
			get { return KeyInfo; }
		}

		byte[] ISshKey.CreateCertificate(string hashAlgorithm)
		{
			return SshCertificate(hashAlgorithm);
		}

		bool ISshKey.IsPrivateKey
		{
			get { return false; }
		}
	}
}
