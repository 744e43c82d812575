/*
 * Declares the contracts that let implementations be swapped. They cover buffer pooling, file
 * system access, symmetric, block and finalizing ciphers with a factory, hashing, SSH wire-format
 * reading, a tree of file and directory nodes, packet channels, async queues and segment readers
 * and writers. No logic lives here. Two plain structs carry raw key parts as byte arrays, and
 * several delegate types name particular signatures.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex;

internal interface IPropertyStore
{
	object GetValue(string name);
	void SetValue(string name, object value);
}

/// <summary>
/// Transform has the same shape as Func&lt;TInput, TResult&gt; but is a distinct delegate type. A
/// Func variable cannot be passed where a Transform is expected without creating a new delegate
/// from it.
/// </summary>
internal delegate TResult Transform<TInput, TResult>(TInput input);

internal interface IBufferPool<T>
{
	/// <summary>
	/// There are two rent forms, a wrapped PooledBuffer&lt;T&gt; and a raw T[]. Each has its own
	/// matching return method, taking that same type.
	/// </summary>
	PooledBuffer<T> Rent(int size);
	void Return(PooledBuffer<T> buffer);
	T[] RentArray(int size);
	void ReturnArray(T[] array);
}

internal interface IFileSystem
{
	IDirectoryListing OpenDirectory(string path, string pattern);
	FileHandle OpenFile(string path, FileOpenMode mode, FileAccessMode access);
	void CreateDirectory(string path);
	void DeleteDirectory(string path);
	void DeleteFile(string path);
	FileItemInfo GetInfo(string path);
	void SetInfo(string path, FileItemInfo info);
	void Rename(string oldPath, string newPath);
	void CreateLink(string path, string target);
	VolumeInfo GetVolumeInfo();
}

/// <summary>
/// The members mirror those of System.Security.Cryptography.SymmetricAlgorithm, down to its
/// KeySizes type for LegalKeySizes.
/// </summary>
internal interface ISymmetricAlgorithm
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

internal interface IKeyProvider
{
	KeyBlob GetKey(KeyStore store, string name);
	KeyHandle Open(KeyBlob key, string password);
}

internal interface ITransformStage
{
	int BufferSize { get; set; }
	bool CanProcess(int count);
	int Encode(byte[] buffer, int offset, int count);
	int Decode(byte[] buffer, int offset, int count);
	void Reset();
}

/// <summary>
/// The readers follow the SSH wire data types, such as boolean, uint32, uint64, string, mpint and
/// name-list. The Slice variants return BufferSlice&lt;byte&gt; rather than byte[]. Position is
/// settable, so a caller can move back or forward within Length.
/// </summary>
internal interface ISshDataReader : IDisposable
{
	int Length { get; }
	int Position { get; set; }
	void Skip(int count);
	byte ReadByte();
	void Read(byte[] buffer, int offset, int count);
	byte[] ReadBytes(int count);
	BufferSlice<byte> ReadSlice(int count);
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
	byte[] ReadMpint();
	string ReadUtf8String();
	BufferSlice<byte> ReadBlobSlice();
	BufferSlice<byte> ReadMpintSlice();
	BufferSlice<byte> ReadBlobInto(BufferSlice<byte> target);
}

/// <summary>
/// This struct holds array references. Copying it copies the four references, not the arrays, so
/// both copies share the same bytes.
/// </summary>
public struct KeyComponents
{
	public byte[] Part1;
	public byte[] Part2;
	public byte[] Part3;
	public byte[] Part4;
}

internal interface IRegistry
{
	void Register(RegistryEntry entry);
	void Unregister(RegistryEntry entry);
	bool IsRegistered(RegistryEntry entry);
	bool IsRegistered(string name);
}

/// <summary>
/// The key and IV are set through their own calls, separately from TransformBlock, and
/// InputBlockSize reports the block length. The interface extends IDisposable.
/// </summary>
internal interface IBlockTransform : IDisposable
{
	int InputBlockSize { get; }
	void SetKey(byte[] key);
	void SetIV(byte[] iv);
	int TransformBlock(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
}

public interface IHashAlgorithm : IDisposable
{
	int HashSize { get; }
	void Update(byte[] buffer, int offset, int count);
	byte[] Finish();
	void Reset();
}

internal interface ISupportCheck
{
	bool IsSupported { get; }
}

internal interface IDigestProvider
{
	AlgorithmInfo Algorithm { get; }
	byte[] Compute(byte[] data);
}

internal interface IFinalizingTransform : IBlockTransform
{
	/// <summary>
	/// TransformFinal takes no input, only an output buffer and offset, so whatever it writes comes
	/// from state built up by earlier calls.
	/// </summary>
	int TransformFinal(byte[] output, int offset);
}

internal interface IFileHandleOperations
{
	void SetInfo(FileItemInfo info);
	Task CloseAsync(bool flush);
}

/// <summary>
/// It extends both IDisposable and IAsyncDisposable, so it can be released with either using or
/// await using.
/// </summary>
internal interface IAsyncReader : IAsyncChannel, IDisposable, IAsyncDisposable
{
	Task<int> ReadAsync(ArraySegment<byte> buffer);
}

internal interface IBlockCipher
{
	int BlockSize { get; }
	void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
}

/// <summary>
/// All four factory methods take the same key and CipherSettings and differ only in the kind of
/// transform they return.
/// </summary>
internal interface ICipherFactory
{
	IFinalizingTransform CreateFinalTransform(byte[] key, CipherSettings settings);
	StreamTransform CreateStreamTransform(byte[] key, CipherSettings settings);
	AeadTransform CreateAeadTransform(byte[] key, CipherSettings settings);
	MacTransform CreateMacTransform(byte[] key, CipherSettings settings);
}

internal interface ISegmentSource<T>
{
	Task ProcessAsync(Func<ArraySegment<T>, object, Task> handler, object state);
}

internal interface ISessionOwner
{
	SessionContext Context { get; }
}

internal interface IClosablePacketChannel : IPacketChannel
{
	bool IsClosed { get; }
}

/// <summary>
/// Because INode extends IEnumerable&lt;INode&gt;, a foreach over a node yields INode values. The
/// changing operations, such as Delete, Rename and SetAttributes, return an INode rather than void.
/// </summary>
internal interface INode : IEnumerable<INode>
{
	NodeContent Content { get; }
	string Name { get; }
	string FullName { get; }
	string DisplayName { get; }
	NodePath NodePath { get; }
	NodeType Type { get; }
	INode Parent { get; }
	bool IsDirectory { get; }
	bool IsFile { get; }
	bool IsRoot { get; }
	bool Exists { get; }
	long Length { get; }
	NodeAttributes Attributes { get; }
	NodeTimes Times { get; }
	bool IsReadOnly { get; }
	object Tag { get; set; }
	NodeProvider Provider { get; }
	IEnumerable<INode> GetChildren();
	IEnumerable<INode> GetChildren(NodeType type);
	NodeData GetData(DataAccess access);
	INode Delete();
	INode Refresh();
	INode Rename(string newName);
	INode CopyTo(INode target);
	INode MoveTo(INode target);
	INode SetData(NodeData data);
	INode SetAttributes(NodeAttributes attributes);
	INode SetTimes(NodeTimes times);
	bool CanDelete();
	INode AttachTo(IDirectoryNode parent);
	bool Matches(Func<INode, bool> predicate);
}

/// <summary>
/// SegmentReader and SegmentWriter have identical signatures but are separate delegate types, so
/// neither converts implicitly to the other.
/// </summary>
internal delegate Task<int> SegmentReader<T>(ArraySegment<T> segment);

internal interface IPacketChannel
{
	/// <summary>
	/// Send takes an offset, a count and SendOptions. Receive and Available return int counts.
	/// </summary>
	ChannelState State { get; }
	void Send(byte[] buffer, int offset, int count, SendOptions options);
	int Receive(byte[] buffer, int offset, int count);
	int Available();
}

/// <summary>
/// Both a synchronous and an asynchronous Enqueue are offered, and DequeueAsync takes a
/// CancellationToken for a caller that stops waiting.
/// </summary>
internal interface IAsyncQueue<T> : IDisposable
{
	void Enqueue(T item);
	Task EnqueueAsync(T item);
	Task<T> DequeueAsync(CancellationToken cancellationToken);
	T[] ToArray();
}

internal interface IDirectoryNode : INode
{
	IEnumerable<IDirectoryNode> GetDirectories();
	IEnumerable<FileNode> GetFiles();
	INode Add(INode child);
	NodeContent GetContent();
}

internal interface IKeyBlobSerializer
{
	KeyBlob Decode(byte[] data);
	byte[] Encode(KeyBlob key);
}

internal interface INodeFactory
{
	LinkNode CreateLink(string name, IDirectoryNode parent, NodeProvider provider);
	FileNode CreateFile(string name, IDirectoryNode parent, NodeProvider provider);
	IDirectoryNode CreateDirectory(string name, IDirectoryNode parent, NodeProvider provider);
}

internal interface IParser
{
	ParsedItem Parse(byte[] data);
}

internal interface IDirectoryListing : IFileSystemHandle
{
	FileItemInfo ReadNext();
}

internal interface INodeAnnotator : INodeService
{
	INode SetProperty<T>(INode node, string name, T value);
}

internal interface ISignerFactory
{
	Signer Create();
	Signer Create(KeyBlob key);
	Signer Create(KeySource source);
}

internal interface IVerifierProvider
{
	Verifier GetVerifier(SignatureInfo signature);
	bool Supports(SignatureInfo signature);
	Verifier GetVerifier(KeyInfo key);
	bool Supports(KeyInfo key);
}

/// <summary>
/// This is a read-only subset: an indexer and a count, with no enumeration.
/// </summary>
internal interface IReadOnlyIndexed<T>
{
	T this[int index] { get; }
	int Count { get; }
}

internal interface IByteTransform
{
	byte[] Transform(byte[] data);
}

internal interface IServiceLocator
{
	/// <summary>
	/// The class constraint makes TInterface a reference type, so the return type can carry null.
	/// </summary>
	TInterface GetService<TInterface>() where TInterface : class;
}

/// <summary>
/// As with KeyComponents, copying this struct shares the same byte arrays between the copies.
/// </summary>
internal struct NamedKeyComponents
{
	public string Name;
	public byte[] Part1;
	public byte[] Part2;
	public byte[] Part3;
}

internal interface INodeLookup
{
	IEnumerable<INode> GetNodes(IEnumerable<NodePath> paths);
	/// <summary>
	/// TNode must be both a reference type and an INode.
	/// </summary>
	IEnumerable<TNode> GetNodes<TNode>(IEnumerable<NodePath> paths) where TNode : class, INode;
	INode GetNode(NodePath path);
	TNode GetNode<TNode>(NodePath path) where TNode : class, INode;
	bool Exists(NodePath path);
	bool Contains(INode node);
	IDirectoryNode GetRoot();
}

public interface IObjectFactory
{
	CreatedObject Create(CreationRequest request, CreationOptions options);
}

internal delegate Task<int> SegmentWriter<T>(ArraySegment<T> segment);
