/*
 * Declares the shared contracts, enums and constant tables that the SDK core's cryptography,
 * transport, ASN.1 and file-system code is written against. Most types are interfaces or enums
 * with no behaviour of their own; they fix the shape of calls such as sealing and opening AEAD
 * data, reading binary fields, seeking data channels and walking a tree of nodes. Only
 * InlineBufferHelper and AsyncStateGuard contain logic: the first reinterprets a struct's storage
 * as elements, and the second keeps one state value behind a lock and hands it to actions run
 * through a gate object. The string tables map curve, SSH algorithm and OID names to their textual
 * forms.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace SdkCore;
	/// <summary>
	/// Sealing contract; disposable, so an implementation may hold key material or native resources
	/// until Dispose.
	/// </summary>
	internal interface IAeadSealer: System.IDisposable
	{
		/// <summary>
		/// The five buffers come in the order nonce, input, output, tag, associated data, and
		/// IAeadOpener.Open takes them in the same order, so switching direction does not change
		/// the argument list.
		/// </summary>
		int Seal(afsog<byte> nonce, afsog<byte> input, afsog<byte> output, afsog<byte> tag, afsog<byte> associatedData);
	}
	internal interface IAeadOpener: System.IDisposable
	{
		int Open(afsog<byte> nonce, afsog<byte> input, afsog<byte> output, afsog<byte> tag, afsog<byte> associatedData);
	}
	/// <summary>
	/// Encrypt and Decrypt take the parameter set on each call rather than at construction, so one
	/// instance can serve several sets, and IsSupported answers for a given set.
	/// </summary>
	internal interface IKeyEncryptor
	{
		bool IsSupported(bmoqn parameters);
		byte[] Encrypt(byte[] data, bmoqn parameters);
		byte[] Decrypt(byte[] data, bmoqn parameters);
	}
	internal interface IPropertyBagOwner
	{
		IPropertyBag Properties
		{
			get;
		}
	}
	/// <summary>
	/// Read-only view: the indexer has no setter and there is no add or remove, so consumers cannot
	/// change the bag through this contract.
	/// </summary>
	internal interface IPropertyBag
	{
		object this[string key]
		{
			get;
		}
		System.Collections.Generic.ICollection<string> Keys
		{
			get;
		}
		System.Collections.Generic.ICollection<object> Values
		{
			get;
		}
		bool ContainsKey(string key);
		System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator();
	}
	internal interface IKeyContainer
	{
		System.Security.Cryptography.CspParameters GetCspParameters();
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKey();
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKey(bool silent);
	}
	internal interface IPublicKeyCodec
	{
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo DecodePublicKey(byte[] data);
		byte[] EncodePublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo key);
	}
	/// <summary>
	/// Byte-backed, so a field of this type takes one byte; FlagKind has the same values, but the
	/// two are distinct types and need an explicit cast between them.
	/// </summary>
	internal enum MarkerKind : byte
	{
		None = 0,
		First = 1,
		Second = 2
	}
	internal interface IInterfaceProvider
	{
		TInterface GetInterface<TInterface>() where TInterface: class;
	}
	internal interface ISigner
	{
		bool IsSupported(etdja parameters);
		byte[] SignHash(byte[] hash, etdja parameters);
		bool VerifyHash(byte[] hash, byte[] signature, etdja parameters);
	}
	internal interface IMessageSigner
	{
		byte[] SignMessage(byte[] message, etdja parameters);
		bool VerifyMessage(byte[] message, byte[] signature, etdja parameters);
	}
	internal interface IKeyAlgorithmResolver
	{
		IKeyAlgorithmInfo GetDefaultAlgorithm();

		IKeyAlgorithmInfo GetPrivateKeyAlgorithm(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);

		IKeyAlgorithmInfo GetPublicKeyAlgorithm(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
	}
	internal interface IKeyAlgorithmInfo
	{
		string Name
		{
			get;
		}
		Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmId
		{
			get;
		}
		int KeySize
		{
			get;
		}
	}
	/// <summary>
	/// Typed as the library enum so it can be compared with or switched against
	/// AsymmetricKeyAlgorithmId values without a cast at each use.
	/// </summary>
	internal static class KeyAlgorithms
	{
		public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId ExtraAlgorithm = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;
	}
	internal static class HashingAlgorithms
	{
		public const Rebex.Security.Cryptography.HashingAlgorithmId ExtraAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
	}
	[System.Flags]
	internal enum CapabilityFlags
	{
		Capability1 = 1,
		Capability2 = 2,
		Capability3 = 4,
		Capability4 = 32,
		Capability5 = 512,
		Capability6 = 1024,
		/// <summary>
		/// Sum of every other member: 1 + 2 + 4 + 32 + 512 + 1024 = 1575, so a new capability must
		/// be added here too for All to keep covering it.
		/// </summary>
		All = 1575
	}
	/// <summary>
	/// Single-bit values with two holes: no member holds 32768 (bit 15) or 16777216 (bit 24).
	/// </summary>
	[System.Flags]
	internal enum FeatureFlags
	{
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
		Bit16 = 65536,
		Bit17 = 131072,
		Bit18 = 262144,
		Bit19 = 524288,
		Bit20 = 1048576,
		Bit21 = 2097152,
		Bit22 = 4194304,
		Bit23 = 8388608,
		Bit25 = 33554432,
		Bit26 = 67108864
	}
	/// <summary>
	/// Values 2 and 7 to 14 have no member; Code15 equals StatusCodeLimits.MaxCode.
	/// </summary>
	internal enum StatusCode
	{
		Code0 = 0,
		Code1 = 1,
		Code3 = 3,
		Code4 = 4,
		Code5 = 5,
		Code6 = 6,
		Code15 = 15
	}
	internal static class StatusCodeLimits
	{
		internal const int MaxCode = 15;
		/// <summary>
		/// One more than MaxCode, so an array of this length indexed by a StatusCode cast to int
		/// covers every value from 0 to 15.
		/// </summary>
		internal const int CodeCount = 16;
	}
	internal static class SignatureFormats
	{
		/// <summary>
		/// Typed as SignatureFormat so it can be used wherever that enum is expected.
		/// </summary>
		public const Rebex.Security.Cryptography.SignatureFormat ExtraFormat = (Rebex.Security.Cryptography.SignatureFormat)3;
	}
	/// <summary>
	/// Length and GetByte use long positions, but ToArray returns a single byte array, whose length
	/// is limited to the int range.
	/// </summary>
	internal interface IByteSequence
	{
		byte[] ToArray();
		void WriteTo(System.IO.Stream output);
		byte GetByte(long index);
		long Length
		{
			get;
		}
	}
	internal enum ReadPhase
	{
		Initial = 0,
		Active = 1,
		Finished = 2
	}
	internal enum CompletionKind: int
	{
		None = 0,
		Partial = 1,
		Complete = 2
	}
	internal enum Level
	{
		None = 0,
		Low = 1,
		Medium = 2,
		High = 3,
		Highest = 4
	}
	internal enum FlagKind: byte
	{
		None = 0,
		First = 1,
		Second = 2
	}
	internal interface IKeyDeriverFactory
	{
		Rebex.Security.Cryptography.KeyMaterialDeriver CreateDeriver(byte[] secret);
	}
	/// <summary>
	/// Length and Position are int, so a reader addresses at most int.MaxValue bytes; Position has
	/// a setter, so a caller can move back as well as forward.
	/// </summary>
	internal interface IBinaryReader: System.IDisposable
	{
		int Length
		{
			get;
		}
		int Position
		{
			get;
			set;
		}
		void Skip(int count);
		byte ReadByte();
		void Read(byte[] buffer, int offset, int count);
		byte[] ReadBytes(int count);
		afsog<byte> ReadBuffer(int count);
		byte[] ReadRemaining();
		bool ReadBoolean();
		long ReadInt64();
		ulong ReadUInt64();
		int ReadInt32();
		uint ReadUInt32();
		short ReadInt16();
		ushort ReadUInt16();
		byte[] ReadBlob();
		string ReadString();
		string ReadUtf8String();
		string[] ReadNameList();
		byte[] ReadMpint();
		string ReadAsciiString();
		afsog<byte> ReadBlobBuffer();
		afsog<byte> ReadMpintBuffer();
		afsog<byte> ReadBlobInto(afsog<byte> buffer);
	}
	/// <summary>
	/// Receive and Send return a count, which can be lower than the count requested.
	/// </summary>
	internal interface ITransportSocket
	{
		int Timeout
		{
			get;
			set;
		}
		bool Poll(int timeout);
		int Receive(byte[] buffer, int offset, int count);
		int Send(byte[] buffer, int offset, int count);
		void Close();
	}
	internal enum PreferenceMode
	{
		Default = 0,
		First = 1,
		Second = 2
	}
	internal enum SelectionMode
	{
		Default = 0,
		First = 1,
		Second = 2
	}
	internal interface IByteProvider
	{
		byte[] GetBytes();
	}
	/// <summary>
	/// GenerateKeyPair hands back both halves through out parameters; DeriveSecret combines this
	/// side's key with the other side's public key bytes.
	/// </summary>
	internal interface IKeyAgreement
	{
		byte[] DeriveSecret(byte[] otherPublicKey);
		void GenerateKeyPair(out byte[] publicKey, out byte[] privateKey);
	}
	[System.Flags]
	internal enum AccessFlags
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 16,
		Bit5 = 32,
		Bit6 = 64,
		/// <summary>
		/// Bits 0 to 3, 5 and 6: 1 + 2 + 4 + 8 + 32 + 64 = 111, so Bit4 (16) is left out of the
		/// default.
		/// </summary>
		Default = 111
	}
	internal interface IByteTransform
	{
		byte[] Transform(byte[] data);
	}
	[System.Flags]
	internal enum OptionFlags
	{
		None = 0,
		Option1 = 1,
		Option2 = 2,
		Option3 = 4,
		Option4 = 8
	}
	[System.Flags]
	internal enum ModeFlags
	{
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
		Bit15 = 32768,
		/// <summary>
		/// The composite members are unions of the single bits above, e.g. 33 = Bit0 (1) + Bit5
		/// (32); a HasFlag test on a composite needs every bit it contains.
		/// </summary>
		Bits0And5 = 33,
		Bits0And6 = 65,
		Bits0And5And6 = 97,
		Bits0And6And7 = 193,
		/// <summary>
		/// 4 + 8 + 16 + 1024 = 1052, i.e. Bit2, Bit3, Bit4 and Bit10.
		/// </summary>
		Bits2To4And10 = 1052
	}
	internal enum HandlingMode
	{
		Default = 0,
		First = 1,
		Second = 2
	}
	internal enum ProcessingMode : int
	{
		Default = 0,
		First = 1,
		Second = 2
	}
	internal enum OrderingMode : int
	{
		Default = 0,
		First = 1,
		Second = 2
	}
	internal enum ScopeMode : int
	{
		Default = 0,
		First = 1,
		Second = 2
	}
	internal enum ResultMode : int
	{
		Default = 0,
		First = 1,
		Second = 2
	}
	internal enum SideKind : int
	{
		First = 0,
		Second = 1
	}
	internal enum StepKind : int
	{
		Step1 = 1,
		Step2 = 2,
		Step3 = 3,
		Step4 = 4,
		Step5 = 5
	}
	internal enum FrameKind : int
	{
		Kind1 = 1,
		Kind2 = 2,
		Kind3 = 3
	}
	/// <summary>
	/// Numerically equal to System.IO.SeekOrigin (Begin 0, Current 1, End 2), so a cast between the
	/// two keeps the meaning.
	/// </summary>
	internal enum SeekMode : int
	{
		Begin = 0,
		Current = 1,
		End = 2
	}
	internal enum MessageKind : int
	{
		Value1 = 1,
		Value2 = 2,
		Value3 = 3,
		Value4 = 4,
		Value5 = 5,
		Value6 = 6,
		Value7 = 7,
		Value8 = 8,
		Value9 = 9,
		Value10 = 10,
		Value11 = 11,
		Value12 = 12,
		Value13 = 13,
		Value14 = 14,
		Value15 = 15,
		Value16 = 16,
		Value17 = 17,
		Value18 = 18,
		Value19 = 19,
		Value20 = 20
	}
	internal enum CommandKind : int
	{
		Value1 = 1,
		Value2 = 2,
		Value3 = 3,
		Value4 = 4,
		Value5 = 5,
		Value6 = 6,
		Value7 = 7,
		Value8 = 8,
		Value9 = 9,
		Value10 = 10,
		Value11 = 11,
		Value12 = 12,
		Value13 = 13,
		Value14 = 14,
		Value15 = 15,
		Value16 = 16,
		Value17 = 17,
		Value18 = 18,
		Value19 = 19,
		Value20 = 20,
		Value21 = 21,
		Value22 = 22,
		Value23 = 23,
		Value24 = 24,
		Value25 = 25,
		Value26 = 26,
		Value27 = 27
	}
	/// <summary>
	/// Positive values are ASN.1 universal tag numbers, e.g. Sequence 16 and Set 17.
	/// </summary>
	internal enum Asn1Tag : int
	{
		/// <summary>
		/// Negative values lie outside the universal tag range, so they cannot collide with a real
		/// tag read from encoded data.
		/// </summary>
		Internal4 = -4,
		Internal3 = -3,
		Internal2 = -2,
		Internal1 = -1,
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
		TeletexString = 20,
		IA5String = 22,
		UtcTime = 23,
		GeneralizedTime = 24,
		GraphicString = 25,
		VisibleString = 26,
		GeneralString = 27,
		UniversalString = 28,
		BmpString = 30,
		/// <summary>
		/// Listed last but valued 12; member order in the source does not affect any value.
		/// </summary>
		Utf8String = 12
	}
	internal interface IIndexedList<T>
	{
		T this[int index]
		{
			get;
		}
		int Count
		{
			get;
		}
	}
	/// <summary>
	/// Reinterprets the storage of a struct buffer as a run of TElement values without copying.
	/// </summary>
	internal sealed class InlineBufferHelper
	{
		/// <summary>
		/// Reads through the in parameter by taking its address, and returns a span of length
		/// elements starting at the struct's first byte. MemoryMarshal.CreateReadOnlySpan does not
		/// check length, so the caller must keep length times the element size within the struct's
		/// size, and must not use the span after the buffer's storage goes out of scope.
		/// </summary>
		internal static System.ReadOnlySpan<TElement> AsReadOnlySpan<TBuffer, TElement>(in TBuffer buffer, int length)
		{
			return MemoryMarshal.CreateReadOnlySpan(ref System.Runtime.CompilerServices.Unsafe.As<TBuffer, TElement>(ref System.Runtime.CompilerServices.Unsafe.AsRef(in buffer)), length);
		}

		/// <summary>
		/// Returns a reference to element index counted from the start of buffer, with no range
		/// check; for a struct holding four ints, index 3 addresses the last int and writes through
		/// the returned reference change the struct in place.
		/// </summary>
		internal static ref TElement ElementAt<TBuffer, TElement>(ref TBuffer buffer, int index)
		{
			return ref System.Runtime.CompilerServices.Unsafe.Add(ref System.Runtime.CompilerServices.Unsafe.As<TBuffer, TElement>(ref buffer), index);
		}
	}
	/// <summary>
	/// Same signature as SegmentCallback, but distinct delegate types cannot be assigned to each
	/// other without wrapping one in the other.
	/// </summary>
	internal delegate System.Threading.Tasks.Task<int> SegmentHandler<T>(System.ArraySegment<T> segment);
	internal interface ISegmentProcessor<T>
	{
		System.Threading.Tasks.Task ProcessAsync(System.Func<System.ArraySegment<T>, object, System.Threading.Tasks.Task> callback, object state);
	}
	internal delegate System.Threading.Tasks.Task<int> SegmentCallback<T>(System.ArraySegment<T> segment);
	internal interface IAsn1Writer
	{
		void WriteTag(Asn1Tag tag, bool constructed, int length);
		/// <summary>
		/// BeginNested returns a writer for the nested element, and End finishes the element it
		/// belongs to.
		/// </summary>
		IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int length);
		void WriteBytes(byte[] buffer, int offset, int count);
		void End();
		void WriteElement(srzco element);
	}
	internal enum StageKind
	{
		Stage0 = 0,
		Stage1 = 1,
		Stage2 = 2,
		Stage4 = 4,
		Stage6 = 6,
		Stage7 = 7
	}
	/// <summary>
	/// Members are single bits declared from high to low, plus Bit15 (32768).
	/// </summary>
	[System.Flags]
	internal enum BitFlags
	{
		Bit7 = 128,
		Bit6 = 64,
		Bit5 = 32,
		Bit4 = 16,
		Bit3 = 8,
		Bit2 = 4,
		Bit1 = 2,
		Bit0 = 1,
		Bit15 = 32768
	}
	/// <summary>
	/// The async and sync channel contracts both attach to a scyks session; CloseAsync and Close
	/// take an abort flag.
	/// </summary>
	internal interface IAsyncChannel
	{
		void Attach(scyks session);
		System.Threading.Tasks.Task CloseAsync(bool abort);
	}
	internal interface ISyncChannel
	{
		void Close(bool abort);
		void Attach(scyks session);
	}
	internal interface IAsyncDataChannel: IAsyncChannel
	{
		/// <summary>
		/// Origin comes before offset, the reverse of Stream.Seek(offset, origin).
		/// </summary>
		long Seek(SeekMode origin, long offset);
		System.Threading.Tasks.ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
		System.Threading.Tasks.Task WriteAsync(byte[] buffer, int offset, int count);
		System.Threading.Tasks.Task FlushAsync();
	}
	internal interface ISyncDataChannel: ISyncChannel
	{
		long Position
		{
			get;
		}
		int Read(byte[] buffer, int offset, int count);
		void Write(byte[] buffer, int offset, int count);
		long Seek(SeekMode origin, long offset);
		void Flush();
	}
	internal interface IChannelSource: ISyncChannel
	{
		scyks CreateChannel();
	}
	/// <summary>
	/// Mutating members such as Rename, Delete and SetAttributes return an INode rather than void,
	/// so callers continue with the node they get back.
	/// </summary>
	internal interface INode: System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
	{
		tvbpu FileSystem
		{
			get;
		}
		string Name
		{
			get;
		}
		string DisplayName
		{
			get;
		}
		string FullName
		{
			get;
		}
		vdrqm Path
		{
			get;
		}
		Rebex.IO.FileSystem.NodeType NodeType
		{
			get;
		}
		INode Parent
		{
			get;
		}
		bool IsFile
		{
			get;
		}
		bool IsDirectory
		{
			get;
		}
		bool IsRootDirectory
		{
			get;
		}
		bool Exists
		{
			get;
		}
		long Length
		{
			get;
		}
		Rebex.IO.FileSystem.NodeAttributes Attributes
		{
			get;
		}
		Rebex.IO.FileSystem.NodeTimeInfo TimeInfo
		{
			get;
		}
		bool IsReadOnly
		{
			get;
		}
		object Tag
		{
			get;
			set;
		}
		ntmli Context
		{
			get;
		}
		System.Collections.Generic.IEnumerable<INode> GetChildren();
		System.Collections.Generic.IEnumerable<INode> GetChildren(Rebex.IO.FileSystem.NodeType nodeType);
		Rebex.IO.FileSystem.NodeContent GetContent(Rebex.IO.FileSystem.NodeContentParameters parameters);
		INode Refresh();
		INode Delete();
		INode Rename(string newName);
		INode CopyTo(INode target);
		INode MoveTo(INode target);
		INode SetContent(Rebex.IO.FileSystem.NodeContent content);
		INode SetAttributes(Rebex.IO.FileSystem.NodeAttributes attributes);
		INode SetTimeInfo(Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
		bool IsAccessible();
		INode Reparent(IDirectoryNode newParent);
		bool Matches(System.Func<INode, bool> predicate);
	}
	/// <summary>
	/// Mutable struct with public fields; copying it copies the array references, so copies share
	/// the same byte arrays.
	/// </summary>
	internal struct KeyRecord
	{
		public string Algorithm;
		public byte[] FirstPart;
		public byte[] SecondPart;
		public byte[] ThirdPart;
	}
	internal struct NamedFlag
	{
		public string Name;
		public bool IsSet;
	}
	/// <summary>
	/// Keeps one TState value and passes it to actions run through the gate object. Every read and
	/// write of the value takes lock(gate), so the value is always stored and read under the same
	/// lock.
	/// </summary>
	internal class AsyncStateGuard<TState> : System.IDisposable
	{
		public delegate void StateSetter(TState state);
		/// <summary>
		/// Serves both as the object the actions are handed to and as the monitor for lock; Dispose
		/// disposes it.
		/// </summary>
		private readonly itwsl gate = new itwsl();
		private TState state;
		/// <summary>
		/// The initial value is stored through SetState, so even the first write happens under the
		/// lock.
		/// </summary>
		public AsyncStateGuard(TState initialState)
		{
			SetState(initialState);
		}
		/// <summary>
		/// Returns the value under the lock; by the time the caller uses it, an action's setter may
		/// already have replaced it.
		/// </summary>
		public TState State
		{
			get
			{
				lock (gate)
				{
					return state;
				}
			}
		}
		public void Dispose()
		{
			gate.Dispose();
		}
		/// <summary>
		/// The state is read inside the lambda, so the action gets the value held when the gate
		/// runs the lambda, not the value at the time RunAsync was called. The action also receives
		/// SetState, which it may call to store a new value.
		/// </summary>
		public System.Threading.Tasks.Task RunAsync(System.Func<TState, AsyncStateGuard<TState>.StateSetter, System.Threading.Tasks.Task> action)
		{
			return gate.dlgzw(() =>
			{
				TState current;
				lock (gate)
				{
					current = state;
				}
				// current is a snapshot; a SetState call made afterwards does not change it.
				return action(current, SetState);
			}, null);
		}
		/// <summary>
		/// Same snapshot-and-setter pattern as RunAsync, but forwards the action's Task&lt;T&gt; so
		/// the caller receives its result.
		/// </summary>
		public System.Threading.Tasks.Task<T> RunWithResultAsync<T>(System.Func<TState, AsyncStateGuard<TState>.StateSetter, System.Threading.Tasks.Task<T>> action)
		{
			return gate.zqliu<T>(() =>
			{
				TState current;
				lock (gate)
				{
					current = state;
				}
				return action(current, SetState);
			}, null);
		}
		/// <summary>
		/// Also handed to actions as the StateSetter delegate.
		/// </summary>
		private void SetState(TState newState)
		{
			lock (gate)
			{
				state = newState;
			}
		}
	}
	internal delegate TOutput Transformer<TInput, TOutput>(TInput input);
	internal interface IAsyncQueue<T> : System.IDisposable
	{
		void Add(T item);
		System.Threading.Tasks.Task AddAsync(T item);
		/// <summary>
		/// Takes a CancellationToken, which only TakeAsync accepts among these members.
		/// </summary>
		System.Threading.Tasks.Task<T> TakeAsync(System.Threading.CancellationToken cancellationToken);
		T[] ToArray();
	}
	/// <summary>
	/// Two parallel rent/return pairs: one for uqnkz&lt;T&gt; wrappers and one for plain arrays,
	/// each sized by a minimum length.
	/// </summary>
	internal interface IBufferPool<T>
	{
		uqnkz<T> Rent(int minimumLength);
		void Return(uqnkz<T> buffer);
		T[] RentArray(int minimumLength);
		void ReturnArray(T[] array);
	}
	internal interface ILinkNode : INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
	{
		INode Target
		{
			get;
		}
		/// <summary>
		/// Target is a property and ResolveTarget a method, so the contract allows the target to be
		/// resolved on demand separately from the stored link.
		/// </summary>
		INode ResolveTarget();
		rrelb GetLinkInfo();
		rrelb GetTargetInfo();
	}
	internal interface IDirectoryNode : INode, System.Collections.Generic.IEnumerable<INode>, System.Collections.IEnumerable
	{
		System.Collections.Generic.IEnumerable<IDirectoryNode> GetDirectories();
		System.Collections.Generic.IEnumerable<ytnjs> GetFiles();
		INode Add(INode node);
		tvbpu GetOwnerFileSystem();
	}
	internal interface INodeResolver
	{
		System.Collections.Generic.IEnumerable<INode> GetNodes(System.Collections.Generic.IEnumerable<vdrqm> paths);
		System.Collections.Generic.IEnumerable<TNode> GetNodes<TNode>(System.Collections.Generic.IEnumerable<vdrqm> paths) where TNode: class, INode;
		INode GetNode(vdrqm path);
		/// <summary>
		/// Generic overloads constrain TNode to a class implementing INode, so a caller can ask for
		/// a directory or link type directly.
		/// </summary>
		TNode GetNode<TNode>(vdrqm path) where TNode: class, INode;
		bool Exists(vdrqm path);
		bool IsKnown(INode node);
		IDirectoryNode GetRoot();
	}
	internal interface INodeFactory
	{
		ILinkNode CreateLinkNode(string name, IDirectoryNode parent, ntmli context);
		ytnjs CreateFileNode(string name, IDirectoryNode parent, ntmli context);
		IDirectoryNode CreateDirectoryNode(string name, IDirectoryNode parent, ntmli context);
	}
	internal interface IPropertyAccessor
	{
		T GetValue<T>(object target, string name);
		void SetValue<T>(object target, string name, T value);
	}
	internal interface INodePropertyAccessor : IPropertyAccessor
	{
		INode SetNodeValue<T>(INode node, string name, T value);
	}
	internal interface IFeatureState
	{
		bool IsEnabled
		{
			get;
		}
	}
	internal interface IEventReceiver
	{
		void OnEvent(esonr eventData);
	}
	internal struct Quad
	{
		public int First;
		public int Second;
		public int Third;
		public int Fourth;
	}
	/// <summary>
	/// EncryptBlock and DecryptBlock each handle a single block of BlockSize bytes, read from input
	/// at inputOffset and written to output at outputOffset.
	/// </summary>
	internal interface IBlockCipherCore
	{
		int BlockSize
		{
			get;
		}
		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}
	/// <summary>
	/// Member names and shapes match System.Security.Cryptography.SymmetricAlgorithm, including the
	/// parameterless CreateEncryptor and CreateDecryptor that use the Key and IV properties.
	/// </summary>
	internal interface ISymmetricAlgorithm
	{
		byte[] Key
		{
			get;
			set;
		}
		byte[] IV
		{
			get;
			set;
		}
		int KeySize
		{
			get;
			set;
		}
		System.Security.Cryptography.KeySizes[] LegalKeySizes
		{
			get;
		}
		System.Security.Cryptography.ICryptoTransform CreateEncryptor();
		System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
		System.Security.Cryptography.ICryptoTransform CreateDecryptor();
		System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
		void GenerateKey();
		void GenerateIV();
	}
	internal interface IFrameProcessor
	{
		FrameKind Kind
		{
			get;
		}
		void Process(byte[] buffer, int offset, int count, vvrry context);
		int Read(byte[] buffer, int offset, int count);
		int GetAvailable();
	}
	internal static class AeadConstants
	{
		/// <summary>
		/// Tag lengths range from 8 to 16 bytes; TagSize equals MaxTagSize.
		/// </summary>
		public const int MinTagSize = 8;
		public const int MaxTagSize = 16;
		/// <summary>
		/// 12 bytes, i.e. a 96-bit nonce.
		/// </summary>
		public const int NonceSize = 12;
		public const int TagSize = 16;
		public const string TagCheckFailedMessage = "Authentication tag check failed.";
	}
	internal interface IChannelBindingProvider
	{
		Rebex.Security.Authentication.ChannelBinding GetBinding(sxxsc kind);
		bool HasBinding(sxxsc kind);
		Rebex.Security.Authentication.ChannelBinding GetChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
		bool HasChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
	}
	internal interface ISender : lpaho, System.IDisposable, System.IAsyncDisposable
	{
		System.Threading.Tasks.Task<int> SendAsync(System.ArraySegment<byte> data);
		System.Threading.Tasks.Task ShutdownAsync();
	}
	internal interface IReceiver : lpaho, System.IDisposable, System.IAsyncDisposable
	{
		System.Threading.Tasks.Task<int> ReceiveAsync(System.ArraySegment<byte> data);
	}
	/// <summary>
	/// Initialize takes a key and Reset an IV; Transform returns an int and writes to output at
	/// outputOffset.
	/// </summary>
	internal interface IBlockTransform : System.IDisposable
	{
		int InputBlockSize
		{
			get;
		}
		void Initialize(byte[] key);
		void Reset(byte[] iv);
		int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	}
	internal interface IAuthenticatedTransform : IBlockTransform, System.IDisposable
	{
		/// <summary>
		/// Associated data is passed as a byte range of the same shape as Transform's input.
		/// </summary>
		void AddAssociatedData(byte[] buffer, int offset, int count);
	}
	/// <summary>
	/// Lower-case curve names; NistP256 and Secp256R1 are kept as separate strings, so the same
	/// curve can appear under either name.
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
	internal static class SshAlgorithmNames
	{
		public const string EcdsaPrefix = "ecdsa-";
		/// <summary>
		/// Built as EcdsaPrefix + Sha2 + Separator + curve name: "ecdsa-" + "sha2" + "-" +
		/// "nistp256" gives "ecdsa-sha2-nistp256"; the ECDH names follow the same pattern with
		/// EcdhPrefix.
		/// </summary>
		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
		public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
		public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
		public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
		public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";
		/// <summary>
		/// Uses the dotted OID in place of the curve name; the OID part equals Oids.Secp256K1.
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
		public const string MlKem = "mlkem";
		public const string MlKem512 = "mlkem512";
		public const string MlKem768 = "mlkem768";
		public const string MlKem1024 = "mlkem1024";
		public const string MlDsa = "mldsa";
		public const string MlDsa44 = "mldsa44";
		public const string MlDsa65 = "mldsa65";
		public const string MlDsa87 = "mldsa87";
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
	/// Dotted-decimal object identifier strings, compared as plain text.
	/// </summary>
	internal static class Oids
	{
		public const string DesEde3Cbc = "1.2.840.113549.3.7";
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
		public const string PrivateArcOid1 = "1.3.6.1.4.1.51682.42.1";
		public const string PrivateArcOid2 = "1.3.6.1.4.1.51682.84.1";
		public const string PrivateArcOid3 = "1.3.6.1.4.1.51682.84.2";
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
		public const string LegacyEd25519 = "1.3.6.1.4.1.11591.15.1";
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
		public const string Arc25258Oid1 = "1.3.6.1.4.1.25258.3.3";
		public const string Arc25258Oid2 = "1.3.6.1.4.1.25258.3.2.5";
		public const string Arc25258Oid3 = "1.3.6.1.4.1.25258.3.102";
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
		public const string PkixAlgorithm39 = "1.3.6.1.5.5.7.6.39";
		public const string PkixAlgorithm49 = "1.3.6.1.5.5.7.6.49";
		public const string NistP256 = "1.2.840.10045.3.1.7";
		public const string NistP384 = "1.3.132.0.34";
		public const string NistP521 = "1.3.132.0.35";
		public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";
		public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";
		public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";
		public const string Secp256K1 = "1.3.132.0.10";
		/// <summary>
		/// Secp256R1, Secp384R1 and Secp521R1 hold the same strings as NistP256, NistP384 and
		/// NistP521, so a switch using both constants of a pair as case labels does not compile.
		/// </summary>
		public const string Secp256R1 = "1.2.840.10045.3.1.7";
		public const string Secp384R1 = "1.3.132.0.34";
		public const string Secp521R1 = "1.3.132.0.35";
		public const string Mgf1 = "1.2.840.113549.1.1.8";
		public const string PSpecified = "1.2.840.113549.1.1.9";
		public const string ContentType = "1.2.840.113549.1.9.3";
		public const string TstInfo = "1.2.840.113549.1.9.16.1.4";
		public const string PbeWithMd5AndDesCbc = "1.2.840.113549.1.5.3";
		public const string PbeWithMd5AndRc2Cbc = "1.2.840.113549.1.5.6";
		public const string PbeWithSha1AndDesCbc = "1.2.840.113549.1.5.10";
		public const string PbeWithSha1AndRc2Cbc = "1.2.840.113549.1.5.11";
		public const string PbeWithSha1And128BitRc4 = "1.2.840.113549.1.12.1.1";
		public const string PbeWithSha1And40BitRc4 = "1.2.840.113549.1.12.1.2";
		public const string PbeWithSha1And128BitRc2Cbc = "1.2.840.113549.1.12.1.5";
		public const string PbeWithSha1And40BitRc2Cbc = "1.2.840.113549.1.12.1.6";
		public const string PbeWithSha1And3KeyTripleDesCbc = "1.2.840.113549.1.12.1.3";
		public const string PbeWithSha1And2KeyTripleDesCbc = "1.2.840.113549.1.12.1.4";
		public const string ExtendedKeyUsage = "2.5.29.37";
	}
