/*
 * Declares shared internal contracts and constants with no executable logic. It holds interfaces
 * for socket, packet and async channels, block and symmetric ciphers, key codecs, ASN.1 writing,
 * logging and a node-based file system, along with enums, flag sets, plain structs and string and
 * number constants. The types are tied together only by inheritance and signatures. For example,
 * IFileSystemNode and IFileSystemProviderCore refer to each other, IDirectoryNode extends
 * IFileSystemNode, and IFinalBlockTransform extends IBlockCipherTransform. Several enums carry
 * numbers from well-known sources, such as Win32 error codes, ASN.1 universal tags and System.IO
 * file modes, so their values must not be renumbered.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace Internals;

/// <summary>
/// Synchronous byte transport. Send and Receive take a buffer with an offset and count and return
/// an int, so callers can pass a slice of a larger array instead of a whole array.
/// </summary>
internal interface ISocketChannel
{
int Timeout
{
get;
set;
}
bool Poll(int microseconds);
int Receive(byte[] buffer, int offset, int count);
int Send(byte[] buffer, int offset, int count);
void Close();
}

/// <summary>
/// Offers most file-system operations twice: once on an IFileSystemNode and once on a tmyfo path,
/// as in Rename/RenameAtPath or GetLength/GetLengthAtPath. Mutating calls return an IFileSystemNode
/// instead of void. It also inherits path-to-node resolution from INodeLookup and is disposable.
/// </summary>
internal interface IFileSystemProviderCore : IPropertyAccessor, gxehg, System.IDisposable, INodeLookup
{
string Name
{
get;
}
zgsqu Capabilities
{
get;
}
object Tag
{
get;
set;
}
IFileSystemNode CreateDirectory(IFileSystemNode parent, IFileSystemNode child);
IFileSystemNode CreateDirectoryAtPath(tmyfo parentPath, IFileSystemNode child);
IFileSystemNode Rename(IFileSystemNode node, string newName);
IFileSystemNode RenameAtPath(tmyfo path, string newName);
IFileSystemNode CreateFile(IFileSystemNode parent, IFileSystemNode child);
/// <summary>
/// Unlike CreateFileAtPath, which takes a parent path and a child node, this overload takes a
/// parent node and a child path.
/// </summary>
IFileSystemNode CreateFileInPath(IFileSystemNode parent, tmyfo childPath);
IFileSystemNode CreateFileAtPath(tmyfo parentPath, IFileSystemNode child);
/// <summary>
/// Move comes in all four node/path combinations for source and target; MovePathToPath,
/// MovePathToNode and MoveNodeToPath follow.
/// </summary>
IFileSystemNode Move(IFileSystemNode source, IFileSystemNode target);
IFileSystemNode MovePathToPath(tmyfo sourcePath, tmyfo targetPath);
IFileSystemNode MovePathToNode(tmyfo sourcePath, IFileSystemNode target);
IFileSystemNode MoveNodeToPath(IFileSystemNode source, tmyfo targetPath);
IFileSystemNode Delete(IFileSystemNode node);
IFileSystemNode DeleteAtPath(tmyfo path);
Rebex.IO.FileSystem.NodeContent GetContentAtPath(tmyfo path, Rebex.IO.FileSystem.NodeContentParameters parameters);
Rebex.IO.FileSystem.NodeContent GetContent(IFileSystemNode node, Rebex.IO.FileSystem.NodeContentParameters parameters);
IFileSystemNode SaveContentAtPath(tmyfo path, Rebex.IO.FileSystem.NodeContent content);
IFileSystemNode SaveContent(IFileSystemNode node, Rebex.IO.FileSystem.NodeContent content);
IFileSystemNode SetAttributes(IFileSystemNode node, Rebex.IO.FileSystem.NodeAttributes attributes);
IFileSystemNode SetAttributesAtPath(tmyfo path, Rebex.IO.FileSystem.NodeAttributes attributes);
long GetLength(IFileSystemNode node);
long GetLengthAtPath(tmyfo path);
Rebex.IO.FileSystem.NodeAttributes GetAttributes(IFileSystemNode node);
Rebex.IO.FileSystem.NodeAttributes GetAttributesAtPath(tmyfo path);
Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(IFileSystemNode node);
Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfoAtPath(tmyfo path);
IFileSystemNode SetTimeInfo(IFileSystemNode node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
IFileSystemNode SetTimeInfoAtPath(tmyfo path, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
/// <summary>
/// nodeType defaults to NodeType.All, so omitting it lists every kind of child. TNode is limited to
/// reference types that implement IFileSystemNode.
/// </summary>
System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(IFileSystemNode parent, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.All) where TNode : class, IFileSystemNode;
System.Collections.Generic.IEnumerable<TNode> GetChildrenAtPath<TNode>(tmyfo parentPath, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.All) where TNode : class, IFileSystemNode;
tmyfo GetPath(IFileSystemNode node);
}

internal interface IPrivateKeyCodec
{
Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo DecodePrivateKey(byte[] data);
byte[] EncodePrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);
}

internal interface IKeyDescription
{
string AlgorithmName
{
get;
}
Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId KeyAlgorithm
{
get;
}
int KeySize
{
get;
}
}

/// <summary>
/// Membership can be tested either by the item itself or by a string path.
/// </summary>
internal interface IItemSet
{
void Add(Rebex.IO.FileSystemItem item);
void Remove(Rebex.IO.FileSystemItem item);
bool Contains(Rebex.IO.FileSystemItem item);
bool ContainsPath(string path);
}

/// <summary>
/// WriteData extends Write with a slice of a byte buffer, given as offset and length, logged
/// alongside the message.
/// </summary>
internal interface ILogSink
{
Rebex.LogLevel Level
{
get;
}
void Write(Rebex.LogLevel level, string area, string message);
void WriteData(Rebex.LogLevel level, string area, string message, byte[] buffer, int offset, int length);
}

internal interface IAsyncHandle
{
void SetInfo(vhstn info);
System.Threading.Tasks.Task CloseAsync(bool force);
}

/// <summary>
/// Members are distinct powers of two, so any combination fits in one value; None = 0 is the empty
/// set.
/// </summary>
[System.Flags]
internal enum HandleFlags
{
None = 0,
Flag1 = 1,
Flag2 = 2,
Flag3 = 4,
Flag4 = 8
}

/// <summary>
/// Id is the integer 9 converted to HashingAlgorithmId. Because it is a const of the enum type, it
/// can be used in switch cases and anywhere that type is expected.
/// </summary>
internal static class ExtendedHashingAlgorithm
{
public const Rebex.Security.Cryptography.HashingAlgorithmId Id = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
}

internal static class ExtendedSymmetricAlgorithm
{
public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Id = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
}

internal enum ProcessingState
{
Initial = 0,
Running = 1,
Finished = 2
}

internal enum ValidationResult
{
Unknown = 0,
Valid = 1,
Invalid = 2
}

internal interface IByteArraySource
{
byte[] ToArray();
}

/// <summary>
/// The enum has no [Flags], yet its single members are powers of two and the groups are masks.
/// GroupA = 15728816 = 0xF000B0, which is Feature5|Feature6|Feature8 (16+32+128 = 176) plus bits
/// 20–23. GroupB = 251658296 = 0xF000038, which is Feature4|Feature5|Feature6 (8+16+32 = 56) plus
/// bits 24–27. No named member covers bits 20–27. All = int.MaxValue sets bits 0–30.
/// </summary>
internal enum FeatureSet
{
Feature1 = 1,
Feature2 = 2,
Feature3 = 4,
Feature4 = 8,
Feature5 = 16,
Feature6 = 32,
Feature7 = 64,
Feature8 = 128,
Feature9 = 256,
Feature10 = 512,
Feature11 = 1024,
Feature12 = 2048,
Feature13 = 4096,
Feature14 = 8192,
Feature15 = 16384,
Feature16 = 32768,
Feature17 = 65536,
Feature18 = 131072,
GroupA = 15728816,
GroupB = 251658296,
All = 2147483647
}

/// <summary>
/// Member shapes match System.Security.Cryptography.SymmetricAlgorithm: Key, IV, KeySize,
/// LegalKeySizes, encryptor/decryptor factories with and without explicit key and IV, and
/// GenerateKey/GenerateIV.
/// </summary>
internal interface ISymmetricCipher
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

internal enum OperationKind
{
None = 0,
Read = 1,
Write = 2
}

internal interface IAlgorithmProcessor
{
Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm
{
get;
}
byte[] Process(byte[] data);
}

/// <summary>
/// Values are not contiguous. They jump from Pending = 1 to Failed = 3 and from TimedOut = 6 to
/// Unknown = 15, so code converting raw numbers must not assume a dense range.
/// </summary>
internal enum StatusCode
{
Success = 0,
Pending = 1,
Failed = 3,
Rejected = 4,
Aborted = 5,
TimedOut = 6,
Unknown = 15
}

/// <summary>
/// Duplex = 3 equals Input | Output numerically, although the enum lacks [Flags].
/// default(BufferKind) is 0, which has no name.
/// </summary>
internal enum BufferKind
{
Input = 1,
Output = 2,
Duplex = 3
}

internal interface IContextOwner
{
ctlcs Context
{
get;
}
}

/// <summary>
/// Has the same signature as SegmentHandler&lt;T&gt;, but delegate types are distinct: an instance
/// of one cannot be assigned to the other without wrapping.
/// </summary>
internal delegate int SegmentCallback<T>(System.ArraySegment<T> segment);

internal interface IBufferOperation : System.IDisposable
{
int Execute(zuczc<byte> buffer1, zuczc<byte> buffer2, zuczc<byte> buffer3, zuczc<byte> buffer4, zuczc<byte> buffer5);
}

internal interface ISignatureProvider
{
byte[] Sign(byte[] data, pagad parameters);
bool Verify(byte[] data, byte[] signature, pagad parameters);
}

/// <summary>
/// Key and IV are set through methods, not properties. TransformBlock writes into a caller-supplied
/// output array starting at outputOffset and returns an int.
/// </summary>
internal interface IBlockCipherTransform : System.IDisposable
{
int InputBlockSize
{
get;
}
void SetKey(byte[] key);
void SetIV(byte[] iv);
int TransformBlock(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
}

/// <summary>
/// Length and GetByte use long, so indexing is not limited to the int range, while ToArray still
/// returns a single byte[].
/// </summary>
internal interface IByteBuffer
{
byte[] ToArray();
void WriteTo(System.IO.Stream stream);
byte GetByte(long index);
long Length
{
get;
}
}

internal enum ConnectionSide
{
None = 0,
Client = 1,
Server = 2
}

internal struct NamedFlag
{
public string Name;
public bool IsEnabled;
}

internal enum Direction
{
Inbound = 1,
Outbound = 2
}

/// <summary>
/// Default = 111 = 1+2+4+8+32+64, which enables every capability except Capability5 (16).
/// </summary>
[System.Flags]
internal enum CapabilityFlags
{
Capability1 = 1,
Capability2 = 2,
Capability3 = 4,
Capability4 = 8,
Capability5 = 16,
Capability6 = 32,
Capability7 = 64,
Default = 111
}

/// <summary>
/// Seek takes the origin before the offset, the reverse of System.IO.Stream.Seek(offset, origin).
/// Swapping arguments at a call site will not compile only because the types differ.
/// </summary>
internal interface IFileHandle : egiip
{
long Length
{
get;
}
int Read(byte[] buffer, int offset, int count);
void Write(byte[] buffer, int offset, int count);
long Seek(SeekFrom origin, long offset);
void Flush();
}

/// <summary>
/// Each Write carries WriteFlags. Reads and GetAvailable report counts as int.
/// </summary>
internal interface IPacketQueue
{
BufferKind Kind
{
get;
}
void Write(byte[] buffer, int offset, int count, WriteFlags flags);
int Read(byte[] buffer, int offset, int count);
int GetAvailable();
}

internal struct IntQuad
{
public int First;
public int Second;
public int Third;
public int Fourth;
}

/// <summary>
/// Numbers equal System.IO.FileMode's members of the same names (CreateNew = 1 through Truncate =
/// 5), so a direct cast maps between them.
/// </summary>
internal enum OpenFileMode
{
CreateNew = 1,
Create = 2,
Open = 3,
OpenOrCreate = 4,
Truncate = 5,
}

/// <summary>
/// Numbers equal System.IO.SeekOrigin's Begin, Current and End, so a cast converts between them.
/// </summary>
internal enum SeekFrom
{
Begin = 0,
Current = 1,
End = 2
}

internal enum MessageCode
{
Code1 = 1,
Code2 = 2,
Code3 = 3,
Code4 = 4,
Code5 = 5,
Code6 = 6,
Code7 = 7,
Code8 = 8,
Code9 = 9,
Code10 = 10,
Code11 = 11,
Code12 = 12,
Code13 = 13,
Code14 = 14,
Code15 = 15,
Code16 = 16,
Code17 = 17,
Code18 = 18,
Code19 = 19,
Code20 = 20
}

internal enum CompletionMode
{
None = 0,
Partial = 1,
Full = 2
}

internal enum Priority
{
Low = 0,
Normal = 1,
High = 2
}

/// <summary>
/// A node links back to its provider through FileSystem and is itself an
/// IEnumerable&lt;IFileSystemNode&gt;. Like the provider's methods, its mutating operations return
/// an IFileSystemNode rather than void.
/// </summary>
internal interface IFileSystemNode : System.Collections.Generic.IEnumerable<IFileSystemNode>, System.Collections.IEnumerable
{
IFileSystemProviderCore FileSystem
{
get;
}
string Name
{
get;
}
string FullName
{
get;
}
string Extension
{
get;
}
tmyfo Path
{
get;
}
Rebex.IO.FileSystem.NodeType NodeType
{
get;
}
IFileSystemNode Parent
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
bool IsRoot
{
get;
}
bool IsReadOnly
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
bool Exists
{
get;
}
object Tag
{
get;
set;
}
ttard Context
{
get;
}
System.Collections.Generic.IEnumerable<IFileSystemNode> GetChildren();
System.Collections.Generic.IEnumerable<IFileSystemNode> GetChildrenOfType(Rebex.IO.FileSystem.NodeType nodeType);
Rebex.IO.FileSystem.NodeContent GetContent(Rebex.IO.FileSystem.NodeContentParameters parameters);
IFileSystemNode Delete();
IFileSystemNode Reload();
IFileSystemNode Rename(string newName);
IFileSystemNode CopyTo(IFileSystemNode target);
IFileSystemNode MoveTo(IFileSystemNode target);
IFileSystemNode SetContent(Rebex.IO.FileSystem.NodeContent content);
IFileSystemNode SetAttributes(Rebex.IO.FileSystem.NodeAttributes attributes);
IFileSystemNode SetTimeInfo(Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
bool Refresh();
IFileSystemNode MoveToDirectory(IDirectoryNode directory);
bool Any(System.Func<IFileSystemNode, bool> predicate);
}

/// <summary>
/// Implements both IDisposable and IDisposableAsync, so it can be released either synchronously or
/// through DisposeAsync.
/// </summary>
internal interface ISendChannel : hmqil, System.IDisposable, IDisposableAsync
{
System.Threading.Tasks.Task<int> SendAsync(System.ArraySegment<byte> data);
System.Threading.Tasks.Task ShutdownAsync();
}

internal interface IDisposableAsync
{
System.Threading.Tasks.Task DisposeAsync();
}

/// <summary>
/// PushFinal = 3 = Push|2 and PushUrgent = 5 = Push|4, so HasFlag(Push) is true for both. Bits 2
/// and 4 have no names of their own, so test the full value, e.g. (flags &amp; PushFinal) ==
/// PushFinal.
/// </summary>
[System.Flags]
internal enum WriteFlags
{
None = 0,
Push = 1,
PushFinal = 3,
PushUrgent = 5
}

/// <summary>
/// default(Preference) is 0, which is no named member and is distinct from Unspecified = -1.
/// </summary>
internal enum Preference
{
Unspecified = -1,
Primary = 1,
Secondary = 2
}

/// <summary>
/// Each completion kind has a Try form returning bool and a void form, mirroring
/// TaskCompletionSource&lt;T&gt;. The source is passed in on every call rather than held by the
/// implementer.
/// </summary>
internal interface ITaskCompleter<T>
{
bool TrySetResult(T result, System.Threading.Tasks.TaskCompletionSource<T> source);
void SetResult(T result, System.Threading.Tasks.TaskCompletionSource<T> source);
bool TrySetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T> source);
bool TrySetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T> source);
void SetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T> source);
void SetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T> source);
bool TrySetCanceled(System.Threading.Tasks.TaskCompletionSource<T> source);
void SetCanceled(System.Threading.Tasks.TaskCompletionSource<T> source);
}

/// <summary>
/// Tag lengths range from 8 to 16 bytes, and the maximum equals BlockSize, so a full-length tag is
/// one 16-byte block. A 12-byte nonce is 96 bits.
/// </summary>
internal static class AeadConstants
{
public const int MinTagLength = 8;
public const int MaxTagLength = 16;
public const int NonceLength = 12;
public const int BlockSize = 16;
public const string TagCheckFailedMessage = "Authentication tag check failed.";
}

internal interface IPropertyAccessor
{
T GetProperty<T>(object owner, string name);
void SetProperty<T>(object owner, string name, T value);
}

/// <summary>
/// All three fields sit at offset 0 and share one reference slot. Assigning Bytes makes UInt64s and
/// UInt32s refer to that same array object, with no copy made.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal struct ArrayOverlay
{
[FieldOffset(0)]
public byte[] Bytes;
[FieldOffset(0)]
public ulong[] UInt64s;
[FieldOffset(0)]
public uint[] UInt32s;
}

/// <summary>
/// The combinations are unions of single flags: 33 = Flag1|Flag6, 65 = Flag1|Flag7, 97 =
/// Flag1|Flag6|Flag7, 193 = Flag1|Flag7|Flag8, and 1052 = 1024+16+8+4 = Flag3|Flag4|Flag5|Flag11.
/// </summary>
[System.Flags]
internal enum ProtocolFlags
{
Flag1 = 1,
Flag2 = 2,
Flag3 = 4,
Flag4 = 8,
Flag5 = 16,
Flag6 = 32,
Flag7 = 64,
Flag8 = 128,
Flag9 = 256,
Flag10 = 512,
Flag11 = 1024,
Flag16 = 32768,
Combination33 = 33,
Combination65 = 65,
Combination97 = 97,
Combination193 = 193,
Combination1052 = 1052
}

internal delegate int SegmentHandler<T>(System.ArraySegment<T> segment);

internal interface IByteProcessor
{
byte[] Process(byte[] data);
}

internal interface ISecurablePacketQueue : IPacketQueue
{
bool IsSecure
{
get;
}
}

/// <summary>
/// WriteHeader takes an explicit content length. BeginNested returns an IAsn1Writer for the nested
/// element, which has its own End.
/// </summary>
internal interface IAsn1Writer
{
void WriteHeader(Asn1Tag tag, bool constructed, int length);
IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int length);
void WriteContent(byte[] buffer, int offset, int count);
void End();
void Write(wmbti value);
}

internal enum Stage
{
None = 0,
Started = 1,
Negotiating = 2,
Established = 3,
Closed = 4
}

internal enum ShutdownState
{
Open = 0,
Closing = 1,
Closed = 2
}

/// <summary>
/// TransformFinalBlock takes only an output buffer and offset, with no input arguments, and returns
/// an int.
/// </summary>
internal interface IFinalBlockTransform : IBlockCipherTransform, System.IDisposable
{
int TransformFinalBlock(byte[] output, int outputOffset);
}

internal interface IReceiveChannel : hmqil, System.IDisposable, IDisposableAsync
{
System.Threading.Tasks.Task<int> ReceiveAsync(System.ArraySegment<byte> data);
}

internal interface IDirectoryHandle : egiip
{
vhstn ReadNext();
}

/// <summary>
/// Seek stays synchronous while read, write and flush are asynchronous. It uses the same
/// origin-first argument order as IFileHandle.Seek.
/// </summary>
internal interface IAsyncFileHandle : IAsyncHandle
{
long Seek(SeekFrom origin, long offset);
System.Threading.Tasks.Task<int> ReadAsync(byte[] buffer, int offset, int count);
System.Threading.Tasks.Task WriteAsync(byte[] buffer, int offset, int count);
System.Threading.Tasks.Task FlushAsync();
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

internal enum KeyUsage
{
Signing = 1,
Encryption = 2
}

/// <summary>
/// Each ECDSA and ECDH curve name is its prefix + Sha2 + Separator + a CurveNames value, e.g.
/// "ecdsa-" + "sha2" + "-" + "nistp256" = EcdsaNistP256. The two Secp256K1Oid forms end in a dotted
/// identifier instead of a curve name.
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
public const string DiffieHellman = "dh";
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
/// These differ from SshAlgorithmNames.MLKem512/768/1024 only by letter case, so ordinal string
/// comparisons between the two sets fail unless case is ignored.
/// </summary>
internal static class MLKemAlgorithmNames
{
public const string MLKem512 = "MLKem512";
public const string MLKem768 = "MLKem768";
public const string MLKem1024 = "MLKem1024";
}

internal enum ReadState
{
Idle = 0,
Header = 1,
Body = 2,
Trailer = 3,
Done = 4
}

internal enum ResultKind
{
None = 0,
Success = 1,
Failure = 2,
}

internal interface INodeLookup
{
System.Collections.Generic.IEnumerable<IFileSystemNode> GetNodes(System.Collections.Generic.IEnumerable<tmyfo> paths);
System.Collections.Generic.IEnumerable<TNode> GetNodesOfType<TNode>(System.Collections.Generic.IEnumerable<tmyfo> paths) where TNode : class, IFileSystemNode;
IFileSystemNode GetNode(tmyfo path);
TNode GetNodeOfType<TNode>(tmyfo path) where TNode : class, IFileSystemNode;
bool PathExists(tmyfo path);
bool NodeExists(IFileSystemNode node);
IDirectoryNode GetRootDirectory();
}

internal interface IMessageHandler
{
void Handle(enshv message);
}

/// <summary>
/// ReadWrite = 3 is Read | Write, so HasFlag(Read) and HasFlag(Write) both hold for it.
/// </summary>
[System.Flags]
internal enum OpenFileAccess
{
Read = 1,
Write = 2,
ReadWrite = 3
}

[System.Flags]
internal enum OptionFlags
{
Option1 = 1,
Option2 = 2,
Option3 = 4,
Option4 = 8,
Option5 = 16,
Option6 = 32,
Option7 = 64,
Option8 = 128,
Option9 = 256,
Option10 = 512,
Option11 = 1024,
Option12 = 2048,
Option13 = 4096,
Option14 = 8192,
Option15 = 16384,
Option17 = 65536,
Option18 = 131072,
Option19 = 262144,
Option20 = 524288,
Option21 = 1048576,
Option22 = 2097152,
Option23 = 4194304,
Option24 = 8388608,
Option26 = 33554432,
Option27 = 67108864
}

internal enum KeyBlobMagic
{
None = 0,
Ecs = 1162040064,
Eck = 1162038016,
Ecdp = 1162036304,
Ecdv = 1162036310,
Eckp = 1162038096,
Eckv = 1162038102,
Ecd = 1162036224,
EckShort = 4539211
}

/// <summary>
/// Unknown = -1 is distinct from None = 0, which is what default(ErrorCategory) yields.
/// </summary>
internal enum ErrorCategory
{
Unknown = -1,
None = 0,
Category1 = 1,
Category2 = 2,
Category3 = 3,
Category5 = 5,
Category6 = 6
}

internal interface IFileSystemApi
{
IDirectoryHandle OpenDirectory(string path, string mask);
IFileHandle OpenFile(string path, OpenFileMode mode, OpenFileAccess access);
void CreateDirectory(string path);
void DeleteDirectory(string path);
void DeleteFile(string path);
vhstn GetInfo(string path);
void SetInfo(string path, vhstn info);
void Rename(string oldPath, string newPath);
void CreateLink(string linkPath, string targetPath);
ndtpv GetSpaceInfo();
}

internal interface INodePropertyAccessor : IPropertyAccessor
{
IFileSystemNode SetNodeProperty<T>(IFileSystemNode node, string name, T value);
}

internal struct KeyMaterial
{
public string Name;
public byte[] Key;
public byte[] IV;
public byte[] Salt;
}

internal static class ExtendedAsymmetricAlgorithm
{
public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Id = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;
}

internal enum ParsingMode
{
Default = 0,
Alternate = 1,
Strict = 2
}

/// <summary>
/// Values are the Win32 system error codes of matching names, e.g. 2 is ERROR_FILE_NOT_FOUND and
/// 183 is ERROR_ALREADY_EXISTS. FileExists (80) and AlreadyExists (183) are separate codes, so
/// checks for an existing target may need both.
/// </summary>
internal enum WindowsErrorCode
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
Directory = 267
}

internal interface ISegmentProducer<T>
{
System.Threading.Tasks.Task ProcessAsync(System.Func<System.ArraySegment<T>, object, System.Threading.Tasks.Task> callback, object state);
}

internal enum SwitchState
{
Off = 0,
On = 1,
}

/// <summary>
/// Backed by ushort, each value is major * 256 + minor: 259 = 0x0103 is Version1_3. Numeric
/// comparison therefore orders versions, and None = 0 sorts below all of them.
/// </summary>
internal enum ProtocolVersion : ushort
{
None = 0,
Version1_0 = 256,
Version1_1 = 257,
Version1_2 = 258,
Version1_3 = 259,
Version1_4 = 260
}

internal interface IKeyWrapper
{
bool Supports(rfwsm key);
byte[] Wrap(byte[] data, rfwsm key);
byte[] Unwrap(byte[] data, rfwsm key);
}

internal static class SizeLimits
{
internal const int Lower = 15;
internal const int Upper = 16;
}

internal interface IValueStore
{
object GetValue(string name);
void SetValue(string name, object value);
}

internal enum FallbackMode
{
None = 0,
Allow = 1,
Require = 2,
}

internal delegate TOutput ValueMapper<TInput, TOutput>(TInput input);

/// <summary>
/// GetDirectories yields typed IDirectoryNode items and GetFiles yields jyvat items. AddChild
/// returns an IFileSystemNode, like the other mutators.
/// </summary>
internal interface IDirectoryNode : IFileSystemNode, System.Collections.Generic.IEnumerable<IFileSystemNode>, System.Collections.IEnumerable
{
System.Collections.Generic.IEnumerable<IDirectoryNode> GetDirectories();
System.Collections.Generic.IEnumerable<jyvat> GetFiles();
IFileSystemNode AddChild(IFileSystemNode child);
IFileSystemProviderCore GetFileSystem();
}

internal interface IPublicKeyCodec
{
Rebex.Security.Cryptography.Pkcs.PublicKeyInfo DecodePublicKey(byte[] data);
byte[] EncodePublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
}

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

/// <summary>
/// Backed by a byte, so values fit one byte when stored or serialized.
/// </summary>
internal enum KeyPartKind : byte
{
None = 0,
Public = 1,
Private = 2
}

/// <summary>
/// The non-negative values are ASN.1 universal tag numbers (Integer 2, Sequence 16, Set 17,
/// Utf8String 12). Class markers and Unknown are negative, so they cannot collide with any
/// universal tag.
/// </summary>
internal enum Asn1Tag
{
Private = -4,
ContextSpecific = -3,
Application = -2,
Unknown = -1,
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

/// <summary>
/// Items can be added synchronously or through AddAsync. TakeAsync accepts a CancellationToken, so
/// a pending take can be cancelled.
/// </summary>
internal interface IAsyncQueue<T> : System.IDisposable
{
void Add(T item);
System.Threading.Tasks.Task AddAsync(T item);
System.Threading.Tasks.Task<T> TakeAsync(System.Threading.CancellationToken cancellationToken);
T[] ToArray();
}
