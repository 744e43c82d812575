/*
 * Declares shared types for the namespace: enums of numeric codes and bit masks, lowercase
 * elliptic-curve name constants, constants that cast raw numbers into the library's own enum
 * types, and interfaces and delegates for streams, ciphers, signing, key agreement, node trees and
 * task completion. No type here holds state or runs logic. Each one is a contract or a set of
 * named values that other types implement or pass around. Because members are compared and cast as
 * numbers, renumbering a member changes the meaning of every comparison or cast that used the old
 * value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace sjqkt {
	/// <summary>
	/// There is no [Flags] attribute here. So ToString on a combined value that matches no member
	/// prints the number rather than member names, unlike ItemFlags.
	/// </summary>
	internal enum FeatureFlags: int {

		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 16,
		Bit5 = 32,
		Bit6 = 64,
		Bit7 = 128,
		Bit8 = 256,
		Bit9 = 512,
		Bit10 = 1024,
		Bit11 = 2048,
		Bit12 = 4096,
		Bit13 = 8192,
		Bit14 = 16384,
		Bit15 = 32768,
		Bit16 = 65536,
		Bit17 = 131072,
		/// <summary>
		/// MaskA is 0xF000B0. It holds Bit4, Bit5 and Bit7 plus bits 20 to 23, which have no named
		/// member.
		/// </summary>
		MaskA = 15728816,
		/// <summary>
		/// MaskB is 0xF000038. It holds Bit3, Bit4 and Bit5 plus bits 24 to 27, none of them named.
		/// Bit4 and Bit5 are shared with MaskA.
		/// </summary>
		MaskB = 251658296,
		/// <summary>
		/// All equals int.MaxValue, with bits 0 to 30 set and the sign bit clear.
		/// </summary>
		All = 2147483647
	}

	internal interface IContextSource {

		fmoea Context { get; }
	}

	/// <summary>
	/// No member is 0, so an uninitialized StageKind field holds 0 and matches none of the names.
	/// </summary>
	internal enum StageKind: int {

		First = 1,
		Second = 2,
		Third = 3,
		Fourth = 4,
		Fifth = 5
	}

	internal enum SelectionMode: int {

		/// <summary>
		/// Unknown is -1 and there is no zero member, so default(SelectionMode) is neither Unknown
		/// nor a named mode.
		/// </summary>
		Unknown = -1,
		Primary = 1,
		Secondary = 2
	}

	/// <summary>
	/// All names are lowercase. C# string equality is case-sensitive, so == or string.Equals
	/// without a comparer matches only lowercase input.
	/// </summary>
	internal static class CurveNames {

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

	internal interface IPropertyStore {

		object GetValue(string name);

		void SetValue(string name, object value);
	}

	/// <summary>
	/// It inherits both IDisposable and IAsyncDisposable, so an implementer supplies both Dispose
	/// and DisposeAsync.
	/// </summary>
	internal interface IAsyncSendChannel: puupd, System.IDisposable, System.IAsyncDisposable {

		System.Threading.Tasks.Task<int> SendAsync(System.ArraySegment<byte> data);

		System.Threading.Tasks.Task ShutdownAsync();
	}

	internal interface IAlgorithmTransform {

		Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm { get; }

		byte[] Transform(byte[] input);
	}

	internal interface IItemTracker {

		void Add(Rebex.IO.FileSystemItem item);

		void Remove(Rebex.IO.FileSystemItem item);

		bool Contains(Rebex.IO.FileSystemItem item);

		bool ContainsPath(string path);
	}

	internal interface IContainerNode: atzyw, System.Collections.Generic.IEnumerable<atzyw>, System.Collections.IEnumerable {

		atzyw FirstChild { get; }

		atzyw GetLastChild();

		xmbbt GetChildren();

		xmbbt GetDescendants();
	}

	internal enum MessageKind: int {

		Kind1 = 1,
		Kind2 = 2,
		Kind3 = 3,
		Kind4 = 4,
		Kind5 = 5,
		Kind6 = 6,
		Kind7 = 7,
		Kind8 = 8,
		Kind9 = 9,
		Kind10 = 10,
		Kind11 = 11,
		Kind12 = 12,
		Kind13 = 13,
		Kind14 = 14,
		Kind15 = 15,
		Kind16 = 16,
		Kind17 = 17,
		Kind18 = 18,
		Kind19 = 19,
		Kind20 = 20
	}

	internal enum ProcessingState: int {

		/// <summary>
		/// Idle is 0, so a new field starts as Idle without an explicit assignment.
		/// </summary>
		Idle = 0,
		Starting = 1,
		Running = 2,
		Stopping = 3,
		Stopped = 4
	}

	internal static class SymmetricAlgorithmExtras {

		/// <summary>
		/// Casting an integer to an enum compiles even if the enum names no member with that value.
		/// This constant carries the number 7 wherever a SymmetricKeyAlgorithmId is expected.
		/// </summary>
		public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId ExtraAlgorithm = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId) 7;
	}

	[System.Flags]
	internal enum ItemFlags: int {

		Flag1 = 1,
		Flag2 = 2,
		Flag4 = 4,
		Flag32 = 32,
		Flag512 = 512,
		Flag1024 = 1024,
		/// <summary>
		/// All is 1575 = 1+2+4+32+512+1024, exactly the union of the six named flags. So value
		/// &amp; ~All leaves only bits that have no name.
		/// </summary>
		All = 1575
	}

	internal interface IByteSource {

		byte[] GetBytes();
	}

	internal interface IAuthenticatedCipher: System.IDisposable {

		/// <summary>
		/// All five spans share one type, so swapped arguments still compile. Callers must keep the
		/// order nonce, input, output, tag, associated data.
		/// </summary>
		int Process(cwyql<byte> nonce, cwyql<byte> input, cwyql<byte> output, cwyql<byte> tag, cwyql<byte> associatedData);
	}

	internal interface IDataStream: kpani {

		long Position { get; }

		int Read(byte[] buffer, int offset, int count);

		void Write(byte[] buffer, int offset, int count);

		/// <summary>
		/// Origin comes before offset here, the reverse of Stream.Seek's parameter order.
		/// StreamOrigin's values 0 to 2 match SeekOrigin's Begin, Current and End.
		/// </summary>
		long Seek(StreamOrigin origin, long offset);

		void Flush();
	}

	/// <summary>
	/// The values are not contiguous: 2 and 7 through 14 have no name.
	/// </summary>
	internal enum RecordType: int {

		None = 0,
		Type1 = 1,
		Type3 = 3,
		Type4 = 4,
		Type5 = 5,
		Type6 = 6,
		Type15 = 15
	}

	internal enum ModeA: int {

		/// <summary>
		/// Default is 0, so a field of this type starts as Default. ModeB, ModeC and ModeD have the
		/// same shape.
		/// </summary>
		Default = 0,
		First = 1,
		Second = 2
	}

	internal interface IByteTransform {

		byte[] Process(byte[] input);
	}

	internal interface ISnapshotSource: kpani {

		gzbjr CreateSnapshot();
	}

	internal delegate int SegmentHandler<T>(System.ArraySegment<T> segment);

	/// <summary>
	/// The ushort backing makes every value fit in two bytes. The named codes run from 0x100 to
	/// 0x104.
	/// </summary>
	internal enum ProtocolCode: ushort {

		None = 0,
		Code1 = 256,
		Code2 = 257,
		Code3 = 258,
		Code4 = 259,
		Code5 = 260
	}

	internal interface IPrivateKeyConverter {

		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo ToPrivateKeyInfo(wrmcd key, string password);

		tzbzx FromPrivateKeyInfo(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo info, string password);
	}

	internal enum Direction: int {

		Inbound = 1,
		Outbound = 2
	}

	internal enum StreamOrigin: int {

		Begin = 0,
		Current = 1,
		End = 2
	}

	/// <summary>
	/// This is the awaitable counterpart of SegmentHandler: it yields its int result through a
	/// Task.
	/// </summary>
	internal delegate System.Threading.Tasks.Task<int> AsyncSegmentHandler<T>(System.ArraySegment<T> segment);

	internal static class ValidationOptionExtras {

		/// <summary>
		/// 65536 and 131072 are 2^16 and 2^17, each a single bit, so either can be OR-ed with other
		/// ValidationOptions values.
		/// </summary>
		public const Rebex.Security.Certificates.ValidationOptions ExtraOptionA = (Rebex.Security.Certificates.ValidationOptions) 65536;

		public const Rebex.Security.Certificates.ValidationOptions ExtraOptionB = (Rebex.Security.Certificates.ValidationOptions) 131072;
	}

	internal interface IOwnerSource {

		byoup Owner { get; }
	}

	internal enum OperationKind: int {

		Op1 = 1,
		Op2 = 2,
		Op3 = 3,
		Op4 = 4,
		Op5 = 5,
		Op6 = 6,
		Op7 = 7,
		Op8 = 8,
		Op9 = 9,
		Op10 = 10,
		Op11 = 11,
		Op12 = 12,
		Op13 = 13,
		Op14 = 14,
		Op15 = 15,
		Op16 = 16,
		Op17 = 17,
		Op18 = 18,
		Op19 = 19,
		Op20 = 20,
		Op21 = 21,
		Op22 = 22,
		Op23 = 23,
		Op24 = 24,
		Op25 = 25,
		Op26 = 26,
		Op27 = 27
	}

	internal interface INodeFactory {

		IContainerNode CreateContainerNode(string name, jmdqe scope, akaso options);

		cvtbz CreateValueNode(string name, jmdqe scope, akaso options);

		jmdqe CreateScope(string name, jmdqe scope, akaso options);
	}

	internal enum ModeB: int {

		Default = 0,
		First = 1,
		Second = 2
	}

	internal interface INodeResolver {

		System.Collections.Generic.IEnumerable<atzyw> ResolveAll(System.Collections.Generic.IEnumerable<kpyfk> references);

		/// <summary>
		/// The generic overloads narrow the result to TNode. The constraint requires a reference
		/// type that implements atzyw.
		/// </summary>
		System.Collections.Generic.IEnumerable<TNode> ResolveAll<TNode>(System.Collections.Generic.IEnumerable<kpyfk> references) where TNode: class, atzyw;

		atzyw Resolve(kpyfk reference);

		TNode Resolve<TNode>(kpyfk reference) where TNode: class, atzyw;

		bool CanResolve(kpyfk reference);

		bool IsKnown(atzyw node);

		jmdqe GetScope();
	}

	internal enum ModeC: int {

		Default = 0,
		First = 1,
		Second = 2
	}

	internal interface ICipherFactory {

		pdhft CreateTransformer(byte[] key, mssry parameters);

		lsejx CreateProcessor(byte[] key, mssry parameters);

		cskhc CreateHandler(byte[] key, mssry parameters);

		IAuthenticatedCipher CreateAuthenticatedCipher(byte[] key, mssry parameters);
	}

	/// <summary>
	/// Each outcome (result, exception set, single exception, cancellation) has a Try form
	/// returning bool and a Set form returning nothing, mirroring TaskCompletionSource's own TrySet
	/// and Set pairs.
	/// </summary>
	internal interface ICompletionHandler<T> {

		bool TrySetResult(T result, System.Threading.Tasks.TaskCompletionSource<T> source);

		void SetResult(T result, System.Threading.Tasks.TaskCompletionSource<T> source);

		bool TrySetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T> source);

		bool TrySetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T> source);

		void SetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T> source);

		void SetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T> source);

		bool TrySetCanceled(System.Threading.Tasks.TaskCompletionSource<T> source);

		void SetCanceled(System.Threading.Tasks.TaskCompletionSource<T> source);
	}

	internal interface ISigner {

		bool IsSupported(fsqbl parameters);

		byte[] Sign(byte[] data, fsqbl parameters);

		bool Verify(byte[] data, byte[] signature, fsqbl parameters);
	}

	internal interface IKeyAgreement {

		byte[] DeriveSharedSecret(byte[] peerPublicKey);

		/// <summary>
		/// The key pair comes back through out parameters. DeriveSharedSecret takes only the peer's
		/// public key, and the local private key is not a parameter of it.
		/// </summary>
		void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
	}

	internal interface IInterfaceProvider {

		TInterface GetInterface<TInterface>() where TInterface: class;
	}

	internal enum ModeD: int {

		Default = 0,
		First = 1,
		Second = 2
	}

	internal static class HashingAlgorithmExtras {

		/// <summary>
		/// Like the symmetric constant, this casts 9 into HashingAlgorithmId whether or not that
		/// enum names the value.
		/// </summary>
		public const Rebex.Security.Cryptography.HashingAlgorithmId ExtraAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId) 9;
	}
}
