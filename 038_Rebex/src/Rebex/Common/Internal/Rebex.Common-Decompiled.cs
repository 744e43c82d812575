/*
 * Declares the internal contracts used across the library: interfaces for a node-based file system
 * and a lower-level path API, symmetric, block, AEAD and asymmetric cipher transforms, key
 * descriptions, sync and async byte I/O, buffer pooling and logging. It also declares enums, small
 * structs and generic delegates. No member here has a method body, so behavior comes from the
 * types that implement these interfaces. The interfaces lean on one another: IFileSystem combines
 * INodeFactory and INodeLookup, and the INode, IDirectoryNode and ILinkNode objects it hands out
 * link back to it through FileSystem or GetFileSystem. Static classes hold SSH algorithm names,
 * curve names and dotted OIDs as string constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Security.Permissions;

namespace Rebex.Common.Internal
{
	/// <summary>
	/// Members run from 1 to 20 with no zero member, so default(ItemCode) and an uninitialized
	/// field hold 0, which matches no named value.
	/// </summary>
	internal enum ItemCode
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
	/// <summary>
	/// Members take 0 to 4 from declaration order, so default(StageKind) is Stage0, and reordering
	/// the members changes every stored number.
	/// </summary>
	internal enum StageKind
	{
		Stage0,
		Stage1,
		Stage2,
		Stage3,
		Stage4
	}
	/// <summary>
	/// Produces an IKeyInfo three ways: a default instance, or one built from a PKCS private or
	/// public key description.
	/// </summary>
	internal interface IKeyInfoFactory
	{
		IKeyInfo CreateDefault();

		IKeyInfo FromPrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);

		IKeyInfo FromPublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
	}
	/// <summary>
	/// ReadAsync takes an ArraySegment, so the target array, offset and count travel as one
	/// argument rather than three.
	/// </summary>
	internal interface IAsyncByteReader : nqsel, IDisposable, IAsyncClosable
	{
		taqgv<int> ReadAsync(ArraySegment<byte> buffer);
	}
	/// <summary>
	/// Part of a set of generic delegates: Callback2 to Callback4 and SimpleCallback return void,
	/// while in Function1 to Function6 the last type parameter is the return type.
	/// </summary>
	internal delegate void Callback4<T0, T1, T2, T3>(T0 arg1, T1 arg2, T2 arg3, T3 arg4);
	/// <summary>
	/// The member set matches the public shape of System.Security.Cryptography.SymmetricAlgorithm:
	/// Key, IV, KeySize, LegalKeySizes, two encryptor and two decryptor factories, GenerateKey and
	/// GenerateIV.
	/// </summary>
	internal interface ISymmetricCipher
	{
		byte[] Key { get; set; }

		byte[] IV { get; set; }

		int KeySize { get; set; }

		/// <summary>
		/// Each KeySizes entry gives a minimum, a maximum and a skip size, so one entry can
		/// describe a range of allowed sizes instead of a list.
		/// </summary>
		KeySizes[] LegalKeySizes { get; }

		ICryptoTransform CreateEncryptor();

		ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);

		ICryptoTransform CreateDecryptor();

		ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);

		void GenerateKey();

		void GenerateIV();
	}
	/// <summary>
	/// Key and IV are set through SetKey and SetIV, apart from TransformBlock. InputBlockSize
	/// reports the block length the transform works in.
	/// </summary>
	internal interface IBlockTransform : IDisposable
	{
		int InputBlockSize { get; }

		void SetKey(byte[] key);

		void SetIV(byte[] iv);

		/// <summary>
		/// Reads count bytes from input starting at inputOffset, writes into output starting at
		/// outputOffset, and returns an int.
		/// </summary>
		int TransformBlock(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	}
	/// <summary>
	/// Combines request settings (timeout, proxy, user agent, decompression, headers) with three
	/// ways to end a request: Abort, Close with a force flag, and Fail with a message and an
	/// exception.
	/// </summary>
	internal interface IWebRequestSettings
	{
		int Timeout { get; set; }

		gvutt Proxy { get; }

		string UserAgent { get; set; }

		/// <summary>
		/// Uses System.Net.DecompressionMethods, a flags enum, so GZip and Deflate can be enabled
		/// together.
		/// </summary>
		DecompressionMethods AutomaticDecompression { get; set; }

		qnfmv Headers { get; }

		void Abort();

		void Close(bool force);

		void Fail(string message, Exception error);
	}
	/// <summary>
	/// Default is 0x6F, which is 0x40 + 0x20 + 0x08 + 0x04 + 0x02 + 0x01. That sets Feature1,
	/// Feature2, Feature3, Feature4, Feature6 and Feature7 and leaves Feature5 (0x10) clear.
	/// </summary>
	[Flags]
	internal enum FeatureFlags
	{
		Feature1 = 0x1,
		Feature2 = 0x2,
		Feature3 = 0x4,
		Feature4 = 0x8,
		Feature5 = 0x10,
		Feature6 = 0x20,
		Feature7 = 0x40,
		Default = 0x6F
	}
	internal delegate void Callback3<T0, T1, T2>(T0 arg1, T1 arg2, T2 arg3);
	/// <summary>
	/// Describes a key by algorithm name string, typed algorithm identifier and key size.
	/// </summary>
	internal interface IKeyInfo
	{
		string AlgorithmName { get; }

		Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm { get; }

		int KeySize { get; }
	}
	/// <summary>
	/// ModeA to ModeG all have the same three members numbered 0 to 2, but each is a distinct type,
	/// so a ModeA value cannot be assigned to a ModeB without an explicit cast.
	/// </summary>
	internal enum ModeA
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// Pairs a CanRead check with ReadAsync, which fills buffer from offset for up to count bytes
	/// and takes the parameter named cancellationToken.
	/// </summary>
	internal interface IAsyncReadable
	{
		bool CanRead { get; }

		taqgv<int> ReadAsync(byte[] buffer, int offset, int count, exyyp cancellationToken);
	}
	internal static class SymmetricAlgorithmIds
	{
		/// <summary>
		/// Casts 7 to SymmetricKeyAlgorithmId, so callers can compare against a named constant of
		/// the enum type instead of writing the cast at each use.
		/// </summary>
		public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Additional = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
	}
	internal delegate T6 Function6<T0, T1, T2, T3, T4, T5, T6>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5, T5 arg6);
	/// <summary>
	/// Most operations come in two forms, one taking an INode and one taking a path. Copy has all
	/// four source and target combinations, while Move has node-to-node, node-to-path and
	/// path-to-node forms. GetPath turns a node back into a path.
	/// </summary>
	internal interface IFileSystem : pkhtj, INodeFactory, IDisposable, INodeLookup
	{
		string Name { get; }

		henrf Capabilities { get; }

		object Tag { get; set; }

		/// <summary>
		/// Mutating methods return INode rather than void, so the caller receives a node object
		/// after each create, rename, move, copy, delete or update.
		/// </summary>
		INode CreateNode(INode parent, INode node);

		INode CreateNodeAt(agwhl parentPath, INode node);

		INode Rename(INode node, string newName);

		INode RenameAt(agwhl path, string newName);

		INode Move(INode source, INode target);

		INode MoveToPath(INode source, agwhl targetPath);

		INode MoveFromPath(agwhl sourcePath, INode target);

		INode Copy(INode source, INode target);

		INode CopyByPath(agwhl sourcePath, agwhl targetPath);

		INode CopyFromPath(agwhl sourcePath, INode target);

		INode CopyToPath(INode source, agwhl targetPath);

		INode Delete(INode node);

		INode DeleteAt(agwhl path);

		Rebex.IO.FileSystem.NodeContent GetContentAt(agwhl path, Rebex.IO.FileSystem.NodeContentParameters parameters);

		Rebex.IO.FileSystem.NodeContent GetContent(INode node, Rebex.IO.FileSystem.NodeContentParameters parameters);

		INode SaveContentAt(agwhl path, Rebex.IO.FileSystem.NodeContent content);

		INode SaveContent(INode node, Rebex.IO.FileSystem.NodeContent content);

		INode SetAttributes(INode node, Rebex.IO.FileSystem.NodeAttributes attributes);

		INode SetAttributesAt(agwhl path, Rebex.IO.FileSystem.NodeAttributes attributes);

		long GetLength(INode node);

		long GetLengthAt(agwhl path);

		Rebex.IO.FileSystem.NodeAttributes GetAttributes(INode node);

		Rebex.IO.FileSystem.NodeAttributes GetAttributesAt(agwhl path);

		Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(INode node);

		Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfoAt(agwhl path);

		INode SetTimeInfo(INode node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);

		INode SetTimeInfoAt(agwhl path, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);

		/// <summary>
		/// The constraint requires TNode to be a class implementing INode, and type defaults to
		/// NodeType.All, so a call without it asks for every kind of child.
		/// </summary>
		IEnumerable<TNode> GetChildren<TNode>(INode parent, Rebex.IO.FileSystem.NodeType type = Rebex.IO.FileSystem.NodeType.All) where TNode : class, INode;

		IEnumerable<TNode> GetChildrenAt<TNode>(agwhl parentPath, Rebex.IO.FileSystem.NodeType type = Rebex.IO.FileSystem.NodeType.All) where TNode : class, INode;

		agwhl GetPath(INode node);
	}
	internal enum ModeB
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// Offers two rent and return pairs. A buffer from RentBuffer goes back through ReturnBuffer,
	/// and an array from RentArray goes back through ReturnArray.
	/// </summary>
	internal interface IBufferPool<T0>
	{
		vsmpb<T0> RentBuffer(int size);

		void ReturnBuffer(vsmpb<T0> buffer);

		T0[] RentArray(int size);

		void ReturnArray(T0[] array);
	}
	/// <summary>
	/// Inherits ISerializable, so an implementer also has to provide
	/// GetObjectData(SerializationInfo, StreamingContext) in addition to the State, SaveState and
	/// LoadState members.
	/// </summary>
	internal interface IStateSerializable : ISerializable
	{
		zpyao State { get; }

		void SaveState(zpyao state);

		void LoadState(zpyao state);
	}
	internal interface IEnabledState
	{
		bool IsEnabled { get; }
	}
	/// <summary>
	/// Values are keyed by name and typed as object, so callers cast whatever GetValue returns.
	/// </summary>
	internal interface IPropertyStore
	{
		object GetValue(string name);

		void SetValue(string name, object value);
	}
	internal delegate T2 Function2<T0, T1, T2>(T0 arg1, T1 arg2);
	/// <summary>
	/// Uses the Unix-style bit values Read 4, Write 2 and Execute 1. ReadWrite is 4 | 2 = 6 and All
	/// is 7. The enum has no [Flags], so ToString on an unnamed mix such as Read | Execute (5)
	/// prints "5".
	/// </summary>
	internal enum PermissionBits
	{
		None = 0,
		Execute = 0x1,
		Write = 0x2,
		Read = 0x4,
		ReadWrite = 0x6,
		All = 0x7
	}
	/// <summary>
	/// The positive members use the conventional Unix errno numbers, for example NoEntry 2, Exists
	/// 17 and InvalidArgument 22. OutOfMemory (12) is declared last, so declaration order is not
	/// numeric order.
	/// </summary>
	internal enum ErrorNumber
	{
		Reserved4 = -4,
		Reserved3 = -3,
		Reserved2 = -2,
		Reserved1 = -1,
		NotPermitted = 1,
		NoEntry = 0x2,
		NoProcess = 0x3,
		Interrupted = 0x4,
		IOError = 0x5,
		NoDeviceOrAddress = 0x6,
		NoChild = 0xa,
		Busy = 0x10,
		Exists = 0x11,
		NoSuchDevice = 0x13,
		NotDirectory = 0x14,
		InvalidArgument = 0x16,
		FileTableOverflow = 0x17,
		TooManyOpenFiles = 0x18,
		NotTypewriter = 0x19,
		TextFileBusy = 0x1A,
		FileTooLarge = 0x1B,
		NoSpace = 0x1C,
		ReadOnlyFileSystem = 0x1E,
		OutOfMemory = 0xC
	}
	/// <summary>
	/// Adds TransformFinal to the block transform contract. It takes only a buffer and offset and
	/// returns an int.
	/// </summary>
	internal interface IFinalBlockTransform : IBlockTransform, IDisposable
	{
		int TransformFinal(byte[] buffer, int offset);
	}
	/// <summary>
	/// A node that also lists subdirectories and files separately, looks up a child by node, and
	/// returns its owning file system.
	/// </summary>
	internal interface IDirectoryNode : INode, IEnumerable<INode>, IEnumerable
	{
		IEnumerable<IDirectoryNode> GetDirectories();

		IEnumerable<fvtum> GetFiles();

		INode GetChild(INode node);

		IFileSystem GetFileSystem();
	}
	/// <summary>
	/// Curve identifiers are all-lowercase strings. nistp256 and secp256r1 appear as separate
	/// names, and both names map to the same OID in Oids.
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
	internal enum ModeC
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// Values are Windows system error codes, written partly in hex and partly in decimal. For
	/// example, AccessDenied is 5, SharingViolation is 32 (0x20) and AlreadyExists is 183 (0xB7).
	/// </summary>
	internal enum Win32Error
	{
		FileNotFound = 0x2,
		PathNotFound = 0x3,
		AccessDenied = 0x5,
		InvalidHandle = 0x6,
		NoMoreFiles = 0x12,
		SeekError = 0x19,
		WriteFault = 29,
		ReadFault = 0x1E,
		SharingViolation = 32,
		HandleDiskFull = 0x27,
		FileExists = 0x50,
		InvalidParameter = 0x57,
		OpenFailed = 0x6E,
		DiskFull = 0x70,
		InvalidName = 0x7B,
		DirectoryNotEmpty = 0x91,
		AlreadyExists = 0xB7,
		FileNameTooLong = 0xCE,
		NotADirectory = 0x10B
	}
	/// <summary>
	/// SetInfo applies a metadata object to an open handle. CloseAsync takes a force flag.
	/// </summary>
	internal interface IAsyncHandle
	{
		void SetInfo(uqltb info);

		exdps CloseAsync(bool force);
	}
	/// <summary>
	/// ReadWrite is Read | Write = 3, so HasFlag(FileAccessMode.Read) is true for ReadWrite.
	/// </summary>
	[Flags]
	internal enum FileAccessMode
	{
		Read = 0x1,
		Write = 0x2,
		ReadWrite = 0x3
	}
	/// <summary>
	/// Full names are built from the pieces defined below. For example, EcdhPrefix + Sha2 +
	/// Separator + CurveNames.NistP256 gives "ecdh-sha2-nistp256", which equals EcdhNistP256. Every
	/// Ecdsa and Ecdh full name starts with its prefix, so a StartsWith check on EcdsaPrefix or
	/// EcdhPrefix matches the whole group.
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
		/// Uses the dotted secp256k1 OID, the same text as Oids.Secp256K1, where the other names
		/// use a curve name.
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

		/// <summary>
		/// These ML-KEM names are lowercase, while MLKemNames spells them "MLKem512" and so on. An
		/// ordinal comparison treats "mlkem512" and "MLKem512" as different.
		/// </summary>
		public const string MLKem = "mlkem";

		public const string MLKem512 = "mlkem512";

		public const string MLKem768 = "mlkem768";

		public const string MLKem1024 = "mlkem1024";

		public const string MLDsa = "mldsa";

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
	/// Members are plain int constants with no [Flags], and None is the zero value.
	/// </summary>
	internal enum EccBlobMagic
	{
		None = 0,
		SignatureKey = 1162040064,
		KeyExchangeKey = 1162038016,
		GenericPublic = 1162036304,
		GenericPrivate = 1162036310,
		KeyExchangePublic = 1162038096,
		KeyExchangePrivate = 1162038102,
		GenericKey = 1162036224,
		KeyExchangeTag = 4539211
	}
	/// <summary>
	/// Exposes identity, type tests, size, attributes and times as properties. Operations on the
	/// node itself return INode, like the IFileSystem methods.
	/// </summary>
	internal interface INode : IEnumerable<INode>, IEnumerable
	{
		IFileSystem FileSystem { get; }

		string Name { get; }

		string FullName { get; }

		string Extension { get; }

		agwhl Path { get; }

		Rebex.IO.FileSystem.NodeType NodeType { get; }

		INode Parent { get; }

		bool IsFile { get; }

		bool IsDirectory { get; }

		bool IsLink { get; }

		bool IsRoot { get; }

		long Length { get; }

		Rebex.IO.FileSystem.NodeAttributes Attributes { get; }

		Rebex.IO.FileSystem.NodeTimeInfo TimeInfo { get; }

		bool Exists { get; }

		object Tag { get; set; }

		bzdxh Context { get; }

		IEnumerable<INode> GetChildren();

		IEnumerable<INode> GetChildrenOfType(Rebex.IO.FileSystem.NodeType type);

		Rebex.IO.FileSystem.NodeContent GetContent(Rebex.IO.FileSystem.NodeContentParameters parameters);

		INode Delete();

		INode Create();

		INode Rename(string newName);

		INode CopyTo(INode target);

		INode MoveTo(INode target);

		INode SetContent(Rebex.IO.FileSystem.NodeContent content);

		INode SetAttributes(Rebex.IO.FileSystem.NodeAttributes attributes);

		INode SetTimeInfo(Rebex.IO.FileSystem.NodeTimeInfo timeInfo);

		bool Refresh();

		INode AttachTo(IDirectoryNode parent);

		/// <summary>
		/// Takes the library's own Function1 delegate rather than System.Func, so a Func&lt;INode,
		/// bool&gt; instance has to be wrapped before it is passed.
		/// </summary>
		bool Any(Function1<INode, bool> predicate);
	}
	internal enum KindA
	{
		First = 1,
		Second = 0x2
	}
	/// <summary>
	/// Has the same signature as SegmentHandler, but the two are distinct delegate types, and an
	/// instance of one cannot be assigned to the other.
	/// </summary>
	internal delegate int SegmentProcessor<T0>(ArraySegment<T0> segment);
	/// <summary>
	/// Each method turns a key and a shared parameter object into one kind of transform: block with
	/// a final step, stream, AEAD, or MAC.
	/// </summary>
	internal interface ICipherFactory
	{
		IFinalBlockTransform CreateBlockTransform(byte[] key, vghxz parameters);

		sirkp CreateStreamTransform(byte[] key, vghxz parameters);

		IAeadTransform CreateAeadTransform(byte[] key, vghxz parameters);

		twjlw CreateMacTransform(byte[] key, vghxz parameters);
	}
	/// <summary>
	/// Resolves paths to nodes singly or in bulk, with generic variants that return a requested
	/// node class. Exists checks a path and Contains checks a node.
	/// </summary>
	internal interface INodeLookup
	{
		IEnumerable<INode> GetNodes(IEnumerable<agwhl> paths);

		IEnumerable<TNode> GetNodesOf<TNode>(IEnumerable<agwhl> paths) where TNode : class, INode;

		INode GetNode(agwhl path);

		TNode GetNodeOf<TNode>(agwhl path) where TNode : class, INode;

		bool Exists(agwhl path);

		bool Contains(INode node);

		IDirectoryNode GetRoot();
	}
	internal enum BinaryChoice
	{
		First,
		Second
	}
	internal delegate T1 Function1<T0, T1>(T0 arg1);
	/// <summary>
	/// Seek is synchronous and returns a long, while read, write and flush are asynchronous. Seek
	/// takes origin first and offset second, the reverse of System.IO.Stream.Seek.
	/// </summary>
	internal interface IAsyncFileHandle : IAsyncHandle
	{
		long Seek(tbrpu origin, long offset);

		taqgv<int> ReadAsync(byte[] buffer, int offset, int count);

		exdps WriteAsync(byte[] buffer, int offset, int count);

		exdps FlushAsync();
	}
	/// <summary>
	/// The named combinations decompose as follows: 0x21 = Flag1 | Flag32, 0x61 = Flag1 | Flag32 |
	/// Flag64, 0xC1 = Flag1 | Flag64 | Flag128, and 0x41C = Flag4 | Flag8 | Flag16 | Flag1024. Bits
	/// 0x800 to 0x4000 have no name.
	/// </summary>
	[Flags]
	internal enum EntryFlags
	{
		Flag1 = 0x1,
		Flag2 = 0x2,
		Flag4 = 0x4,
		Flag8 = 0x8,
		Flag16 = 0x10,
		Flag32 = 0x20,
		Flag64 = 0x40,
		Flag128 = 0x80,
		Flag256 = 0x100,
		Flag512 = 0x200,
		Flag1024 = 0x400,
		Flag32768 = 0x8000,
		Combination33 = 0x21,
		Combination65 = 0x41,
		Combination97 = 0x61,
		Combination193 = 0xC1,
		Combination1052 = 0x41C
	}
	/// <summary>
	/// Besides returning a segment source, it reports whether a length is known, the length itself,
	/// and whether the source can be reopened.
	/// </summary>
	internal interface IDataSource
	{
		ISegmentSource<byte> GetSource();

		bool HasLength { get; }

		long Length { get; }

		bool CanReopen { get; }
	}
	/// <summary>
	/// CspParameters is the System.Security.Cryptography type that names a CryptoAPI provider and
	/// key container. GetPrivateKey takes an exportable flag.
	/// </summary>
	internal interface ICspKeyContainer
	{
		CspParameters GetCspParameters();

		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKey();

		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKey(bool exportable);
	}
	internal interface IAsyncClosable
	{
		exdps CloseAsync();
	}
	internal enum ModeD
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// All is 0x627, which is 0x400 + 0x200 + 0x20 + 0x04 + 0x02 + 0x01, so it covers every named
	/// option and nothing else.
	/// </summary>
	[Flags]
	internal enum OptionFlags
	{
		Option1 = 0x1,
		Option2 = 0x2,
		Option4 = 0x4,
		Option32 = 0x20,
		Option512 = 0x200,
		Option1024 = 0x400,
		All = 0x627
	}
	internal interface INodeFactory
	{
		ILinkNode CreateLinkNode(string name, IDirectoryNode parent, bzdxh context);

		fvtum CreateFileNode(string name, IDirectoryNode parent, bzdxh context);

		IDirectoryNode CreateDirectoryNode(string name, IDirectoryNode parent, bzdxh context);
	}
	internal enum ModeE
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// Works on plain string paths rather than nodes. OpenDirectory takes a name pattern and
	/// returns a reader, and OpenFile takes a mode object and a FileAccessMode.
	/// </summary>
	internal interface IFileSystemApi
	{
		IDirectoryReader OpenDirectory(string path, string pattern);

		IFileHandle OpenFile(string path, zzxzn mode, FileAccessMode access);

		void CreateDirectory(string path);

		void DeleteDirectory(string path);

		void DeleteFile(string path);

		uqltb GetInfo(string path);

		void SetInfo(string path, uqltb info);

		void Rename(string oldPath, string newPath);

		void CreateLink(string linkPath, string targetPath);

		ibgen GetVolumeInfo();
	}
	internal delegate T5 Function5<T0, T1, T2, T3, T4, T5>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5);
	/// <summary>
	/// None is an explicit 0, so a default ModeFlags value reads as None and HasFlag checks on it
	/// are false for each named flag.
	/// </summary>
	[Flags]
	internal enum ModeFlags
	{
		None = 0x0,
		Flag1 = 0x1,
		Flag2 = 0x2,
		Flag4 = 0x4,
		Flag8 = 0x8
	}
	/// <summary>
	/// Stored as a byte, so the value takes one byte in fields and arrays, and values above 255
	/// cannot be cast in.
	/// </summary>
	internal enum ByteMode : byte
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// Process pushes input bytes through to an output object, while Read pulls processed bytes
	/// into a buffer. GetAvailable reports a count.
	/// </summary>
	internal interface IDataProcessor
	{
		pwmot State { get; }

		void Process(byte[] buffer, int offset, int count, wvatv output);

		int Read(byte[] buffer, int offset, int count);

		int GetAvailable();
	}
	/// <summary>
	/// IsSupported takes the same parameter object as Encrypt and Decrypt.
	/// </summary>
	internal interface IAsymmetricCipher
	{
		bool IsSupported(bavwx parameters);

		byte[] Encrypt(byte[] data, bavwx parameters);

		byte[] Decrypt(byte[] data, bavwx parameters);
	}
	internal static class MLKemNames
	{
		public const string MLKem512 = "MLKem512";

		public const string MLKem768 = "MLKem768";

		public const string MLKem1024 = "MLKem1024";
	}
	/// <summary>
	/// One call carries nonce, input, output, tag and associated data as separate spans and returns
	/// an int.
	/// </summary>
	internal interface IAeadTransform : IDisposable
	{
		int Transform(xmfen<byte> nonce, xmfen<byte> input, xmfen<byte> output, xmfen<byte> tag, xmfen<byte> associatedData);
	}
	internal enum ModeF
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// Each outcome (result, exception or exceptions, cancellation) comes in two forms. The Try
	/// form returns a bool, and the Set form returns nothing. Each takes the source object it
	/// completes.
	/// </summary>
	internal interface ICompletionHandler<T0>
	{
		bool TrySetResult(T0 result, ohafp<T0> source);

		void SetResult(T0 result, ohafp<T0> source);

		bool TrySetExceptions(IEnumerable<Exception> errors, ohafp<T0> source);

		bool TrySetException(Exception error, ohafp<T0> source);

		void SetExceptions(IEnumerable<Exception> errors, ohafp<T0> source);

		void SetException(Exception error, ohafp<T0> source);

		bool TrySetCanceled(ohafp<T0> source);

		void SetCanceled(ohafp<T0> source);
	}
	/// <summary>
	/// Tags range from 8 to 16 bytes, with 16 as the standard size. The nonce is 12 bytes, or 96
	/// bits.
	/// </summary>
	internal static class AeadConstants
	{
		public const int MinTagSize = 8;

		public const int MaxTagSize = 16;

		public const int NonceSize = 12;

		public const int TagSize = 16;

		public const string TagCheckFailedMessage = "Authentication tag check failed.";
	}
	internal delegate void Callback2<T0, T1>(T0 arg1, T1 arg2);
	/// <summary>
	/// ReadNext returns one entry's information per call.
	/// </summary>
	internal interface IDirectoryReader : wgyji
	{
		uqltb ReadNext();
	}
	/// <summary>
	/// Separates the link itself from its target. Target and ResolveTarget give the target node,
	/// while GetTargetInfo and GetLinkInfo return information about each side.
	/// </summary>
	internal interface ILinkNode : INode, IEnumerable<INode>, IEnumerable
	{
		INode Target { get; }

		INode ResolveTarget();

		hbrqi GetTargetInfo();

		hbrqi GetLinkInfo();
	}
	/// <summary>
	/// ASN.1 object identifiers in dotted-decimal text. Several share arcs: 1.2.840.113549.1.1.x
	/// for RSA schemes and 2.16.840.1.101.3.4 for NIST hashes, AES modes, ML-KEM and ML-DSA.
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

		public const string VendorAlgorithm1 = "1.3.6.1.4.1.51682.42.1";

		public const string VendorAlgorithm2 = "1.3.6.1.4.1.51682.84.1";

		public const string VendorAlgorithm3 = "1.3.6.1.4.1.51682.84.2";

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

		public const string Ed25519Gnu = "1.3.6.1.4.1.11591.15.1";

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

		public const string BotanCipher1 = "1.3.6.1.4.1.25258.3.3";

		public const string BotanCipher2 = "1.3.6.1.4.1.25258.3.2.5";

		public const string BotanCipher3 = "1.3.6.1.4.1.25258.3.102";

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

		public const string NistP256 = "1.2.840.10045.3.1.7";

		public const string NistP384 = "1.3.132.0.34";

		public const string NistP521 = "1.3.132.0.35";

		public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";

		public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";

		public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";

		public const string Secp256K1 = "1.3.132.0.10";

		/// <summary>
		/// Secp256R1, Secp384R1 and Secp521R1 hold the same strings as NistP256, NistP384 and
		/// NistP521. A C# switch therefore cannot have case labels for both names of a pair,
		/// because duplicate case constants do not compile.
		/// </summary>
		public const string Secp256R1 = "1.2.840.10045.3.1.7";

		public const string Secp384R1 = "1.3.132.0.34";

		public const string Secp521R1 = "1.3.132.0.35";

		public const string Mgf1 = "1.2.840.113549.1.1.8";

		public const string PSpecified = "1.2.840.113549.1.1.9";

		public const string ContentType = "1.2.840.113549.1.9.3";

		public const string TimestampTokenInfo = "1.2.840.113549.1.9.16.1.4";

		public const string PbeMd5Des = "1.2.840.113549.1.5.3";

		public const string PbeMd5Rc2 = "1.2.840.113549.1.5.6";

		public const string PbeSha1Des = "1.2.840.113549.1.5.10";

		public const string PbeSha1Rc2 = "1.2.840.113549.1.5.11";

		public const string Pkcs12Sha1Rc4With128BitKey = "1.2.840.113549.1.12.1.1";

		public const string Pkcs12Sha1Rc4With40BitKey = "1.2.840.113549.1.12.1.2";

		public const string Pkcs12Sha1Rc2With128BitKey = "1.2.840.113549.1.12.1.5";

		public const string Pkcs12Sha1Rc2With40BitKey = "1.2.840.113549.1.12.1.6";

		public const string Pkcs12Sha1TripleDes = "1.2.840.113549.1.12.1.3";

		public const string Pkcs12Sha1TwoKeyTripleDes = "1.2.840.113549.1.12.1.4";

		public const string ExtendedKeyUsage = "2.5.29.37";
	}
	internal enum ModeG
	{
		First,
		Second,
		Third
	}
	/// <summary>
	/// A mutable value type with public fields, so assigning it or passing it by value copies all
	/// four ints, and changes to the copy do not reach the source.
	/// </summary>
	internal struct IntQuad
	{
		public int First;
		public int Second;
		public int Third;
		public int Fourth;
	}
	/// <summary>
	/// Same shape as SegmentProcessor, but not interchangeable with it.
	/// </summary>
	internal delegate int SegmentHandler<T0>(ArraySegment<T0> segment);
	internal interface IAsyncWritable
	{
		bool CanWrite { get; }

		exdps WriteAsync(byte[] buffer, int offset, int count, exyyp cancellationToken);
	}
	/// <summary>
	/// Numbers 5, 12 and 13 have no member, so casting one of those codes produces an unnamed
	/// value.
	/// </summary>
	internal enum FileStatus
	{
		EndOfFile = 0x1,
		NoSuchFile = 0x2,
		PermissionDenied = 0x3,
		Failure = 0x4,
		NoConnection = 0x6,
		ConnectionLost = 0x7,
		OperationUnsupported = 0x8,
		InvalidHandle = 0x9,
		NoSuchPath = 0xA,
		FileAlreadyExists = 0xB,
		NoSpace = 0xE,
		QuotaExceeded = 0xF,
		UnknownPrincipal = 0x10
	}
	[Flags]
	internal enum EnabledFlags
	{
		None = 0x0,
		Enabled = 0x1
	}
	internal interface IContextProvider
	{
		savia Context { get; }
	}
	/// <summary>
	/// Holds a name and three byte-array references. Copying the struct copies the references, so
	/// both copies share the same arrays.
	/// </summary>
	internal struct NamedBlocks
	{
		public string Name;
		public byte[] FirstBlock;
		public byte[] SecondBlock;
		public byte[] ThirdBlock;
	}
	internal interface ISubscribable<T0>
	{
		IDisposable Subscribe(ybrkz<T0> observer);
	}
	/// <summary>
	/// Level reports the sink's level. WriteData logs a message together with length bytes of data
	/// starting at offset.
	/// </summary>
	internal interface ILogSink
	{
		LogLevel Level { get; }

		void Write(LogLevel level, string area, string message);

		void WriteData(LogLevel level, string area, string message, byte[] data, int offset, int length);
	}
	/// <summary>
	/// ProcessAsync passes each segment and the caller's state object to callback. The state
	/// argument lets the callback receive context without capturing variables.
	/// </summary>
	internal interface ISegmentSource<T0>
	{
		exdps ProcessAsync(Function2<ArraySegment<T0>, object, exdps> callback, object state);
	}
	/// <summary>
	/// Signs and verifies an already computed hash rather than raw data.
	/// </summary>
	internal interface IHashSigner
	{
		byte[] SignHash(byte[] hash, vqyjq parameters);

		bool VerifyHash(byte[] hash, byte[] signature, vqyjq parameters);
	}
	/// <summary>
	/// Load reads a private key from a source with a password, and Save produces output from a
	/// private key and a password.
	/// </summary>
	internal interface IPrivateKeyFormat
	{
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Load(zycpj source, string password);

		ctush Save(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey, string password);
	}
	internal delegate void SimpleCallback();
	internal static class AsymmetricAlgorithmIds
	{
		/// <summary>
		/// Casts 9 to AsymmetricKeyAlgorithmId, so callers can compare against a named constant of
		/// the enum type.
		/// </summary>
		public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Additional = (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;
	}
	internal delegate taqgv<int> AsyncSegmentHandler<T0>(ArraySegment<T0> segment);
	/// <summary>
	/// Membership can be checked by item with Contains or by path string with ContainsPath.
	/// </summary>
	internal interface IItemRegistry
	{
		void Add(Rebex.IO.FileSystemItem item);

		void Remove(Rebex.IO.FileSystemItem item);

		bool Contains(Rebex.IO.FileSystemItem item);

		bool ContainsPath(string path);
	}
	/// <summary>
	/// Numbering has gaps: 2 and 7 to 14 have no member, and Level15 is 15.
	/// </summary>
	internal enum LevelKind
	{
		None = 0,
		Level1 = 1,
		Level3 = 3,
		Level4 = 4,
		Level5 = 5,
		Level6 = 6,
		Level15 = 15
	}
	/// <summary>
	/// The synchronous counterpart of IAsyncFileHandle. Seek takes origin before offset here too.
	/// </summary>
	internal interface IFileHandle : wgyji
	{
		long Length { get; }

		int Read(byte[] buffer, int offset, int count);

		void Write(byte[] buffer, int offset, int count);

		long Seek(tbrpu origin, long offset);

		void Flush();
	}
	/// <summary>
	/// WriteAsync takes an ArraySegment and returns an int result. FlushAsync is separate from
	/// writing.
	/// </summary>
	internal interface IAsyncByteWriter : nqsel, IDisposable, IAsyncClosable
	{
		taqgv<int> WriteAsync(ArraySegment<byte> buffer);

		exdps FlushAsync();
	}
	/// <summary>
	/// A value type, so each copy carries its own IsSet flag.
	/// </summary>
	internal struct NameFlag
	{
		public string Name;
		public bool IsSet;
	}
	/// <summary>
	/// Read-only access by index plus Count, with no way to add or remove items.
	/// </summary>
	internal interface IIndexedList<T0>
	{
		T0 this[int index] { get; }

		int Count { get; }
	}
	internal delegate T3 Function3<T0, T1, T2, T3>(T0 arg1, T1 arg2, T2 arg3);
	internal enum KindB
	{
		First = 0x1,
		Second = 0x2
	}
	/// <summary>
	/// Members run from 1 to 27 without gaps and have no zero member.
	/// </summary>
	internal enum OperationCode
	{
		Operation1 = 0x1,
		Operation2 = 0x2,
		Operation3 = 0x3,
		Operation4 = 0x4,
		Operation5 = 0x5,
		Operation6 = 0x6,
		Operation7 = 0x7,
		Operation8 = 0x8,
		Operation9 = 0x9,
		Operation10 = 0xA,
		Operation11 = 0xB,
		Operation12 = 0xC,
		Operation13 = 0xD,
		Operation14 = 0xE,
		Operation15 = 0xF,
		Operation16 = 0x10,
		Operation17 = 0x11,
		Operation18 = 0x12,
		Operation19 = 0x13,
		Operation20 = 0x14,
		Operation21 = 0x15,
		Operation22 = 0x16,
		Operation23 = 0x17,
		Operation24 = 0x18,
		Operation25 = 0x19,
		Operation26 = 0x1A,
		Operation27 = 0x1B
	}
	internal interface IUnmanagedInvoker : ttfmu
	{
		/// <summary>
		/// Under .NET Framework code access security, this demand requires every caller on the
		/// stack to hold unmanaged code permission. .NET Core and later do not enforce such
		/// demands.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		void Invoke(SimpleCallback callback);
	}
}
