/*
 * A lock-guarded state holder sits among many internal contracts, enums and constant tables for
 * cryptography, ASN.1, SSH algorithm names, file system nodes and sockets. AsyncStateHolder is the
 * only type here with behaviour. Each read or write of its state takes a lock on its uufut field,
 * and its two run methods hand the caller's function a snapshot plus a setter delegate. The
 * remaining types only declare shapes for other code to implement. The constant tables line up
 * with each other: the SSH names are built from the curve names, and the secp256k1 OID variants
 * embed the text of Oids.Secp256k1.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
#nullable enable
namespace jmfbx
{
	/// <summary>
	/// Keeps one TState value. Every read and write of it takes a monitor lock on asyncLock, so a
	/// large struct value is never read half-written. For a reference TState, only the reference is
	/// guarded, not the object it points to.
	/// </summary>
	internal class AsyncStateHolder<TState> : IDisposable
	{
		/// <summary>
		/// Matches SetState. The run methods pass SetState in this form so the caller's async work
		/// can replace the state.
		/// </summary>
		public delegate void StateSetter(TState state);

		/// <summary>
		/// Returns the value current at the moment of the call. By the time the caller uses it,
		/// another thread may already have replaced it through the setter.
		/// </summary>
		public TState State
		{
			get
			{
				lock (asyncLock)
				{
					return state;
				}
			}
		}

		private TState state;

		/// <summary>
		/// Plays two roles: it is the monitor object for every lock statement in the class, and its
		/// pcnxh and jsrpc methods receive the callers' functions. Dispose passes straight through
		/// to it.
		/// </summary>
		private readonly uufut asyncLock = new uufut();

		/// <summary>
		/// Stores the initial value through SetState, so even the first write takes the same lock
		/// as every later one.
		/// </summary>
		public AsyncStateHolder(TState initialState)
		{
			SetState(initialState);
		}

		/// <summary>
		/// Disposes only asyncLock. The stored state is left untouched, even when TState is itself
		/// disposable.
		/// </summary>
		public void Dispose()
		{
			asyncLock.Dispose();
		}

		/// <summary>
		/// Hands a delegate and a null second argument to asyncLock.pcnxh and returns the task that
		/// call gives back. The snapshot is taken when that delegate runs, not when RunAsync is
		/// called, so a write made in between is what action sees. A value action sets after its
		/// own awaits is still stored under the lock like any other write.
		/// </summary>
		public Task RunAsync(Func<TState, StateSetter, Task> action)
		{
			return asyncLock.pcnxh(delegate
			{
				TState current;
				// The lock covers only the copy. Action runs outside it, so an action that awaits
				// never holds the monitor, and SetState called from inside action does not wait on
				// a lock held around action itself.
				lock (asyncLock)
				{
					current = state;
				}
				return action(current, SetState);
			}, null);
		}

		/// <summary>
		/// Follows the same steps as RunAsync but goes through asyncLock.jsrpc&lt;T&gt;. The
		/// returned task carries the value produced by func, while any new state func sets is
		/// stored separately through SetState.
		/// </summary>
		public Task<T> RunWithResultAsync<T>(Func<TState, StateSetter, Task<T>> func)
		{
			return asyncLock.jsrpc<T>(delegate
			{
				TState current;
				lock (asyncLock)
				{
					current = state;
				}
				return func(current, SetState);
			}, null);
		}

		/// <summary>
		/// The only writer of state. Because it is private, outside code can change the value only
		/// through the setter handed to a running function, or once through the constructor.
		/// </summary>
		private void SetState(TState newState)
		{
			lock (asyncLock)
			{
				state = newState;
			}
		}
	}
	/// <summary>
	/// Offers a synchronous and an awaitable enqueue, a cancellable dequeue of one item, and
	/// DequeueAll, which returns an array of T.
	/// </summary>
	internal interface IAsyncQueue<T> : IDisposable
	{
		void Enqueue(T item);

		Task EnqueueAsync(T item);

		Task<T> DequeueAsync(System.Threading.CancellationToken cancellationToken);

		T[] DequeueAll();
	}
	/// <summary>
	/// The positive members are the universal tag numbers of ASN.1: INTEGER is 2, SEQUENCE 16 and
	/// SET 17. Utf8String is 12 even though it is listed last. The negative members fall outside
	/// that numbering, so they can never equal a universal tag read from data.
	/// </summary>
	internal enum Asn1Tag
	{
		Special4 = -4,
		Special3 = -3,
		Special2 = -2,
		Special1 = -1,
		Boolean = 1,
		Integer = 2,
		BitString = 3,
		OctetString = 4,
		Null = 5,
		ObjectIdentifier = 6,
		Enumerated = 10,
		Sequence = 16,
		Set = 17,
		PrintableString = 19,
		T61String = 20,
		IA5String = 22,
		UtcTime = 23,
		GeneralizedTime = 24,
		GraphicString = 25,
		VisibleString = 26,
		GeneralString = 27,
		UniversalString = 28,
		BmpString = 30,
		Utf8String = 12
	}
	internal enum ProcessingStage
	{
		Initial,
		Running,
		Finished
	}
	/// <summary>
	/// MinTagSize (8) and TagSize (16) bound a tag length. NonceSize 12 and BlockSize 16 match the
	/// 96-bit nonce and 128-bit block used by GCM-style AEAD ciphers. TagMismatchMessage is the
	/// text for a failed tag comparison.
	/// </summary>
	internal static class AeadConstants
	{
		public const int MinTagSize = 8;

		public const int TagSize = 16;

		public const int NonceSize = 12;

		public const int BlockSize = 16;

		public const string TagMismatchMessage = "Authentication tag check failed.";
	}
	/// <summary>
	/// The values follow the bit order of the X.509 key-usage BIT STRING, where the first named bit
	/// is the high bit of the first byte. So DigitalSignature is 0x80 and EncipherOnly, the eighth
	/// bit, is 1. DecipherOnly, the ninth bit, lands at 0x8000, the high bit of a second byte
	/// placed above the first.
	/// </summary>
	[Flags]
	internal enum KeyUsageFlags
	{
		DigitalSignature = 128,
		NonRepudiation = 64,
		KeyEncipherment = 32,
		DataEncipherment = 16,
		KeyAgreement = 8,
		KeyCertSign = 4,
		CrlSign = 2,
		EncipherOnly = 1,
		DecipherOnly = 32768
	}
	/// <summary>
	/// Members start at 1 and rise by one, so Op20 is 20. The default value 0 has no name.
	/// </summary>
	internal enum OperationCode
	{
		Op1 = 1,
		Op2,
		Op3,
		Op4,
		Op5,
		Op6,
		Op7,
		Op8,
		Op9,
		Op10,
		Op11,
		Op12,
		Op13,
		Op14,
		Op15,
		Op16,
		Op17,
		Op18,
		Op19,
		Op20
	}
	/// <summary>
	/// BeginNested takes the same tag, constructed flag and length as WriteHeader but returns an
	/// IAsn1Writer for what follows. WriteObject takes a whole lymmo value instead of raw bytes.
	/// </summary>
	internal interface IAsn1Writer
	{
		void WriteHeader(Asn1Tag tag, bool constructed, int length);

		IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int length);

		void WriteBytes(byte[] buffer, int offset, int count);

		void End();

		void WriteObject(lymmo value);
	}
	/// <summary>
	/// Takes nonce, associated data, input, output and tag in one call as ueuia&lt;byte&gt; values
	/// and returns an int. IAeadEncryptor has the same parameter list.
	/// </summary>
	internal interface IAeadDecryptor : IDisposable
	{
		int Decrypt(ueuia<byte> nonce, ueuia<byte> associatedData, ueuia<byte> input, ueuia<byte> output, ueuia<byte> tag);
	}
	/// <summary>
	/// Has no member for 0x8000 or 0x1000000. A value with either bit set cannot be fully named, so
	/// Enum.ToString prints it as a plain number: 0x8001 gives "32769" instead of a name list.
	/// </summary>
	[Flags]
	internal enum ExtendedFlags
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 0x10,
		Bit5 = 0x20,
		Bit6 = 0x40,
		Bit7 = 0x80,
		Bit8 = 0x100,
		Bit9 = 0x200,
		Bit10 = 0x400,
		Bit11 = 0x800,
		Bit12 = 0x1000,
		Bit13 = 0x2000,
		Bit14 = 0x4000,
		Bit16 = 0x10000,
		Bit17 = 0x20000,
		Bit18 = 0x40000,
		Bit19 = 0x80000,
		Bit20 = 0x100000,
		Bit21 = 0x200000,
		Bit22 = 0x400000,
		Bit23 = 0x800000,
		Bit25 = 0x2000000,
		Bit26 = 0x4000000
	}
	/// <summary>
	/// Each ecdsa and ecdh name is its prefix plus "sha2-" plus a name from CurveNames: EcdsaPrefix
	/// + "sha2-" + CurveNames.NistP256 gives EcdsaNistP256. The two Oid variants put the text of
	/// Oids.Secp256k1 where the curve name would be.
	/// </summary>
	internal static class SshAlgorithmNames
	{
		public const string EcdsaPrefix = "ecdsa-";

		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";

		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";

		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";

		public const string EcdsaBrainpoolP256 = "ecdsa-sha2-brainpoolp256r1";

		public const string EcdsaBrainpoolP384 = "ecdsa-sha2-brainpoolp384r1";

		public const string EcdsaBrainpoolP512 = "ecdsa-sha2-brainpoolp512r1";

		public const string EcdsaSecp256k1 = "ecdsa-sha2-secp256k1";

		public const string EcdsaSecp256k1Oid = "ecdsa-sha2-1.3.132.0.10";

		public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";

		public const string EcdhPrefix = "ecdh-";

		public const string EcdhNistP256 = "ecdh-sha2-nistp256";

		public const string EcdhNistP384 = "ecdh-sha2-nistp384";

		public const string EcdhNistP521 = "ecdh-sha2-nistp521";

		public const string EcdhBrainpoolP256 = "ecdh-sha2-brainpoolp256r1";

		public const string EcdhBrainpoolP384 = "ecdh-sha2-brainpoolp384r1";

		public const string EcdhBrainpoolP512 = "ecdh-sha2-brainpoolp512r1";

		public const string EcdhSecp256k1 = "ecdh-sha2-secp256k1";

		public const string EcdhSecp256k1Oid = "ecdh-sha2-1.3.132.0.10";

		public const string EcdhCurve25519 = "ecdh-sha2-curve25519";

		public const string SshEd25519 = "ssh-ed25519";

		public const string Curve25519Sha256 = "curve25519-sha256";

		public const string MlKem = "mlkem";

		public const string MlKem512 = "mlkem512";

		public const string MlKem768 = "mlkem768";

		public const string MlKem1024 = "mlkem1024";

		public const string MlDsa = "mldsa";

		public const string MlDsa44 = "mldsa44";

		public const string MlDsa65 = "mldsa65";

		public const string MlDsa87 = "mldsa87";

		/// <summary>
		/// These two composite names are written in upper case, unlike the rest of the table, so an
		/// ordinal comparison against a lower-cased input fails.
		/// </summary>
		public const string MlDsa44Ed25519Sha512 = "MLDSA44-Ed25519-SHA512";

		public const string MlDsa87EcdsaP384Sha512 = "MLDSA87-ECDSA-P384-SHA512";

		public const string SshMlDsa44 = "ssh-mldsa-44";

		public const string SshMlDsa65 = "ssh-mldsa-65";

		public const string SshMlDsa87 = "ssh-mldsa-87";

		public const string SshMlDsa44Ed25519 = "ssh-mldsa44-ed25519";

		public const string SshMlDsa87P384 = "ssh-mldsa87-p384";

		public const string SshDss = "ssh-dss";

		public const string SshRsa = "ssh-rsa";

		public const string Ed25519Sha512 = "ed25519-sha512";

		public const string Rsa = "rsa";

		public const string Dsa = "dsa";

		public const string Dh = "dh";

		public const string Md5 = "md5";

		public const string Sha1 = "sha1";

		public const string Sha2 = "sha2";

		public const string Sha256 = "sha256";

		public const string Sha384 = "sha384";

		public const string Sha512 = "sha512";

		public const string Separator = "-";

		public const string X509SignDss = "x509v3-sign-dss";

		public const string X509SignRsa = "x509v3-sign-rsa";
	}
	/// <summary>
	/// Standard is 0x6F, which is every flag except Flag16: 1 + 2 + 4 + 8 + 32 + 64 = 111.
	/// </summary>
	[Flags]
	internal enum AccessFlags
	{
		Flag1 = 1,
		Flag2 = 2,
		Flag4 = 4,
		Flag8 = 8,
		Flag16 = 0x10,
		Flag32 = 0x20,
		Flag64 = 0x40,
		Standard = 0x6F
	}
	/// <summary>
	/// Both Write overloads take a level and an area. The second adds a byte range given by offset
	/// and length within data.
	/// </summary>
	internal interface ILogWriter
	{
		Rebex.LogLevel Level { get; }

		void Write(Rebex.LogLevel level, string area, string message);

		void Write(Rebex.LogLevel level, string area, string message, byte[] data, int offset, int length);
	}
	internal interface IAeadEncryptor : IDisposable
	{
		int Encrypt(ueuia<byte> nonce, ueuia<byte> associatedData, ueuia<byte> input, ueuia<byte> output, ueuia<byte> tag);
	}
	/// <summary>
	/// Seek takes the origin first and the offset second, the reverse of Stream.Seek, so arguments
	/// must not be copied across in stream order. ReadAsync returns a ValueTask&lt;int&gt;, which
	/// should be awaited only once, while WriteAsync and FlushAsync return plain Tasks.
	/// </summary>
	internal interface IAsyncFileStream : IAsyncFileHandle
	{
		long Seek(SeekPosition origin, long offset);

		System.Threading.Tasks.ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);

		Task WriteAsync(byte[] buffer, int offset, int count);

		Task FlushAsync();
	}
	/// <summary>
	/// The generic overloads constrain TNode to a class implementing IFileSystemNode. Exists comes
	/// in both a path form and a node form.
	/// </summary>
	internal interface INodeResolver
	{
		IEnumerable<IFileSystemNode> GetNodes(IEnumerable<pgoth> paths);

		IEnumerable<TNode> GetNodes<TNode>(IEnumerable<pgoth> paths) where TNode : class, IFileSystemNode;

		IFileSystemNode GetNode(pgoth path);

		TNode GetNode<TNode>(pgoth path) where TNode : class, IFileSystemNode;

		bool Exists(pgoth path);

		bool Exists(IFileSystemNode node);

		IDirectoryNode GetRoot();
	}
	/// <summary>
	/// Has two rent/return pairs, one for kzuxp&lt;T&gt; segments and one for plain T[] arrays.
	/// Both rent calls take a requested size.
	/// </summary>
	internal interface IBufferPool<T>
	{
		kzuxp<T> RentSegment(int size);

		void ReturnSegment(kzuxp<T> segment);

		T[] Rent(int size);

		void Return(T[] array);
	}
	internal enum ByteState : byte
	{
		None,
		Partial,
		Complete
	}
	/// <summary>
	/// Each call handles exactly one block of BlockSize bytes, read from input at inputOffset and
	/// written to output at outputOffset.
	/// </summary>
	internal interface IBlockCipher
	{
		int BlockSize { get; }

		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}
	internal interface ICompletable
	{
		bool IsCompleted { get; }
	}
	/// <summary>
	/// Like OperationCode, members start at 1 and rise by one, so Code27 is 27 and 0 has no name.
	/// </summary>
	internal enum MessageCode
	{
		Code1 = 1,
		Code2,
		Code3,
		Code4,
		Code5,
		Code6,
		Code7,
		Code8,
		Code9,
		Code10,
		Code11,
		Code12,
		Code13,
		Code14,
		Code15,
		Code16,
		Code17,
		Code18,
		Code19,
		Code20,
		Code21,
		Code22,
		Code23,
		Code24,
		Code25,
		Code26,
		Code27
	}
	/// <summary>
	/// ProcessAsync takes an async handler over ArraySegment&lt;T&gt; together with an object?
	/// state whose type matches the handler's second parameter.
	/// </summary>
	internal interface ISegmentSource<T>
	{
		Task ProcessAsync(Func<ArraySegment<T>, object?, Task> handler, object? state);
	}
	internal static class InternalSymmetricAlgorithms
	{
		public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Default = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
	}
	/// <summary>
	/// The casing here ("MLKem512") differs from SshAlgorithmNames.MlKem512 ("mlkem512"), so the
	/// two sets are not interchangeable under ordinal comparison.
	/// </summary>
	internal static class MlKemNames
	{
		public const string MlKem512 = "MLKem512";

		public const string MlKem768 = "MLKem768";

		public const string MlKem1024 = "MLKem1024";
	}
	internal interface IPropertyProvider
	{
		IReadOnlyPropertyBag Properties { get; }
	}
	internal delegate int SegmentHandler<T>(ArraySegment<T> segment);
	/// <summary>
	/// AsyncSegmentHandler and AsyncSegmentReader have identical signatures but are distinct
	/// delegate types. One cannot be assigned to the other without wrapping it in a new delegate.
	/// </summary>
	internal delegate Task<int> AsyncSegmentHandler<T>(ArraySegment<T> segment);
	internal interface IFileSystemItemSet
	{
		void Add(Rebex.IO.FileSystemItem item);

		void Remove(Rebex.IO.FileSystemItem item);

		bool Contains(Rebex.IO.FileSystemItem item);

		bool Contains(string path);
	}
	internal interface IAsyncFileHandle
	{
		void SetInfo(xkwaa info);

		Task CloseAsync(bool flush);
	}
	/// <summary>
	/// CanProtect takes the same qztjb key type as Protect and Unprotect.
	/// </summary>
	internal interface IKeyProtector
	{
		bool CanProtect(qztjb key);

		byte[] Protect(byte[] data, qztjb key);

		byte[] Unprotect(byte[] data, qztjb key);
	}
	internal enum OrderMode
	{
		Forward,
		Reverse
	}
	internal delegate Task<int> AsyncSegmentReader<T>(ArraySegment<T> segment);
	/// <summary>
	/// The values skip 3 and 5. Status7 takes 7 by following Status6.
	/// </summary>
	internal enum StatusCode
	{
		Status0,
		Status1,
		Status2,
		Status4 = 4,
		Status6 = 6,
		Status7
	}
	internal enum ProtectionLevel
	{
		Low = 1,
		Medium,
		High
	}
	internal enum VersionKind
	{
		First = 1,
		Second
	}
	/// <summary>
	/// Implements both IDisposable and IAsyncDisposable, so an implementation must support both the
	/// synchronous and the asynchronous disposal path.
	/// </summary>
	internal interface IAsyncSocket : zziun, IDisposable, IAsyncDisposable
	{
		Task<int> SendAsync(ArraySegment<byte> data);

		Task ShutdownAsync();
	}
	internal interface IIndexedList<T>
	{
		T this[int index] { get; }

		int Count { get; }
	}
	/// <summary>
	/// The values skip 2 and 7 through 14. Result15 is set explicitly to 15.
	/// </summary>
	internal enum ResultCode
	{
		Result0 = 0,
		Result1,
		Result3 = 3,
		Result4,
		Result5,
		Result6,
		Result15 = 15
	}
	internal interface IToggleable : wfecx
	{
		bool IsEnabled { get; }
	}
	/// <summary>
	/// The three Prefix members have a zero low byte. EcdsaPublic and EcdsaPrivate differ by 6, and
	/// so do EcdhPublic and EcdhPrivate.
	/// </summary>
	internal enum EccBlobMagic
	{
		None = 0,
		EcsPrefix = 0x45435300,
		EcdhPrefix = 0x45434B00,
		EcdsaPublic = 1162036304,
		EcdsaPrivate = 1162036310,
		EcdhPublic = 1162038096,
		EcdhPrivate = 1162038102,
		EcdsaPrefix = 0x45434400,
		EcdhTag = 4539211
	}
	/// <summary>
	/// Secp256r1, Secp384r1 and Secp521r1 hold the same strings as NistP256, NistP384 and NistP521.
	/// A lookup from OID back to name cannot tell them apart, and a dictionary keyed by these
	/// values would see duplicate keys.
	/// </summary>
	internal static class Oids
	{
		public const string TripleDesCbc = "1.2.840.113549.3.7";

		public const string DesCbc = "1.3.14.3.2.7";

		public const string Rc2Cbc = "1.2.840.113549.3.2";

		public const string Rc4 = "1.2.840.113549.3.4";

		public const string Dsa = "1.2.840.10040.4.1";

		public const string DsaSha1 = "1.2.840.10040.4.3";

		public const string Md4 = "1.2.840.113549.2.4";

		public const string Md5 = "1.2.840.113549.2.5";

		public const string Sha1 = "1.3.14.3.2.26";

		public const string HmacSha1 = "1.2.840.113549.2.7";

		public const string HmacSha224 = "1.2.840.113549.2.8";

		public const string HmacSha256 = "1.2.840.113549.2.9";

		public const string HmacSha384 = "1.2.840.113549.2.10";

		public const string HmacSha512 = "1.2.840.113549.2.11";

		public const string Sha224 = "2.16.840.1.101.3.4.2.4";

		public const string Sha256 = "2.16.840.1.101.3.4.2.1";

		public const string Sha384 = "2.16.840.1.101.3.4.2.2";

		public const string Sha512 = "2.16.840.1.101.3.4.2.3";

		public const string Private42_1 = "1.3.6.1.4.1.51682.42.1";

		public const string Private84_1 = "1.3.6.1.4.1.51682.84.1";

		public const string Private84_2 = "1.3.6.1.4.1.51682.84.2";

		public const string RsaEncryption = "1.2.840.113549.1.1.1";

		public const string Md2WithRsa = "1.2.840.113549.1.1.2";

		public const string Md4WithRsa = "1.2.840.113549.1.1.3";

		public const string Md5WithRsa = "1.2.840.113549.1.1.4";

		public const string Sha1WithRsa = "1.2.840.113549.1.1.5";

		public const string RsaPss = "1.2.840.113549.1.1.10";

		public const string RsaOaep = "1.2.840.113549.1.1.7";

		public const string RsaPssShake128 = "1.3.6.1.5.5.7.6.30";

		public const string RsaPssShake256 = "1.3.6.1.5.5.7.6.31";

		public const string Sha256WithRsa = "1.2.840.113549.1.1.11";

		public const string Sha384WithRsa = "1.2.840.113549.1.1.12";

		public const string Sha512WithRsa = "1.2.840.113549.1.1.13";

		public const string Sha224WithRsa = "1.2.840.113549.1.1.14";

		public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";

		public const string X25519 = "1.3.101.110";

		public const string Ed25519 = "1.3.101.112";

		public const string Ed448 = "1.3.101.113";

		public const string EcdsaSha1 = "1.2.840.10045.4.1";

		public const string EcdsaSha224 = "1.2.840.10045.4.3.1";

		public const string EcdsaSha256 = "1.2.840.10045.4.3.2";

		public const string EcdsaSha384 = "1.2.840.10045.4.3.3";

		public const string EcdsaSha512 = "1.2.840.10045.4.3.4";

		public const string EcdsaShake128 = "1.3.6.1.5.5.7.6.32";

		public const string EcdsaShake256 = "1.3.6.1.5.5.7.6.33";

		public const string EcPublicKey = "1.2.840.10045.2.1";

		public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";

		public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";

		public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";

		public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";

		public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";

		public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";

		public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";

		public const string Arc25258_3_3 = "1.3.6.1.4.1.25258.3.3";

		public const string Arc25258_3_2_5 = "1.3.6.1.4.1.25258.3.2.5";

		public const string Arc25258_3_102 = "1.3.6.1.4.1.25258.3.102";

		public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";

		public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";

		public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";

		public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";

		public const string MlKem512 = "2.16.840.1.101.3.4.4.1";

		public const string MlKem768 = "2.16.840.1.101.3.4.4.2";

		public const string MlKem1024 = "2.16.840.1.101.3.4.4.3";

		public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";

		public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";

		public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";

		public const string Composite39 = "1.3.6.1.5.5.7.6.39";

		public const string Composite49 = "1.3.6.1.5.5.7.6.49";

		public const string NistP256 = "1.2.840.10045.3.1.7";

		public const string NistP384 = "1.3.132.0.34";

		public const string NistP521 = "1.3.132.0.35";

		public const string BrainpoolP256r1 = "1.3.36.3.3.2.8.1.1.7";

		public const string BrainpoolP384r1 = "1.3.36.3.3.2.8.1.1.11";

		public const string BrainpoolP512r1 = "1.3.36.3.3.2.8.1.1.13";

		public const string Secp256k1 = "1.3.132.0.10";

		public const string Secp256r1 = "1.2.840.10045.3.1.7";

		public const string Secp384r1 = "1.3.132.0.34";

		public const string Secp521r1 = "1.3.132.0.35";

		public const string Mgf1 = "1.2.840.113549.1.1.8";

		public const string PSpecified = "1.2.840.113549.1.1.9";

		public const string ContentType = "1.2.840.113549.1.9.3";

		public const string TstInfo = "1.2.840.113549.1.9.16.1.4";

		public const string PbeMd5Des = "1.2.840.113549.1.5.3";

		public const string PbeMd5Rc2 = "1.2.840.113549.1.5.6";

		public const string PbeSha1Des = "1.2.840.113549.1.5.10";

		public const string PbeSha1Rc2 = "1.2.840.113549.1.5.11";

		public const string PbeSha128BitRc4 = "1.2.840.113549.1.12.1.1";

		public const string PbeSha40BitRc4 = "1.2.840.113549.1.12.1.2";

		public const string PbeSha128BitRc2 = "1.2.840.113549.1.12.1.5";

		public const string PbeSha40BitRc2 = "1.2.840.113549.1.12.1.6";

		public const string PbeSha3KeyTripleDes = "1.2.840.113549.1.12.1.3";

		public const string PbeSha2KeyTripleDes = "1.2.840.113549.1.12.1.4";

		public const string ExtendedKeyUsage = "2.5.29.37";
	}
	internal enum SwitchMode
	{
		Off = 0,
		On,
		Auto = 2
	}
	/// <summary>
	/// There is no member for 0, so default(Preference) matches none of the names, Unknown
	/// included.
	/// </summary>
	internal enum Preference
	{
		Unknown = -1,
		Preferred = 1,
		Required = 2
	}
	internal interface IPrivateKeyCodec
	{
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Decode(byte[] data);

		byte[] Encode(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo key);
	}
	internal interface IFileSystemProvider
	{
		IOpenFile OpenFile(string path, string mode);

		uiwyr OpenDirectory(string path, zcpmd options, xihds filter);

		void CreateDirectory(string path);

		void DeleteDirectory(string path);

		void DeleteFile(string path);

		xkwaa GetItemInfo(string path);

		void SetItemInfo(string path, xkwaa info);

		void Rename(string oldPath, string newPath);

		void CreateLink(string linkPath, string targetPath);

		vardx GetSpaceInfo();
	}
	internal struct Int32Quad
	{
		public int First;

		public int Second;

		public int Third;

		public int Fourth;
	}
	/// <summary>
	/// Has two overload pairs: one keyed by tkeaa and one keyed by the public ChannelBindingType.
	/// </summary>
	internal interface IChannelBindingProvider
	{
		Rebex.Security.Authentication.ChannelBinding GetChannelBinding(tkeaa kind);

		bool HasChannelBinding(tkeaa kind);

		Rebex.Security.Authentication.ChannelBinding GetChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);

		bool HasChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
	}
	internal interface IFileHandle
	{
		void Close(bool flush);

		void SetInfo(xkwaa info);
	}
	/// <summary>
	/// Length and GetByte use long positions, unlike ToArray and WriteTo, which take no range.
	/// </summary>
	internal interface IByteBuffer
	{
		byte[] ToArray();

		void WriteTo(System.IO.Stream output);

		byte GetByte(long index);

		long Length { get; }
	}
	/// <summary>
	/// The decryptor receives the expected tag through SetExpectedTag, while
	/// IAuthenticatedEncryptor writes its tag out through WriteTag.
	/// </summary>
	internal interface IAuthenticatedDecryptor : ICipherTransform, IDisposable
	{
		void SetExpectedTag(byte[] tag, int offset, int count);
	}
	internal static class InternalSignatureFormats
	{
		public const Rebex.Security.Cryptography.SignatureFormat Default = (Rebex.Security.Cryptography.SignatureFormat)3;
	}
	internal enum LoadState
	{
		NotLoaded,
		Loading,
		Loaded
	}
	internal static class CompositeKeyAlgorithms
	{
		public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId MlDsaEd25519 = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;

		public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId MlDsaEcdsa = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)10;
	}
	internal interface IEventHandler
	{
		void Handle(jefvk item);
	}
	internal enum ConnectionPhase
	{
		Idle,
		Active,
		Closed
	}
	internal interface INodeFactory
	{
		wqhlx CreateItem(string name, IDirectoryNode parent, ufwkk context);

		tdeyx CreateFile(string name, IDirectoryNode parent, ufwkk context);

		IDirectoryNode CreateDirectory(string name, IDirectoryNode parent, ufwkk context);
	}
	/// <summary>
	/// This enum has no [Flags] attribute, so its combined members print as numbers. GroupA
	/// (0xF000B0) holds Capability4, 5 and 7 plus bits 20 to 23, and GroupB (0xF000038) holds
	/// Capability3, 4 and 5 plus bits 24 to 27; none of those higher bits has a named member. All
	/// sets every bit except the sign bit.
	/// </summary>
	internal enum CapabilityFlags
	{
		Capability0 = 1,
		Capability1 = 2,
		Capability2 = 4,
		Capability3 = 8,
		Capability4 = 0x10,
		Capability5 = 0x20,
		Capability6 = 0x40,
		Capability7 = 0x80,
		Capability8 = 0x100,
		Capability9 = 0x200,
		Capability10 = 0x400,
		Capability11 = 0x800,
		Capability12 = 0x1000,
		Capability13 = 0x2000,
		Capability14 = 0x4000,
		Capability15 = 0x8000,
		Capability16 = 0x10000,
		Capability17 = 0x20000,
		GroupA = 0xF000B0,
		GroupB = 0xF000038,
		All = 0x7FFFFFFF
	}
	internal interface ISignatureProvider
	{
		byte[] Sign(byte[] data, gbvig key);

		bool Verify(byte[] data, byte[] signature, gbvig key);
	}
	/// <summary>
	/// Enabled takes the value 1 by following None.
	/// </summary>
	[Flags]
	internal enum OptionFlags
	{
		None = 0,
		Enabled
	}
	internal interface ICipherTransform : IDisposable
	{
		int InputBlockSize { get; }

		void SetNonce(byte[] nonce);

		void SetAssociatedData(byte[] data);

		int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
	}
	internal enum ByteMode : byte
	{
		Default,
		Alternate,
		Extended
	}
	internal enum Priority
	{
		Low,
		Normal,
		High
	}
	internal interface IKeyMaterialDeriverFactory
	{
		Rebex.Security.Cryptography.KeyMaterialDeriver CreateDeriver(byte[] secret);
	}
	/// <summary>
	/// The high byte is always 1 and the low byte runs from 0 to 4, so Version2 is 258, which is
	/// 0x102.
	/// </summary>
	internal enum ProtocolVersion : ushort
	{
		None = 0,
		Version0 = 0x100,
		Version1 = 0x101,
		Version2 = 258,
		Version3 = 259,
		Version4 = 260
	}
	internal interface IInterfaceProvider
	{
		TInterface GetInterface<TInterface>() where TInterface : class;
	}
	internal enum Toggle
	{
		Off,
		On
	}
	internal enum SortOrder
	{
		None,
		Ascending,
		Descending
	}
	internal enum CheckResult
	{
		Unknown,
		Passed,
		Failed
	}
	internal interface IKeyContainer
	{
		System.Security.Cryptography.CspParameters GetCspParameters();

		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKey();

		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKey(bool exportable);
	}
	internal interface IKeyAgreement
	{
		byte[] DeriveSharedSecret(byte[] peerPublicKey);

		void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
	}
	/// <summary>
	/// Has the same order and values as System.IO.SeekOrigin: Begin is 0, Current 1 and End 2.
	/// </summary>
	internal enum SeekPosition
	{
		Begin,
		Current,
		End
	}
	/// <summary>
	/// Mirrors the key, IV, key-size and transform members of
	/// System.Security.Cryptography.SymmetricAlgorithm.
	/// </summary>
	internal interface ISymmetricAlgorithm
	{
		byte[] Key { get; set; }

		byte[] IV { get; set; }

		int KeySize { get; set; }

		System.Security.Cryptography.KeySizes[] LegalKeySizes { get; }

		System.Security.Cryptography.ICryptoTransform CreateEncryptor();

		System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);

		System.Security.Cryptography.ICryptoTransform CreateDecryptor();

		System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);

		void GenerateKey();

		void GenerateIV();
	}
	/// <summary>
	/// All is 0x627, which is exactly every named right: 0x400 + 0x200 + 0x20 + 4 + 2 + 1.
	/// </summary>
	[Flags]
	internal enum AccessRights
	{
		Right0 = 1,
		Right1 = 2,
		Right2 = 4,
		Right5 = 0x20,
		Right9 = 0x200,
		Right10 = 0x400,
		All = 0x627
	}
	internal enum ValidationState
	{
		Pending,
		Valid,
		Invalid
	}
	/// <summary>
	/// Inherits IEnumerable&lt;IFileSystemNode&gt; both directly and through IFileSystemNode.
	/// </summary>
	internal interface IDirectoryNode : IFileSystemNode, IEnumerable<IFileSystemNode>, System.Collections.IEnumerable
	{
		IEnumerable<IDirectoryNode> GetDirectories();

		IEnumerable<tdeyx> GetFiles();

		IFileSystemNode AddChild(IFileSystemNode node);

		ubprb GetFileSystem();
	}
	/// <summary>
	/// ReadWrite (3) and ReadDelete (5) each include Read. Bits 2 and 4 have no member of their
	/// own, so a HasFlag check for ReadWrite requires both 1 and 2 to be set.
	/// </summary>
	[Flags]
	internal enum ShareMode
	{
		None = 0,
		Read = 1,
		ReadWrite = 3,
		ReadDelete = 5
	}
	/// <summary>
	/// The combos are unions of the single flags: ComboA is Flag0|Flag5, ComboB is Flag0|Flag6,
	/// ComboC is Flag0|Flag5|Flag6, ComboD is Flag0|Flag6|Flag7, and ComboE is
	/// Flag2|Flag3|Flag4|Flag10.
	/// </summary>
	[Flags]
	internal enum NodeFlags
	{
		Flag0 = 1,
		Flag1 = 2,
		Flag2 = 4,
		Flag3 = 8,
		Flag4 = 0x10,
		Flag5 = 0x20,
		Flag6 = 0x40,
		Flag7 = 0x80,
		Flag8 = 0x100,
		Flag9 = 0x200,
		Flag10 = 0x400,
		Flag15 = 0x8000,
		ComboA = 0x21,
		ComboB = 0x41,
		ComboC = 0x61,
		ComboD = 0xC1,
		ComboE = 0x41C
	}
	/// <summary>
	/// The values are 1 &lt;&lt; 16 and 1 &lt;&lt; 17, bits that sit above the values cast here
	/// from plain numbers.
	/// </summary>
	internal static class InternalValidationOptions
	{
		public const Rebex.Security.Certificates.ValidationOptions Option16 = (Rebex.Security.Certificates.ValidationOptions)65536;

		public const Rebex.Security.Certificates.ValidationOptions Option17 = (Rebex.Security.Certificates.ValidationOptions)131072;
	}
	/// <summary>
	/// Every mutating member (Create, Rename, CopyTo, MoveTo, SetContent, SetAttributes,
	/// SetTimeInfo, AttachTo) returns an IFileSystemNode rather than void, so callers can take the
	/// returned node and chain further calls. Delete alone returns a bool.
	/// </summary>
	internal interface IFileSystemNode : IEnumerable<IFileSystemNode>, System.Collections.IEnumerable
	{
		ubprb FileSystem { get; }

		string Name { get; }

		string FullName { get; }

		string DisplayName { get; }

		pgoth Path { get; }

		Rebex.IO.FileSystem.NodeType NodeType { get; }

		IFileSystemNode Parent { get; }

		bool IsFile { get; }

		bool IsDirectory { get; }

		bool IsRoot { get; }

		bool Exists { get; }

		long Length { get; }

		Rebex.IO.FileSystem.NodeAttributes Attributes { get; }

		Rebex.IO.FileSystem.NodeTimeInfo TimeInfo { get; }

		bool IsReadOnly { get; }

		object? Tag { get; set; }

		ufwkk Context { get; }

		IEnumerable<IFileSystemNode> GetChildren();

		IEnumerable<IFileSystemNode> GetChildren(Rebex.IO.FileSystem.NodeType nodeType);

		Rebex.IO.FileSystem.NodeContent GetContent(Rebex.IO.FileSystem.NodeContentParameters parameters);

		IFileSystemNode Refresh();

		IFileSystemNode Create();

		IFileSystemNode Rename(string newName);

		IFileSystemNode CopyTo(IFileSystemNode target);

		IFileSystemNode MoveTo(IFileSystemNode target);

		IFileSystemNode SetContent(Rebex.IO.FileSystem.NodeContent content);

		IFileSystemNode SetAttributes(Rebex.IO.FileSystem.NodeAttributes attributes);

		IFileSystemNode SetTimeInfo(Rebex.IO.FileSystem.NodeTimeInfo timeInfo);

		bool Delete();

		IFileSystemNode AttachTo(IDirectoryNode directory);

		bool Matches(Func<IFileSystemNode, bool> predicate);
	}
	/// <summary>
	/// WriteTag writes the tag into output starting at offset and returns an int.
	/// </summary>
	internal interface IAuthenticatedEncryptor : ICipherTransform, IDisposable
	{
		int WriteTag(byte[] output, int offset);
	}
}
