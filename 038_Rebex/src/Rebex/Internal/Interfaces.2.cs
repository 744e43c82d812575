/*
 * Declares the internal contracts that link packet parsing, file and stream access, asynchronous
 * queues and channels, a node tree with selectors, key conversion, cipher, hash and signature
 * primitives, buffer pools and logging. Only signatures are declared here, and behaviour comes
 * from the implementing classes. Several contracts come in a synchronous and an asynchronous pair,
 * or as a base plus a derived form that adds one step such as Finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Internal
{
	/// <summary>
	/// Position has a setter as well as a getter, so a reader can be moved back or forward in
	/// addition to using Skip. Several reads come both as a byte-array form and as a
	/// zwdyg&lt;byte&gt; form.
	/// </summary>
	internal interface IPacketReader : IDisposable
	{
		int Length { get; }
		int Position { get; set; }
		void Skip(int count);
		byte ReadByte();
		void Read(byte[] buffer, int offset, int count);
		byte[] ReadBytes(int count);
		zwdyg<byte> ReadMemory(int count);
		byte[] ReadToEnd();
		bool ReadBoolean();
		long ReadInt64();
		ulong ReadUInt64();
		int ReadInt32();
		uint ReadUInt32();
		short ReadInt16();
		ushort ReadUInt16();
		byte[] ReadBlob();
		string ReadString();
		string ReadAsciiString();
		string[] ReadNameList();
		byte[] ReadMPInt();
		string ReadUtf8String();
		zwdyg<byte> ReadBlobMemory();
		zwdyg<byte> ReadRemaining();
		zwdyg<byte> ReadBlob(zwdyg<byte> buffer);
	}

	internal interface IPropertyBag
	{
		object this[string key] { get; }
		ICollection<string> Keys { get; }
		ICollection<object> Values { get; }
		bool ContainsKey(string key);
		IEnumerator<KeyValuePair<string, object>> GetEnumerator();
	}

	internal interface ICompletionHandler<T>
	{
		/// <summary>
		/// Each method receives the TaskCompletionSource it should complete, so one handler
		/// instance can serve many sources. The Try forms return a bool, while the others return
		/// nothing.
		/// </summary>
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
	/// SegmentCallback and SegmentWriter share a signature but are distinct delegate types, so a
	/// variable of one can't be assigned to the other without wrapping.
	/// </summary>
	internal delegate int SegmentCallback<T>(ArraySegment<T> segment);

	internal delegate int SegmentWriter<T>(ArraySegment<T> segment);

	internal delegate Task<int> AsyncSegmentCallback<T>(ArraySegment<T> segment);

	internal delegate TResult Transform<TInput, TResult>(TInput input);

	/// <summary>
	/// Close and SetInfo are shared by the stream handle and by the info-only handle derived below.
	/// </summary>
	internal interface IFileResource
	{
		void Close(bool flush);
		void SetInfo(tgxoh info);
	}

	internal interface IFileStreamHandle : IFileResource
	{
		long Length { get; }
		int Read(byte[] buffer, int offset, int count);
		void Write(byte[] buffer, int offset, int count);
		long Seek(FileSeekOrigin origin, long offset);
		void Flush();
	}

	internal interface IFileHandle : IFileResource
	{
		tgxoh GetInfo();
	}

	internal interface IAsyncFileResource
	{
		void SetInfo(tgxoh info);
		Task CloseAsync(bool flush);
	}

	/// <summary>
	/// Seek stays synchronous while reads and writes are asynchronous. ReadAsync returns
	/// ValueTask&lt;int&gt;, which by the ValueTask rules should be awaited only once.
	/// </summary>
	internal interface IAsyncFileStreamHandle : IAsyncFileResource
	{
		long Seek(FileSeekOrigin origin, long offset);
		ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
		Task WriteAsync(byte[] buffer, int offset, int count);
		Task FlushAsync();
	}

	internal interface IAsyncQueue<T> : IDisposable
	{
		void Add(T item);
		Task AddAsync(T item);
		/// <summary>
		/// Only TakeAsync accepts a CancellationToken, so a wait for an item can be abandoned while
		/// AddAsync cannot.
		/// </summary>
		Task<T> TakeAsync(CancellationToken cancellationToken);
		T[] ToArray();
	}

	internal interface IStatusSource : ygrjv
	{
		bool IsCompleted { get; }
	}

	public interface ICertificateValidator
	{
		vaxvl Validate(mdhev input, camgw context);
	}

	internal interface IByteBuffer
	{
		byte[] ToArray();
		void WriteTo(Stream output);
		byte GetByte(long index);
		long Length { get; }
	}

	/// <summary>
	/// Import takes a movxq source plus a password. IKeyBlobConverter, below, converts to and from
	/// raw byte arrays without one.
	/// </summary>
	internal interface IKeyConverter
	{
		jfwln Import(movxq source, string password);
		kkgdz Export(jfwln key);
	}

	internal interface IPropertyBagOwner
	{
		IPropertyBag Properties { get; }
	}

	/// <summary>
	/// The mutators (InsertBefore, InsertAfter, the Update overloads and MoveTo) return INode
	/// rather than nothing. GetChildren has an overload that filters by NodeKinds flags.
	/// </summary>
	internal interface INode : IEnumerable<INode>
	{
		wqjlp Document { get; }
		string Name { get; }
		string LocalName { get; }
		string Value { get; }
		vvbwx QualifiedName { get; }
		NodeKinds Kind { get; }
		INode Parent { get; }
		bool IsContainer { get; }
		bool IsReadOnly { get; }
		bool IsRoot { get; }
		bool IsEmpty { get; }
		long Position { get; }
		ylnqc Annotation { get; }
		wcjsz Source { get; }
		bool IsAttached { get; }
		object Tag { get; set; }
		egmuy Origin { get; }
		IEnumerable<INode> GetChildren();
		IEnumerable<INode> GetChildren(NodeKinds kinds);
		wcbyx CreateReader(lwtpk options);
		INode GetFirstChild();
		INode GetNextSibling();
		INode GetChild(string name);
		INode InsertBefore(INode node);
		INode InsertAfter(INode node);
		INode Update(wcbyx value);
		INode Update(ylnqc annotation);
		INode Update(wcjsz source);
		bool Remove();
		INode MoveTo(IContainerNode target);
		bool Any(Func<INode, bool> predicate);
	}

	internal interface IContainerNode : INode
	{
		IEnumerable<IContainerNode> GetContainers();
		IEnumerable<ncoud> GetLeaves();
		INode Append(INode node);
		wqjlp CreateDocument();
	}

	internal interface IReferenceNode : INode
	{
		INode Target { get; }
		INode Resolve();
		hqfef GetStart();
		hqfef GetEnd();
	}

	internal interface INodeSelector
	{
		IEnumerable<INode> Select(IEnumerable<vvbwx> names);
		/// <summary>
		/// The generic overloads constrain TNode to a class implementing INode, so results come
		/// back as the requested node type.
		/// </summary>
		IEnumerable<TNode> Select<TNode>(IEnumerable<vvbwx> names) where TNode : class, INode;
		INode Select(vvbwx name);
		TNode Select<TNode>(vvbwx name) where TNode : class, INode;
		bool Contains(vvbwx name);
		bool Contains(INode node);
		IContainerNode GetRoot();
	}

	internal interface IAvailability
	{
		bool IsAvailable { get; }
	}

	internal interface IBlockTransform : IDisposable
	{
		int InputBlockSize { get; }
		void SetKey(byte[] key);
		void SetIV(byte[] iv);
		int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
	}

	/// <summary>
	/// Adds Finish, which takes only an output buffer and offset, so the closing step writes output
	/// without receiving further input.
	/// </summary>
	internal interface IFinalBlockTransform : IBlockTransform
	{
		int Finish(byte[] output, int outputOffset);
	}

	/// <summary>
	/// Implements both IDisposable and IAsyncDisposable, so a channel can be released synchronously
	/// or with await. ShutdownAsync is a separate call from disposal.
	/// </summary>
	internal interface IAsyncReadChannel : qqrfm, IDisposable, IAsyncDisposable
	{
		Task<int> ReadAsync(ArraySegment<byte> buffer);
		Task ShutdownAsync();
	}

	internal interface IAsyncWriteChannel : qqrfm, IDisposable, IAsyncDisposable
	{
		Task<int> WriteAsync(ArraySegment<byte> buffer);
	}

	internal interface IPropertyAccessor
	{
		T GetProperty<T>(object target, string name);
		void SetProperty<T>(object target, string name, T value);
	}

	internal interface INodePropertyAccessor : IPropertyAccessor
	{
		INode WithProperty<T>(INode node, string name, T value);
	}

	internal interface IKeyBlobConverter
	{
		jfwln FromBlob(byte[] blob);
		byte[] ToBlob(jfwln key);
	}

	internal interface IItemRegistry
	{
		void Add(bawec item);
		void Remove(bawec item);
		bool Contains(bawec item);
		bool Contains(string name);
	}

	/// <summary>
	/// Providers can be looked up either by algorithm or by ProviderKind, and each lookup has a
	/// matching Supports check.
	/// </summary>
	internal interface IProviderLocator
	{
		mjtvp GetProvider(ciizl algorithm);
		bool Supports(ciizl algorithm);
		mjtvp GetProvider(ProviderKind kind);
		bool Supports(ProviderKind kind);
	}

	internal interface IFileSystemOwner
	{
		IFileSystem FileSystem { get; }
	}

	internal interface IFileSystem
	{
		IFileHandle OpenHandle(string path, string mode);
		IFileStreamHandle Open(string path, FileOpenMode mode, FileAccessFlags access);
		void DeleteFile(string path);
		void CreateDirectory(string path);
		void DeleteDirectory(string path);
		tgxoh GetInfo(string path);
		void SetInfo(string path, tgxoh info);
		void Move(string sourcePath, string targetPath);
		void Copy(string sourcePath, string targetPath);
		tmoqz GetDrives();
	}

	internal interface IKeyWrapAlgorithm
	{
		bool Supports(shysk key);
		byte[] Wrap(byte[] data, shysk key);
		byte[] Unwrap(byte[] data, shysk key);
	}

	public interface IHashTransform : IDisposable
	{
		int HashSize { get; }
		void Update(byte[] buffer, int offset, int count);
		byte[] Finish();
		void Reset();
	}

	internal interface ICspKeyProvider
	{
		CspParameters GetCspParameters();
		uyywy GetKeyInfo();
		jfwln ExportKey(bool includePrivateKey);
	}

	internal interface IKeyPairFactory
	{
		xpwyl Create();
		xpwyl Create(jfwln key);
		xpwyl Create(uyywy keyInfo);
	}

	/// <summary>
	/// Every factory method takes the same key and parameter pair and differs only in the kind of
	/// transform it returns.
	/// </summary>
	internal interface ICipherProviderFactory
	{
		IFinalBlockTransform CreateTransform(byte[] key, frrbh parameters);
		ufozc CreateStreamTransform(byte[] key, frrbh parameters);
		IAeadTransform CreateAeadTransform(byte[] key, frrbh parameters);
		xpngq CreateKeyedTransform(byte[] key, frrbh parameters);
	}

	internal interface IAeadTransform : IDisposable
	{
		/// <summary>
		/// A single call takes the nonce, associated data, input, output and tag buffers together
		/// and returns an int.
		/// </summary>
		int Process(zwdyg<byte> nonce, zwdyg<byte> associatedData, zwdyg<byte> input, zwdyg<byte> output, zwdyg<byte> tag);
	}

	internal interface ISymmetricCipher
	{
		byte[] Key { get; set; }
		byte[] IV { get; set; }
		int KeySize { get; set; }
		KeySizes[] LegalKeySizes { get; }
		ICryptoTransform CreateEncryptor();
		ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
		ICryptoTransform CreateDecryptor();
		ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
		void GenerateKey();
		void GenerateIV();
	}

	/// <summary>
	/// ILogWriter receives the object type and id with each entry and has a settable Level.
	/// ILogSink, below, drops both and exposes Level read-only. Each has an overload that carries a
	/// byte range for binary data.
	/// </summary>
	public interface ILogWriter
	{
		LogLevel Level { get; set; }
		void Write(LogLevel level, Type objectType, int objectId, string area, string message);
		void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
	}

	internal interface ILogSink
	{
		LogLevel Level { get; }
		void Write(LogLevel level, string area, string message);
		void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length);
	}

	internal interface IBlockCipherCore
	{
		int BlockSize { get; }
		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}

	/// <summary>
	/// Rent and Return pair by type: buffers from Rent go back through Return, and arrays from
	/// RentArray go back through ReturnArray. Both rent methods take a minimum length.
	/// </summary>
	internal interface IBufferPool<T>
	{
		hyyua<T> Rent(int minimumLength);
		void Return(hyyua<T> buffer);
		T[] RentArray(int minimumLength);
		void ReturnArray(T[] array);
	}

	/// <summary>
	/// Same shape as IBufferPool, but renting izgwe&lt;T&gt; instead of hyyua&lt;T&gt;.
	/// </summary>
	internal interface ISegmentPool<T>
	{
		izgwe<T> Rent(int minimumLength);
		void Return(izgwe<T> buffer);
		T[] RentArray(int minimumLength);
		void ReturnArray(T[] array);
	}

	internal interface IDigest
	{
		gemoe Algorithm { get; }
		byte[] ComputeHash(byte[] data);
	}

	internal interface IAsn1Writer
	{
		void WriteTag(Asn1Tag tag, bool isConstructed, int contextIndex);
		/// <summary>
		/// BeginNested returns a writer of this same interface for the nested content, and End is
		/// its closing call.
		/// </summary>
		IAsn1Writer BeginNested(Asn1Tag tag, bool isConstructed, int contextIndex);
		void Write(byte[] buffer, int offset, int count);
		void End();
		void Write(anzdd value);
	}

	/// <summary>
	/// Both methods take an already computed hash plus the HashingAlgorithmId that produced it, so
	/// hashing happens before either call.
	/// </summary>
	internal interface ISignatureAlgorithm
	{
		byte[] SignHash(byte[] hash, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
		bool VerifyHash(byte[] hash, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] signature);
	}
}
