/*
 * Declares the internal contracts, enums and constant sets shared by the common layer; no member
 * here has a body, so all behavior lives in implementing types. Cipher, AEAD and key-exchange
 * interfaces work on byte arrays with explicit offsets or on yrlvp<byte> values, while packet
 * readers, channels and byte sources move raw bytes. A file-system provider hands out stream and
 * directory handles. A node tree (INode, IDirectoryNode, IFileSystemTree) offers most operations
 * both on a node and on an mlqqr path. String constant classes hold algorithm and curve
 * identifiers, and several flags enums carry combined values whose bits are worked out beside
 * them.
 */
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Net.Security;
using System.Net.Sockets;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace Rebex.Common
{
/// <summary>
/// No length is passed to either method, so the amount read at inputOffset and written at
/// outputOffset is fixed by the implementation and exposed as BlockSize; callers must leave at
/// least that much room in both arrays.
/// </summary>
interface IBlockCipher
{
	int BlockSize { get; }
	void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
}

/// <summary>
/// Key and IV are set through separate calls, apart from the data calls, and InputBlockSize is
/// exposed so callers can size count; the instance is IDisposable, so its owner disposes it after
/// the last Transform.
/// </summary>
interface ICipherTransform : IDisposable
{
	int InputBlockSize { get; }
	void SetKey(byte[] key);
	void SetIV(byte[] iv);
	int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
}

interface IFinalCipherTransform : ICipherTransform, IDisposable
{
	/// <summary>
	/// TransformFinal takes only an output buffer, so anything it writes has to come from state
	/// kept across the earlier Transform calls.
	/// </summary>
	int TransformFinal(byte[] output, int outputOffset);
}

/// <summary>
/// Poll takes its wait in microseconds, separate from the Timeout setting; Receive and Send return
/// an int count, which callers compare with the requested count instead of assuming all of it
/// moved.
/// </summary>
interface IChannel
{
	int Timeout { get; set; }
	bool Poll(int microseconds);
	int Receive(byte[] buffer, int offset, int count);
	int Send(byte[] buffer, int offset, int count);
	void Close();
}

interface IAeadEncryptor : IDisposable
{
	/// <summary>
	/// The argument order differs from IAeadDecryptor.Decrypt: here tag comes after output, there
	/// it comes before output, so swapping implementations needs care at each call site.
	/// </summary>
	int Encrypt(yrlvp<byte> nonce, yrlvp<byte> associatedData, yrlvp<byte> input, yrlvp<byte> output, yrlvp<byte> tag);
}

interface IAeadDecryptor : IDisposable
{
	int Decrypt(yrlvp<byte> nonce, yrlvp<byte> associatedData, yrlvp<byte> input, yrlvp<byte> tag, yrlvp<byte> output);
}

/// <summary>
/// Position is settable and Skip moves forward, so a reader can step back or jump. Several reads
/// come in array and yrlvp&lt;byte&gt; pairs (ReadBytes/ReadSpan, ReadBlob/ReadBlobSpan,
/// ReadMpint/ReadMpintSpan).
/// </summary>
interface IPacketReader : IDisposable
{
	int Length { get; }
	int Position { get; set; }
	void Skip(int count);
	byte ReadByte();
	void Read(byte[] buffer, int offset, int count);
	byte[] ReadBytes(int count);
	yrlvp<byte> ReadSpan(int count);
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
	string ReadAsciiString();
	string[] ReadNameList();
	byte[] ReadMpint();
	string ReadUtf8String();
	yrlvp<byte> ReadBlobSpan();
	yrlvp<byte> ReadMpintSpan();
	yrlvp<byte> ReadBlobInto(yrlvp<byte> destination);
}

/// <summary>
/// Length and the GetByte index are long, but ToArray returns one byte[], so it can only succeed
/// for sources small enough to fit a single .NET array.
/// </summary>
interface IByteSource
{
	byte[] ToArray();
	void WriteTo(Stream output);
	byte GetByte(long index);
	long Length { get; }

}

/// <summary>
/// Each GroupN sits on bit N−1, for example Group14 = 1 &lt;&lt; 13 = 8192. Bits 15 and 24 are left
/// unused, matching the absent Group16 and Group25. A combined value that sets either of those bits
/// has no name.
/// </summary>
[Flags]
enum PrimeGroups
{
	Group1 = 1 << 0,
	Group2 = 1 << 1,
	Group3 = 1 << 2,
	Group4 = 1 << 3,
	Group5 = 1 << 4,
	Group6 = 1 << 5,
	Group7 = 1 << 6,
	Group8 = 1 << 7,
	Group9 = 1 << 8,
	Group10 = 1 << 9,
	Group11 = 1 << 10,
	Group12 = 1 << 11,
	Group13 = 1 << 12,
	Group14 = 1 << 13,
	Group15 = 1 << 14,
	Group17 = 1 << 16,
	Group18 = 1 << 17,
	Group19 = 1 << 18,
	Group20 = 1 << 19,
	Group21 = 1 << 20,
	Group22 = 1 << 21,
	Group23 = 1 << 22,
	Group24 = 1 << 23,
	Group26 = 1 << 25,
	Group27 = 1 << 26,
}

enum SignalingMode
{
	None,
	Basic,
	Extended,
}

/// <summary>
/// Completed is the only set bit, so test it with HasFlag or a mask rather than equality once more
/// bits could be combined.
/// </summary>
[Flags]
enum CompletionFlags
{
	None = 0,
	Completed = 1,
}

interface IRecordDecoder
{
	hfbbf Decode(byte[] data);
}

interface IAlgorithmTransform
{
	byte[] Transform(byte[] data);
	flgar Algorithm { get; }
}

enum FormatVersion
{
	Version1 = 1,
	Version2,
}

/// <summary>
/// Each request type, felzt and yhdqy, has its own CanResolve check paired with a Resolve overload
/// returning hhrvg.
/// </summary>
interface IResolver
{
	hhrvg Resolve(felzt request);
	bool CanResolve(felzt request);
	hhrvg Resolve(yhdqy request);
	bool CanResolve(yhdqy request);
}

/// <summary>
/// Values equal those of System.IO.FileMode (CreateNew 1 through Truncate 5), so a plain cast keeps
/// the meaning; 0, the default of an unset field, matches no member.
/// </summary>
enum FileOpenMode
{
	CreateNew = 1,
	Create,
	Open,
	OpenOrCreate,
	Truncate,
}

/// <summary>
/// Values equal System.IO.FileAccess, and ReadWrite is Read | Write (1 | 2 = 3).
/// </summary>
[Flags]
enum FileAccessMode
{
	Read = 1,
	Write = 2,
	ReadWrite = 3,
}

/// <summary>
/// Opened files and directories come back as handles derived from IFileHandle, which are released
/// through Close(force); file metadata passes both ways as hoqgn.
/// </summary>
interface IFileSystemProvider
{
	IDirectoryHandle OpenDirectory(string path, string pattern);
	IFileStreamHandle OpenFile(string path, FileOpenMode mode, FileAccessMode access);
	void CreateDirectory(string path);
	void DeleteDirectory(string path);
	void DeleteFile(string path);
	hoqgn GetInfo(string path);
	void SetInfo(string path, hoqgn info);
	void Rename(string oldPath, string newPath);
	void CreateLink(string linkPath, string targetPath);
	wszum GetVolumeInfo();
}

interface IFileHandle
{
	void Close(bool force);
	void SetInfo(hoqgn info);
}

interface IFileStreamHandle : IFileHandle
{
	long Length { get; }
	int Read(byte[] buffer, int offset, int count);
	void Write(byte[] buffer, int offset, int count);
	/// <summary>
	/// The argument order is (origin, offset), the reverse of Stream.Seek(offset, origin).
	/// </summary>
	long Seek(SeekMode origin, long offset);
	void Flush();
}

interface IDirectoryHandle : IFileHandle
{
	hoqgn ReadEntry();
}

/// <summary>
/// Values equal System.IO.SeekOrigin (Begin 0, Current 1, End 2), so the two cast into each other
/// directly.
/// </summary>
enum SeekMode
{
	Begin = 0,
	Current = 1,
	End = 2,
}

/// <summary>
/// Seek stays synchronous while reads, writes and flushes are awaited; closing and SetInfo come
/// from IAsyncFileHandle.
/// </summary>
interface IAsyncFileStreamHandle : IAsyncFileHandle
{
	long Seek(SeekMode origin, long offset);
	ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
	Task WriteAsync(byte[] buffer, int offset, int count);
	Task FlushAsync();
}

enum Severity
{
	Low = 1,
	Medium,
	High,
}

interface IFileSystemOwner
{
	IFileSystemProvider FileSystem { get; }

}

/// <summary>
/// The implicit values are Unknown = 0, Type1 = 1 and Type2 = 2; after Type6 = 6, Type7 takes 7.
/// </summary>
enum RecordType { Unknown, Type1, Type2, Type4 = 4, Type6 = 6, Type7 }

enum ProcessingStage
{
	Initial = 0,
	Running = 1,
	Completed = 2,
}

interface IPropertyStore
{
	object GetValue(string name);
	void SetValue(string name, object value);
}

interface IPropertyAccessor
{
	T GetProperty<T>(object target, string name);
	void SetProperty<T>(object target, string name, T value);
}

interface INodePropertyWriter : IPropertyAccessor
{
	INode WithProperty<T>(INode node, string name, T value);
}

static class MLKemNames
{
	/// <summary>
	/// These differ in case from the lowercase SshAlgorithmNames.MLKem* strings, so an ordinal
	/// comparison between the two sets does not match.
	/// </summary>
	public const string MLKem512 = "MLKem512";
	public const string MLKem768 = "MLKem768";
	public const string MLKem1024 = "MLKem1024";
}

static class KeyAlgorithmIds
{
	/// <summary>
	/// The const is built by casting 9 to the enum type, which lets it appear in switch case labels
	/// and default arguments; no named member of that enum is involved.
	/// </summary>
	public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Additional = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;
}

static class HashAlgorithmIds
{
	public const Rebex.Security.Cryptography.HashingAlgorithmId Additional = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
}

/// <summary>
/// Most per-node operations here have matching IFileSystemTree overloads that take the node or its
/// mlqqr path. The changing methods (Delete, Rename, SetContent and others) return an INode, so
/// calls can be chained.
/// </summary>
interface INode : IEnumerable<INode>, IEnumerable
{
	IFileSystemTree FileSystem { get; }
	string Name { get; }
	string FullPath { get; }
	string Extension { get; }
	mlqqr Path { get; }
	xuydw Kind { get; }
	INode Parent { get; }
	bool IsDirectory { get; }
	bool IsFile { get; }
	bool IsRoot { get; }
	bool IsHidden { get; }
	long Length { get; }
	vnnve TimeInfo { get; }
	ousne Attributes { get; }
	bool Exists { get; }
	object Tag { get; set; }
	fxqwh Context { get; }
	IEnumerable<INode> GetChildren();
	IEnumerable<INode> GetChildren(xuydw kind);
	xtalb GetContent(hhujb parameters);
	INode Delete();
	INode Refresh();
	INode Rename(string newName);
	INode CopyTo(INode target);
	INode MoveTo(INode target);
	INode SetContent(xtalb content);
	INode SetTimeInfo(vnnve timeInfo);
	INode SetAttributes(ousne attributes);
	bool IsAccessible();
	INode AttachTo(IDirectoryNode directory);
	bool Any(Func<INode, bool> predicate);
}

interface IDirectoryNode : INode, IEnumerable<INode>, IEnumerable
{
	IEnumerable<IDirectoryNode> GetDirectories();
	IEnumerable<fyajs> GetFiles();
	INode Add(INode child);
	IFileSystemTree GetFileSystem();
}

interface INodeFactory
{
	zbsaq CreateNode(string name, IDirectoryNode parent, fxqwh context);
	fyajs CreateFile(string name, IDirectoryNode parent, fxqwh context);
	IDirectoryNode CreateDirectory(string name, IDirectoryNode parent, fxqwh context);
}

interface INodeLookup
{
	IEnumerable<INode> GetNodes(IEnumerable<mlqqr> paths);
	IEnumerable<TNode> GetNodes<TNode>(IEnumerable<mlqqr> paths) where TNode : class, INode;
	INode GetNode(mlqqr path);
	TNode GetNode<TNode>(mlqqr path) where TNode : class, INode;
	bool Exists(mlqqr path);
	bool Exists(INode node);
	IDirectoryNode GetRoot();
}

/// <summary>
/// Combines property access, node creation and path lookup in one disposable tree. Nearly every
/// operation is offered both for an INode and for an mlqqr path.
/// </summary>
interface IFileSystemTree : IPropertyAccessor, INodeFactory, IDisposable, INodeLookup
{
	string Name { get; }
	jukcd Capabilities { get; }
	object Tag { get; set; }
	INode Create(INode parent, INode child);
	INode Create(mlqqr parentPath, INode child);
	INode Rename(INode node, string newName);
	INode Rename(mlqqr path, string newName);
	INode Copy(INode source, INode target);
	INode Copy(INode source, mlqqr targetPath);
	INode Copy(mlqqr sourcePath, INode target);
	INode Move(INode source, INode target);
	INode Move(mlqqr sourcePath, mlqqr targetPath);
	INode Move(mlqqr sourcePath, INode target);
	INode Move(INode source, mlqqr targetPath);
	INode Delete(INode node);
	INode Delete(mlqqr path);
	xtalb GetContent(mlqqr path, hhujb parameters);
	xtalb GetContent(INode node, hhujb parameters);
	INode SaveContent(mlqqr path, xtalb content);
	INode SaveContent(INode node, xtalb content);
	INode SetTimeInfo(INode node, vnnve timeInfo);
	INode SetTimeInfo(mlqqr path, vnnve timeInfo);
	long GetLength(INode node);
	long GetLength(mlqqr path);
	vnnve GetTimeInfo(INode node);
	vnnve GetTimeInfo(mlqqr path);
	ousne GetAttributes(INode node);
	ousne GetAttributes(mlqqr path);
	INode SetAttributes(INode node, ousne attributes);
	INode SetAttributes(mlqqr path, ousne attributes);
	/// <summary>
	/// The default for kind is compiled into each caller, so changing it only affects callers that
	/// are rebuilt.
	/// </summary>
	IEnumerable<TNode> GetChildren<TNode>(INode parent, xuydw kind = xuydw.zcpna) where TNode : class, INode;
	IEnumerable<TNode> GetChildren<TNode>(mlqqr parentPath, xuydw kind = xuydw.zcpna) where TNode : class, INode;
	mlqqr GetPath(INode node);
}

/// <summary>
/// Copying this struct copies the references to Key, IV and Salt, so both copies share and can
/// change the same arrays.
/// </summary>
struct KeyMaterial
{
	public string Name;
	public byte[] Key;
	public byte[] IV;
	public byte[] Salt;
}

/// <summary>
/// Stored as ushort. 256 is 0x0100, so Version1 to Version5 run 0x0100 to 0x0104, with a high byte
/// of 1 and a low byte of 0 to 4; None is 0.
/// </summary>
enum VersionCode : ushort
{
	None = 0,
	Version1 = 256,
	Version2 = 257,
	Version3 = 258,
	Version4 = 259,
	Version5 = 260,
}

enum TransferDirection
{
	None = 0,
	Inbound = 1,
	Outbound = 2,
}

interface IAsyncByteReader : pnuga, IDisposable, IAsyncDisposable
{
	Task<int> ReadAsync(ArraySegment<byte> buffer);
}

interface IAsyncByteWriter : pnuga, IDisposable, IAsyncDisposable
{
	Task<int> WriteAsync(ArraySegment<byte> buffer);
	Task FlushAsync();
}

/// <summary>
/// ShortTagLength is half of TagLength (8 against 16), and TagLength equals BlockLength.
/// </summary>
static class AeadConstants
{
	public const int ShortTagLength = 8;
	public const int TagLength = 16;
	public const int NonceLength = 12;
	public const int BlockLength = 16;
	public const string TagMismatchMessage = "Authentication tag check failed.";
}

interface IAvailability
{
	bool IsAvailable { get; }

}

static class CurveNames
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

/// <summary>
/// Values equal X509KeyUsageFlags member by member, so casts between them keep the meaning: the
/// first eight uses occupy bits 7 down to 0 (DigitalSignature 128 … EncipherOnly 1), and
/// DecipherOnly is 1 &lt;&lt; 15.
/// </summary>
[Flags]
enum KeyUsageBits
{
	DigitalSignature = 128,
	NonRepudiation = 64,
	KeyEncipherment = 32,
	DataEncipherment = 16,
	KeyAgreement = 8,
	KeyCertSign = 4,
	CrlSign = 2,
	EncipherOnly = 1,
	DecipherOnly = 32768,
}

enum ConnectionState
{
	Idle = 0,
	Connecting = 1,
	Connected = 2,
	Closing = 3,
	Closed = 4,
}

enum ReadState
{
	Pending = 0,
	Available = 1,
	Finished = 2,
}

enum EncodingKind : byte
{
	Raw = 0,
	Text = 1,
	Binary = 2,
}

interface ICspKeySource
{
	CspParameters GetCspParameters();
	ihpep GetPrivateKeyInfo();
	cbpkc GetKeyInfo(bool includePrivateKey);
}

/// <summary>
/// Bit0 through Bit17 each set one bit. GroupA = 15728816 sets Bit4, Bit5 and Bit7 (16 + 32 + 128)
/// plus bits 20–23, which have no member. GroupB = 251658296 sets Bit3, Bit4 and Bit5 (8 + 16 + 32)
/// plus bits 24–27. All is int.MaxValue, bits 0–30. The enum has no [Flags] attribute, so ToString
/// prints other combinations as numbers.
/// </summary>
enum ElementKind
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
	Bit15 = 32768,
	Bit16 = 65536,
	Bit17 = 131072,
	GroupA = 15728816,
	GroupB = 251658296,
	All = 2147483647,
}

interface INativeCipher : vlomj
{
	bool IsNative { get; }

}

delegate Task<int> SegmentCallback<T>(ArraySegment<T> segment);

/// <summary>
/// GetSharedSecret receives only the peer's public key; the local private key is not passed in, so
/// it must be held by the instance.
/// </summary>
interface IKeyExchange
{
	byte[] GetSharedSecret(byte[] otherPublicKey);
	void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
}

interface IHandlerHolder
{
	zpcfd Handler { get; }

}

/// <summary>
/// The members carry Windows system error code names and values, so the numbers must stay as they
/// are to line up with those codes.
/// </summary>
enum Win32Error
{
	FileNotFound = 2,
	PathNotFound = 3,
	AccessDenied = 5,
	InvalidHandle = 6,
	NoMoreFiles = 18,
	Seek = 25,
	WriteFault = 29,
	ReadFault = 30,
	SharingViolation = 32,
	HandleDiskFull = 39,
	FileExists = 80,
	InvalidParameter = 87,
	OpenFailed = 110,
	DiskFull = 112,
	InvalidName = 123,
	DirectoryNotEmpty = 145,
	AlreadyExists = 183,
	FileNameTooLong = 206,
	InvalidDirectoryName = 267,
}

[Flags]
enum ItemFlags
{
	Flag1 = 1,
	Flag2 = 2,
	Flag4 = 4,
	Flag8 = 8,
	Flag16 = 16,
	Flag32 = 32,
	Flag64 = 64,
	/// <summary>
	/// 111 = 64 + 32 + 8 + 4 + 2 + 1, that is, every member except Flag16.
	/// </summary>
	Default = 111,
}

interface IKeyAlgorithm
{
	string Name { get; }
	Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm { get; }
	int KeySize { get; }

}

enum TraversalDirection
{
	Forward = 0,
	Backward = 1,
}

interface IItemRegistry
{
	void Add(ojfim item);
	void Remove(ojfim item);
	bool Contains(ojfim item);
	bool Contains(string name);
}

enum AccessLevel
{
	None = 0,
	Read = 1,
	Full = 2,
}

interface IKeyAlgorithmResolver
{
	IKeyAlgorithm GetDefault();
	IKeyAlgorithm Resolve(cbpkc key);
	IKeyAlgorithm Resolve(ihpep key);
}

[Flags]
enum OptionFlags
{
	None = 0,
	Option1 = 1,
	Option2 = 2,
	Option3 = 4,
	Option4 = 8,
}

/// <summary>
/// Rent and Return handle jilbl&lt;T&gt;, while RentArray and ReturnArray handle bare arrays; each
/// rented item is returned through the method of its own kind.
/// </summary>
interface IBufferPool<T>
{
	jilbl<T> Rent(int size);
	void Return(jilbl<T> buffer);
	T[] RentArray(int size);
	void ReturnArray(T[] array);
}

enum ProcessPhase
{
	Start = 0,
	Middle = 1,
	End = 2,
}

interface IInterfaceProvider
{
	TInterface GetInterface<TInterface>() where TInterface : class;
}

enum KeyBlobMagic
{
	None = 0,
	Ecs = 1162040064,
	Eck = 1162038016,
	Ecdp = 1162036304,
	Ecdv = 1162036310,
	Eckp = 1162038096,
	Eckv = 1162038102,
	Ecd = 1162036224,
	EckShort = 4539211,
}

interface IKeyImporter
{
	/// <summary>
	/// Import and Export each take a password that goes together with the key data.
	/// </summary>
	cbpkc Import(pdkro source, string password);
	yvxnc Export(cbpkc key, string password);
}

interface IEncodable
{
	byte[] Encode();
}

enum MessageCode
{
	Code0 = 0,
	Code1 = 1,
	Code3 = 3,
	Code4 = 4,
	Code5 = 5,
	Code6 = 6,
	Code15 = 15,
}

static class SshAlgorithmNames
{
	public const string EcdsaPrefix = "ecdsa-";
	/// <summary>
	/// Each name is prefix, hash family, separator and curve: EcdsaPrefix + Sha2 + Separator +
	/// CurveNames.NistP256 gives "ecdsa-" + "sha2" + "-" + "nistp256" = "ecdsa-sha2-nistp256".
	/// </summary>
	public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
	public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
	public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
	public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
	public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
	public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
	public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";
	/// <summary>
	/// These Oid variants put a dotted numeric identifier where the other names put a curve name.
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
	public const string MLKemPrefix = "mlkem";
	public const string MLKem512 = "mlkem512";
	public const string MLKem768 = "mlkem768";
	public const string MLKem1024 = "mlkem1024";
	public const string MLDsaPrefix = "mldsa";
	public const string MLDsa44 = "mldsa44";
	public const string MLDsa65 = "mldsa65";
	public const string MLDsa87 = "mldsa87";
	public const string SshMLDsa44 = "ssh-mldsa44";
	public const string SshMLDsa65 = "ssh-mldsa65";
	public const string SshMLDsa87 = "ssh-mldsa87";
	public const string SshDss = "ssh-dss";
	public const string SshRsa = "ssh-rsa";
	public const string Ed25519Sha512 = "ed25519-sha512";
	public const string Rsa = "rsa";
	public const string Dsa = "dsa";
	public const string DH = "dh";
	public const string Md5 = "md5";
	public const string Sha1 = "sha1";
	public const string Sha2 = "sha2";
	public const string Sha256 = "sha256";
	public const string Sha384 = "sha384";
	public const string Sha512 = "sha512";
	public const string Separator = "-";
	public const string X509v3SignDss = "x509v3-sign-dss";
	public const string X509v3SignRsa = "x509v3-sign-rsa";
}

interface IByteTransform
{
	byte[] Apply(byte[] data);
}

/// <summary>
/// Basic is bit 0, and BasicWithSecond (3) and BasicWithThird (5) both include it, adding bit 1 or
/// bit 2, which have no name of their own; HasFlag(Basic) is therefore true for every member except
/// None.
/// </summary>
[Flags]
enum ModeFlags
{
	None = 0,
	Basic = 1,
	BasicWithSecond = 3,
	BasicWithThird = 5,
}

enum CheckResult
{
	Unknown = 0,
	Valid = 1,
	Invalid = 2,
}

interface IPrivateKeyCodec
{
	ihpep Decode(byte[] data);
	byte[] Encode(ihpep key);
}
}
