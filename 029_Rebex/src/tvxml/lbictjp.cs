/*
 * Provides byte buffering and key-derivation pieces for TLS and SSL 3.0: a locked circular byte
 * buffer, secret holders that turn a secret, label and seed into derived bytes, the TLS PRF built
 * on HMAC-based P_hash expansion, SSL 3.0 key derivation from chained SHA-1 and MD5 digests, and
 * the SSL 3.0 pad-based MAC. RawTlsSecret builds a TlsPrf for each call, and that TlsPrf owns one
 * or two HmacPHash streams. ExternalTlsSecret packs the same inputs into a parameter object and
 * hands them to a provider. Protocol values below 0x0303 select the combined MD5/SHA-1 PRF. The
 * DeriveBytes classes produce a running stream, so Reset restarts their output from the start.
 */
using System;
using System.Buffers;
using System.Linq;
using System.Net.Cache;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace tvxml
{
	internal static class AssemblyVersionInfo
	{
		public static ndpfw Create()
		{
			return new ndpfw(hgqwm.Net, "Networking", 9672, "8.0.9672", ".NET 8", mtrcw.ioflw);
		}
	}

	/// <summary>
	/// Fixed-capacity circular byte queue. Write and Read lock the same object, so both can be
	/// called from different threads.
	/// </summary>
	internal class RingBuffer
	{
		private readonly byte[] buffer;

		/// <summary>
		/// Index of the oldest unread byte. It stays in the range 0 to Capacity-1.
		/// </summary>
		private int readPosition;

		/// <summary>
		/// Number of unread bytes. FreeSpace is derived from it.
		/// </summary>
		private int dataLength;

		private readonly object syncRoot = new object();

		public int Capacity => this.buffer.Length;

		public int FreeSpace => this.buffer.Length - this.dataLength;

		public int Count => this.dataLength;

		public RingBuffer(int capacity)
		{
			this.buffer = new byte[capacity];
		}

		public void Write(byte[] source, int offset, int count)
		{
			object obj = this.syncRoot;
			lock (obj)
			{
				// Writing is all-or-nothing: a write larger than the free space throws and leaves
				// the buffer unchanged.
				if (count > this.FreeSpace)
				{
					throw new InvalidOperationException("Not enough space in the buffer.");
				}
				// The write starts just past the unread data and wraps. For example, with capacity
				// 8, readPosition 6 and dataLength 1, writing starts at index 7.
				int num = (this.readPosition + this.dataLength) % this.buffer.Length;
				this.dataLength += count;
				int num2 = this.buffer.Length - num;
				if (count <= num2)
				{
					Array.Copy(source, offset, this.buffer, num, count);
				}
				else
				{
					// Wrapped write. Continuing the example with count 4: num2 is 1, so one byte
					// goes to index 7 and three go to indexes 0 to 2.
					Array.Copy(source, offset, this.buffer, num, num2);
					Array.Copy(source, offset + num2, this.buffer, 0, count - num2);
				}
			}
		}

		public int Read(byte[] target, int offset, int count)
		{
			object obj = this.syncRoot;
			lock (obj)
			{
				// Reads are partial: at most the stored count is returned, and an empty buffer
				// returns 0.
				count = Math.Min(count, this.dataLength);
				if (count == 0)
				{
					return 0;
				}
				int num = this.buffer.Length - this.readPosition;
				if (count <= num)
				{
					Array.Copy(this.buffer, this.readPosition, target, offset, count);
					this.readPosition = (this.readPosition + count) % this.buffer.Length;
				}
				else
				{
					Array.Copy(this.buffer, this.readPosition, target, offset, num);
					// Wrapped read. With capacity 8, readPosition 6 and count 4: num is 2, two
					// bytes are taken from index 6, readPosition becomes 2, and two more bytes are
					// copied from index 0.
					this.readPosition = count - num;
					Array.Copy(this.buffer, 0, target, offset + num, this.readPosition);
				}
				this.dataLength -= count;
				return count;
			}
		}
	}

	/// <summary>
	/// Base for a secret that can derive bytes from a label and a seed without the caller handling
	/// the secret itself.
	/// </summary>
	internal abstract class TlsSecret : IDisposable
	{
		public const string MasterSecretLabel = "master secret";

		public const string ExtendedMasterSecretLabel = "extended master secret";

		public abstract byte[] ComputeSecret(tdlxc protocol, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed);

		public abstract void Dispose();

		protected TlsSecret()
		{
		}
	}

	internal class RawTlsSecret : TlsSecret
	{
		private readonly byte[] secret;

		public byte[] Secret => this.secret;

		public RawTlsSecret(byte[] secret)
		{
			this.secret = secret;
		}

		public override byte[] ComputeSecret(tdlxc protocol, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed)
		{
			// Protocol values below 0x0303 (TLS 1.2) use the MD5/SHA-1 split PRF whatever hash was
			// requested.
			if ((int)protocol < 0x0303)
			{
				hashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1;
			}
			TlsPrf prf = new TlsPrf(hashAlgorithm, this.secret, label, seed);
			byte[] bytes;
			try
			{
				// Always produces 48 bytes, the size of a TLS master secret. The PRF is reset
				// afterwards, even when GetBytes throws.
				bytes = prf.GetBytes(48);
			}
			finally
			{
				prf.Reset();
			}
			return bytes;
		}

		public override void Dispose()
		{
			// Zeroes the stored array. The Secret property returns that same array, so after
			// Dispose it reads as zeros.
			Array.Clear(this.secret, 0, this.secret.Length);
		}
	}

	internal class ExternalTlsSecret : TlsSecret
	{
		private readonly luorw provider;

		public ExternalTlsSecret(luorw provider)
		{
			this.provider = provider;
		}

		/// <summary>
		/// Does not compute the PRF locally. It passes the protocol, seed and label bytes to the
		/// provider, and the provider decides the output length.
		/// </summary>
		public override byte[] ComputeSecret(tdlxc protocol, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed)
		{
			znrvf parameters = new znrvf();
			parameters.jbjme = "TLS_PRF";
			parameters.fhqvw = (int)protocol;
			parameters.hnqyg = seed;
			parameters.bkxyl = hnxfo.yywhz.GetBytes(label);
			// The hash name is sent only for protocol 0x0303 and above, matching the split PRF
			// used locally for older versions.
			if ((int)protocol >= 0x0303)
			{
				parameters.wsjse = pmzdz.vgdfe(hashAlgorithm.ToString());
			}
			return this.provider.qpqcp(parameters);
		}

		public override void Dispose()
		{
			this.provider.Dispose();
		}
	}

	/// <summary>
	/// P_hash expansion. A(0) is the seed, and each round computes A(i) = HMAC(A(i-1)), then
	/// appends HMAC(A(i) + seed) to the buffered output.
	/// </summary>
	internal class HmacPHash : DeriveBytes
	{
		private byte[] currentA;

		private byte[] seed;

		private rgdie hmac;

		private thfaz output;

		public HmacPHash(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] key, byte[] seed)
		{
			fdcuu factory = new fdcuu(hashAlgorithm);
			factory.flifg = lvhuq.Security_es;
			factory.qetqu(key);
			this.hmac = factory.unhsg();
			this.seed = seed;
			this.output = new thfaz();
			this.Reset();
		}

		public override void Reset()
		{
			this.output.btxpu();
			this.currentA = this.seed;
		}

		public override byte[] GetBytes(int count)
		{
			// Rounds are generated until at least count bytes are buffered, one HMAC output length
			// per round.
			while (this.output.Length < count)
			{
				// First digest of the round: advances A from its previous value.
				this.hmac.caobq(this.currentA, 0, this.currentA.Length);
				this.currentA = this.hmac.bcboi();
				this.hmac.yrbaa();
				// Second digest: HMAC over the new A followed by the seed. This is the block of
				// output.
				this.hmac.caobq(this.currentA, 0, this.currentA.Length);
				this.hmac.caobq(this.seed, 0, this.seed.Length);
				byte[] array = this.hmac.bcboi();
				this.hmac.yrbaa();
				this.output.Write(array, 0, array.Length);
			}
			byte[] result = this.output.lwugg(0, count);
			this.output.oyvan(count);
			return result;
		}

		public void Clear()
		{
			this.hmac.Dispose();
			this.currentA = null;
			this.seed = null;
		}
	}

	internal class TlsPrf : DeriveBytes
	{
		private Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm;

		private HmacPHash singleHash;

		private HmacPHash md5Hash;

		private HmacPHash sha1Hash;

		/// <summary>
		/// In split mode both streams are reset together, so their outputs stay aligned for the XOR
		/// in GetBytes.
		/// </summary>
		public override void Reset()
		{
			if (this.hashAlgorithm != Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
			{
				if (this.singleHash != null)
				{
					this.singleHash.Reset();
				}
			}
			else
			{
				this.md5Hash.Reset();
				this.sha1Hash.Reset();
			}
		}

		public override byte[] GetBytes(int count)
		{
			if (this.hashAlgorithm != Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
			{
				return this.singleHash.GetBytes(count);
			}
			// Split mode draws the same count from both the MD5 and the SHA-1 stream and XORs them
			// byte by byte.
			byte[] array = this.md5Hash.GetBytes(count);
			byte[] array2 = this.sha1Hash.GetBytes(count);
			byte[] array3 = new byte[count];
			for (int i = 0; i < count; i++)
			{
				array3[i] = (byte)(array[i] ^ array2[i]);
			}
			return array3;
		}

		public TlsPrf(Rebex.Security.Certificates.SignatureHashAlgorithm algorithm, byte[] secret, string label, byte[] seed)
		{
			this.hashAlgorithm = algorithm;
			// The label bytes are prepended to the seed. Both P_hash streams use this combined
			// value as their seed.
			byte[] bytes = hnxfo.yywhz.GetBytes(label);
			byte[] array = new byte[bytes.Length + seed.Length];
			Array.Copy(bytes, 0, array, 0, bytes.Length);
			Array.Copy(seed, 0, array, bytes.Length, seed.Length);
			if (this.hashAlgorithm == Rebex.Security.Certificates.SignatureHashAlgorithm.MD5SHA1)
			{
				// Each half gets ceil(length/2) bytes, so an odd-length secret shares its middle
				// byte. For example, with 5 bytes, MD5 gets bytes 0 to 2 and SHA-1 gets bytes 2 to
				// 4.
				int num = (secret.Length + 1) / 2;
				byte[] array2 = new byte[num];
				byte[] array3 = new byte[num];
				Array.Copy(secret, 0, array2, 0, num);
				Array.Copy(secret, secret.Length - num, array3, 0, num);
				this.md5Hash = new HmacPHash(Rebex.Security.Cryptography.HashingAlgorithmId.MD5, array2, array);
				this.sha1Hash = new HmacPHash(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, array3, array);
				return;
			}
			Rebex.Security.Cryptography.HashingAlgorithmId hashId;
			// Outside split mode only SHA-256, SHA-384 and SHA-512 are accepted. Any other value
			// throws.
			switch (algorithm)
			{
			case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256:
				hashId = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
				break;
			case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384:
				hashId = Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
				break;
			case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512:
				hashId = Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				break;
			default:
				throw new srfco(sdaxt.xvsbk, "Unsupported algorithm.");
			}
			this.singleHash = new HmacPHash(hashId, secret, array);
		}

		public void Release()
		{
		}
	}

	/// <summary>
	/// SSL 3.0 key expansion. Round n emits MD5(secret + SHA1(prefix + secret + random)) as a
	/// 16-byte block. The prefix is n copies of the letter 'A'+n-1, giving 'A', 'BB', 'CCC', and so
	/// on.
	/// </summary>
	internal class Ssl3KeyDerivation : DeriveBytes
	{
		private byte[] random;

		private byte[] secret;

		private rgdie md5;

		private rgdie sha1;

		private int round;

		private byte[] prefix;

		private thfaz output = new thfaz();

		public Ssl3KeyDerivation(byte[] secret, byte[] random)
		{
			this.secret = secret;
			this.random = random;
			this.md5 = new fdcuu(Rebex.Security.Cryptography.HashingAlgorithmId.MD5).unhsg();
			this.sha1 = new fdcuu(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1).unhsg();
			// The prefix array holds up to 26 letters, one per round, for the letters 'A' through
			// 'Z'.
			this.prefix = new byte[26];
			this.Reset();
		}

		public override void Reset()
		{
			this.output.btxpu();
			this.round = 1;
		}

		public override byte[] GetBytes(int count)
		{
			// Each round adds 16 bytes, so a request for 48 bytes from a fresh state runs rounds 1
			// to 3.
			while (this.output.Length < count)
			{
				for (int i = 0; i < this.round; i++)
				{
					this.prefix[i] = (byte)(64 + this.round);
				}
				this.sha1.yrbaa();
				this.sha1.caobq(this.prefix, 0, this.round);
				this.sha1.caobq(this.secret, 0, this.secret.Length);
				this.sha1.caobq(this.random, 0, this.random.Length);
				this.md5.yrbaa();
				this.md5.caobq(this.secret, 0, this.secret.Length);
				this.md5.caobq(this.sha1.bcboi(), 0, 20);
				this.output.Write(this.md5.bcboi(), 0, 16);
				this.round++;
			}
			byte[] result = this.output.lwugg(0, count);
			this.output.oyvan(count);
			return result;
		}

		public void Release()
		{
		}
	}

	/// <summary>
	/// SSL 3.0 MAC: hash(key + pad2 + hash(key + pad1 + data)), using pads of repeated 0x36 and
	/// 0x5C bytes.
	/// </summary>
	internal class Ssl3Mac : rgdie, IDisposable
	{
		private rgdie innerHash;

		private Rebex.Security.Cryptography.HashingAlgorithmId algorithm;

		private byte[] pad1;

		private byte[] pad2;

		private cwrlm mode;

		private byte[] key;

		private int hashSize;

		public int HashSize
		{
			get
			{
				return this.hashSize;
			}
			private set
			{
				this.hashSize = value;
			}
		}

		public Ssl3Mac(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, cwrlm mode)
			: this(algorithm, null, mode)
		{
		}

		public Ssl3Mac(Rebex.Security.Cryptography.HashingAlgorithmId algorithm, byte[] key, cwrlm mode)
		{
			int num;
			if (algorithm != Rebex.Security.Cryptography.HashingAlgorithmId.SHA1)
			{
				if (algorithm != Rebex.Security.Cryptography.HashingAlgorithmId.MD5)
				{
					throw new ArgumentException("Unsupported algorithm.");
				}
				// MD5 uses 48 pad bytes and SHA-1 uses 40. HashSize is given in bits.
				num = 48;
				this.HashSize = 128;
			}
			else
			{
				num = 40;
				this.HashSize = 160;
			}
			this.algorithm = algorithm;
			this.mode = mode;
			this.pad1 = new byte[num];
			this.pad2 = new byte[num];
			for (int i = 0; i < num; i++)
			{
				this.pad1[i] = 54;
				this.pad2[i] = 92;
			}
			// Without a key, a random 64-byte key is generated. A supplied key is cloned, so later
			// changes by the caller do not affect it.
			if (key == null)
			{
				RandomNumberGenerator randomNumberGenerator = rzwlg.oqbst();
				this.key = new byte[64];
				randomNumberGenerator.GetBytes(this.key);
				return;
			}
			this.key = (byte[])key.Clone();
		}

		/// <summary>
		/// Drops the inner hash. The next caobq starts a new one.
		/// </summary>
		public void yrbaa()
		{
			this.innerHash = null;
		}

		public void caobq(byte[] buffer, int offset, int count)
		{
			if (this.innerHash == null)
			{
				this.innerHash = new fdcuu(this.algorithm).unhsg();
				// In the onrvg mode, the key and pad1 are fed before the data. In other modes,
				// FinishHash appends them after the data instead.
				if (this.mode == cwrlm.onrvg)
				{
					this.innerHash.caobq(this.key, 0, this.key.Length);
					this.innerHash.caobq(this.pad1, 0, this.pad1.Length);
				}
			}
			this.innerHash.caobq(buffer, offset, count);
		}

		public byte[] bcboi()
		{
			return this.FinishHash(this.innerHash);
		}

		/// <summary>
		/// Finishes the given inner hash and wraps it in a new outer hash over key, pad2 and the
		/// inner digest. The outer hash is disposed before returning.
		/// </summary>
		public byte[] FinishHash(rgdie hash)
		{
			if (this.mode != cwrlm.onrvg)
			{
				hash.caobq(this.key, 0, this.key.Length);
				hash.caobq(this.pad1, 0, this.pad1.Length);
			}
			rgdie outerHash = new fdcuu(this.algorithm).unhsg();
			outerHash.caobq(this.key, 0, this.key.Length);
			outerHash.caobq(this.pad2, 0, this.pad2.Length);
			byte[] inner = hash.bcboi();
			outerHash.caobq(inner, 0, inner.Length);
			byte[] result = outerHash.bcboi();
			outerHash.Dispose();
			return result;
		}

		public void Dispose()
		{
			if (this.innerHash != null)
			{
				this.innerHash.Dispose();
			}
		}
	}
}
