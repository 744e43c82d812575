using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Abstracts key material derivation for <c>TLS_PRF</c> key derivation.
	/// </summary>
	/// <remarks>
	/// Each implementation of the TLS client may use a different method to access the
	/// key material derivation feature. This class abstracts these differences so that
	/// the TLS client may stay the same.
	/// 
	/// Please refer to the specific implementation of this class for usage instructions.
	/// </remarks>
	/// <seealso cref="T:Rebex.Security.Cryptography.TlsMasterSecretDeriverCng"/>
	/// <seealso cref="T:Rebex.Security.Cryptography.TlsMasterSecretDeriverRaw"/>
	internal abstract class TlsMasterSecretDeriver : IDisposable
	{
		public const string MasterSecretLabel = "master secret";
		public const string ExtendedMasterSecretLabel = "extended master secret";

		/// <summary>
		/// Derives key material using parameters specified by the caller and returns
		/// the generated material.
		/// </summary>
		/// <param name="protocol">Version of the protocol, for which the key material is
		/// required.</param>
		/// <param name="label">The label of the key material; in TLS, used to identify
		/// specific operations when generating and verifying session data.</param>
		/// <param name="alg">Hashing algorithm.</param>
		/// <param name="seed">Seed that is used to generate the session.</param>
		/// <returns>The generated key material.</returns>
		public abstract byte[] GetMasterSecret(TlsProtocol protocol, string label, SignatureHashAlgorithm alg,
			byte[] seed);

		public abstract void Dispose();
	}

	/// <summary>
	/// Implements key material derivation using a pseudo-random function secret.
	/// </summary>
	/// <seealso name="T:Rebex.Security.Cryptography.TlsMasterSecretDeriver"/>
	internal class TlsMasterSecretDeriverRaw : TlsMasterSecretDeriver
	{
		private readonly byte[] _preMasterSecret;

		/// <summary>
		/// Gets the pseudo-random function secret used for key material derivation.
		/// </summary>
		/// <value>The secret.</value>
		public byte[] Secret
		{
			get { return _preMasterSecret; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsMasterSecretDeriverRaw"/> class,
		/// using the specified pseudo-random function secret.
		/// </summary>
		/// <param name="preMasterSecret">The pre-master key for key material derivation.</param>
		public TlsMasterSecretDeriverRaw(byte[] preMasterSecret)
		{
			_preMasterSecret = preMasterSecret;
		}

		/// <summary>
		/// Derives key material using parameters specified by the caller and returns
		/// the generated material.
		/// </summary>
		/// <param name="protocol">Version of the protocol, for which the key material is
		/// required.</param>
		/// <param name="label">The label of the key material; in TLS, used to identify
		/// specific operations when generating and verifying session data.</param>
		/// <param name="alg">Hashing algorithm.</param>
		/// <param name="seed">Seed that is used to generate the session.</param>
		/// <returns>The generated key material.</returns>
		public override byte[] GetMasterSecret(TlsProtocol protocol, string label, SignatureHashAlgorithm alg,
			byte[] seed)
		{
			// protocols prior to TLSv1.2 use the combined MD5/SHA-1 pseudo-random function
			if (protocol < TlsProtocol.Tls12)
				alg = SignatureHashAlgorithm.MD5SHA1;

			// TLS_PRF uses the pseudo-random function as the content generation function.
			PseudoRandomDeriveBytes content = new PseudoRandomDeriveBytes(
				alg,
				this._preMasterSecret, label, seed);

			try
			{
				// The master secret is always 48 bytes, whatever the hash.
				return content.GetBytes(48);
			}
			finally
			{
				// Drop buffered output even if GetBytes throws, so a later call starts again from
				// the first byte.
				content.Reset();
			}
		}

		public override void Dispose()
		{
			// The stored array is the caller's own, held by reference, so this also zeroes the
			// array passed to the constructor and the one returned by Secret.
			Array.Clear(_preMasterSecret, 0, _preMasterSecret.Length);
		}
	}

	/// <summary>
	/// Implements key material derivation using CNG framework.
	/// </summary>
	/// <seealso cref="T:Rebex.Security.Cryptography.TlsMasterSecretDeriver"/>
	internal class TlsMasterSecretDeriverCng : TlsMasterSecretDeriver
	{
		private readonly KeyMaterialDeriver _inner;

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsMasterSecretDeriverCng"/> class,
		/// using the provided <see cref="KeyMaterialDeriver"/> instance to perform the key
		/// material derivation.
		/// </summary>
		/// <param name="inner">Key material deriver to use.</param>
		public TlsMasterSecretDeriverCng(KeyMaterialDeriver inner)
		{
			_inner = inner;
		}

		/// <summary>
		/// Derives key material using parameters specified by the caller and returns
		/// the generated material.
		/// </summary>
		/// <param name="protocol">Version of the protocol, for which the key material is
		/// required.</param>
		/// <param name="label">The label of the key material; in TLS, used to identify
		/// specific operations when generating and verifying session data.</param>
		/// <param name="alg">Hashing algorithm.</param>
		/// <param name="seed">Seed that is used to generate the session.</param>
		/// <returns>The generated key material.</returns>
		public override byte[] GetMasterSecret(TlsProtocol protocol, string label, SignatureHashAlgorithm alg, byte[] seed)
		{
			KeyDerivationParameters param = new KeyDerivationParameters();
			param.KeyDerivationFunction = "TLS_PRF"; // KdfTlsPrf
			// The protocol enum value is passed through unchanged as the version number.
			param.TlsProtocolVersion = (int) protocol;
			param.Seed = seed;
			param.Label = EncodingTools.ASCII.GetBytes(label);

			// hash algorithm is specified for TLS 1.2 and greater
			if (protocol >= TlsProtocol.Tls12)
				param.HashAlgorithm = Algorithms.GetHashAlgorithmId(alg.ToString());

			return _inner.DeriveKeyMaterial(param);
		}

		public override void Dispose()
		{
			// This instance owns the inner deriver and disposes it.
			this._inner.Dispose();
		}
	}

	/// <summary>
	/// Implements the <c>PHash</c> function, one of functions used in the TLS_PRF key material
	/// derivation implementation from the TLS 1.0 protocol.
	/// </summary>
	internal class HashDeriveBytes : DeriveBytes
	{
		/// <summary>
		/// First value vector; used to generate data when requested.
		/// </summary>
		private byte[] _a;

		/// <summary>
		/// The seed value to use to generate the data.
		/// </summary>
		private byte[] _seed;

		/// <summary>
		/// The HMAC transform.
		/// </summary>
		private IHashTransform _transform;

		/// <summary>
		/// Generated data buffer that allows to re-use already generated data.
		/// </summary>
		private EnhancedMemoryStream2 _buffer;

		/// <summary>
		/// Initializes a new instance of the <see cref="HashDeriveBytes"/> class, using
		/// the specified hashing algorithm, secret and label+seed value.
		/// </summary>
		/// <param name="alg">Hashing algorithm identifier.</param>
		/// <param name="secret">Secret bytes; used as a hashing key.</param>
		/// <param name="label_seed">Label and seed do derive values from; used as an
		/// input to the hashing function.</param>
		public HashDeriveBytes(HashingAlgorithmId alg, byte[] secret, byte[] label_seed)
		{
			var hash = new HashingAlgorithm(alg) { KeyMode = HashingAlgorithmKeyMode.Hmac };

			hash.SetKey(secret);

			this._transform = hash.CreateTransform();

			this._seed = label_seed;
			this._buffer = new EnhancedMemoryStream2();
			Reset();
		}

		/// <summary>
		/// Resets this derive bytes instance.
		/// </summary>
		public override void Reset()
		{
			// clear the value buffer and reset the current iteration
			this._buffer.Clear();
			// Restart the chain at a(0) = label+seed, so output after Reset repeats from the first
			// byte.
			this._a = this._seed;
		}

		/// <summary>
		/// Returns the pseudo-random key.
		/// </summary>
		/// <param name="count">Number of bytes to return.</param>
		/// <returns>The bytes derived from the secret and seed value provided upon
		/// the instance initialization.</returns>
		public override byte[] GetBytes(int count)
		{
			// generate new sequence enough iterations to satisfy the requested number of derives bytes
			while (_buffer.Length < count)
			{
				// a(i) = HMAC_hash(secret, a(i - 1))
				_transform.Process(_a, 0, _a.Length);

				_a = _transform.GetHash();
				_transform.Reset();

				// P_hash(secret, a(i) + seed) = HMAC_hash(secret, a(i) + seed)
				_transform.Process(_a, 0, _a.Length);
				_transform.Process(_seed, 0, _seed.Length);

				byte[] res = _transform.GetHash();

				_transform.Reset();

				// append newly generated sequence
				_buffer.Write(res, 0, res.Length);
			}

			byte[] bytes = _buffer.GetBytes(0, count);

			// consume data from internal buffer
			_buffer.RemoveFirst(count);

			return bytes;
		}

		/// <summary>
		/// Releases resources associated with this instance.
		/// </summary>
		public void Clear()
		{
			this._transform.Dispose();

			_a = null;
			_seed = null;
		}
	}

	/// <summary>
	/// Implements the pseudo-random function used in the TLS_PRF key material
	/// derivation implementation from the TLS 1.0 protocol, using a pair of
	/// <see cref="T:Rebex.Security.Cryptography.HashDeriveBytes"/> instances.
	/// </summary>
	internal class PseudoRandomDeriveBytes : DeriveBytes
	{
		/// <summary>
		/// The hashing algorithm to use.
		/// </summary>
		private SignatureHashAlgorithm _alg;

		/// <summary>
		/// The derive bytes delegator.
		/// </summary>
		private HashDeriveBytes _hash, _md5, _sha1;

		public override void Reset()
		{
			// _hash is set only when the algorithm is not MD5SHA1. Otherwise both halves exist.
			if (this._alg != SignatureHashAlgorithm.MD5SHA1)
			{
				if (_hash != null) _hash.Reset();
			}
			else
			{
				_md5.Reset();
				_sha1.Reset();
			}
		}

		/// <summary>
		/// Returns building blocks for the key material that needs to be derived.
		/// </summary>
		/// <param name="cb">The length of the requested material.</param>
		public override byte[] GetBytes(int cb)
		{
			if (this._alg != SignatureHashAlgorithm.MD5SHA1)
				return _hash.GetBytes(cb);

			// process cb sized key block for each of the hashing algorithms
			byte[] bytesMD5 = _md5.GetBytes(cb);
			byte[] bytesSHA1 = _sha1.GetBytes(cb);

			byte[] sum = new byte[cb];

			// perform XOR on individual bytes from each of the key blocks
			for (int i = 0; i < cb; i++) sum[i] = (byte) (bytesMD5[i] ^ bytesSHA1[i]);
			return sum;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PseudoRandomDeriveBytes"/> class
		/// that uses the specified hashing algorithm to generate a pseudo-random stream
		/// of key material.
		/// </summary>
		/// <param name="alg">The hashing algorithm to use.</param>
		/// <param name="secret">Secret key byte vector.</param>
		/// <param name="label">Label provided by caller.</param>
		/// <param name="seed">Protocol-specific seed.</param>
		public PseudoRandomDeriveBytes(SignatureHashAlgorithm alg, byte[] secret, string label, byte[] seed)
		{
			this._alg = alg;
			byte[] lblBytes = EncodingTools.ASCII.GetBytes(label);

			// concatenate label and seed
			byte[] lblSeed = new byte[lblBytes.Length + seed.Length];
			Array.Copy(lblBytes, 0, lblSeed, 0, lblBytes.Length);
			Array.Copy(seed, 0, lblSeed, lblBytes.Length, seed.Length);

			if (this._alg != SignatureHashAlgorithm.MD5SHA1)
			{
				HashingAlgorithmId hashAlgorithm;

				switch (alg)
				{
					case SignatureHashAlgorithm.SHA256:
						hashAlgorithm = HashingAlgorithmId.SHA256;
						break;
					case SignatureHashAlgorithm.SHA384:
						hashAlgorithm = HashingAlgorithmId.SHA384;
						break;
					case SignatureHashAlgorithm.SHA512:
						hashAlgorithm = HashingAlgorithmId.SHA512;
						break;
					default:
						// Outside MD5SHA1, only SHA-256, SHA-384 and SHA-512 are accepted.
						throw new TlsException(AlertDescription.InternalError, "Unsupported algorithm.");
				}
				this._hash = new HashDeriveBytes(hashAlgorithm, secret, lblSeed);
				return;
			}

			// prepare HashDeriveBytes instances using halves of the secret
			int half = (secret.Length + 1) / 2;

			byte[] secretMD5 = new byte[half];
			byte[] secretSHA1 = new byte[half];

			Array.Copy(secret, 0, secretMD5, 0, half);
			// For an odd-length secret the two halves overlap: with 47 bytes, half is 24, MD5 gets
			// bytes 0..23 and SHA-1 gets bytes 23..46, so byte 23 goes into both.
			Array.Copy(secret, secret.Length - half, secretSHA1, 0, half);

			this._md5 = new HashDeriveBytes(HashingAlgorithmId.MD5Unrestricted, secretMD5, lblSeed);
			this._sha1 = new HashDeriveBytes(HashingAlgorithmId.SHA1, secretSHA1, lblSeed);
		}

		/// <summary>
		/// Releases resources associated with this instance.
		/// </summary>
		public void Clear()
		{
		}
	}

	/// <summary>
	/// See <a href="http://tools.ietf.org/html/rfc6101">RFC6101 (SSLv3 specification)</a>
	/// </summary>
	internal class Ssl3DeriveBytes : DeriveBytes
	{
		private readonly EnhancedMemoryStream2 _buffer = new EnhancedMemoryStream2();

		private byte[] _seed, _secret;
		private IHashTransform _md5, _sha1;
		private int _n;
		private byte[] _tmp;

		public Ssl3DeriveBytes(byte[] secret, byte[] seed)
		{
			this._secret = secret;
			this._seed = seed;
			this._md5 = new HashingAlgorithm(HashingAlgorithmId.MD5).CreateTransform();
			this._sha1 = new HashingAlgorithm(HashingAlgorithmId.SHA1).CreateTransform();
			this._tmp = new byte[26];
			Reset();
		}

		/// <summary>
		/// Resets this derive bytes instance.
		/// </summary>
		public override void Reset()
		{
			_buffer.Clear();
			this._n = 1;
		}

		/// <summary>
		/// Returns the pseudo-random key.
		/// </summary>
		/// <param name="count">Number of bytes to return.</param>
		/// <returns>The bytes derived from the secret and seed value provided upon
		/// the instance initialization.</returns>
		public override byte[] GetBytes(int count)
		{
			while (this._buffer.Length < count)
			{
				// Round n hashes n copies of the byte 0x40 + n. For example, round 1 uses one 0x41
				// and round 3 uses three 0x43. _tmp holds 26 bytes, so at most 26 rounds (416
				// bytes) fit between resets.
				for (int i = 0; i < this._n; i++)
					this._tmp[i] = (byte) (0x40 + this._n);

				this._sha1.Reset();
				this._sha1.Process(this._tmp, 0, this._n);
				this._sha1.Process(this._secret, 0, this._secret.Length);
				this._sha1.Process(this._seed, 0, this._seed.Length);

				this._md5.Reset();
				this._md5.Process(this._secret, 0, this._secret.Length);
				this._md5.Process(this._sha1.GetHash(), 0, 20);

				// Each round adds 16 bytes, so 48 bytes take three rounds.
				this._buffer.Write(this._md5.GetHash(), 0, 16);

				this._n++;
			}

			byte[] bytes = _buffer.GetBytes(0, count);
			_buffer.RemoveFirst(count);

			return bytes;
		}

		/// <summary>
		/// Releases resources associated with this instance.
		/// </summary>
		public void Clear()
		{
		}
	}

	/// <summary>
	/// Implements the MAC construction of the SSLv3 and TLS 1.0 protocols.
	/// </summary>
	/// <remarks>
	/// The MAC construction is very similar to the usual HMAC algorithm. The only difference
	/// is in the way key is padded and how the inner and outer hash is computed.
	/// 
	/// HMAC algorithm is defined as
	/// \f[
	/// \text{HMAC}_k(x) = \text{Hash}\left((k \oplus opad) \mid \text{Hash}\left((k \oplus ipad) \mid x\right)\right)
	/// \f]
	///
	/// The SSLv3 MAC construction is as follows:
	/// \f[
	/// \text{Hash}\left(k \mid opad \mid \text{Hash}\left(k \mid ipad \mid x\right)\right)
	/// \f]
	///
	/// In another words: in HMAC, the key is always XORed with the inner and outer paddings and then
	/// hashed again after the initial hashing of the obfuscated value.
	/// </remarks>
	internal class Ssl3Mac : IHashTransform
	{
		// data
		private IHashTransform _hash;
		private HashingAlgorithmId _alg;
		private byte[] _pad1, _pad2;
		private Ssl3MacType _type;

		// key, padding
		private byte[] KeyValue;

		public int HashSize { get; private set; }

		public Ssl3Mac(HashingAlgorithmId alg, Ssl3MacType type) : this(alg, null, type)
		{			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Ssl3Mac"/> class.
		/// </summary>
		/// <param name="alg">The hashing algorithm.</param>
		/// <param name="rgbKey">The hashing key.</param>
		/// <param name="type">The type of sender.</param>
		public Ssl3Mac(HashingAlgorithmId alg, byte[] rgbKey, Ssl3MacType type)
		{
			int padSize;

			// determine the hashing algorithm
			if (alg == HashingAlgorithmId.SHA1)
			{
				// Pad lengths are 40 bytes for SHA-1 and 48 for MD5. HashSize is in bits.
				padSize = 40;
				HashSize = 160;
			}
			else if (alg == HashingAlgorithmId.MD5)
			{
				// 384-bit padding for MD5
				padSize = 48;
				HashSize = 128;
			}
			else
				throw new ArgumentException("Unsupported algorithm.");

			this._alg = alg;
			this._type = type;

			_pad1 = new byte[padSize];
			_pad2 = new byte[padSize];

			// pre-compute the padding
			for (int i = 0; i < padSize; i++)
			{
				// 0x36 fills the inner pad and 0x5C the outer pad.
				_pad1[i] = 0x36;
				_pad2[i] = 0x5C;
			}

			// if the key is not provided, generated a random one
			if (rgbKey == null)
			{
				RandomNumberGenerator rng = CryptoHelper.CreateRandomNumberGenerator();

				// initialize 64 bytes of random key; use maximum expected hashing key length (valid for
				// hashing algorithms of practical interest)
				KeyValue = new byte[64];
				rng.GetBytes(KeyValue);
			}
			else
			{
				// The key is cloned, so later changes to the caller's array do not affect the MAC.
				KeyValue = (byte[])rgbKey.Clone();
			}
		}

		/// <summary>
		/// Resets the internal state of this instance.
		/// </summary>
		public void Reset()
		{
			// The next Process call starts a fresh inner hash.
			_hash = null;
		}

		/// <summary>
		/// Processes a fragment of data.
		/// </summary>
		/// <param name="array">Input data buffer.</param>
		/// <param name="ibStart">First element in the buffer <paramref name="array"/>
		/// to include in the hash.</param>
		/// <param name="cbSize">The number of bytes to include in the hash.</param>
		public void Process(byte[] array, int ibStart, int cbSize)
		{
			// if hashing doesn't hasn't been started yet, start it
			if (_hash == null)
			{
				// create new instance of the underlying hashing algorithm
				_hash = new HashingAlgorithm(_alg).CreateTransform();

				// for the server type, the key and pad precede the
				// actual data in the inner hashing transform
				if (_type == Ssl3MacType.Server)
				{
					_hash.Process(KeyValue, 0, KeyValue.Length);
					_hash.Process(_pad1, 0, _pad1.Length);
				}
			}

			// include given data
			_hash.Process(array, ibStart, cbSize);
		}

		/// <summary>
		/// Returns the final hash value.
		/// </summary>
		/// <returns>The hash value.</returns>
		public byte[] GetHash()
		{
			// NOTE: in the outer hashing transform, key and pads are precede the actual data
			return CalculateHash(_hash);
		}

		/// <summary>
		/// For the non-server type, key and pad1 are appended after the data already in the inner
		/// hash. For the server type they were fed before the data in Process, so they are not
		/// added again here.
		/// </summary>
		public byte[] CalculateHash(IHashTransform inner)
		{
			if (_type != Ssl3MacType.Server)
			{
				inner.Process(KeyValue, 0, KeyValue.Length);
				inner.Process(_pad1, 0, _pad1.Length);
			}

			// create new instance of the underlying hashing algorithm
			using (var outer = new HashingAlgorithm(_alg).CreateTransform())
			{
				outer.Process(KeyValue, 0, KeyValue.Length);
				outer.Process(_pad2, 0, _pad2.Length);

				byte[] innerHash = inner.GetHash();

				outer.Process(innerHash, 0, innerHash.Length);

				// The result is Hash(key | pad2 | inner hash).
				return outer.GetHash();
			}
		}

		public void Dispose()
		{
			if (_hash != null)
				_hash.Dispose();
		}
	}
}
