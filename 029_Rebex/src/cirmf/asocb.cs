using System;
using System.IO;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
using System.Globalization;

using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace cirmf
{
	/// <summary>
	/// Represents private SSH key.
	/// </summary>
	public class asocb : jralr, erwgg
	{
		/// <summary>
		/// Creates a new 2048-bit RSA key.
		/// </summary>
		public static asocb hgobp()
		{
			return asocb.igdfd(Rebex.Net.SshHostKeyAlgorithm.RSA, 2048);
		}

		/// <summary>
		/// A key size of zero is passed on to the generator for the chosen algorithm.
		/// </summary>
		public static asocb nsexd(Rebex.Net.SshHostKeyAlgorithm algorithm)
		{
			return asocb.igdfd(algorithm, 0);
		}

		/// <summary>
		/// Maps the host key algorithm to a key algorithm and, for Ed25519 and elliptic curves, to
		/// a curve identifier; RSA and DSS carry no identifier. Any other algorithm throws before a
		/// key object is created.
		/// </summary>
		public static asocb igdfd(Rebex.Net.SshHostKeyAlgorithm algorithm, int keySize)
		{
			Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm;
			string oid;
			switch (algorithm)
			{
				case Rebex.Net.SshHostKeyAlgorithm.RSA:
				{
					keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA;
					oid = null;
					break;
				}
				case Rebex.Net.SshHostKeyAlgorithm.DSS:
				{
					keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA;
					oid = null;
					break;
				}
				case Rebex.Net.SshHostKeyAlgorithm.ED25519:
				{
					keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ED25519;
					oid = global::go.hd(2088);
					break;
				}
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
				{
					keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
					oid = global::go.hd(261);
					break;
				}
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
				{
					keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
					oid = global::go.hd(273);
					break;
				}
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
				{
					keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
					oid = global::go.hd(292);
					break;
				}
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1:
				{
					keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
					oid = global::go.hd(299);
					break;
				}
				default:
				{
					throw new CryptographicException(global::go.hd(14200));
				}
			}
			// The algorithm name is set before the key pair is generated, so the new key carries
			// the name that ibopc checks later.
			asocb key = new asocb();
			key.loshe = ourym.evgyo(algorithm);
			key.tgtca = new dweux();
			key.tgtca.jzwio(keyAlgorithm, oid, keySize);
			return key;
		}

		/// <summary>
		/// Builds a key from an existing store; the key pair is read from the store before the
		/// algorithm name, and the store's lkvrs value is kept so ibopc can write it back when
		/// saving.
		/// </summary>
		public static asocb qdauf(wqukp store)
		{
			if (store == null)
			{
				throw new ArgumentNullException(global::go.hd(14260));
			}
			asocb key = new asocb();
			key.tgtca = new dweux();
			key.tgtca.azeum(store);
			key.ReadAlgorithm(store);
			key.qgbrb = store.lkvrs;
			return key;
		}

		/// <summary>
		/// Every RSA component, including the CRT values, must be present; a public-only parameter
		/// set is rejected.
		/// </summary>
		public static asocb yxeme(RSAParameters parameters)
		{
			if (((parameters.Modulus == null) || (parameters.Exponent == null)) || (parameters.D == null)
				|| (((parameters.P == null) || (parameters.Q == null)) || (parameters.DP == null))
				|| ((parameters.DQ == null) || (parameters.InverseQ == null)))
			{
				throw new CryptographicException(global::go.hd(14265));
			}
			asocb key = new asocb();
			key.tgtca = new dweux();
			key.tgtca.phbdf(parameters);
			key.loshe = global::go.hd(6658);
			return key;
		}

		/// <summary>
		/// The private value X is required along with the domain parameters, so public-only DSA
		/// parameters are rejected.
		/// </summary>
		public static asocb lamye(DSAParameters parameters)
		{
			if ((((parameters.P == null) || (parameters.Q == null)) || (parameters.G == null)) || (parameters.X == null))
			{
				throw new CryptographicException(global::go.hd(14265));
			}
			asocb key = new asocb();
			key.tgtca = new dweux();
			key.tgtca.edzle(parameters);
			key.loshe = global::go.hd(6666);
			return key;
		}

		/// <summary>
		/// Used only by the factory methods, which fill in the fields themselves.
		/// </summary>
		asocb()
		{
		}

		/// <summary>
		/// Initializes new instance of <see cref="asocb"/> class based on existing host key object.
		/// </summary>
		/// <param name="hostKey">Host key to initialize from.</param>
		/// <exception cref="ArgumentNullException"><paramref name="hostKey"/> is null.</exception>
		public asocb(jxknj hostKey)
		{
			if (hostKey == null)
			{
				throw new ArgumentNullException(global::go.hd(14298));
			}
			// Keys built from a host key keep it in mnsgr; later exports and signing go through it
			// instead of tgtca.
			mnsgr = hostKey;
			tbwmc = dnbtu.asgbd(hostKey);
			loshe = jralr.ijqtn(hostKey);
			qgbrb = mnsgr.modfo();
		}

		/// <summary>
		/// Initializes new instance of <see cref="asocb"/> class based on existing private key object.
		/// </summary>
		/// <param name="privateKey">Private key to initialize data from.</param>
		/// <exception cref="ArgumentNullException"><paramref name="privateKey"/> is null.</exception>
		/// <exception cref="InvalidOperationException">The key of <paramref name="privateKey"/> is null.</exception>
		public asocb(dnbtu privateKey)
		{
			if (privateKey == null)
			{
				throw new ArgumentNullException(global::go.hd(14318));
			}
			// A private key object without a host key cannot back this instance, so it fails early
			// rather than on first use.
			jxknj hostKey = privateKey.mqjhq;
			if (hostKey == null)
			{
				throw new InvalidOperationException(global::go.hd(14324));
			}
			mnsgr = hostKey;
			tbwmc = privateKey;
			loshe = jralr.ijqtn(hostKey);
			qgbrb = mnsgr.modfo();
		}

		/// <summary>
		/// Initializes new instance of <see cref="asocb"/> class by loading
		/// a private key from a file.
		/// </summary>
		/// <param name="fileName">A name of file that contains a private key.</param>
		/// <param name="passPhrase">
		/// Pass phrase or password that is used to encrypt the private key data.
		/// Or <b>null</b> if the key is not encrypted.
		/// </param>
		public asocb(string fileName, string passPhrase = null)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException(global::go.hd(13835));
			}
			using (Stream data = hvvur.nyilh(fileName))
			{
				LoadKey(data, passPhrase);
			}
		}

		/// <summary>
		/// Initializes new instance of <see cref="asocb"/> class by loading
		/// a private key from a stream.
		/// </summary>
		/// <param name="data">A stream that contains the private key.</param>
		/// <param name="passPhrase">
		/// Pass phrase or password that is used to encrypt the private key data.
		/// Or <b>null</b> if the key is not encrypted.
		/// </param>
		public asocb(Stream data, string passPhrase = null)
		{
			if (data == null)
			{
				throw new ArgumentNullException(global::go.hd(13846));
			}
			// The whole key must fit in a 32767-byte buffer; a read that fills
			// the buffer is taken as an oversized key and rejected rather than truncated.
			byte[] buffer = new byte[32767];
			// Reads are repeated until the stream ends or the buffer is full.
			int length = data.ReadAtLeast(buffer, buffer.Length, false);
			if (length >= 32767)
			{
				throw new CryptographicException(global::go.hd(13852));
			}
			// The buffered bytes replace the caller's stream, so LoadKey closes only this copy and
			// never the stream passed in.
			data = new MemoryStream(buffer, 0, length, false, false);
			LoadKey(data, passPhrase);
		}

		/// <summary>
		/// Initializes new instance of <see cref="asocb"/> class by loading
		/// a private key from buffer.
		/// </summary>
		/// <param name="data">A buffer that contains the private key.</param>
		/// <param name="passPhrase">
		/// Pass phrase or password that is used to encrypt the private key data.
		/// Or <b>null</b> if the key is not encrypted.
		/// </param>
		public asocb(byte[] data, string passPhrase = null)
		{
			if (data == null)
			{
				throw new ArgumentNullException(global::go.hd(13835));
			}
			else
			{
				LoadKey(new MemoryStream(data, 0, data.Length, false, false), passPhrase);
				return;
			}
		}

		/// <summary>
		/// Initializes new instance of <see cref="asocb"/> class based on <see cref="System.Security.Cryptography.AsymmetricAlgorithm"/>.
		/// </summary>
		/// <param name="algorithm">An instance of <see cref="System.Security.Cryptography.AsymmetricAlgorithm"/> that contains key pair.</param>
		public asocb(System.Security.Cryptography.AsymmetricAlgorithm algorithm)
		{
			// The algorithm name is derived from the imported key pair, so it must be assigned
			// after tgtca.
			tgtca = dweux.padvr(algorithm, false);
			loshe = nktxh(tgtca);
		}

		public asocb(dweux keyPair)
		{
			if (keyPair == null)
			{
				throw new ArgumentNullException(global::go.hd(13870));
			}
			// The key pair is stored through nyxft rather than as the given object.
			tgtca = keyPair.nyxft();
			loshe = nktxh(tgtca);
		}

		/// <summary>
		/// Closes the data stream even when parsing or decryption fails.
		/// </summary>
		void LoadKey(Stream data, string passPhrase)
		{
			try
			{
				wqukp store = new wqukp();
				store.siweq(data, passPhrase);
				// The algorithm is resolved before the key pair is built, so an unsupported key
				// type throws before tgtca is set.
				ReadAlgorithm(store);
				tgtca = new dweux();
				tgtca.azeum(store);
				qgbrb = store.lkvrs;
			}
			finally
			{
				data.Close();
			}
		}

		/// <summary>
		/// Maps the key's algorithm identifier to an SSH algorithm name; generic elliptic-curve
		/// keys are resolved further by their curve. Unknown identifiers or curves throw.
		/// </summary>
		void ReadAlgorithm(wqukp store)
		{
			fnonh info = store.vbhva;
			string oid = info.amrhu.bxgdt;
			if (oid == global::go.hd(13872))
			{
				loshe = global::go.hd(6658);
			}
			else if (oid == global::go.hd(13903))
			{
				loshe = global::go.hd(6666);
			}
			else if (oid == global::go.hd(2088))
			{
				loshe = global::go.hd(488);
			}
			else if (oid == global::go.hd(13931))
			{
				loshe = global::go.hd(508);
			}
			else if (oid == global::go.hd(13959))
			{
				loshe = global::go.hd(8);
			}
			else if (oid == global::go.hd(13971))
			{
				loshe = global::go.hd(36);
			}
			else if (oid == global::go.hd(299))
			{
				loshe = global::go.hd(48);
			}
			else if (oid == global::go.hd(13913))
			{
				// For generic elliptic-curve keys, the curve decides the name, giving the same
				// names as the curve-specific identifiers above.
				string curve = tvblm.hvwnm(info);
				if (curve == global::go.hd(261))
				{
					loshe = global::go.hd(508);
				}
				else if (curve == global::go.hd(273))
				{
					loshe = global::go.hd(8);
				}
				else if (curve == global::go.hd(292))
				{
					loshe = global::go.hd(36);
				}
				else if (curve == global::go.hd(299))
				{
					loshe = global::go.hd(48);
				}
				else
				{
					throw new CryptographicException(global::go.hd(13999));
				}
			}
			else
			{
				throw new CryptographicException(cvhrb.xyvnq(global::go.hd(14008), info.amrhu.bxgdt));
			}
		}

		/// <summary>
		/// Returns private key store.
		/// </summary>
		public wqukp ibopc()
		{
			// Keys backed by a host key export through it and skip the name check below.
			if (mnsgr != null)
			{
				return mnsgr.phgln(true);
			}
			string name = loshe;
			// Only the algorithm names listed here can be exported to a store; any other name
			// throws.
			if ((name != global::go.hd(488)) && (name != global::go.hd(48)) && (name != global::go.hd(508)) && 
				(name != global::go.hd(8)) && (name != global::go.hd(36)) && (name != global::go.hd(6658)) && (name != global::go.hd(6666)))
			{
				throw new InvalidOperationException(global::go.hd(14043));
			}
			wqukp store = tgtca.cpwvc();
			// Carries the lkvrs value kept at load time into the exported store.
			store.lkvrs = qgbrb;
			return store;
		}

		/// <summary>
		/// Saves the key into a stream.
		/// This method is deprecated.
		/// </summary>
		/// <param name="data">A <see cref="Stream"/> the data will be written to.</param>
		/// <param name="passPhrase">A pass phrase that is used to encrypt the key.</param>
		/// <param name="encryption">A name or a type of the encryption or format to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="data"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="encryption"/> is invalid.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
		public void jjxbx(Stream data, string passPhrase, object encryption)
		{
			if (data == null)
			{
				throw new ArgumentNullException(global::go.hd(14064));
			}
			PrivateKeyFormat format;
			string cipher = ParseEncryption(encryption, out format);
			wqukp store = ibopc();
			// Only the OpenSSH format takes a cipher; the other formats are written with the pass
			// phrase alone.
			if (format == PrivateKeyFormat.OpenSsh)
			{
				store.uyifn(data, passPhrase, new zbmzo(cipher));
			}
			else
			{
				store.bdnkm(data, passPhrase, format);
			}
		}

		/// <summary>
		/// Saves the key into a file.
		/// This method is deprecated.
		/// </summary>
		/// <param name="fileName">A name of file that the data will be saved to.</param>
		/// <param name="passPhrase">A pass phrase that is used to encrypt the key.</param>
		/// <param name="encryption">A name or a type of the encryption or format to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="fileName"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="encryption"/> is invalid.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.", false)]
		public void orsdl(string fileName, string passPhrase, object encryption)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException(global::go.hd(13835));
			}
			PrivateKeyFormat format;
			string cipher = ParseEncryption(encryption, out format);
			wqukp store = ibopc();
			Stream data = hvvur.izjlf(fileName);
			try
			{
				if (format == PrivateKeyFormat.OpenSsh)
				{
					store.uyifn(data, passPhrase, new zbmzo(cipher));
				}
				else
				{
					store.bdnkm(data, passPhrase, format);
				}
			}
			finally
			{
				if (data != null)
					((IDisposable)data).Dispose();
			}
		}

		/// <summary>
		/// Saves the key into a stream.
		/// </summary>
		/// <param name="stream">A stream that the data will be written to.</param>
		/// <param name="passPhrase">A password used to encrypt the private key or <b>null</b>, if the private key is not encrypted.</param>
		/// <param name="format">The format of the file that is saved.</param>
		/// <exception cref="ArgumentNullException"><paramref name="stream"/> is null.</exception>
		public void pufyw(Stream stream, string passPhrase, vlvyv format)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(global::go.hd(14064));
			}
			wqukp store = ibopc();
			store.bdnkm(stream, passPhrase, format);
		}

		/// <summary>
		/// Saves the key into a file.
		/// </summary>
		/// <param name="fileName">File name the data will be saved to.</param>
		/// <param name="passPhrase">A password used to encrypt the private key or <b>null</b>, if the private key is not encrypted.</param>
		/// <param name="format">The format of the file that is saved.</param>
		/// <exception cref="ArgumentNullException"><paramref name="fileName"/> is null.</exception>
		public void exswc(string fileName, string passPhrase, vlvyv format)
		{
			if (fileName == null)
			{
				throw new ArgumentNullException(global::go.hd(13835));
			}
			Stream stream = hvvur.izjlf(fileName);
			try
			{
				pufyw(stream, passPhrase, format);
			}
			finally
			{
				if (stream != null)
					((IDisposable)stream).Dispose();
			}
		}

		/// <summary>
		/// Turns the legacy encryption argument into a format and a cipher name. Null is treated
		/// like the TripleDES choice; a Type is mapped by its base class (DES, TripleDES, RC2)
		/// before the name is matched. Names are compared lower-cased with the invariant culture,
		/// so matching ignores case. Formats without a cipher return null; unknown values throw
		/// ArgumentException.
		/// </summary>
		static string ParseEncryption(object encryption, out PrivateKeyFormat format)
		{
			if (encryption == null)
			{
				encryption = global::go.hd(14073);
			}
			Type type = encryption as Type;
			if (type != null)
			{
				// Types that derive from none of the listed classes fall through without a name
				// and end at the ArgumentException.
				if (type.IsSubclassOf(typeof(DES)))
				{
					encryption = global::go.hd(13572);
				}
				else if (type.IsSubclassOf(typeof(TripleDES)))
				{
					encryption = global::go.hd(14073);
				}
				else if (type.IsSubclassOf(typeof(RC2)))
				{
					encryption = global::go.hd(13568);
				}
			}
			string name = encryption as string;
			if (name != null)
			{
				name = name.ToLower(CultureInfo.InvariantCulture);
			}
			if (name == global::go.hd(13580))
			{
				format = PrivateKeyFormat.OpenSshOld;
				return null;
			}
			if ((name == global::go.hd(13578)) || (name == global::go.hd(13587)))
			{
				format = PrivateKeyFormat.Pkcs15;
				return null;
			}
			if ((name == global::go.hd(13595)) || (name == global::go.hd(13613)) || (name == global::go.hd(13608)))
			{
				format = PrivateKeyFormat.OpenSsh;
				return global::go.hd(13608);
			}
			if ((name == global::go.hd(13662)) || (name == global::go.hd(13654)))
			{
				format = PrivateKeyFormat.OpenSsh;
				return global::go.hd(13662);
			}
			if ((name == global::go.hd(13637)) || (name == global::go.hd(13650)))
			{
				format = PrivateKeyFormat.OpenSsh;
				return global::go.hd(13637);
			}
			throw new ArgumentException(global::go.hd(29833), global::go.hd(13677));
		}

		/// <summary>
		/// Returns the encoded key.
		/// </summary>
		/// <returns>Array of bytes that contain the encoded key.</returns>
		public byte[] bzard()
		{
			return ibopc().eftrs();
		}

		/// <summary>
		/// Exports DSA parameters including private key.
		/// </summary>
		/// <returns><see cref="DSAParameters"/> filled with data from this <see cref="asocb"/> instance.</returns>
		/// <exception cref="CryptographicException">Unable to export DSA from this <see cref="asocb"/> instance.</exception>
		public DSAParameters vaygo()
		{
			return nkbgx(true);
		}

		/// <summary>
		/// Exports RSA parameters including private key.
		/// </summary>
		/// <returns>RSAParameters structure filled with data from this <see cref="asocb"/> instance.</returns>
		/// <exception cref="CryptographicException">Unable to export RSA from this <see cref="asocb"/> instance.</exception>
		public RSAParameters juhjl()
		{
			return ciqrf(true);
		}

		internal override DSAParameters nkbgx(bool includePrivate)
		{
			if (mnsgr != null)
			{
				return mnsgr.plsyq(includePrivate, true);
			}
			// Only DSA key pairs can be exported as DSA parameters.
			if (tgtca.ulpiz != AsymmetricKeyAlgorithmId.DSA)
			{
				throw new CryptographicException(global::go.hd(13689));
			}
			// Only the private export is wrapped, so a failure there is rethrown with the original
			// as the inner exception; public export errors pass through unchanged.
			try
			{
				if (includePrivate)
				{
					return tgtca.cpwvc().aydxh();
				}
			}
			catch (CryptographicException error)
			{
				throw new CryptographicException(global::go.hd(13710), error);
			}
			return tgtca.lrosc().wqfuv();
		}

		internal override RSAParameters ciqrf(bool includePrivate)
		{
			if (mnsgr != null)
			{
				return mnsgr.vhbbg(includePrivate, true);
			}
			// tgtca is checked here but not in nkbgx, so a missing key pair gives
			// InvalidOperationException for RSA export.
			if (tgtca == null)
			{
				throw new InvalidOperationException(global::go.hd(13745));
			}
			if (tgtca.ulpiz != AsymmetricKeyAlgorithmId.RSA)
			{
				throw new CryptographicException(global::go.hd(13815));
			}
			try
			{
				if (includePrivate)
				{
					return tgtca.cpwvc().wxesc();
				}
			}
			catch (CryptographicException error)
			{
				throw new CryptographicException(global::go.hd(13710), error);
			}
			return tgtca.lrosc().zmizd();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method is no longer supported.", true)]
		public byte[] vndmh(byte[] hash, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm)
		{
			throw new NotImplementedException(global::go.hd(13319));
		}

		/// <summary>
		/// Signs a hash and returns it in SSH wire form: the algorithm name followed by the
		/// signature bytes.
		/// </summary>
		internal byte[] nduih(byte[] hash, string algorithm, bool pad)
		{
			if (hash == null)
			{
				throw new ArgumentNullException(global::go.hd(13347));
			}
			HashingAlgorithmId hashAlgorithm = jralr.unzin(algorithm);
			if (hashAlgorithm == HashingAlgorithmId.Unknown)
			{
				throw itkyj.fwwee(global::go.hd(13355), algorithm, global::go.hd(13368));
			}
			pgroq parameters = new pgroq();
			parameters.gnghc = true;
			parameters.hcxpk = SignatureFormat.Ssh;
			parameters.tyjlc = hashAlgorithm;
			byte[] signature;
			// All RSA signature names share one path; the signature is adjusted by ibgoe.nzxan
			// only when pad is set.
			if ((algorithm == global::go.hd(6674)) || (algorithm == global::go.hd(6658)) ||
				(algorithm == global::go.hd(6699)) || (algorithm == global::go.hd(6718)))
			{
				if (tgtca == null)
				{
					throw new CryptographicException(global::go.hd(13412));
				}
				signature = tgtca.avgex(hash, parameters);
				if (pad)
				{
					signature = ibgoe.nzxan(signature);
				}
			}
			else if (algorithm == global::go.hd(6666))
			{
				if (tgtca == null)
				{
					throw new CryptographicException(global::go.hd(13412));
				}
				signature = tgtca.avgex(hash, parameters);
			}
			else if ((algorithm == global::go.hd(508)) || (algorithm == global::go.hd(8)) ||
				(algorithm == global::go.hd(36)) || (algorithm == global::go.hd(48)))
			{
				if (tgtca == null)
				{
					throw new CryptographicException(global::go.hd(13412));
				}
				signature = tgtca.avgex(hash, parameters);
				// ECDSA signatures are reshaped using the key's khxvw value before they are
				// encoded.
				signature = ourym.tocso(signature, tgtca.khxvw());
			}
			else if ((algorithm == global::go.hd(409)) || (algorithm == global::go.hd(434)) || (algorithm == global::go.hd(471)))
			{
				// mnsgr is used here without a null check, unlike the other branches that sign
				// with it.
				signature = mnsgr.qepte(hash, parameters);
				signature = ourym.tocso(signature, mnsgr.iiagj());
				// For these names the host key signs, and the leading prefix, whose length is
				// taken from go.hd(13404), is cut from the name written in the output.
				algorithm = algorithm.Substring(global::go.hd(13404).Length);
			}
			else if (algorithm == global::go.hd(488))
			{
				if (tgtca == null)
				{
					throw new CryptographicException(global::go.hd(13412));
				}
				// Ed25519 signs through its own call and ignores the signature parameters.
				signature = tgtca.olief(hash);
			}
			else if (algorithm == global::go.hd(322))
			{
				if (mnsgr == null)
				{
					throw new CryptographicException(global::go.hd(13412));
				}
				signature = mnsgr.qepte(hash, parameters);
				algorithm = algorithm.Substring(global::go.hd(13404).Length);
			}
			else if ((algorithm == global::go.hd(360)) || (algorithm == global::go.hd(344)) || (algorithm == global::go.hd(376)))
			{
				if (mnsgr == null)
				{
					throw new CryptographicException(global::go.hd(13412));
				}
				signature = mnsgr.qepte(hash, parameters);
			}
			else
			{
				throw new CryptographicException(global::go.hd(13412));
			}
			// The name written here is the one possibly shortened above, not always the name
			// passed in.
			wwhmk writer = new wwhmk(rrtkz.xrrwf);
			amwco.ysuae(writer, algorithm);
			amwco.uvsnl(writer, signature, false);
			return ((MemoryStream)writer).ToArray();
		}

		/// <summary>
		/// Gets <see cref="jxknj"/> of this object or <b>null</b> if it has not been initialized.
		/// </summary>
		public jxknj tvkuc
		{
			get
			{
				return mnsgr;
			}
		}

		/// <summary>
		/// True only for keys created from a host key or a private key object.
		/// </summary>
		internal override bool qjvyt
		{
			get
			{
				return (mnsgr != null);
			}
		}

		internal override byte[] jlvxn()
		{
			return jvdmh();
		}

		byte[] erwgg.lwcvp(byte[] p0, string p1, bool p2)
		{
			return nduih(p0, p1, p2);
		}

		byte[] erwgg.zvjbl()
		{
			return clrfa();
		}

		SshHostKeyAlgorithm erwgg.bnzpp
		{
			get
			{
				return amqia;
			}
		}
		int erwgg.najbr
		{
			get
			{
				return ilsjq;
			}
		}
		jxknj erwgg.apywl
		{
			get
			{
				return tvkuc;
			}
		}
		qpgkn erwgg.xwkdw
		{
			get
			{
				return txkhz;
			}
		}
		byte[] erwgg.ogzzv(string p0)
		{
			return fmyhm(p0);
		}
		/// <summary>
		/// This key always reports false for niikf.
		/// </summary>
		bool erwgg.niikf
		{
			get
			{
				return false;
			}
		}
	}
}
