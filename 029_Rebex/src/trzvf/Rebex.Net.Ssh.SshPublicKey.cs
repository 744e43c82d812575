/*
 * Creates and holds an SSH key whose operations run either on locally held key material in pamnb
 * or on an agent key in otkuj, and exports it, signs with it and reports on it. Static factories
 * generate new material, import a parsed znbxc, or import RSA or DSA parameter sets. Constructors
 * load from a path, stream or byte array through Load, or wrap an agent key, an hmeuu source, an
 * AsymmetricAlgorithm or a ucdbf. Load parses into znbxc, DetectAlgorithm sets the algorithm name
 * wpvyc from the parsed identifier, and pamnb is built from the same znbxc. Every export goes
 * through tlfgp, and qgljc picks a signer by algorithm name.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using trzvf;

namespace trzvf
{
	public partial class exyqr : thxou, xehpz
	{
		public static exyqr qlsai()
		{
			// Parameterless creation always yields a 2048-bit RSA key.
			return fuxjx(Rebex.Net.SshHostKeyAlgorithm.RSA, 2048);
		}

		/// <summary>
		/// Passes zero as the key size; what a size of zero produces is decided inside ucdbf.kuqrg,
		/// not here.
		/// </summary>
		public static exyqr vlviz(Rebex.Net.SshHostKeyAlgorithm algorithm)
		{
			return fuxjx(algorithm, 0);
		}

		/// <summary>
		/// Each supported enum value maps to a generic algorithm id plus a curve identifier; RSA
		/// and DSS pass a null curve, and any other value throws before an object is created. The
		/// name comes from fcdna.urfyz and the material from kuqrg with the given size; ewqlv is
		/// not assigned on this path.
		/// </summary>
		public static exyqr fuxjx(Rebex.Net.SshHostKeyAlgorithm algorithm, int keySize)
		{
			Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithmId;
			string curve;
			switch (algorithm)
			{
				case Rebex.Net.SshHostKeyAlgorithm.RSA:
					algorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA;
					curve = null;
					break;
				case Rebex.Net.SshHostKeyAlgorithm.DSS:
					algorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA;
					curve = null;
					break;
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
					algorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
					curve = global::go.hd(13845);
					break;
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
					algorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
					curve = global::go.hd(13921);
					break;
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
					algorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
					curve = global::go.hd(13940);
					break;
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1:
					algorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
					curve = global::go.hd(13895);
					break;
				case Rebex.Net.SshHostKeyAlgorithm.ED25519:
					algorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa;
					curve = global::go.hd(16248);
					break;
				default:
					throw new CryptographicException(global::go.hd(136));
			}

			exyqr key = new exyqr()
			{
				wpvyc = fcdna.urfyz(algorithm),
				pamnb = new ucdbf()
			};
			key.pamnb.kuqrg(algorithmId, curve, keySize);
			return key;
		}

		/// <summary>
		/// The order here is the reverse of Load: kzqpn fills the material before DetectAlgorithm
		/// names it, so an unrecognised identifier throws after material was built, and that key is
		/// never returned. ewqlv is copied from info.kmstt.
		/// </summary>
		public static exyqr gzwzk(znbxc info)
		{
			if (info == null)
			{
				throw new ArgumentNullException(global::go.hd(196));
			}

			exyqr key = new exyqr()
			{
				pamnb = new ucdbf()
			};
			key.pamnb.kzqpn(info);
			key.DetectAlgorithm(info);
			key.ewqlv = info.kmstt;
			return key;
		}

		/// <summary>
		/// All eight private RSA components must be non-null, so a public-only parameter set is
		/// rejected. The name assigned is the one DetectAlgorithm gives the 20-character
		/// identifier, and it is in tlfgp's allowed set.
		/// </summary>
		public static exyqr qfiak(RSAParameters parameters)
		{
			if (parameters.Modulus == null || parameters.Exponent == null || parameters.D == null || parameters.P == null || parameters.Q == null || parameters.DP == null || parameters.DQ == null || parameters.InverseQ == null)
			{
				throw new CryptographicException(global::go.hd(201));
			}

			exyqr key = new exyqr()
			{
				pamnb = new ucdbf()
			};
			key.pamnb.kwctj(parameters);
			key.wpvyc = global::go.hd(11550);
			return key;
		}

		/// <summary>
		/// P, Q, G and X must be present, so only a private DSA set is accepted; Y is not checked
		/// here. The name matches DetectAlgorithm's DSA branch.
		/// </summary>
		public static exyqr asvwf(DSAParameters parameters)
		{
			if (parameters.P == null || parameters.Q == null || parameters.G == null || parameters.X == null)
			{
				throw new CryptographicException(global::go.hd(201));
			}

			exyqr key = new exyqr()
			{
				pamnb = new ucdbf()
			};
			key.pamnb.xtsrh(parameters);
			key.wpvyc = global::go.hd(11622);
			return key;
		}

		private exyqr()
		{
		}

		/// <summary>
		/// pamnb stays null for an agent-backed key, so qgljc branches that sign with local
		/// material throw for it. tlfgp, ejtiw and ukxgt instead delegate to otkuj. poarc is
		/// derived from the agent key through hmeuu.ibhzo.
		/// </summary>
		public exyqr(pqiic agentKey)
		{
			if (agentKey == null)
			{
				throw new ArgumentNullException(global::go.hd(310));
			}

			this.otkuj = agentKey;
			this.poarc = hmeuu.ibhzo(agentKey);
			this.wpvyc = thxou.fdabv(agentKey);
			this.ewqlv = this.otkuj.xywnx();
		}

		/// <summary>
		/// The supplied hmeuu is kept as poarc instead of being derived. A source whose cnump is
		/// null throws InvalidOperationException, because the argument itself is present.
		/// </summary>
		public exyqr(hmeuu source)
		{
			if (source == null)
			{
				throw new ArgumentNullException(global::go.hd(314));
			}

			pqiic agentKey = source.cnump;
			if (agentKey == null)
			{
				throw new InvalidOperationException(global::go.hd(260));
			}

			this.otkuj = agentKey;
			this.poarc = source;
			this.wpvyc = thxou.fdabv(agentKey);
			this.ewqlv = this.otkuj.xywnx();
		}

		/// <summary>
		/// The file stream is disposed by the using block, and Load also closes it in its finally,
		/// so it is closed whether parsing succeeds or throws.
		/// </summary>
		public exyqr(string path, string password = null)
		{
			if (path == null)
			{
				throw new ArgumentNullException(global::go.hd(359));
			}

			Stream stream = nabuq.ogbrp(path);
			using (stream)
			{
				this.Load(stream, password);
			}
		}

		public exyqr(Stream input, string password = null)
		{
			if (input == null)
			{
				throw new ArgumentNullException(global::go.hd(354));
			}

			// The whole input must fit in 32767 bytes; reads go on until the stream ends or the
			// buffer is full, and a full buffer is treated as too large.
			byte[] array = new byte[32767];
			// ReadAtLeast with throwOnEndOfStream false returns fewer bytes at end of stream: a
			// 1000-byte input gives num 1000, and a 40000-byte input stops at 32767 and is
			// rejected.
			int num = input.ReadAtLeast(array, array.Length, false);
			if (num >= 32767)
			{
				throw new CryptographicException(global::go.hd(364));
			}

			// Load closes only this in-memory copy, so the caller's stream is read but never
			// closed here.
			input = new MemoryStream(array, 0, num, false, false);
			this.Load(input, password);
		}

		public exyqr(byte[] data, string password = null)
		{
			if (data == null)
			{
				throw new ArgumentNullException(global::go.hd(359));
			}

			// The MemoryStream is non-writable and spans the whole array.
			this.Load(new MemoryStream(data, 0, data.Length, false, false), password);
		}

		public exyqr(AsymmetricAlgorithm algorithm)
		{
			// The meaning of the false flag is defined in ucdbf.tnztm. The name is then derived
			// from the resulting material by wgbfc.
			this.pamnb = ucdbf.tnztm(algorithm, false);
			this.wpvyc = exyqr.wgbfc(this.pamnb);
		}

		public exyqr(ucdbf keyMaterial)
		{
			if (keyMaterial == null)
			{
				throw new ArgumentNullException(global::go.hd(378));
			}

			// The key stores the result of keyMaterial.qphsw(), not the keyMaterial reference
			// itself.
			this.pamnb = keyMaterial.qphsw();
			this.wpvyc = exyqr.wgbfc(this.pamnb);
		}

		/// <summary>
		/// Parse, then name, then build material. DetectAlgorithm runs before pamnb is assigned, so
		/// an unrecognised identifier throws while pamnb is still null. The finally closes the
		/// input on every path.
		/// </summary>
		private void Load(Stream input, string password)
		{
			try
			{
				znbxc info = new znbxc();
				info.fboqm(input, password);
				this.DetectAlgorithm(info);
				this.pamnb = new ucdbf();
				this.pamnb.kzqpn(info);
				this.ewqlv = info.kmstt;
			}
			finally
			{
				input.Close();
			}
		}

		/// <summary>
		/// Reads the identifier string chxps. The switch on its length (11, 12, 17, 19 or 20) and
		/// then on one character narrows the candidates before a full equality test. A null
		/// identifier, or any value that misses every match, falls through to the final throw,
		/// whose message includes the identifier text.
		/// </summary>
		private void DetectAlgorithm(znbxc info)
		{
			zjwrc identifier = info.onsxu;
			string oid = identifier.lzxho.chxps;
			string name = oid;
			if (name != null)
			{
				int length = name.Length;
				switch (length)
				{
					case 11:
						if (name == global::go.hd(16248))
						{
							this.wpvyc = global::go.hd(14136);
							return;
						}

						break;

					// This identifier is the same constant as the fourth curve tested in the
					// 17-character branch, and both map to name 14144.
					case 12:
						if (name == global::go.hd(13895))
						{
							this.wpvyc = global::go.hd(14144);
							return;
						}

						break;

					case 17:
						// Index 12 separates two 17-character candidates. For the '5' candidate,
						// the curve is read from the identifier's parameters by dswcj.cifhl and
						// mapped to one of four names. An unlisted curve throws its own message
						// instead of falling through to the generic error.
						switch (name[12])
						{
							case '0':
								if (name == global::go.hd(347))
								{
									this.wpvyc = global::go.hd(11622);
									return;
								}

								break;

							case '5':
								if (name == global::go.hd(425))
								{
									string curve = dswcj.cifhl(identifier);
									if (curve == global::go.hd(13845))
									{
										this.wpvyc = global::go.hd(14092);
										return;
									}

									if (curve == global::go.hd(13921))
									{
										this.wpvyc = global::go.hd(14104);
										return;
									}

									if (curve == global::go.hd(13940))
									{
										this.wpvyc = global::go.hd(14196);
										return;
									}

									if (curve == global::go.hd(13895))
									{
										this.wpvyc = global::go.hd(14144);
										return;
									}

									throw new CryptographicException(global::go.hd(507));
								}

								break;
						}

						break;

					case 19:
						// The last character, index 18, selects among three candidates, each named
						// directly with no curve lookup. Their names equal those of the first
						// three curves in the 17-character branch.
						switch (name[18])
						{
							case '2':
								if (name == global::go.hd(391))
								{
									this.wpvyc = global::go.hd(14092);
									return;
								}

								break;

							case '3':
								if (name == global::go.hd(403))
								{
									this.wpvyc = global::go.hd(14104);
									return;
								}

								break;

							case '4':
								if (name == global::go.hd(495))
								{
									this.wpvyc = global::go.hd(14196);
									return;
								}

								break;
						}

						break;

					case 20:
						if (name == global::go.hd(320))
						{
							this.wpvyc = global::go.hd(11550);
							return;
						}

						break;
				}
			}

			throw new CryptographicException(mulsz.cmqcv(global::go.hd(456), identifier.lzxho.chxps));
		}

		/// <summary>
		/// An agent key delegates to zakuj(true) and skips the name check. Otherwise wpvyc must be
		/// one of the seven names that DetectAlgorithm and the RSA and DSA factories assign, or
		/// InvalidOperationException is thrown. The structure from ihgls receives ewqlv in kmstt,
		/// so the value read at load is written back on save.
		/// </summary>
		public znbxc tlfgp()
		{
			if (this.otkuj != null)
			{
				return this.otkuj.zakuj(true);
			}

			string algorithm = this.wpvyc;
			if (algorithm != global::go.hd(11622)
				&& algorithm != global::go.hd(11550)
				&& algorithm != global::go.hd(14136)
				&& algorithm != global::go.hd(14092)
				&& algorithm != global::go.hd(14104)
				&& algorithm != global::go.hd(14196)
				&& algorithm != global::go.hd(14144))
			{
				throw new InvalidOperationException(global::go.hd(567));
			}

			znbxc info = this.pamnb.ihgls();
			info.kmstt = this.ewqlv;
			return info;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
		public void epvuz(Stream output, string password, object format)
		{
			if (output == null)
			{
				throw new ArgumentNullException(global::go.hd(512));
			}

			Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat privateKeyFormat;
			// The format object becomes a private-key format plus a cipher name. Only the PKCS#8
			// path uses the cipher, through fcsdy; the other formats go to kvxhb without one.
			string cipher = exyqr.ParseLegacyFormat(format, out privateKeyFormat);
			znbxc info = this.tlfgp();
			if (privateKeyFormat == Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Pkcs8)
			{
				info.gdkzl(output, password, new fcsdy(cipher));
				return;
			}

			info.kvxhb(output, password, privateKeyFormat);
		}

		[Browsable(false)]
		[Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ngzfv(string path, string password, object format)
		{
			// Format parsing and tlfgp run before nabuq.tbqjq opens the file, so an invalid format
			// or an unexportable key throws before the file is touched.
			if (path == null)
			{
				throw new ArgumentNullException(global::go.hd(359));
			}

			Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat privateKeyFormat;
			string cipher = exyqr.ParseLegacyFormat(format, out privateKeyFormat);
			znbxc info = this.tlfgp();
			Stream stream = nabuq.tbqjq(path);
			using (stream)
			{
				if (privateKeyFormat == Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Pkcs8)
				{
					info.gdkzl(stream, password, new fcsdy(cipher));
				}
				else
				{
					info.kvxhb(stream, password, privateKeyFormat);
				}
			}
		}

		public void aubgc(Stream output, string password, pbscu format)
		{
			if (output == null)
			{
				throw new ArgumentNullException(global::go.hd(512));
			}

			this.tlfgp().kvxhb(output, password, format);
		}

		public void vauva(string path, string password, pbscu format)
		{
			if (path == null)
			{
				throw new ArgumentNullException(global::go.hd(359));
			}

			// The file is opened before tlfgp runs inside aubgc, which is the opposite order from
			// ngzfv.
			Stream stream = nabuq.tbqjq(path);
			using (stream)
			{
				this.aubgc(stream, password, format);
			}
		}

		/// <summary>
		/// A null format defaults to the same string that TripleDES types map to. A Type is mapped
		/// by base class; IsSubclassOf is false for the base type itself, so typeof(DES) matches
		/// none of the three and ends at the final ArgumentException. Strings are lowercased with
		/// the invariant culture, so matching ignores case. The non-PKCS#8 formats return a null
		/// cipher. Each PKCS#8 group returns one canonical cipher string for its two or three
		/// accepted spellings.
		/// </summary>
		private static string ParseLegacyFormat(object format, out Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat privateKeyFormat)
		{
			if (format == null)
			{
				format = global::go.hd(521);
			}

			Type type = format as Type;
			if (type != null)
			{
				if (type.IsSubclassOf(typeof(DES)))
				{
					format = global::go.hd(532);
				}
				else if (type.IsSubclassOf(typeof(TripleDES)))
				{
					format = global::go.hd(521);
				}
				else if (type.IsSubclassOf(typeof(RC2)))
				{
					format = global::go.hd(528);
				}
			}

			string text = format as string;
			if (text != null)
			{
				text = text.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			}

			if (text == global::go.hd(540))
			{
				privateKeyFormat = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Putty;
				return null;
			}

			if (text == global::go.hd(614) || text == global::go.hd(623))
			{
				privateKeyFormat = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.OpenSsh;
				return null;
			}

			if (text == global::go.hd(631) || text == global::go.hd(637) || text == global::go.hd(632))
			{
				privateKeyFormat = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Pkcs8;
				return global::go.hd(632);
			}

			if (text == global::go.hd(674) || text == global::go.hd(682))
			{
				privateKeyFormat = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Pkcs8;
				return global::go.hd(682);
			}

			if (text == global::go.hd(686) || text == global::go.hd(597))
			{
				privateKeyFormat = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Pkcs8;
				return global::go.hd(597);
			}

			throw new ArgumentException(global::go.hd(17305), global::go.hd(701));
		}

		/// <summary>
		/// Fails in the same cases as tlfgp.
		/// </summary>
		public byte[] irgtb()
		{
			return this.tlfgp().sdyjf();
		}

		public DSAParameters xhxef()
		{
			return this.ejtiw(true);
		}

		public RSAParameters wurbd()
		{
			return this.ukxgt(true);
		}

		/// <summary>
		/// Agent keys delegate to zipnu. Otherwise the material must be DSA. A private export
		/// rewraps any CryptographicException with a fixed message and keeps the original as the
		/// inner exception. The public-only path through luwgv sits outside the try, so its
		/// exceptions propagate unchanged.
		/// </summary>
		internal override DSAParameters ejtiw(bool includePrivate)
		{
			if (this.otkuj != null)
			{
				return this.otkuj.zipnu(includePrivate, true);
			}

			if (this.pamnb.ypily != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA)
			{
				throw new CryptographicException(global::go.hd(649));
			}

			try
			{
				if (includePrivate)
				{
					return this.pamnb.ihgls().khgsj();
				}
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(global::go.hd(666), ex);
			}

			return this.pamnb.luwgv().qdddj();
		}

		/// <summary>
		/// Same flow as ejtiw, except that a null pamnb throws InvalidOperationException before the
		/// algorithm type is checked.
		/// </summary>
		internal override RSAParameters ukxgt(bool includePrivate)
		{
			if (this.otkuj != null)
			{
				return this.otkuj.jvsro(includePrivate, true);
			}

			if (this.pamnb == null)
			{
				throw new InvalidOperationException(global::go.hd(705));
			}

			if (this.pamnb.ypily != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA)
			{
				throw new CryptographicException(global::go.hd(771));
			}

			try
			{
				if (includePrivate)
				{
					return this.pamnb.ihgls().dgobz();
				}
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(global::go.hd(666), ex);
			}

			return this.pamnb.luwgv().yyvmw();
		}

		/// <summary>
		/// Obsolete with error set to true, so calls do not compile. Reflection calls reach the
		/// NotImplementedException.
		/// </summary>
		[Obsolete("This method is no longer supported.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public byte[] sjwrk(byte[] data, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm)
		{
			throw new NotImplementedException(global::go.hd(787));
		}

		/// <summary>
		/// Signs data and returns a blob holding the algorithm name followed by the signature
		/// bytes. iyloe maps the name to a hash id, and the default value means unsupported, so
		/// fnfwb.jerbb builds the exception. The parameters request Rfc4253 signature format. Each
		/// group of names below then selects the signer and any post-processing.
		/// </summary>
		internal byte[] qgljc(byte[] data, string algorithm, bool transform)
		{
			if (data == null)
			{
				throw new ArgumentNullException(global::go.hd(895));
			}

			Rebex.Security.Cryptography.HashingAlgorithmId hashingAlgorithmId = thxou.iyloe(algorithm);
			if (hashingAlgorithmId == default(Rebex.Security.Cryptography.HashingAlgorithmId))
			{
				throw fnfwb.jerbb(global::go.hd(839), algorithm, global::go.hd(840));
			}

			cqxmb parameters = new cqxmb();
			parameters.ujmti = true;
			parameters.qqbme = Rebex.Security.Cryptography.SignatureFormat.Rfc4253;
			parameters.qqiog = hashingAlgorithmId;
			byte[] signature;
			// transform affects only this group, where gpojy.jepwv post-processes the signature;
			// every other group ignores it.
			if (algorithm == global::go.hd(11550) || algorithm == global::go.hd(11591) || algorithm == global::go.hd(11594) || algorithm == global::go.hd(11630))
			{
				if (this.pamnb == null)
				{
					throw new CryptographicException(global::go.hd(948));
				}

				signature = this.pamnb.rqrkw(data, parameters);
				if (transform)
				{
					signature = gpojy.jepwv(signature);
				}
			}
			else if (algorithm == global::go.hd(11622))
			{
				if (this.pamnb == null)
				{
					throw new CryptographicException(global::go.hd(948));
				}

				signature = this.pamnb.rqrkw(data, parameters);
			}
			else if (algorithm == global::go.hd(14092) || algorithm == global::go.hd(14104) || algorithm == global::go.hd(14196) || algorithm == global::go.hd(14144))
			{
				if (this.pamnb == null)
				{
					throw new CryptographicException(global::go.hd(948));
				}

				signature = this.pamnb.rqrkw(data, parameters);
				// The raw signature is reformatted with fcdna.afgge, using a value from the local
				// material's ndtqx().
				signature = fcdna.afgge(signature, this.pamnb.ndtqx());
			}
			else if (algorithm == global::go.hd(14057) || algorithm == global::go.hd(14030) || algorithm == global::go.hd(14115))
			{
				signature = this.otkuj.bnppk(data, parameters);
				signature = fcdna.afgge(signature, this.otkuj.ubzok());
				algorithm = algorithm.Substring(global::go.hd(940).Length);
			}
			else if (algorithm == global::go.hd(14136))
			{
				if (this.pamnb == null)
				{
					throw new CryptographicException(global::go.hd(948));
				}

				// This name is signed by ukerm, which takes only the data; the hash parameters are
				// not used.
				signature = this.pamnb.ukerm(data);
			}
			else if (algorithm == global::go.hd(13918))
			{
				if (this.otkuj == null)
				{
					throw new CryptographicException(global::go.hd(948));
				}

				signature = this.otkuj.bnppk(data, parameters);
				// The signature is written unchanged, but the name is shortened the same way as in
				// the agent curve group.
				algorithm = algorithm.Substring(global::go.hd(940).Length);
			}
			else if (algorithm == global::go.hd(14008) || algorithm == global::go.hd(13992) || algorithm == global::go.hd(13960))
			{
				if (this.otkuj == null)
				{
					throw new CryptographicException(global::go.hd(948));
				}

				signature = this.otkuj.bnppk(data, parameters);
			}
			else
			{
				throw new CryptographicException(global::go.hd(948));
			}

			// The output is the name string written by rvxuz and then the signature written by
			// chuak, so callers receive both the name and the signature.
			rnzqn writer = new rnzqn(qgygy.cmmyq);
			pztyp.rvxuz(writer, algorithm);
			pztyp.chuak(writer, signature, false);
			return writer.ToArray();
		}

		public pqiic mfvqt
		{
			get
			{
				return this.otkuj;
			}
		}

		internal override bool qvozc
		{
			get
			{
				// True exactly when the key wraps an agent key, which is the case that routes
				// tlfgp, ejtiw, ukxgt and some signing branches to otkuj.
				return this.otkuj != null;
			}
		}

		internal override byte[] gbxgn()
		{
			return this.cmzlr();
		}

		byte[] xehpz.lbuye(byte[] data, string algorithm, bool transform)
		{
			return this.qgljc(data, algorithm, transform);
		}

		byte[] xehpz.vpjmc()
		{
			return this.xplev();
		}

		Rebex.Net.SshHostKeyAlgorithm xehpz.dlpkb
		{
			get
			{
				return this.jadqn;
			}
		}

		int xehpz.waeop
		{
			get
			{
				return this.yglqw;
			}
		}

		pqiic xehpz.ffdqp
		{
			get
			{
				return this.mfvqt;
			}
		}

		bavng xehpz.ofcrw
		{
			get
			{
				return this.wwmao;
			}
		}

		byte[] xehpz.cctbl(string algorithm)
		{
			return this.uaztk(algorithm);
		}

		bool xehpz.zobvo
		{
			get
			{
				// This class always reports false.
				return false;
			}
		}
	}
}
