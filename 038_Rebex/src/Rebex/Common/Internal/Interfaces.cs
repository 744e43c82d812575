/*
 * Declares internal contracts for buffer pools, cipher and AEAD factories, key formatters and
 * containers, file-system and file-handle access, packet reading, logging and a node tree. Many of
 * them come in mirrored pairs: synchronous and asynchronous item handlers, send and receive
 * channels, Decode and Encode formatters, and AEAD encryptors and decryptors. INodeTree combines
 * four smaller interfaces, and most of its operations accept either an INode or a NodeRef.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;

namespace Rebex.Common.Internal
{
	internal interface IPropertyBag
	{
		object GetValue(string name);
		void SetValue(string name, object value);
	}

	/// <summary>
	/// There are two parallel rent/return pairs. Rent and Return deal in PooledBuffer&lt;T&gt;
	/// wrappers, while RentArray and ReturnArray deal in bare arrays, so an item goes back through
	/// the method that matches the one used to rent it.
	/// </summary>
	internal interface IBufferPool<T>
	{
		PooledBuffer<T> Rent(int size);
		void Return(PooledBuffer<T> buffer);
		T[] RentArray(int size);
		void ReturnArray(T[] array);
	}

	/// <summary>
	/// Initialize and CreateChild take the same key, direction and size arguments, but CreateChild
	/// returns a separate IDataTransform while Initialize returns nothing.
	/// </summary>
	internal interface IDataTransform
	{
		void Initialize(TransformKey key, bool encrypt, int size);
		IDataTransform CreateChild(TransformKey key, bool encrypt, int size);
		void Process(byte[] buffer, int offset, int count);
		void Reset();
		void Attach(TransformOutput output);
	}

	/// <summary>
	/// Each method takes the TaskCompletionSource to complete as an argument, so one completer can
	/// serve many sources. The Try forms return bool, like TaskCompletionSource.TrySetResult, which
	/// returns false on an already completed task where SetResult would throw.
	/// </summary>
	internal interface ITaskCompleter<T>
	{
		bool TrySetResult(T result, TaskCompletionSource<T> source);
		void SetResult(T result, TaskCompletionSource<T> source);
		bool TrySetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T> source);
		bool TrySetException(Exception exception, TaskCompletionSource<T> source);
		void SetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T> source);
		void SetException(Exception exception, TaskCompletionSource<T> source);
		bool TrySetCanceled(TaskCompletionSource<T> source);
		void SetCanceled(TaskCompletionSource<T> source);
	}

	/// <summary>
	/// Supports lets a caller check a ProtectionScope before calling Protect or Unprotect, and both
	/// of those take the same scope argument.
	/// </summary>
	internal interface IKeyProtector
	{
		bool Supports(ProtectionScope scope);
		byte[] Protect(byte[] data, ProtectionScope scope);
		byte[] Unprotect(byte[] data, ProtectionScope scope);
	}

	/// <summary>
	/// Level is readable, so a caller can compare a message's level against it before formatting.
	/// The second Write overload also takes a byte range given as data, offset and count.
	/// </summary>
	internal interface ILogWriter
	{
		LogLevel Level
		{
			get;
		}
		void Write(LogLevel level, string area, string message);
		void Write(LogLevel level, string area, string message, byte[] data, int offset, int count);
	}

	internal interface IFileSystemProvider
	{
		IDirectoryEnumerator EnumerateDirectory(string path, string mask);
		IFileHandle OpenFile(string path, FileOpenMode mode, FileAccessMode access);
		void CreateDirectory(string path);
		void DeleteDirectory(string path);
		void DeleteFile(string path);
		FileItemInfo GetItemInfo(string path);
		void SetItemInfo(string path, FileItemInfo info);
		void Rename(string sourcePath, string targetPath);
		void Copy(string sourcePath, string targetPath);
		DriveSpaceInfo GetSpaceInfo();
	}

	/// <summary>
	/// The arguments run nonce, plaintext, ciphertext, tag, associated data, while
	/// IAeadDecryptor.Decrypt takes ciphertext, tag, plaintext in the middle instead. All are
	/// BufferSegment&lt;byte&gt;, so the compiler will not catch a swapped order.
	/// </summary>
	internal interface IAeadEncryptor : IDisposable
	{
		int Encrypt(BufferSegment<byte> nonce, BufferSegment<byte> plaintext, BufferSegment<byte> ciphertext, BufferSegment<byte> tag, BufferSegment<byte> associatedData);
	}

	/// <summary>
	/// Add and AddAsync both insert, and only TakeAsync accepts a CancellationToken.
	/// </summary>
	internal interface IAsyncQueue<T> : IDisposable
	{
		void Add(T item);
		Task AddAsync(T item);
		Task<T> TakeAsync(CancellationToken cancellationToken);
		T[] ToArray();
	}

	internal interface IFinishableCodec : IDataCodec
	{
		bool IsFinished
		{
			get;
		}
	}

	internal interface IFileSystemOwner
	{
		IFileSystemProvider FileSystem
		{
			get;
		}
	}

	/// <summary>
	/// Each factory takes raw key bytes plus CipherParameters and returns a different cipher shape:
	/// a block transform, a stream cipher, or an AEAD encryptor or decryptor.
	/// </summary>
	internal interface ICipherFactory
	{
		ICipherTransform CreateCipher(byte[] key, CipherParameters parameters);
		IStreamCipher CreateStreamCipher(byte[] key, CipherParameters parameters);
		IAeadEncryptor CreateAeadEncryptor(byte[] key, CipherParameters parameters);
		IAeadDecryptor CreateAeadDecryptor(byte[] key, CipherParameters parameters);
	}

	internal interface IPrivateKeyFormatter
	{
		PrivateKeyInfo Decode(byte[] data);
		byte[] Encode(PrivateKeyInfo key);
	}

	/// <summary>
	/// The generic overloads constrain TNode to a class implementing INode, and CanResolve lets a
	/// caller test a NodeRef before calling Resolve.
	/// </summary>
	internal interface INodeResolver
	{
		IEnumerable<INode> ResolveAll(IEnumerable<NodeRef> references);
		IEnumerable<TNode> ResolveAll<TNode>(IEnumerable<NodeRef> references) where TNode : class, INode;
		INode Resolve(NodeRef reference);
		TNode Resolve<TNode>(NodeRef reference) where TNode : class, INode;
		bool CanResolve(NodeRef reference);
		bool IsAttached(INode node);
		IContainerNode GetRoot();
	}

	internal interface IAnnotationStore
	{
		T GetAnnotation<T>(object target, string key);
		void SetAnnotation<T>(object target, string key, T value);
	}

	/// <summary>
	/// It inherits both IDisposable and IAsyncDisposable, so it can be released with either using
	/// or await using.
	/// </summary>
	internal interface IAsyncSendChannel : IChannel, IDisposable, IAsyncDisposable
	{
		Task<int> SendAsync(ArraySegment<byte> data);
		Task FlushAsync();
	}

	internal interface INodeFactory
	{
		IListNode CreateList(string name, IContainerNode parent, NodeOptions options);
		ILeafNode CreateLeaf(string name, IContainerNode parent, NodeOptions options);
		IContainerNode CreateContainer(string name, IContainerNode parent, NodeOptions options);
	}

	/// <summary>
	/// Seek is synchronous while the I/O calls are asynchronous. ReadAsync returns a
	/// ValueTask&lt;int&gt;, which should be awaited only once and not stored for reuse.
	/// </summary>
	internal interface IAsyncFileHandle : IAsyncItemHandler
	{
		long Seek(SeekMode origin, long offset);
		ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
		Task WriteAsync(byte[] buffer, int offset, int count);
		Task FlushAsync();
	}

	internal interface ISegmentSource<T>
	{
		Task ForEachSegmentAsync(Func<ArraySegment<T>, object, Task> callback, object state);
	}

	/// <summary>
	/// Nearly every operation has both an INode and a NodeRef overload; InsertAfter has all four
	/// pairings and InsertBefore has three. The changing operations return an INode, and
	/// GetReference turns an INode into its NodeRef.
	/// </summary>
	internal interface INodeTree : IAnnotationStore, INodeFactory, IDisposable, INodeResolver
	{
		string Name
		{
			get;
		}
		TreeSettings Settings
		{
			get;
		}
		object Tag
		{
			get;
			set;
		}
		INode AddChild(INode parent, INode child);
		INode AddChild(NodeRef parent, INode child);
		INode Rename(INode node, string name);
		INode Rename(NodeRef node, string name);
		INode InsertBefore(INode target, INode node);
		INode InsertBefore(INode target, NodeRef node);
		INode InsertBefore(NodeRef target, INode node);
		INode InsertAfter(INode target, INode node);
		INode InsertAfter(NodeRef target, NodeRef node);
		INode InsertAfter(NodeRef target, INode node);
		INode InsertAfter(INode target, NodeRef node);
		INode Remove(INode node);
		INode Remove(NodeRef node);
		PropertyValue GetProperty(NodeRef node, PropertyKey key);
		PropertyValue GetProperty(INode node, PropertyKey key);
		INode SetProperty(NodeRef node, PropertyValue value);
		INode SetProperty(INode node, PropertyValue value);
		INode SetTimestamp(INode node, NodeTimestamp timestamp);
		INode SetTimestamp(NodeRef node, NodeTimestamp timestamp);
		long GetLength(INode node);
		long GetLength(NodeRef node);
		NodeTimestamp GetTimestamp(INode node);
		NodeTimestamp GetTimestamp(NodeRef node);
		NodeAttributes GetAttributes(INode node);
		NodeAttributes GetAttributes(NodeRef node);
		INode SetAttributes(INode node, NodeAttributes attributes);
		INode SetAttributes(NodeRef node, NodeAttributes attributes);
		IEnumerable<TNode> GetChildren<TNode>(INode node, NodeKinds kinds = NodeKinds.All) where TNode : class, INode;
		IEnumerable<TNode> GetChildren<TNode>(NodeRef node, NodeKinds kinds = NodeKinds.All) where TNode : class, INode;
		NodeRef GetReference(INode node);
	}

	/// <summary>
	/// SegmentHandler and SegmentCallback have identical signatures but are distinct delegate
	/// types, so one cannot be passed where the other is expected without wrapping it.
	/// </summary>
	internal delegate int SegmentHandler<T>(ArraySegment<T> segment);

	/// <summary>
	/// Write takes a FlushMode with each call, while Read returns an int count.
	/// </summary>
	internal interface IDataCodec
	{
		CodecKind Kind
		{
			get;
		}
		void Write(byte[] buffer, int offset, int count, FlushMode flush);
		int Read(byte[] buffer, int offset, int count);
		int GetAvailable();
	}

	/// <summary>
	/// Synchronous twin of IAsyncItemHandler: the same Update, with Close(bool) in place of
	/// CloseAsync(bool).
	/// </summary>
	internal interface IItemHandler
	{
		void Close(bool success);
		void Update(FileItemInfo info);
	}

	/// <summary>
	/// Both methods take a hash that is already computed, together with a HashingAlgorithmId,
	/// rather than the message itself.
	/// </summary>
	internal interface IHashSigner
	{
		byte[] SignHash(byte[] hash, HashingAlgorithmId algorithm);
		bool VerifyHash(byte[] hash, HashingAlgorithmId algorithm, byte[] signature);
	}

	/// <summary>
	/// Entries can be looked up by AlgorithmName or by KeyAgreementKind, and each key type has its
	/// own Contains check.
	/// </summary>
	internal interface IAlgorithmRegistry
	{
		AlgorithmEntry Get(AlgorithmName name);
		bool Contains(AlgorithmName name);
		AlgorithmEntry Get(KeyAgreementKind kind);
		bool Contains(KeyAgreementKind kind);
	}

	internal interface IPropertyOwner
	{
		IReadOnlyPropertyCollection Properties
		{
			get;
		}
	}

	/// <summary>
	/// Enumerating a container yields INode items; GetContainers and GetLeaves return typed
	/// sequences, and GetTree reaches the INodeTree.
	/// </summary>
	internal interface IContainerNode : INode, IEnumerable<INode>, IEnumerable
	{
		IEnumerable<IContainerNode> GetContainers();
		IEnumerable<ILeafNode> GetLeaves();
		INode Add(INode node);
		INodeTree GetTree();
	}

	internal interface IStreamCipher : ICipherBase, IDisposable
	{
		void Process(byte[] buffer, int offset, int count);
	}

	internal interface IAsyncItemHandler
	{
		void Update(FileItemInfo info);
		Task CloseAsync(bool success);
	}

	internal interface IKeyFactory
	{
		IAsymmetricKey Create();
		IAsymmetricKey Create(PrivateKeyInfo privateKey);
		IAsymmetricKey Create(PublicKeyInfo publicKey);
	}

	public interface IValidationHandler
	{
		ValidationResult Validate(ValidationRequest request, ValidationContext context);
	}

	internal delegate int SegmentCallback<T>(ArraySegment<T> segment);

	internal interface IPublicKeyFormatter
	{
		PublicKeyInfo Decode(byte[] data);
		byte[] Encode(PublicKeyInfo key);
	}

	/// <summary>
	/// It declares GetEnumerator without implementing IEnumerable, so foreach works through the
	/// pattern-based lookup but LINQ extension methods do not apply.
	/// </summary>
	internal interface IReadOnlyPropertyCollection
	{
		object this[string key]
		{
			get;
		}
		ICollection<string> Keys
		{
			get;
		}
		ICollection<object> Values
		{
			get;
		}
		bool ContainsKey(string key);
		IEnumerator<KeyValuePair<string, object>> GetEnumerator();
	}

	internal interface IAsyncReceiveChannel : IChannel, IDisposable, IAsyncDisposable
	{
		Task<int> ReceiveAsync(ArraySegment<byte> buffer);
	}

	internal interface IDirectoryEnumerator : IItemHandler
	{
		FileItemInfo Next();
	}

	internal interface INodeAnnotator : IAnnotationStore
	{
		INode WithAnnotation<T>(INode node, string key, T value);
	}

	/// <summary>
	/// Same shape as Func&lt;T, TResult&gt; but a separate delegate type, so the two do not convert
	/// implicitly.
	/// </summary>
	internal delegate TResult Transformer<T, TResult>(T arg);

	/// <summary>
	/// Length and GetByte use long positions, but ToArray has to return the whole content as a
	/// single byte[].
	/// </summary>
	internal interface IByteSource
	{
		byte[] ToArray();
		void CopyTo(Stream output);
		byte GetByte(long index);
		long Length
		{
			get;
		}
	}

	/// <summary>
	/// The class constraint keeps TInterface a reference type, so a result of null is possible for
	/// any requested service type.
	/// </summary>
	internal interface IServiceLocator
	{
		TInterface GetService<TInterface>() where TInterface : class;
	}

	/// <summary>
	/// GetCspParameters returns the .NET CspParameters type, the settings object for CryptoAPI
	/// providers, alongside the public and private key getters.
	/// </summary>
	internal interface IKeyContainer
	{
		System.Security.Cryptography.CspParameters GetCspParameters();
		PublicKeyInfo GetPublicKey();
		PrivateKeyInfo GetPrivateKey(bool exportable);
	}

	internal interface ICertificateParser
	{
		ParsedCertificate Parse(byte[] data);
	}

	/// <summary>
	/// Position can be set as well as read, and Skip takes a count. The Segment and BinaryInto
	/// readers return BufferSegment&lt;byte&gt; where the other readers return byte[] or string.
	/// </summary>
	internal interface IPacketReader : IDisposable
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
		BufferSegment<byte> ReadSegment(int count);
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
		byte[] ReadMPInt();
		string ReadUtf8String();
		BufferSegment<byte> ReadBinarySegment();
		BufferSegment<byte> ReadMPIntSegment();
		BufferSegment<byte> ReadBinaryInto(BufferSegment<byte> target);
	}

	/// <summary>
	/// Contains can test either by ExtensionInfo or by name.
	/// </summary>
	internal interface IExtensionRegistry
	{
		void Register(ExtensionInfo extension);
		void Unregister(ExtensionInfo extension);
		bool Contains(ExtensionInfo extension);
		bool Contains(string name);
	}

	internal interface IByteTransform
	{
		byte[] Transform(byte[] data);
	}

	/// <summary>
	/// Head is a property while the tail comes from GetTail(); GetCursor and GetReverseCursor each
	/// return a NodeCursor.
	/// </summary>
	internal interface IListNode : INode, IEnumerable<INode>, IEnumerable
	{
		INode Head
		{
			get;
		}
		INode GetTail();
		NodeCursor GetCursor();
		NodeCursor GetReverseCursor();
	}

	internal interface ICompletionState
	{
		bool IsCompleted
		{
			get;
		}
	}

	internal interface INotificationSink
	{
		void Notify(NotificationEvent notification);
	}

	/// <summary>
	/// Asynchronous counterpart of SegmentHandler: the same segment argument, but the int result
	/// arrives as a Task&lt;int&gt;.
	/// </summary>
	internal delegate Task<int> AsyncSegmentHandler<T>(ArraySegment<T> segment);

	public interface ISettingsOwner
	{
		ComponentSettings Settings
		{
			get;
		}
	}

	internal interface IAeadDecryptor : IDisposable
	{
		int Decrypt(BufferSegment<byte> nonce, BufferSegment<byte> ciphertext, BufferSegment<byte> tag, BufferSegment<byte> plaintext, BufferSegment<byte> associatedData);
	}

	/// <summary>
	/// Mirrors members of System.Security.Cryptography.SymmetricAlgorithm (Key, IV, KeySize,
	/// LegalKeySizes, CreateEncryptor, GenerateKey), so an adapter around that class can forward
	/// each call directly.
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

	internal interface IKeyMaterialSource
	{
		byte[] GetKeyMaterial();
	}
}
