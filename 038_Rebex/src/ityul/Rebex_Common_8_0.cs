/*
 * Declares the shared contracts and constants that the rest of the namespace builds on: interfaces
 * for property access, asynchronous channels and streams, ciphers and transforms, key codecs,
 * hashing, signing, logging and buffer pooling, plus flag and plain enums and string tables of
 * algorithm names and object identifiers. No member here has a body. The types connect only
 * through the parameter and return types they share: for example, IContextFactory returns the
 * pwtjz that IAsyncChannel.Bind takes, and IAsyncStream extends IAsyncChannel. Several constants
 * cast integers to Rebex enum types so that values those enums do not name can still be passed as
 * those types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Rebex;
using Rebex.IO;
using Rebex.Security.Authentication;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace ityul
{
	/// <summary>
	/// T is chosen by the caller, so GetValue&lt;int&gt;(x, "n") and GetValue&lt;string&gt;(x, "n")
	/// ask the same implementer for the same name as two different types.
	/// </summary>
	internal interface IPropertyAccessor
	{
		T GetValue<T>(object target, string name);

		void SetValue<T>(object target, string name, T value);
	}

	/// <summary>
	/// This interface does not implement IEnumerable, but foreach still works on it because it has
	/// a GetEnumerator method returning IEnumerator&lt;T&gt;. LINQ extension methods do not apply
	/// without an adapter.
	/// </summary>
	internal interface IReadOnlyPropertyBag
	{
		object this[string key] { get; }

		ICollection<string> Keys { get; }

		ICollection<object> Values { get; }

		bool ContainsKey(string key);

		IEnumerator<KeyValuePair<string, object>> GetEnumerator();
	}

	/// <summary>
	/// This is the untyped counterpart of IPropertyAccessor. Values pass as object, so value types
	/// such as int are boxed on the way in and must be cast on the way out.
	/// </summary>
	internal interface IPropertyStore
	{
		object GetProperty(string name);

		void SetProperty(string name, object value);
	}

	/// <summary>
	/// The callback's second parameter has the same type as state, which lets per-call data travel
	/// with the read without a closure.
	/// </summary>
	internal interface IAsyncSegmentSource<T0>
	{
		yrpio ReadAsync(Func<ArraySegment<T0>, object, yrpio> callback, object state);
	}

	/// <summary>
	/// Implementers must also satisfy ytnuq, acjei and IDisposable. ReceiveAsync returns the same
	/// zqpvy&lt;int&gt; type that AsyncReadCallback and AsyncWriteCallback return.
	/// </summary>
	internal interface IAsyncReceiver : ytnuq, IDisposable, acjei
	{
		zqpvy<int> ReceiveAsync(ArraySegment<byte> buffer);

		yrpio ShutdownAsync();
	}

	/// <summary>
	/// Each member is one distinct bit, so values combine with | and are tested with &amp;. No
	/// member is zero, and bits 0x8000 and 0x1000000 have no name, so ToString prints
	/// default(OptionFlags), or any value holding those bits, as a bare number.
	/// </summary>
	[Flags]
	internal enum OptionFlags
	{
		Flag0 = 1,

		Flag1 = 2,

		Flag2 = 4,

		Flag3 = 8,

		Flag4 = 16, // 0x00000010

		Flag5 = 32, // 0x00000020

		Flag6 = 64, // 0x00000040

		Flag7 = 128, // 0x00000080

		Flag8 = 256, // 0x00000100

		Flag9 = 512, // 0x00000200

		Flag10 = 1024, // 0x00000400

		Flag11 = 2048, // 0x00000800

		Flag12 = 4096, // 0x00001000

		Flag13 = 8192, // 0x00002000

		Flag14 = 16384, // 0x00004000

		Flag16 = 65536, // 0x00010000

		Flag17 = 131072, // 0x00020000

		Flag18 = 262144, // 0x00040000

		Flag19 = 524288, // 0x00080000

		Flag20 = 1048576, // 0x00100000

		Flag21 = 2097152, // 0x00200000

		Flag22 = 4194304, // 0x00400000

		Flag23 = 8388608, // 0x00800000

		Flag25 = 33554432, // 0x02000000

		Flag26 = 67108864 // 0x04000000
	}

	/// <summary>
	/// Receive and Send address a slice of buffer through offset and count instead of taking the
	/// whole array.
	/// </summary>
	internal interface ISocketChannel
	{
		int Timeout { get; set; }

		bool Poll(int timeout);

		int Receive(byte[] buffer, int offset, int count);

		int Send(byte[] buffer, int offset, int count);

		void Close();
	}

	internal delegate int SegmentCallback<T0>(ArraySegment<T0> segment);

	/// <summary>
	/// ICollection already requires an untyped CopyTo(Array, int), so implementers provide both it
	/// and this typed overload. TryAdd and TryTake report success through their bool results rather
	/// than by throwing.
	/// </summary>
	internal interface IConcurrentCollection<T0> : IEnumerable<T0>, IEnumerable, ICollection
	{
		void CopyTo(T0[] array, int index);

		bool TryAdd(T0 item);

		bool TryTake(out T0 item);

		T0[] ToArray();
	}

	/// <summary>
	/// Numbering starts at 1 and runs to Kind27 = 27. Zero, the value of an unassigned field,
	/// therefore matches no member.
	/// </summary>
	internal enum ItemKind
	{
		Kind1 = 1,

		Kind2,

		Kind3,

		Kind4,

		Kind5,

		Kind6,

		Kind7,

		Kind8,

		Kind9,

		Kind10,

		Kind11,

		Kind12,

		Kind13,

		Kind14,

		Kind15,

		Kind16,

		Kind17,

		Kind18,

		Kind19,

		Kind20,

		Kind21,

		Kind22,

		Kind23,

		Kind24,

		Kind25,

		Kind26,

		Kind27
	}

	/// <summary>
	/// There is a getter but no setter, so items can be read through this interface but not
	/// replaced.
	/// </summary>
	internal interface IIndexedList<T0>
	{
		T0 this[int index] { get; }

		int Count { get; }
	}

	/// <summary>
	/// Both is Inbound | Outbound (1 | 2 = 3), so (x &amp; Inbound) != 0 is true for both Inbound
	/// and Both.
	/// </summary>
	[Flags]
	internal enum DirectionFlags
	{
		Inbound = 1,

		Outbound = 2,

		Both = 3
	}

	/// <summary>
	/// C# accepts any integer cast to an enum. This gives HashingAlgorithmId a value that has no
	/// named member in that enum.
	/// </summary>
	internal static class InternalHashingAlgorithms
	{
		public const HashingAlgorithmId Extended = (HashingAlgorithmId)9;
	}

	/// <summary>
	/// Link takes another IChainable, so instances can be joined one after another through this
	/// interface alone.
	/// </summary>
	internal interface IChainable
	{
		void Release();

		void Link(IChainable next);
	}

	/// <summary>
	/// All is 1 | 2 | 4 | 32 | 512 | 1024 = 1575 (0x627). Adding a bit member does not widen All
	/// unless it is also added to this expression.
	/// </summary>
	[Flags]
	internal enum ScopeFlags
	{
		Bit0 = 1,

		Bit1 = 2,

		Bit2 = 4,

		Bit5 = 32, // 0x00000020

		Bit9 = 512, // 0x00000200

		Bit10 = 1024, // 0x00000400

		All = Bit0 | Bit1 | Bit2 | Bit5 | Bit9 | Bit10
	}

	/// <summary>
	/// ShouldProcess filters by item and ShouldProcessPath filters by a plain path string, so a
	/// filter can run before any FileSystemItem exists.
	/// </summary>
	internal interface IFileSystemItemHandler
	{
		void OnItemStarted(FileSystemItem item);

		void OnItemFinished(FileSystemItem item);

		bool ShouldProcess(FileSystemItem item);

		bool ShouldProcessPath(string path);
	}

	/// <summary>
	/// None is 0 and Enabled is 1 through implicit numbering. The zero member lets
	/// default(SwitchFlags) print as None.
	/// </summary>
	[Flags]
	internal enum SwitchFlags
	{
		None,

		Enabled
	}

	/// <summary>
	/// These cast 9 and 10 to AsymmetricKeyAlgorithmId, in the same way as
	/// InternalHashingAlgorithms.
	/// </summary>
	internal static class InternalKeyAlgorithms
	{
		public const AsymmetricKeyAlgorithmId Extended1 = (AsymmetricKeyAlgorithmId)9;

		public const AsymmetricKeyAlgorithmId Extended2 = (AsymmetricKeyAlgorithmId)10;
	}

	/// <summary>
	/// Subscribe has the same shape as System.IObservable&lt;T&gt;.Subscribe, but it takes the
	/// local IObserverSink&lt;T0&gt; instead of IObserver&lt;T&gt;.
	/// </summary>
	internal interface IObservableSource<T0>
	{
		IDisposable Subscribe(IObserverSink<T0> observer);
	}

	internal interface IDispatcher
	{
		void Invoke(Action action);
	}

	/// <summary>
	/// Extends IDispatcher, so every unmanaged dispatcher also offers the plain Invoke.
	/// </summary>
	internal interface IUnmanagedDispatcher : IDispatcher
	{
		/// <summary>
		/// Under .NET Framework code access security, this declares a demand that callers hold
		/// permission to call unmanaged code. .NET Core and later do not enforce such demands.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		void InvokeUnmanaged(Action action);
	}

	/// <summary>
	/// Default is 1 | 2 | 4 | 8 | 32 | 64 = 111 (0x6F). It holds every member bit except Bit4 (16).
	/// </summary>
	[Flags]
	internal enum OptionMask
	{
		Bit0 = 1,

		Bit1 = 2,

		Bit2 = 4,

		Bit3 = 8,

		Bit4 = 16, // 0x00000010

		Bit5 = 32, // 0x00000020

		Bit6 = 64, // 0x00000040

		Default = Bit0 | Bit1 | Bit2 | Bit3 | Bit5 | Bit6
	}

	/// <summary>
	/// Same shape as Func&lt;T, TResult&gt;, but as a separate delegate type: a Func instance must
	/// be wrapped before it can be passed where a Mapper is expected.
	/// </summary>
	internal delegate T1 Mapper<T0, T1>(T0 input);

	/// <summary>
	/// Five arguments and one result, matching the shape of Func with six type arguments.
	/// </summary>
	internal delegate T5 Func5<T0, T1, T2, T3, T4, T5>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5);

	/// <summary>
	/// Members are listed from high bit to low, but each value is explicit, so the order of
	/// declaration has no effect on the values.
	/// </summary>
	[Flags]
	internal enum ControlBits
	{
		Bit7 = 128, // 0x00000080

		Bit6 = 64, // 0x00000040

		Bit5 = 32, // 0x00000020

		Bit4 = 16, // 0x00000010

		Bit3 = 8,

		Bit2 = 4,

		Bit1 = 2,

		Bit0 = 1,

		Bit15 = 32768 // 0x00008000
	}

	/// <summary>
	/// AsyncReadCallback and AsyncWriteCallback have identical signatures but are distinct delegate
	/// types. An instance of one cannot be assigned to the other without wrapping.
	/// </summary>
	internal delegate zqpvy<int> AsyncReadCallback<T0>(ArraySegment<T0> segment);

	internal delegate zqpvy<int> AsyncWriteCallback<T0>(ArraySegment<T0> segment);

	/// <summary>
	/// Two single-bit values, 0x10000 and 0x20000, cast to ValidationOptions in the same way as the
	/// other Internal classes.
	/// </summary>
	internal static class InternalValidationOptions
	{
		public const ValidationOptions Extended1 = (ValidationOptions)65536;

		public const ValidationOptions Extended2 = (ValidationOptions)131072;
	}

	/// <summary>
	/// Bit11 to Bit14 have no names. The Group members below are ORed from the single bits.
	/// </summary>
	[Flags]
	internal enum AccessFlags
	{
		Bit0 = 1,

		Bit1 = 2,

		Bit2 = 4,

		Bit3 = 8,

		Bit4 = 16, // 0x00000010

		Bit5 = 32, // 0x00000020

		Bit6 = 64, // 0x00000040

		Bit7 = 128, // 0x00000080

		Bit8 = 256, // 0x00000100

		Bit9 = 512, // 0x00000200

		Bit10 = 1024, // 0x00000400

		Bit15 = 32768, // 0x00008000

		/// <summary>
		/// 1 | 32 = 33.
		/// </summary>
		Group1 = Bit0 | Bit5,

		Group2 = Bit0 | Bit6,

		/// <summary>
		/// Group1 | Bit6 = 1 | 32 | 64 = 97. Changing Group1 also changes this value.
		/// </summary>
		Group3 = Group1 | Bit6,

		/// <summary>
		/// Group2 | Bit7 = 1 | 64 | 128 = 193.
		/// </summary>
		Group4 = Group2 | Bit7,

		/// <summary>
		/// 4 | 8 | 16 | 1024 = 1052 (0x41C). It shares no bit with the first four groups.
		/// </summary>
		Group5 = Bit2 | Bit3 | Bit4 | Bit10
	}

	/// <summary>
	/// Unlike SetValue, which returns nothing, SetNodeValue returns a dypwa, so the caller gets a
	/// node back from the assignment.
	/// </summary>
	internal interface INodePropertyAccessor : IPropertyAccessor
	{
		dypwa SetNodeValue<T>(dypwa node, string name, T value);
	}

	internal interface IAsyncStream : IAsyncChannel
	{
		/// <summary>
		/// The parameter order is origin first, then offset, the reverse of
		/// System.IO.Stream.Seek(offset, origin), so argument order matters when adapting one to
		/// the other.
		/// </summary>
		long Seek(SeekPosition origin, long offset);

		zqpvy<int> ReadAsync(byte[] buffer, int offset, int count);

		yrpio WriteAsync(byte[] buffer, int offset, int count);

		yrpio FlushAsync();
	}

	/// <summary>
	/// All three methods take the same asheo argument, so a caller can test an object with
	/// CanProcess before passing that same object to Wrap or Unwrap.
	/// </summary>
	internal interface IKeyWrapper
	{
		bool CanProcess(asheo parameters);

		byte[] Wrap(byte[] data, asheo parameters);

		byte[] Unwrap(byte[] data, asheo parameters);
	}

	/// <summary>
	/// The key and IV are set through separate calls, before or between calls to TransformBlock.
	/// TransformBlock returns an int result and writes into the caller's output array at
	/// outputOffset.
	/// </summary>
	internal interface IBlockTransform : IDisposable
	{
		int InputBlockSize { get; }

		void SetKey(byte[] key);

		void SetIV(byte[] iv);

		int TransformBlock(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	}

	/// <summary>
	/// Adds a final step that works in place on buffer from offset. IDisposable is listed again,
	/// but it is already inherited through IBlockTransform.
	/// </summary>
	internal interface IFinalBlockTransform : IBlockTransform, IDisposable
	{
		int TransformFinalBlock(byte[] buffer, int offset);
	}

	/// <summary>
	/// CreateExchange hands back two arrays through out parameters. ComputeSecret takes the peer's
	/// bytes and returns an array.
	/// </summary>
	internal interface IKeyExchange
	{
		byte[] ComputeSecret(byte[] peerData);

		void CreateExchange(out byte[] data, out byte[] secret);
	}

	internal interface IByteTransform
	{
		byte[] Transform(byte[] input);
	}

	/// <summary>
	/// Each call handles one block, so the caller supplies BlockSize bytes at inputOffset and room
	/// for as many at outputOffset.
	/// </summary>
	internal interface IBlockCipher
	{
		int BlockSize { get; }

		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}

	internal interface IDescriptorProvider
	{
		djuim Descriptor { get; }
	}

	internal interface IKeyInfo
	{
		string AlgorithmName { get; }

		AsymmetricKeyAlgorithmId Algorithm { get; }

		int KeySize { get; }
	}

	/// <summary>
	/// The password is a parameter in both directions. Decode reads from the same icgws type that
	/// IKeyImporter.Import takes.
	/// </summary>
	internal interface IPrivateKeyCodec
	{
		PrivateKeyInfo Decode(icgws source, string password);

		azzlv Encode(PrivateKeyInfo key, string password);
	}

	/// <summary>
	/// CreateInstance takes the same three arguments as Initialize and returns an IIncrementalHash.
	/// Finish writes its result into a uwjhz supplied by the caller rather than returning it.
	/// </summary>
	internal interface IIncrementalHash
	{
		void Initialize(abekk key, bool forSigning, int size);

		IIncrementalHash CreateInstance(abekk key, bool forSigning, int size);

		void Update(byte[] buffer, int offset, int count);

		void Reset();

		void Finish(uwjhz output);
	}

	internal interface IKeyImporter
	{
		void Import(icgws source);
	}

	internal interface IPublicKeyCodec
	{
		PublicKeyInfo Decode(byte[] data);

		byte[] Encode(PublicKeyInfo key);
	}

	/// <summary>
	/// Level is exposed so that callers can compare it with a message's level before building a
	/// message. The second Write overload adds a slice of bytes given by offset and length.
	/// </summary>
	internal interface ILogWriter
	{
		LogLevel Level { get; }

		void Write(LogLevel level, string source, string message);

		void Write(LogLevel level, string source, string message, byte[] data, int offset, int length);
	}

	/// <summary>
	/// The pwtjz returned here is the type IAsyncChannel.Bind accepts.
	/// </summary>
	internal interface IContextFactory : ejxff
	{
		pwtjz CreateContext();
	}

	internal interface IKeyMaterialDeriverFactory
	{
		KeyMaterialDeriver Create(byte[] secret);
	}

	/// <summary>
	/// The methods come in pairs: Rent with Return for akhkd&lt;T0&gt; buffers, and RentArray with
	/// ReturnArray for plain arrays.
	/// </summary>
	internal interface IBufferPool<T0>
	{
		akhkd<T0> Rent(int size);

		void Return(akhkd<T0> buffer);

		T0[] RentArray(int size);

		void ReturnArray(T0[] buffer);
	}

	/// <summary>
	/// These differ from SshAlgorithmNames.MLKem512 and its siblings only in letter case, so an
	/// ordinal string comparison treats them as different names.
	/// </summary>
	internal static class MLKemAlgorithmNames
	{
		public const string MLKem512 = "MLKem512";

		public const string MLKem768 = "MLKem768";

		public const string MLKem1024 = "MLKem1024";
	}

	/// <summary>
	/// The byte base type keeps each value in one byte, so a cast from a wider integer keeps only
	/// its low 8 bits.
	/// </summary>
	internal enum FrameType : byte
	{
		None = 0,

		Data = 1,

		Control = 2
	}

	internal enum PointEncoding : byte
	{
		Uncompressed = 0,

		Compressed = 1,

		Hybrid = 2
	}

	/// <summary>
	/// As a struct it is copied on assignment. Its default has Name null and Enabled false.
	/// </summary>
	internal struct NamedOption
	{
		public string Name;

		public bool Enabled;
	}

	/// <summary>
	/// All values are lowercase. Curve25519, X25519 and Ed25519 are three separate strings, so a
	/// match on one does not match the others.
	/// </summary>
	internal static class CurveNames
	{
		public const string None = "none";

		public const string NistP256 = "nistp256";

		public const string NistP384 = "nistp384";

		public const string NistP521 = "nistp521";

		public const string BrainpoolP256R1 = "brainpoolp256r1";

		public const string BrainpoolP384R1 = "brainpoolp384r1";

		public const string BrainpoolP512R1 = "brainpoolp512r1";

		public const string Secp256K1 = "secp256k1";

		public const string Secp256R1 = "secp256r1";

		public const string Secp384R1 = "secp384r1";

		public const string Secp521R1 = "secp521r1";

		public const string Curve25519 = "curve25519";

		public const string X25519 = "x25519";

		public const string Ed25519 = "ed25519";
	}

	internal static class InternalSignatureFormats
	{
		public const SignatureFormat Extended = (SignatureFormat)3;
	}

	internal interface IContainerNode : dypwa, IEnumerable<dypwa>, IEnumerable
	{
		IEnumerable<IContainerNode> GetContainers();

		IEnumerable<atzrr> GetLeaves();

		dypwa Add(dypwa node);

		brtka GetInfo();
	}

	/// <summary>
	/// Most ECDSA and ECDH names are a prefix, "sha2-" and a name from CurveNames, e.g. EcdhPrefix
	/// + "sha2-" + CurveNames.NistP256 gives "ecdh-sha2-nistp256". EcdsaPrefix and EcdhPrefix are
	/// text that each family shares.
	/// </summary>
	internal static class SshAlgorithmNames
	{
		public const string EcdsaPrefix = "ecdsa-";

		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";

		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";

		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";

		public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";

		public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";

		public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";

		public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";

		/// <summary>
		/// The suffix is the same text as Oids.Secp256K1, used in place of the curve name.
		/// </summary>
		public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10";

		public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";

		public const string EcdhPrefix = "ecdh-";

		public const string EcdhNistP256 = "ecdh-sha2-nistp256";

		public const string EcdhNistP384 = "ecdh-sha2-nistp384";

		public const string EcdhNistP521 = "ecdh-sha2-nistp521";

		public const string EcdhBrainpoolP256R1 = "ecdh-sha2-brainpoolp256r1";

		public const string EcdhBrainpoolP384R1 = "ecdh-sha2-brainpoolp384r1";

		public const string EcdhBrainpoolP512R1 = "ecdh-sha2-brainpoolp512r1";

		public const string EcdhSecp256K1 = "ecdh-sha2-secp256k1";

		public const string EcdhSecp256K1Oid = "ecdh-sha2-1.3.132.0.10";

		public const string EcdhCurve25519 = "ecdh-sha2-curve25519";

		public const string SshEd25519 = "ssh-ed25519";

		public const string Curve25519Sha256 = "curve25519-sha256";

		public const string MLKem = "mlkem";

		public const string MLKem512 = "mlkem512";

		public const string MLKem768 = "mlkem768";

		public const string MLKem1024 = "mlkem1024";

		public const string MLDsa = "mldsa";

		public const string MLDsa44 = "mldsa44";

		public const string MLDsa65 = "mldsa65";

		public const string MLDsa87 = "mldsa87";

		/// <summary>
		/// These two composite names are uppercase, unlike the other ML-DSA entries.
		/// </summary>
		public const string MLDsa44Ed25519Sha512 = "MLDSA44-Ed25519-SHA512";

		public const string MLDsa87EcdsaP384Sha512 = "MLDSA87-ECDSA-P384-SHA512";

		public const string SshMLDsa44 = "ssh-mldsa-44";

		public const string SshMLDsa65 = "ssh-mldsa-65";

		public const string SshMLDsa87 = "ssh-mldsa-87";

		public const string SshMLDsa44Ed25519 = "ssh-mldsa44-ed25519";

		public const string SshMLDsa87P384 = "ssh-mldsa87-p384";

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
	/// Bind takes the pwtjz that IContextFactory.CreateContext returns. CloseAsync's force flag
	/// chooses between closing modes within a single method.
	/// </summary>
	internal interface IAsyncChannel
	{
		void Bind(pwtjz context);

		yrpio CloseAsync(bool force);
	}

	/// <summary>
	/// Unlike the other bit enums here, this one has no [Flags] attribute, so ToString prints
	/// combined values as numbers rather than as lists of names.
	/// </summary>
	internal enum CapabilityFlags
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

		Bit15 = 0x8000,

		Bit16 = 0x10000,

		Bit17 = 0x20000,

		/// <summary>
		/// 0xF000B0 holds Bit7, Bit5 and Bit4 (0xB0) plus bits 20 to 23 (0xF00000), which have no
		/// names here.
		/// </summary>
		SetA = 0xF000B0,

		/// <summary>
		/// 0xF000038 holds Bit5, Bit4 and Bit3 (0x38) plus bits 24 to 27 (0xF000000), which have no
		/// names here.
		/// </summary>
		SetB = 0xF000038,

		/// <summary>
		/// int.MaxValue is 0x7FFFFFFF: bits 0 to 30 set, with the sign bit clear.
		/// </summary>
		All = int.MaxValue
	}

	/// <summary>
	/// Zero has no name, so an unassigned field is neither None (-1) nor First (1).
	/// </summary>
	internal enum Choice
	{
		None = -1,

		First = 1,

		Second
	}

	/// <summary>
	/// These are consts, so their values are copied into the code that reads them at compile time.
	/// </summary>
	internal static class BitLimits
	{
		internal const int Lower = 15;

		internal const int Upper = 16;
	}

	internal enum PaddingKind
	{
		None,

		Pkcs,

		Zeros
	}

	internal enum ConnectionState
	{
		Idle,

		Active,

		Closed
	}

	internal enum EndpointRole
	{
		Client = 1,

		Server
	}

	/// <summary>
	/// Level5 = 5 restates the value that implicit numbering would already give.
	/// </summary>
	internal enum Grade
	{
		Level1 = 1,

		Level2,

		Level3,

		Level4,

		Level5 = 5
	}

	internal enum ParsePhase
	{
		Start,

		Body,

		End
	}

	/// <summary>
	/// Values 2 and 7 to 14 have no members. Value3 = 3 restarts the count, so Value4 to Value6 are
	/// 4 to 6.
	/// </summary>
	internal enum RecordType
	{
		Value0,

		Value1,

		Value3 = 3,

		Value4,

		Value5,

		Value6,

		Value15 = 15
	}

	internal enum TripleMode
	{
		First = 1,

		Second,

		Third
	}

	/// <summary>
	/// These are dotted object-identifier strings, compared as text.
	/// </summary>
	internal static class Oids
	{
		public const string TripleDesCbc = "1.2.840.113549.3.7";

		public const string DesCbc = "1.3.14.3.2.7";

		public const string Rc2Cbc = "1.2.840.113549.3.2";

		public const string Rc4 = "1.2.840.113549.3.4";

		public const string Dsa = "1.2.840.10040.4.1";

		public const string DsaWithSha1 = "1.2.840.10040.4.3";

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

		public const string Arc51682Algorithm1 = "1.3.6.1.4.1.51682.42.1";

		public const string Arc51682Key1 = "1.3.6.1.4.1.51682.84.1";

		public const string Arc51682Key2 = "1.3.6.1.4.1.51682.84.2";

		public const string RsaEncryption = "1.2.840.113549.1.1.1";

		public const string Md2WithRsa = "1.2.840.113549.1.1.2";

		public const string Md4WithRsa = "1.2.840.113549.1.1.3";

		public const string Md5WithRsa = "1.2.840.113549.1.1.4";

		public const string Sha1WithRsa = "1.2.840.113549.1.1.5";

		public const string RsaPss = "1.2.840.113549.1.1.10";

		public const string RsaOaep = "1.2.840.113549.1.1.7";

		public const string RsaPssWithShake128 = "1.3.6.1.5.5.7.6.30";

		public const string RsaPssWithShake256 = "1.3.6.1.5.5.7.6.31";

		public const string Sha256WithRsa = "1.2.840.113549.1.1.11";

		public const string Sha384WithRsa = "1.2.840.113549.1.1.12";

		public const string Sha512WithRsa = "1.2.840.113549.1.1.13";

		public const string Sha224WithRsa = "1.2.840.113549.1.1.14";

		public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";

		public const string X25519 = "1.3.101.110";

		public const string Ed25519 = "1.3.101.112";

		public const string Ed448 = "1.3.101.113";

		public const string EcdsaWithSha1 = "1.2.840.10045.4.1";

		public const string EcdsaWithSha224 = "1.2.840.10045.4.3.1";

		public const string EcdsaWithSha256 = "1.2.840.10045.4.3.2";

		public const string EcdsaWithSha384 = "1.2.840.10045.4.3.3";

		public const string EcdsaWithSha512 = "1.2.840.10045.4.3.4";

		public const string EcdsaWithShake128 = "1.3.6.1.5.5.7.6.32";

		public const string EcdsaWithShake256 = "1.3.6.1.5.5.7.6.33";

		public const string EcPublicKey = "1.2.840.10045.2.1";

		public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";

		public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";

		public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";

		public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";

		public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";

		public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";

		public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";

		public const string Botan3_3 = "1.3.6.1.4.1.25258.3.3";

		public const string Botan3_2_5 = "1.3.6.1.4.1.25258.3.2.5";

		public const string Botan3_102 = "1.3.6.1.4.1.25258.3.102";

		public const string BlowfishEcb = "1.3.6.1.4.1.3029.1.1.1";

		public const string BlowfishCbc = "1.3.6.1.4.1.3029.1.1.2";

		public const string BlowfishCfb = "1.3.6.1.4.1.3029.1.1.3";

		public const string BlowfishOfb = "1.3.6.1.4.1.3029.1.1.4";

		public const string MLKem512 = "2.16.840.1.101.3.4.4.1";

		public const string MLKem768 = "2.16.840.1.101.3.4.4.2";

		public const string MLKem1024 = "2.16.840.1.101.3.4.4.3";

		public const string MLDsa44 = "2.16.840.1.101.3.4.3.17";

		public const string MLDsa65 = "2.16.840.1.101.3.4.3.18";

		public const string MLDsa87 = "2.16.840.1.101.3.4.3.19";

		public const string MLDsa44Ed25519Sha512 = "1.3.6.1.5.5.7.6.39";

		public const string MLDsa87EcdsaP384Sha512 = "1.3.6.1.5.5.7.6.49";

		/// <summary>
		/// Secp256R1 holds the same string. Likewise NistP384 equals Secp384R1 and NistP521 equals
		/// Secp521R1, so one switch cannot use both names of a pair as case labels.
		/// </summary>
		public const string NistP256 = "1.2.840.10045.3.1.7";

		public const string NistP384 = "1.3.132.0.34";

		public const string NistP521 = "1.3.132.0.35";

		public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";

		public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";

		public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";

		public const string Secp256K1 = "1.3.132.0.10";

		public const string Secp256R1 = "1.2.840.10045.3.1.7";

		public const string Secp384R1 = "1.3.132.0.34";

		public const string Secp521R1 = "1.3.132.0.35";

		public const string Mgf1 = "1.2.840.113549.1.1.8";

		public const string PSpecified = "1.2.840.113549.1.1.9";

		public const string ContentType = "1.2.840.113549.1.9.3";

		public const string TimestampTokenInfo = "1.2.840.113549.1.9.16.1.4";

		public const string PbeWithMd5AndDesCbc = "1.2.840.113549.1.5.3";

		public const string PbeWithMd5AndRc2Cbc = "1.2.840.113549.1.5.6";

		public const string PbeWithSha1AndDesCbc = "1.2.840.113549.1.5.10";

		public const string PbeWithSha1AndRc2Cbc = "1.2.840.113549.1.5.11";

		public const string PbeWithShaAnd128BitRc4 = "1.2.840.113549.1.12.1.1";

		public const string PbeWithShaAnd40BitRc4 = "1.2.840.113549.1.12.1.2";

		public const string PbeWithShaAnd128BitRc2Cbc = "1.2.840.113549.1.12.1.5";

		public const string PbeWithShaAnd40BitRc2Cbc = "1.2.840.113549.1.12.1.6";

		public const string PbeWithShaAnd3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";

		public const string PbeWithShaAnd2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";

		public const string ExtendedKeyUsage = "2.5.29.37";
	}

	/// <summary>
	/// Length and GetByte use long, so a source can be indexed past int range. ToArray still
	/// returns one byte array, whose size the runtime limits.
	/// </summary>
	internal interface IByteSource
	{
		byte[] ToArray();

		void WriteTo(Stream stream);

		byte GetByte(long index);

		long Length { get; }
	}

	/// <summary>
	/// Copying this struct copies the array references, so two copies share the same PublicKey,
	/// PrivateKey and Extra arrays.
	/// </summary>
	internal struct KeyBlob
	{
		public string Algorithm;

		public byte[] PublicKey;

		public byte[] PrivateKey;

		public byte[] Extra;
	}

	internal struct Bounds
	{
		public int Left;

		public int Top;

		public int Right;

		public int Bottom;
	}

	/// <summary>
	/// The members form two Has/Get pairs, one keyed by mbrej and one by ChannelBindingType.
	/// </summary>
	internal interface IChannelBindingProvider
	{
		ChannelBinding GetBinding(mbrej kind);

		bool HasBinding(mbrej kind);

		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

		bool HasChannelBinding(ChannelBindingType bindingType);
	}

	/// <summary>
	/// Tag lengths range from 8 to 16. MaxTagLength equals BlockLength, and the nonce is 12.
	/// </summary>
	internal static class AeadConstants
	{
		public const int MinTagLength = 8;

		public const int MaxTagLength = 16;

		public const int NonceLength = 12;

		public const int BlockLength = 16;

		public const string TagCheckFailedMessage = "Authentication tag check failed.";
	}

	/// <summary>
	/// Also requires ISerializable.GetObjectData. Load and Save both take a vgvse, the type State
	/// returns.
	/// </summary>
	internal interface IStateSerializable : ISerializable
	{
		vgvse State { get; }

		void Load(vgvse state);

		void Save(vgvse state);
	}

	internal enum KeyPurpose
	{
		None,

		Signing,

		Encryption
	}

	/// <summary>
	/// The values match Windows system error codes, so an int from Marshal.GetLastWin32Error can be
	/// cast and compared. 0x12 is 18 and 0x10B is 267. A code not listed here still casts but
	/// matches no member.
	/// </summary>
	internal enum Win32Error
	{
		FileNotFound = 2,

		PathNotFound = 3,

		AccessDenied = 5,

		InvalidHandle = 6,

		NoMoreFiles = 0x12,

		SeekFailed = 0x19,

		WriteFault = 0x1D,

		ReadFault = 0x1E,

		SharingViolation = 0x20,

		HandleDiskFull = 0x27,

		FileExists = 0x50,

		InvalidParameter = 0x57,

		OpenFailed = 0x6E,

		DiskFull = 0x70,

		InvalidName = 0x7B,

		DirectoryNotEmpty = 0x91,

		AlreadyExists = 0xB7,

		FileNameTooLong = 0xCE,

		DirectoryInvalid = 0x10B
	}

	internal interface ISigner
	{
		byte[] Sign(byte[] data, einzz options);

		bool Verify(byte[] data, byte[] signature, einzz options);
	}

	/// <summary>
	/// The numbers match System.IO.SeekOrigin (Begin 0, Current 1, End 2), so a cast between the
	/// two keeps the meaning.
	/// </summary>
	internal enum SeekPosition
	{
		Begin = 0,

		Current = 1,

		End = 2
	}

	/// <summary>
	/// Pending is 0, so a newly created field starts as Pending.
	/// </summary>
	internal enum CompletionState
	{
		Pending = 0,

		Completed = 1,

		Failed = 2
	}

	internal interface IObserverSink<T0>
	{
		void OnCompleted();

		void OnError(Exception error);

		void OnNext(T0 value);
	}

	internal enum OnOff
	{
		Off = 0,

		On = 1
	}

	/// <summary>
	/// None is 0 and therefore the default.
	/// </summary>
	internal enum ShutdownMode
	{
		None = 0,

		Graceful = 1,

		Immediate = 2
	}

	/// <summary>
	/// Unknown is 0, so an unset field reads as Unknown rather than Valid.
	/// </summary>
	internal enum ValidationState
	{
		Unknown = 0,

		Valid = 1,

		Invalid = 2
	}

	internal interface IHashAlgorithmInfo
	{
		AlgorithmIdentifier Algorithm { get; }

		byte[] ComputeHash(byte[] data);
	}

	internal enum LineEnding
	{
		None = 0,

		Lf = 1,

		CrLf = 2
	}

	internal interface IEnabledState
	{
		bool IsEnabled { get; }
	}

	/// <summary>
	/// EnabledStrict is 1 | 2 and EnabledRelaxed is 1 | 4. Both contain Enabled, so (x &amp;
	/// Enabled) != 0 is true for all three non-zero members.
	/// </summary>
	[Flags]
	internal enum ModeFlags
	{
		None = 0,

		Enabled = 1,

		EnabledStrict = 3,

		EnabledRelaxed = 5
	}

	internal enum OutputForm
	{
		Default = 0,

		Binary = 1,

		Text = 2
	}
}
