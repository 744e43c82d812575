/*
 * Declares internal contracts and small value types with no implementations: a file-system
 * provider that handles nodes or paths, readers for streams and packets, transport and socket
 * channels, cryptographic key, signature and transform interfaces, buffer pooling, and helpers for
 * completing tasks. Most file-system operations return a rysdi value. Members of the enums without
 * explicit numbers take values in declaration order, starting at zero.
 */
namespace jmfbx {
	using System;
	/// <summary>
	/// None is 0, Partial 1 and Complete 2, so default(OperationState) is None.
	/// </summary>
	internal enum OperationState : int { None, Partial, Complete }
	internal interface INodeCreator : aojet {
		/// <summary>
		/// The generic argument is passed through with the parent and the name, so callers can hand
		/// over creation data of any type without boxing it.
		/// </summary>
		rysdi CreateNode<T>(rysdi parent, string name, T argument);
	}
	/// <summary>
	/// Each operation takes either a rysdi node or a pgoth path. MoveTo has all four node and path
	/// combinations, but CopyTo has no overload that takes two paths.
	/// </summary>
	internal interface IFileSystemProvider : aojet, nhoqc, IDisposable, fyseg {
		string Name { get; }
		udvjv Capabilities { get; }
		object Tag { get; set; }
		rysdi CreateDirectory(rysdi parent, rysdi child);
		rysdi CreateDirectory(pgoth parentPath, rysdi child);
		rysdi Rename(rysdi node, string newName);
		rysdi Rename(pgoth path, string newName);
		rysdi CopyTo(rysdi source, rysdi target);
		rysdi CopyTo(rysdi source, pgoth targetPath);
		rysdi CopyTo(pgoth sourcePath, rysdi target);
		rysdi MoveTo(rysdi source, rysdi target);
		rysdi MoveTo(pgoth sourcePath, pgoth targetPath);
		rysdi MoveTo(pgoth sourcePath, rysdi target);
		rysdi MoveTo(rysdi source, pgoth targetPath);
		rysdi Delete(rysdi node);
		rysdi Delete(pgoth path);
		Rebex.IO.FileSystem.NodeContent GetContent(pgoth path, Rebex.IO.FileSystem.NodeContentParameters parameters);
		Rebex.IO.FileSystem.NodeContent GetContent(rysdi node, Rebex.IO.FileSystem.NodeContentParameters parameters);
		rysdi SaveContent(pgoth path, Rebex.IO.FileSystem.NodeContent content);
		rysdi SaveContent(rysdi node, Rebex.IO.FileSystem.NodeContent content);
		rysdi SetAttributes(rysdi node, Rebex.IO.FileSystem.NodeAttributes attributes);
		rysdi SetAttributes(pgoth path, Rebex.IO.FileSystem.NodeAttributes attributes);
		long GetLength(rysdi node);
		long GetLength(pgoth path);
		Rebex.IO.FileSystem.NodeAttributes GetAttributes(rysdi node);
		Rebex.IO.FileSystem.NodeAttributes GetAttributes(pgoth path);
		Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(rysdi node);
		Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(pgoth path);
		rysdi SetTimeInfo(rysdi node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
		rysdi SetTimeInfo(pgoth path, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
		/// <summary>
		/// Optional parameter defaults are compiled into each call site, so changing NodeType.All
		/// here needs callers to be recompiled. TNode must be a reference type that implements
		/// rysdi.
		/// </summary>
		System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(rysdi parent, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.All) where TNode : class, rysdi;
		System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(pgoth parentPath, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.All) where TNode : class, rysdi;
		pgoth GetPath(rysdi node);
	}
	internal interface IDataStream : lupbz {
		long Length { get; }
		int Read(byte[] buffer, int offset, int count);
		void Write(byte[] buffer, int offset, int count);
		/// <summary>
		/// The origin comes before the offset, the reverse of System.IO.Stream.Seek, so arguments
		/// must not be carried over in Stream order.
		/// </summary>
		long Seek(pubzh origin, long offset);
		void Flush();
	}
	/// <summary>
	/// Values are set explicitly so that an integer Win32 error code can be cast straight to this
	/// enum. Gaps between values are expected, and reordering the members changes nothing.
	/// </summary>
	internal enum Win32Error : int { FileNotFound = 2, PathNotFound = 3, AccessDenied = 5, InvalidHandle = 6, NoMoreFiles = 18, SeekError = 25, WriteFault = 29, ReadFault = 30, SharingViolation = 32, HandleDiskFull = 39, FileExists = 80, InvalidParameter = 87, OpenFailed = 110, DiskFull = 112, InvalidName = 123, DirectoryNotEmpty = 145, AlreadyExists =
		183, FileNameExceedsRange = 206, InvalidDirectoryName = 267 }
	internal interface ISignatureProvider {
		bool IsSupported(gbvig hashAlgorithm);
		byte[] SignHash(byte[] hash, gbvig hashAlgorithm);
		bool VerifyHash(byte[] hash, byte[] signature, gbvig hashAlgorithm);
	}
	/// <summary>
	/// Mirrors the TaskCompletionSource API, but the source is passed on each call instead of being
	/// held. The Try variants return false instead of throwing when the task is already complete.
	/// </summary>
	internal interface ITaskCompletionHandler<T0> {
		bool TrySetResult(T0 result, global::System.Threading.Tasks.TaskCompletionSource<T0> source);
		void SetResult(T0 result, global::System.Threading.Tasks.TaskCompletionSource<T0> source);
		bool TrySetExceptions(global::System.Collections.Generic.IEnumerable<global::System.Exception> exceptions, global::System.Threading.Tasks.TaskCompletionSource<T0> source);
		bool TrySetException(global::System.Exception exception, global::System.Threading.Tasks.TaskCompletionSource<T0> source);
		void SetExceptions(global::System.Collections.Generic.IEnumerable<global::System.Exception> exceptions, global::System.Threading.Tasks.TaskCompletionSource<T0> source);
		void SetException(global::System.Exception exception, global::System.Threading.Tasks.TaskCompletionSource<T0> source);
		bool TrySetCanceled(global::System.Threading.Tasks.TaskCompletionSource<T0> source);
		void SetCanceled(global::System.Threading.Tasks.TaskCompletionSource<T0> source);
	}
	internal interface IAsyncReceiver : zziun, IDisposable, IAsyncDisposable {
		global::System.Threading.Tasks.Task<int> ReceiveAsync(global::System.ArraySegment<byte> data);
	}
	internal interface IAlgorithmTransform {
		Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm { get; }
		byte[] Transform(byte[] data);
	}
	internal interface IPrivateKeyConverter {
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo ToPrivateKeyInfo(jefvk source, string password);
		gygan FromPrivateKeyInfo(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey, string password);
	}
	/// <summary>
	/// Length is read-only and Position can be set, so a caller can rewind or jump within the
	/// packet. The ueuia&lt;byte&gt; variants return segments instead of newly allocated arrays.
	/// </summary>
	internal interface IPacketReader : global::System.IDisposable {
		int Length { get; }
		int Position { get; set; }
		void Skip(int count);
		byte ReadByte();
		void Read(byte[] buffer, int offset, int count);
		byte[] ReadBytes(int count);
		ueuia<byte> ReadSegment(int count);
		byte[] ReadRemaining();
		bool ReadBoolean();
		long ReadInt64();
		ulong ReadUInt64();
		int ReadInt32();
		uint ReadUInt32();
		short ReadInt16();
		ushort ReadUInt16();
		byte[] ReadBinary();
		string ReadString();
		string ReadAsciiString();
		string[] ReadNameList();
		byte[] ReadMultiPrecisionInteger();
		string ReadUtf8String();
		ueuia<byte> ReadBinarySegment();
		ueuia<byte> ReadMultiPrecisionIntegerSegment();
		ueuia<byte> ReadBinaryInto(ueuia<byte> buffer);
	}
	internal interface ITransportChannel {
		ieilf State { get; }
		void Send(byte[] buffer, int offset, int count, qpxbo flags);
		int Receive(byte[] buffer, int offset, int count);
		int GetAvailable();
	}
	internal interface IPublicKeyCodec {
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo Decode(byte[] data);
		byte[] Encode(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
	}
	/// <summary>
	/// Each option is a distinct bit and can be combined with OR; for example, Option1 | Option3
	/// gives 5.
	/// </summary>
	[Flags]
	internal enum OptionFlags : int { None = 0, Option1 = 1, Option2 = 2, Option3 = 4, Option4 = 8 }
	internal
	interface IContextHolder {
		kqhys Context { get; }
	}
	internal interface IDirectoryNode : rysdi, System.Collections.Generic.IEnumerable<rysdi>, System.Collections.IEnumerable {
		rysdi Parent { get; }
		rysdi Refresh();
		adlaa GetFiles();
		adlaa GetDirectories();
	}
	internal static class Thresholds {
		/// <summary>
		/// The two limits differ by exactly one.
		/// </summary>
		internal const int Lower = 15;
		internal const int Upper = 16;
	}
	internal
	enum Direction : int { None, Inbound, Outbound }
	internal interface IByteSource {
		byte[] ToArray();
	}
	[Flags]
	internal enum AccessMode : int { Read = 1, Write = 2, ReadWrite = 3 }
	internal
	interface IKeyFactory {
		IKeyInfo GenerateKey();
		IKeyInfo ImportPrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);
		IKeyInfo ImportPublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
	}
	/// <summary>
	/// Numbering starts at 1, so an uninitialized EndpointRole (0) matches neither role.
	/// </summary>
	internal enum EndpointRole : int { Client = 1, Server = 2 }
	internal enum ProcessingMode : int { Default, Buffered, Direct }
	/// <summary>
	/// Rent goes with Return for ebfsh&lt;T0&gt; buffers, and RentArray goes with ReturnArray for
	/// plain arrays.
	/// </summary>
	internal interface IBufferPool<T0> {
		ebfsh<T0> Rent(int size);
		void Return(ebfsh<T0> buffer);
		T0[] RentArray(int size);
		void ReturnArray(T0[] array);
	}
	internal delegate int SegmentHandler<T0>(System.ArraySegment<T0> segment);
	/// <summary>
	/// Values run from 1 to 5, so 0 is not a valid kind.
	/// </summary>
	internal enum ItemKind : int { First = 1, Second, Third, Fourth, Fifth }
	internal interface ISocketChannel {
		int Timeout { get; set; }
		/// <summary>
		/// Poll takes its wait in microseconds, while Timeout is a separate int property whose unit
		/// is not stated here.
		/// </summary>
		bool Poll(int microseconds);
		int Receive(byte[] buffer, int offset, int count);
		int Send(byte[] buffer, int offset, int count);
		void Close();
	}
	/// <summary>
	/// Initial is 0, Started 1, Finished 2 and Failed 3.
	/// </summary>
	internal enum Stage : int { Initial, Started, Finished, Failed }
	internal interface IByteTransform {
		byte[] Transform(byte[] data);
	}
	internal
	struct KeyMaterial {
		public string AlgorithmName;
		public byte[] Key;
		public byte[] InitializationVector;
		public byte[] Salt;
	}
	internal
	interface IKeyInfo {
		string AlgorithmName { get; }
		/// <summary>
		/// Holds both a string name and a typed algorithm id.
		/// </summary>
		Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm { get; }
		int KeySize { get; }
	}
	/// <summary>
	/// Values rise from 0 (None) to 4 (Maximum) in declaration order, so comparing the numbers
	/// orders the levels.
	/// </summary>
	internal enum Level : int { None, Low, Medium, High, Maximum }
}
