/*
 * Declares contracts that let implementations be swapped for file access, cryptography and
 * asynchronous I/O. On the file side, IFileSystemProvider hands out IFileSearch and IFileHandle
 * objects, both closed through IHandle. IFileNode and its directory and link subtypes form a tree
 * whose change methods return nodes. The crypto side keeps block ciphers, cipher and AEAD
 * transforms, key agreement, signing and key encoding apart, and ICipherFactory builds cipher
 * objects from a key and a parameter object. Async contracts use Task-returning methods and a
 * Task-based disposal beside IDisposable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Internal
{
	internal interface IRawDataProvider
	{
		byte[] GetRawData();
	}

	/// <summary>
	/// Because it extends IDeserializationCallback, implementers also receive OnDeserialization
	/// once an object graph finishes deserializing. Attach and Detach take the same kjsos type that
	/// Context exposes.
	/// </summary>
	internal interface IContextBound : IDeserializationCallback
	{
		kjsos Context { get; }

		void Attach(kjsos context);

		void Detach(kjsos context);
	}

	/// <summary>
	/// Close takes a force flag, and file handles and directory searches share this closing and
	/// info-applying surface.
	/// </summary>
	internal interface IHandle
	{
		void Close(bool force);

		void ApplyInfo(kzlxn info);
	}

	internal interface IFileHandle : IHandle
	{
		long Length { get; }

		int Read(byte[] buffer, int offset, int count);

		void Write(byte[] buffer, int offset, int count);

		/// <summary>
		/// Origin comes first and offset second, the reverse of Stream.Seek.
		/// </summary>
		long Seek(SeekPosition origin, long offset);

		void Flush();
	}

	internal interface IFileSearch : IHandle
	{
		kzlxn GetNext();
	}

	/// <summary>
	/// Paths here are plain strings, while IFileNode uses eddbl. FindItems pairs a path with a mask
	/// and returns a search that is read through GetNext.
	/// </summary>
	internal interface IFileSystemProvider
	{
		IFileSearch FindItems(string path, string mask);

		IFileHandle OpenFile(string path, FileOpenMode mode, awuwv access);

		void CreateDirectory(string path);

		void DeleteDirectory(string path);

		void DeleteFile(string path);

		kzlxn GetInfo(string path);

		void SetInfo(string path, kzlxn info);

		void Move(string sourcePath, string targetPath);

		void Copy(string sourcePath, string targetPath);

		nrasr GetVolumeInfo();
	}

	internal interface IIndexedList<T0>
	{
		T0 this[int index] { get; }

		int Count { get; }
	}

	internal interface ISigner
	{
		byte[] Sign(byte[] data, ajuzp parameters);

		bool Verify(byte[] data, byte[] signature, ajuzp parameters);
	}

	internal interface IPropertyBag
	{
		object this[string key] { get; }

		ICollection<string> Keys { get; }

		ICollection<object> Values { get; }

		bool ContainsKey(string key);

		IEnumerator<KeyValuePair<string, object>> GetEnumerator();
	}

	/// <summary>
	/// Returns Task rather than ValueTask, so this is a separate contract from
	/// System.IAsyncDisposable.
	/// </summary>
	internal interface IAsyncDisposableObject
	{
		Task DisposeAsync();
	}

	/// <summary>
	/// Lists IDisposable and the Task-based disposal together, so an implementer supplies both
	/// Dispose and DisposeAsync.
	/// </summary>
	internal interface IAsyncReceiver : snsbz, IDisposable, IAsyncDisposableObject
	{
		Task<int> ReceiveAsync(ArraySegment<byte> data);
	}

	internal interface IAsyncSender : snsbz, IDisposable, IAsyncDisposableObject
	{
		Task<int> SendAsync(ArraySegment<byte> data);

		Task ShutdownAsync();
	}

	/// <summary>
	/// Its members have the same shapes as System.Security.Cryptography.SymmetricAlgorithm's Key,
	/// IV, KeySize, LegalKeySizes and encryptor factories.
	/// </summary>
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

	internal interface IFileSystemProviderHost
	{
		IFileSystemProvider FileSystem { get; }
	}

	/// <summary>
	/// A node enumerates IFileNode items itself and also offers GetChildren, whose NodeType
	/// overload narrows by kind.
	/// </summary>
	internal interface IFileNode : IEnumerable<IFileNode>, IEnumerable
	{
		eddbl Path { get; }

		string Name { get; }

		string DisplayName { get; }

		string Extension { get; }

		heele Context { get; }

		NodeType NodeType { get; }

		IFileNode Parent { get; }

		bool IsFile { get; }

		bool IsDirectory { get; }

		bool IsLink { get; }

		bool IsRoot { get; }

		long Length { get; }

		NodeAttributes Attributes { get; }

		NodeTimeInfo TimeInfo { get; }

		bool Exists { get; }

		object Tag { get; set; }

		gvocl FileSystem { get; }

		IEnumerable<IFileNode> GetChildren();

		IEnumerable<IFileNode> GetChildren(NodeType nodeType);

		NodeContent GetContent(NodeContentParameters parameters);

		IFileNode Refresh();

		IFileNode Reload();

		/// <summary>
		/// Each change returns an IFileNode instead of void, so calls can chain on the result.
		/// </summary>
		IFileNode Rename(string newName);

		IFileNode CopyTo(IFileNode target);

		IFileNode MoveTo(IFileNode target);

		IFileNode SetContent(NodeContent content);

		IFileNode SetAttributes(NodeAttributes attributes);

		IFileNode SetTimeInfo(NodeTimeInfo timeInfo);

		bool Delete();

		IFileNode MoveToDirectory(IDirectoryNode directory);

		bool Matches(Func<IFileNode, bool> predicate);
	}

	internal interface IDirectoryNode : IFileNode, IEnumerable<IFileNode>, IEnumerable
	{
		IEnumerable<IDirectoryNode> GetDirectories();

		IEnumerable<qjcfs> GetFiles();

		IFileNode AddChild(IFileNode child);

		eddbl GetBasePath();
	}

	internal interface ILinkNode : IFileNode, IEnumerable<IFileNode>, IEnumerable
	{
		IFileNode LinkTarget { get; }

		IFileNode ResolveTarget();

		kucgh GetTargetInfo();

		kucgh GetLinkInfo();
	}

	/// <summary>
	/// Each creator takes a name, a parent directory and the same gvocl type that
	/// IFileNode.FileSystem exposes. CreateFile returns qjcfs, the type IDirectoryNode.GetFiles
	/// yields.
	/// </summary>
	internal interface INodeFactory
	{
		ILinkNode CreateLink(string name, IDirectoryNode parent, gvocl fileSystem);

		qjcfs CreateFile(string name, IDirectoryNode parent, gvocl fileSystem);

		IDirectoryNode CreateDirectory(string name, IDirectoryNode parent, gvocl fileSystem);
	}

	/// <summary>
	/// There are two renting forms: Rent and Return use jpwhr&lt;T0&gt;, while RentArray and
	/// ReturnArray use plain T0[].
	/// </summary>
	internal interface IBufferPool<T0>
	{
		jpwhr<T0> Rent(int size);

		void Return(jpwhr<T0> buffer);

		T0[] RentArray(int size);

		void ReturnArray(T0[] array);
	}

	/// <summary>
	/// Each call works on one block, reading at inputOffset and writing at outputOffset, and
	/// BlockSize gives the block length.
	/// </summary>
	internal interface IBlockCipher
	{
		int BlockSize { get; }

		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}

	internal interface IValueStore
	{
		object GetValue(string name);

		void SetValue(string name, object value);
	}

	internal interface IBinarySource
	{
		byte[] ToArray();

		void CopyTo(Stream output);

		/// <summary>
		/// GetByte and Length use long positions, while ToArray and CopyTo deliver the whole
		/// content at once, to an array or a Stream.
		/// </summary>
		byte GetByte(long index);

		long Length { get; }
	}

	internal interface IAsymmetricKeyInfo
	{
		string AlgorithmName { get; }

		AsymmetricKeyAlgorithmId AlgorithmId { get; }

		int KeySize { get; }
	}

	internal interface IPropertyAccessor
	{
		T GetProperty<T>(object target, string name);

		void SetProperty<T>(object target, string name, T value);
	}

	/// <summary>
	/// Adds a node setter that returns an IFileNode, in line with IFileNode's own setters.
	/// </summary>
	internal interface INodePropertyAccessor : IPropertyAccessor
	{
		IFileNode SetNodeProperty<T>(IFileNode node, string name, T value);
	}

	internal interface IDataProcessor
	{
		void Initialize(blrgk context, bool flag, int size);

		IDataProcessor CreateChild(blrgk context, bool flag, int size);

		void Process(byte[] buffer, int offset, int count);

		void Complete();

		void Attach(rjjau target);
	}

	/// <summary>
	/// Enqueue has a synchronous and an async form, and only DequeueAsync takes a
	/// CancellationToken.
	/// </summary>
	internal interface IAsyncQueue<T0> : IDisposable
	{
		void Enqueue(T0 item);

		Task EnqueueAsync(T0 item);

		Task<T0> DequeueAsync(CancellationToken cancellationToken);

		T0[] ToArray();
	}

	/// <summary>
	/// There are two lookups, one by the internal shrll kind and one by the framework's
	/// ChannelBindingType, each pairing a getter with a Has check.
	/// </summary>
	internal interface IChannelBindingSource
	{
		ChannelBinding GetBinding(shrll kind);

		bool HasBinding(shrll kind);

		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

		bool HasChannelBinding(ChannelBindingType bindingType);
	}

	internal interface ICompressor
	{
		CompressionFormat Format { get; }

		void Input(byte[] buffer, int offset, int count, FlushMode flushMode);

		int Output(byte[] buffer, int offset, int count);

		int GetPendingCount();
	}

	internal interface IKeyInfoFactory
	{
		IAsymmetricKeyInfo CreateKeyInfo();

		IAsymmetricKeyInfo FromPrivateKey(PrivateKeyInfo privateKey);

		IAsymmetricKeyInfo FromPublicKey(PublicKeyInfo publicKey);
	}

	internal interface IInterfaceProvider
	{
		/// <summary>
		/// The class constraint lets an implementation return null for an interface it does not
		/// offer.
		/// </summary>
		TInterface GetInterface<TInterface>() where TInterface : class;
	}

	internal interface IPublicKeyCodec
	{
		PublicKeyInfo Decode(byte[] data);

		byte[] Encode(PublicKeyInfo publicKey);
	}

	internal interface IAeadTransform : IDisposable
	{
		int Transform(ziblo<byte> nonce, ziblo<byte> associatedData, ziblo<byte> input, ziblo<byte> output, ziblo<byte> tag);
	}

	internal interface IKeyAgreement
	{
		byte[] ComputeSecret(byte[] otherPublicKey);

		/// <summary>
		/// GenerateKeyPair returns both halves through out parameters, and ComputeSecret takes the
		/// other side's public key bytes.
		/// </summary>
		void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
	}

	internal interface IKeyContainer
	{
		CspParameters GetCspParameters();

		PublicKeyInfo GetPublicKey();

		PrivateKeyInfo GetPrivateKey(bool exportable);
	}

	/// <summary>
	/// Every factory method takes the same key bytes and unokh parameters and differs only in the
	/// kind of cipher object it returns.
	/// </summary>
	internal interface ICipherFactory
	{
		cchkg CreateCipher(byte[] key, unokh parameters);

		IAeadCipherTransform CreateAeadCipherTransform(byte[] key, unokh parameters);

		IAeadTransform CreateAeadTransform(byte[] key, unokh parameters);

		flljv CreateStreamCipher(byte[] key, unokh parameters);
	}

	internal interface IByteTransform
	{
		byte[] Transform(byte[] data);
	}

	/// <summary>
	/// Decrypt reads an rlgvl while Encrypt yields a bvphx, so the two directions use different
	/// types.
	/// </summary>
	internal interface IPrivateKeyProtector
	{
		PrivateKeyInfo Decrypt(rlgvl data, string password);

		bvphx Encrypt(PrivateKeyInfo privateKey, string password);
	}

	/// <summary>
	/// This is the async counterpart of IHandle: ApplyInfo stays synchronous while closing returns
	/// a Task.
	/// </summary>
	internal interface IAsyncHandle
	{
		void ApplyInfo(kzlxn info);

		Task CloseAsync(bool force);
	}

	internal interface IDataProtector
	{
		bool CanProcess(tgrgo parameters);

		byte[] Encrypt(byte[] data, tgrgo parameters);

		byte[] Decrypt(byte[] data, tgrgo parameters);
	}

	internal interface ISocketChannel
	{
		int Timeout { get; set; }

		/// <summary>
		/// Poll's wait is given in microseconds, while Timeout carries no unit in its signature.
		/// </summary>
		bool Poll(int microseconds);

		int Receive(byte[] buffer, int offset, int count);

		int Send(byte[] buffer, int offset, int count);

		void Close();
	}

	/// <summary>
	/// Key and IV are set through methods, and InputBlockSize gives the unit that TransformBlock
	/// works in.
	/// </summary>
	internal interface ICipherTransform : IDisposable
	{
		int InputBlockSize { get; }

		void SetKey(byte[] key);

		void SetIV(byte[] iv);

		int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
	}

	internal interface IAeadCipherTransform : ICipherTransform, IDisposable
	{
		void UpdateAssociatedData(byte[] buffer, int offset, int count);
	}

	internal interface IPrivateKeyCodec
	{
		PrivateKeyInfo Decode(byte[] data);

		byte[] Encode(PrivateKeyInfo privateKey);
	}

	/// <summary>
	/// Mirrors TaskCompletionSource's completion methods with the source passed in. In that class
	/// the Try methods return false on an already completed task, where the Set methods throw.
	/// </summary>
	internal interface ITaskCompletionHelper<T0>
	{
		bool TrySetResult(T0 result, TaskCompletionSource<T0> source);

		void SetResult(T0 result, TaskCompletionSource<T0> source);

		bool TrySetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T0> source);

		bool TrySetException(Exception exception, TaskCompletionSource<T0> source);

		void SetExceptions(IEnumerable<Exception> exceptions, TaskCompletionSource<T0> source);

		void SetException(Exception exception, TaskCompletionSource<T0> source);

		bool TrySetCanceled(TaskCompletionSource<T0> source);

		void SetCanceled(TaskCompletionSource<T0> source);
	}

	internal interface IAsyncFileHandle : IAsyncHandle
	{
		/// <summary>
		/// Seek stays synchronous while reading, writing and flushing return Tasks.
		/// </summary>
		long Seek(SeekPosition origin, long offset);

		Task<int> ReadAsync(byte[] buffer, int offset, int count);

		Task WriteAsync(byte[] buffer, int offset, int count);

		Task FlushAsync();
	}

	internal interface IPacketReader : IDisposable
	{
		int Length { get; }

		/// <summary>
		/// Position has a setter as well as a getter, so a reader can move backward as well as
		/// forward.
		/// </summary>
		int Position { get; set; }

		void Skip(int count);

		byte ReadByte();

		void Read(byte[] buffer, int offset, int count);

		byte[] ReadBytes(int count);

		ziblo<byte> ReadSegment(int count);

		byte[] ReadToEnd();

		bool ReadBoolean();

		long ReadInt64();

		ulong ReadUInt64();

		int ReadInt32();

		uint ReadUInt32();

		short ReadInt16();

		ushort ReadUInt16();

		byte[] ReadBinaryString();

		string ReadString();

		string ReadAsciiString();

		string[] ReadNameList();

		byte[] ReadMpint();

		string ReadUtf8String();

		ziblo<byte> ReadBinaryStringSegment();

		ziblo<byte> ReadMpintSegment();

		ziblo<byte> ReadInto(ziblo<byte> buffer);
	}

	internal interface IKeyDeriverFactory
	{
		KeyMaterialDeriver CreateDeriver(byte[] secret);
	}

	/// <summary>
	/// Membership can be checked by item or by string path.
	/// </summary>
	internal interface IItemSet
	{
		void Add(FileSystemItem item);

		void Remove(FileSystemItem item);

		bool Contains(FileSystemItem item);

		bool ContainsPath(string path);
	}

	internal interface IReadyState
	{
		bool IsReady { get; }
	}

	internal interface IPropertyBagHost
	{
		IPropertyBag Properties { get; }
	}
}
