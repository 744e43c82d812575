/*
 * Declares shared contracts for the snsrg namespace: interfaces, enums, small data structs,
 * generic delegate types and static classes holding only constants. There are no method bodies and
 * no mutable static state, so nothing here runs on its own or imposes a call order. The
 * file-system contracts nest: IFileSystemNode describes an entry, IDirectoryNode adds children,
 * INodeFactory creates nodes, and IFileSystemProvider with its handle interfaces works by path.
 * The cryptographic contracts pair with the name and OID constant tables that identify algorithms
 * as strings. Enum members are identified by their numbers, so changing a value changes how stored
 * or cast integers are read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.Security.Certificates;
using Rebex.Security.Authentication;
namespace snsrg {
	/// <summary>
	/// Is itself an IFileSystemNode and also enumerates IFileSystemNode children. GetDirectories
	/// and GetFiles return separately typed sequences. AddChild returns an IFileSystemNode rather
	/// than void.
	/// </summary>
	internal interface IDirectoryNode : IFileSystemNode, System.Collections.Generic.IEnumerable<IFileSystemNode>, System.Collections.IEnumerable {
		System.Collections.Generic.IEnumerable<IDirectoryNode> GetDirectories();
		System.Collections.Generic.IEnumerable<nqudx> GetFiles();
		IFileSystemNode AddChild(IFileSystemNode node);
		/// <summary>
		/// Returns tcgjq, the same type as the inherited Context property, so a directory exposes
		/// that value through both members.
		/// </summary>
		tcgjq GetContext();
	}
	/// <summary>
	/// Extends IBlockTransform with a step that writes a tag into buffer starting at offset. If the
	/// tag respects AeadConstants, it is 8 to 16 bytes, so 16 free bytes after offset cover the
	/// largest case.
	/// </summary>
	internal interface ITagGeneratingTransform : IBlockTransform, System.IDisposable {
		int WriteTag(byte[] buffer, int offset);
	}
	/// <summary>
	/// Numbering starts at 1, so default(StrengthLevel) is 0. An unset field or a zero-initialized
	/// array element therefore matches no member.
	/// </summary>
	internal enum StrengthLevel : int {
		Low = 1,
		Medium = 2,
		High = 3,
	}
	internal interface IPropertyBag {
		object GetValue(string name);
		void SetValue(string name, object value);
	}
	/// <summary>
	/// The tag number and the constructed flag are passed separately. This follows X.690, where the
	/// identifier octet carries the constructed bit apart from the number. BeginNested takes the
	/// same three values and returns another IAsn1Writer for the nested content.
	/// </summary>
	internal interface IAsn1Writer {
		void WriteHeader(Asn1Tag tag, bool constructed, int length);
		IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int length);
		void WriteContent(byte[] buffer, int offset, int count);
		void Complete();
		void WriteValue(szxia value);
	}
	/// <summary>
	/// These names are compared as plain strings. "nistp256" and "secp256r1" are different strings
	/// here, yet ObjectIdentifiers gives NistP256 and Secp256R1 the same OID. A name-based check
	/// must list both spellings to treat them alike.
	/// </summary>
	internal static class EllipticCurveNames {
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
	/// The class constraint lets an implementation return null for TInterface, so callers can get
	/// null back.
	/// </summary>
	internal interface IInterfaceProvider {
		TInterface GetInterface<TInterface>() where TInterface : class;
	}
	/// <summary>
	/// The default value has Name null and Enabled false. Being a struct, it is copied on
	/// assignment, so setting Enabled on a copy leaves the original unchanged.
	/// </summary>
	internal struct NamedOption {
		public string Name;
		public bool Enabled;
	}
	internal interface IUnmanagedCallbackInvoker : ICallbackInvoker {
		/// <summary>
		/// Declares a code-access demand for unmanaged-code permission. Runtimes without code
		/// access security do not enforce such attributes.
		/// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		void InvokeUnmanaged(Procedure callback);
	}
	/// <summary>
	/// ReadAsync takes an ArraySegment, so a read targets the slice given by Array, Offset and
	/// Count rather than a whole array.
	/// </summary>
	internal interface IAsyncReader : kwagn, System.IDisposable, IAsyncCompletable {
		isnhw<int> ReadAsync(System.ArraySegment<byte> buffer);
	}
	/// <summary>
	/// The block methods have no count parameter, so BlockSize is the only size information a
	/// caller gets for sizing input and output.
	/// </summary>
	internal interface IBlockCipher {
		int BlockSize {
			get;
		}
		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}
	/// <summary>
	/// Values rise from 0 to 4 in the order of the names, so numeric comparisons such as stage
	/// &gt;= Running follow that order. Initial is 0 and therefore the default.
	/// </summary>
	internal enum ProcessingStage : int {
		Initial = 0,
		Started = 1,
		Running = 2,
		Finishing = 3,
		Finished = 4,
	}
	/// <summary>
	/// Inherits ISerializable, so an implementation must also supply GetObjectData besides State,
	/// Save and Load.
	/// </summary>
	internal interface ISerializableState : System.Runtime.Serialization.ISerializable {
		ohduq State {
			get;
		}
		void Save(ohduq target);
		void Load(ohduq source);
	}
	internal interface IAsyncCompletable {
		sfpwa CompleteAsync();
	}
	/// <summary>
	/// There are two overload pairs: one keyed by ydecz and one keyed by the library's
	/// ChannelBindingType.
	/// </summary>
	internal interface IChannelBindingProvider {
		Rebex.Security.Authentication.ChannelBinding GetChannelBinding(ydecz kind);
		bool HasChannelBinding(ydecz kind);
		Rebex.Security.Authentication.ChannelBinding GetChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
		bool HasChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
	}
	internal delegate isnhw<int> SegmentHandler<T>(System.ArraySegment<T> segment);
	/// <summary>
	/// This and the other FunctionN and ProcedureN types are distinct delegate types. A lambda
	/// converts to them, but a System.Func or System.Action variable with the same signature does
	/// not convert without wrapping.
	/// </summary>
	internal delegate TResult Function4<T1, T2, T3, T4, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);
	/// <summary>
	/// Same base interfaces as IAsyncReader. FlushAsync returns sfpwa, like CompleteAsync.
	/// </summary>
	internal interface IAsyncWriter : kwagn, System.IDisposable, IAsyncCompletable {
		isnhw<int> WriteAsync(System.ArraySegment<byte> buffer);
		sfpwa FlushAsync();
	}
	internal enum ConnectionState : int {
		Disconnected = 0,
		Connecting = 1,
		Connected = 2,
	}
	/// <summary>
	/// Default = 1575 is every named bit together: 1 + 2 + 4 + 32 + 512 + 1024 = 1575. Adding a
	/// member does not change Default unless its value is updated too.
	/// </summary>
	[System.Flags]
	internal enum ValidationFlags : int {
		Flag1 = 1,
		Flag2 = 2,
		Flag4 = 4,
		Flag32 = 32,
		Flag512 = 512,
		Flag1024 = 1024,
		Default = 1575,
	}
	/// <summary>
	/// Test Exclusive with (flags &amp; Exclusive) != 0. HasFlag(None) is true for every value
	/// because None is 0.
	/// </summary>
	[System.Flags]
	internal enum OpenFlags : int {
		None = 0,
		Exclusive = 1,
	}
	/// <summary>
	/// The asynchronous counterpart of IFileHandle: SetInfo is unchanged and Close(bool) becomes
	/// CloseAsync(bool) returning sfpwa.
	/// </summary>
	internal interface IAsyncFileHandle {
		void SetInfo(cynip info);
		sfpwa CloseAsync(bool discard);
	}
	/// <summary>
	/// Unknown is 0, so an unset ValidationResult reads as Unknown rather than Valid or Invalid.
	/// </summary>
	internal enum ValidationResult : int {
		Unknown = 0,
		Valid = 1,
		Invalid = 2,
	}
	internal interface IAssociatedDataTransform : IBlockTransform, System.IDisposable {
		void AddAssociatedData(byte[] buffer, int offset, int count);
	}
	/// <summary>
	/// Uses the same numbers as .NET's X509KeyUsageFlags. The X.509 KeyUsage bit string puts
	/// digitalSignature in the top bit of the first octet (0x80 = 128) and encipherOnly in its low
	/// bit (1). Its ninth bit, decipherOnly, lands at 0x8000 = 32768 when the second octet is read
	/// as the high byte.
	/// </summary>
	[System.Flags]
	internal enum KeyUsageFlags : int {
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
	internal delegate TResult Function6<T1, T2, T3, T4, T5, T6, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6);
	/// <summary>
	/// Subscribe returns sfpwa, the same type that CompleteAsync and FlushAsync return.
	/// </summary>
	internal interface IAsyncSource<T> {
		sfpwa Subscribe(xlhem<System.ArraySegment<T>, object, sfpwa> callback, object state);
	}
	/// <summary>
	/// Begin 0, Current 1 and End 2 equal System.IO.SeekOrigin's values, so a cast between the two
	/// enums keeps the meaning.
	/// </summary>
	internal enum SeekPosition : int {
		Begin = 0,
		Current = 1,
		End = 2,
	}
	internal interface IHttpRequestContext {
		int Timeout {
			get;
			set;
		}
		jjfyz Headers {
			get;
		}
		string Method {
			get;
			set;
		}
		/// <summary>
		/// Uses System.Net.DecompressionMethods, which is itself a flags enum, so several methods
		/// can be combined.
		/// </summary>
		System.Net.DecompressionMethods AutomaticDecompression {
			get;
			set;
		}
		gyhen Response {
			get;
		}
		void Abort();
		void Close(bool keepAlive);
		void OnError(string message, System.Exception error);
	}
	internal interface IKeyContainerInfo {
		System.Security.Cryptography.CspParameters GetCspParameters();
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKeyInfo();
		/// <summary>
		/// The exportable flag is passed through to the implementation. The interface itself does
		/// not say what happens when a key cannot be exported.
		/// </summary>
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKeyInfo(bool exportable);
	}
	/// <summary>
	/// A byte underlying type keeps fields of this enum to one byte. The value 0 (None) is the
	/// default.
	/// </summary>
	internal enum EntryKind : byte {
		None = 0,
		File = 1,
		Directory = 2,
	}
	internal interface ISocketChannel {
		int Timeout {
			get;
			set;
		}
		bool Poll(int microseconds);
		/// <summary>
		/// Receive and Send return counts rather than void, so a caller can learn how many bytes
		/// moved.
		/// </summary>
		int Receive(byte[] buffer, int offset, int count);
		int Send(byte[] buffer, int offset, int count);
		void Close();
	}
	internal interface IFileHandle {
		void Close(bool discard);
		void SetInfo(cynip info);
	}
	/// <summary>
	/// A CompressionLevel also exists in System.IO.Compression. That namespace is not imported
	/// here, so the name resolves to this enum, but a file importing both namespaces would see an
	/// ambiguity.
	/// </summary>
	internal enum CompressionLevel : int {
		None = 0,
		Fast = 1,
		Best = 2,
	}
	/// <summary>
	/// Rent pairs with Return for bcjja&lt;T&gt; wrappers, and RentArray pairs with ReturnArray for
	/// plain arrays.
	/// </summary>
	internal interface IBufferPool<T> {
		bcjja<T> Rent(int size);
		void Return(bcjja<T> buffer);
		T[] RentArray(int size);
		void ReturnArray(T[] array);
	}
	internal interface IPrivateKeyFormatter {
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Decode(byte[] data);
		byte[] Encode(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo key);
	}
	internal delegate void Procedure3<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);
	/// <summary>
	/// Unknown is -1, so default(ProtocolVersion), which is 0, matches no member.
	/// </summary>
	internal enum ProtocolVersion : int {
		Unknown = -1,
		Version1 = 1,
		Version2 = 2,
	}
	/// <summary>
	/// Builds key info in three ways: fresh generation, from PKCS private key info, or from PKCS
	/// public key info.
	/// </summary>
	internal interface IKeyAlgorithmFactory {
		IAsymmetricKeyInfo CreateKey();
		IAsymmetricKeyInfo CreateFromPrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);
		IAsymmetricKeyInfo CreateFromPublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
	}
	internal interface IFileStreamHandle : IFileHandle {
		long Length {
			get;
		}
		int Read(byte[] buffer, int offset, int count);
		void Write(byte[] buffer, int offset, int count);
		/// <summary>
		/// The parameter order is origin then offset, the reverse of System.IO.Stream.Seek(offset,
		/// origin).
		/// </summary>
		long Seek(SeekPosition origin, long offset);
		void Flush();
	}
	/// <summary>
	/// Only the numbers carry meaning. Renaming a member is harmless, but changing a value changes
	/// which raw integers map to it. The value 0 maps to Unknown.
	/// </summary>
	internal enum BlobMagic : int {
		Unknown = 0,
		MagicEcs = 1162040064,
		MagicEck = 1162038016,
		MagicEcdp = 1162036304,
		MagicEcdv = 1162036310,
		MagicEckp = 1162038096,
		MagicEckv = 1162038102,
		MagicEcd = 1162036224,
		MagicEckShort = 4539211,
	}
	internal interface IReadOnlyIndexable<T> {
		T this[int index] {
			get;
		}
		int Count {
			get;
		}
	}
	/// <summary>
	/// The byte-array fields are references, so copying this struct leaves both copies sharing the
	/// same arrays. Changing an array element through one copy shows in the other.
	/// </summary>
	internal struct KeyMaterial {
		public string AlgorithmName;
		public byte[] PublicKey;
		public byte[] PrivateKey;
		public byte[] Parameters;
	}
	/// <summary>
	/// default(BlockLayout) has all four fields at 0.
	/// </summary>
	internal struct BlockLayout {
		public int Offset;
		public int Length;
		public int HeaderLength;
		public int PaddingLength;
	}
	internal interface IFileSystemProvider {
		IFileInfoHandle OpenInfo(string path, string mode);
		/// <summary>
		/// The access argument is the FileAccessMode flags enum, where ReadWrite is Read | Write =
		/// 3.
		/// </summary>
		IFileStreamHandle OpenFile(string path, uzejb mode, FileAccessMode access);
		void CreateDirectory(string path);
		void DeleteDirectory(string path);
		void DeleteFile(string path);
		cynip GetInfo(string path);
		void SetInfo(string path, cynip info);
		void Move(string sourcePath, string targetPath);
		void Copy(string sourcePath, string targetPath);
		fxuin GetVolumeInfo();
	}
	internal interface IByteSource {
		byte[] GetBytes();
	}
	/// <summary>
	/// Binary is 0, so an unset TransferMode is Binary.
	/// </summary>
	internal enum TransferMode : int {
		Binary = 0,
		Ascii = 1,
		Auto = 2,
	}
	internal interface IContentSource {
		IAsyncSource<byte> GetSource();
		bool HasLength {
			get;
		}
		long Length {
			get;
		}
		bool IsComplete {
			get;
		}
	}
	internal interface IMultiBufferTransform : System.IDisposable {
		int Transform(ookce<byte> buffer1, ookce<byte> buffer2, ookce<byte> buffer3, ookce<byte> buffer4, ookce<byte> buffer5);
	}
	/// <summary>
	/// Each creation method takes the same name, parent and provider triple. CreateNode returns
	/// xesxk, while the other two return the file and directory types.
	/// </summary>
	internal interface INodeFactory {
		xesxk CreateNode(string name, IDirectoryNode parent, echsw provider);
		nqudx CreateFile(string name, IDirectoryNode parent, echsw provider);
		IDirectoryNode CreateDirectory(string name, IDirectoryNode parent, echsw provider);
	}
	internal interface IPublicKeyFormatter {
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo Decode(byte[] data);
		byte[] Encode(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo key);
	}
	internal interface IFileInfoHandle : IFileHandle {
		cynip GetInfo();
	}
	internal interface IAsymmetricEncryptor {
		/// <summary>
		/// IsSupported takes the same twjag parameters as Encrypt and Decrypt, so support can be
		/// checked with the exact arguments used later.
		/// </summary>
		bool IsSupported(twjag parameters);
		byte[] Encrypt(byte[] data, twjag parameters);
		byte[] Decrypt(byte[] data, twjag parameters);
	}
	internal delegate void Procedure5<T1, T2, T3, T4, T5>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);
	internal interface IFileSystemProviderOwner {
		IFileSystemProvider FileSystemProvider {
			get;
		}
	}
	internal enum LineEnding : int {
		Default = 0,
		Unix = 1,
		Windows = 2,
	}
	/// <summary>
	/// The parameterless delegate taken by ICallbackInvoker.Invoke and
	/// IUnmanagedCallbackInvoker.InvokeUnmanaged.
	/// </summary>
	internal delegate void Procedure();
	/// <summary>
	/// Full names are built from the parts listed here. For example, EcdsaPrefix "ecdsa-" + Sha2
	/// "sha2" + Separator "-" + "nistp256" gives "ecdsa-sha2-nistp256", the value of EcdsaNistP256.
	/// </summary>
	internal static class SshAlgorithmNames {
		public const string EcdsaPrefix = "ecdsa-";
		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";
		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";
		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";
		public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";
		public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";
		public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";
		public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";
		/// <summary>
		/// Embeds the digits 1.3.132.0.10, the same string as ObjectIdentifiers.Secp256K1. This
		/// gives secp256k1 a second name beside EcdsaSecp256K1. EcdhSecp256K1Oid does the same for
		/// ECDH.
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
		/// The bare family names MlKem and MlDsa are prefixes of the sized names that follow. A
		/// prefix test such as StartsWith("mlkem") matches all three sizes.
		/// </summary>
		public const string MlKem = "mlkem";
		public const string MlKem512 = "mlkem512";
		public const string MlKem768 = "mlkem768";
		public const string MlKem1024 = "mlkem1024";
		public const string MlDsa = "mldsa";
		public const string MlDsa44 = "mldsa44";
		public const string MlDsa65 = "mldsa65";
		public const string MlDsa87 = "mldsa87";
		public const string SshMlDsa44 = "ssh-mldsa44";
		public const string SshMlDsa65 = "ssh-mldsa65";
		public const string SshMlDsa87 = "ssh-mldsa87";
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
		public const string X509v3SignDss = "x509v3-sign-dss";
		public const string X509v3SignRsa = "x509v3-sign-rsa";
	}
	/// <summary>
	/// Raw is 0, so an unset EncodingForm is Raw.
	/// </summary>
	internal enum EncodingForm : byte {
		Raw = 0,
		Der = 1,
		Pem = 2,
	}
	internal interface IChainable {
		void Release();
		void Attach(IChainable other);
	}
	internal delegate void Procedure2<T1, T2>(T1 arg1, T2 arg2);
	/// <summary>
	/// Has the same member names and shapes as System.Security.Cryptography.SymmetricAlgorithm.
	/// </summary>
	internal interface ISymmetricAlgorithm {
		byte[] Key {
			get;
			set;
		}
		byte[] IV {
			get;
			set;
		}
		int KeySize {
			get;
			set;
		}
		System.Security.Cryptography.KeySizes[] LegalKeySizes {
			get;
		}
		System.Security.Cryptography.ICryptoTransform CreateEncryptor();
		System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
		System.Security.Cryptography.ICryptoTransform CreateDecryptor();
		System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
		void GenerateKey();
		void GenerateIV();
	}
	/// <summary>
	/// The predicate type taken by IFileSystemNode.Any.
	/// </summary>
	internal delegate TResult Function1<T, TResult>(T arg1);
	internal delegate TResult Function3<T1, T2, T3, TResult>(T1 arg1, T2 arg2, T3 arg3);
	internal interface ILogSink {
		Rebex.LogLevel Level {
			get;
		}
		void Write(Rebex.LogLevel level, string source, string message);
		/// <summary>
		/// The second overload takes an explicit offset and count, so only that slice of data
		/// belongs to the log entry.
		/// </summary>
		void Write(Rebex.LogLevel level, string source, string message, byte[] data, int offset, int count);
	}
	/// <summary>
	/// Works on whole data. IHashSigner takes an already computed hash instead. Both use the same
	/// dpfuw parameter type.
	/// </summary>
	internal interface ISigner {
		bool IsSupported(dpfuw parameters);
		byte[] Sign(byte[] data, dpfuw parameters);
		bool Verify(byte[] data, byte[] signature, dpfuw parameters);
	}
	/// <summary>
	/// Members run from 1 to 20, so default(ErrorReason), which is 0, matches no member.
	/// </summary>
	internal enum ErrorReason : int {
		Reason1 = 1,
		Reason2 = 2,
		Reason3 = 3,
		Reason4 = 4,
		Reason5 = 5,
		Reason6 = 6,
		Reason7 = 7,
		Reason8 = 8,
		Reason9 = 9,
		Reason10 = 10,
		Reason11 = 11,
		Reason12 = 12,
		Reason13 = 13,
		Reason14 = 14,
		Reason15 = 15,
		Reason16 = 16,
		Reason17 = 17,
		Reason18 = 18,
		Reason19 = 19,
		Reason20 = 20,
	}
	/// <summary>
	/// Values rise from None (0) to All (6) in the order of the names, so a threshold comparison
	/// such as detail &gt;= Info follows that order.
	/// </summary>
	internal enum LogDetail : int {
		None = 0,
		Error = 1,
		Warning = 2,
		Info = 3,
		Verbose = 4,
		Debug = 5,
		All = 6,
	}
	/// <summary>
	/// Values are keyed by both a target object and a name, so one store can hold the same name for
	/// many targets.
	/// </summary>
	internal interface IAttributeStore {
		T GetValue<T>(object target, string name);
		void SetValue<T>(object target, string name, T value);
	}
	internal enum SortOrder : int {
		None = 0,
		Ascending = 1,
		Descending = 2,
	}
	internal interface IKeyAgreement {
		byte[] DeriveSharedSecret(byte[] otherPublicKey);
		/// <summary>
		/// Both halves of the generated pair come back through out parameters. DeriveSharedSecret
		/// takes the other side's public key bytes.
		/// </summary>
		void GenerateKeyPair(out byte[] publicKey, out byte[] privateKey);
	}
	/// <summary>
	/// Numbering skips 4, so (OperationStatus)4 prints as "4". None, not Unknown (-1), is the
	/// default.
	/// </summary>
	internal enum OperationStatus : int {
		Unknown = -1,
		None = 0,
		Pending = 1,
		Active = 2,
		Completed = 3,
		Failed = 5,
		Canceled = 6,
	}
	internal static class InternalHashingAlgorithmIds {
		/// <summary>
		/// C# allows casting any integer to an enum, so this value can be passed wherever the
		/// library's HashingAlgorithmId is expected.
		/// </summary>
		public const HashingAlgorithmId Extra = (HashingAlgorithmId)9;
	}
	[System.Flags]
	internal enum AttributeFlags : int {
		Attribute1 = 1,
		Attribute2 = 2,
		Attribute4 = 4,
		Attribute8 = 8,
		Attribute16 = 16,
		Attribute32 = 32,
		Attribute64 = 64,
		Attribute128 = 128,
		Attribute256 = 256,
		Attribute512 = 512,
		Attribute1024 = 1024,
		Attribute32768 = 32768,
		/// <summary>
		/// Each combination is a union of the single bits above: 33 = 32|1, 65 = 64|1, 97 =
		/// 64|32|1, 193 = 128|64|1, and 1052 = 1024|16|8|4.
		/// </summary>
		Combination33 = 33,
		Combination65 = 65,
		Combination97 = 97,
		Combination193 = 193,
		Combination1052 = 1052,
	}
	internal interface IBlockTransform : System.IDisposable {
		int InputBlockSize {
			get;
		}
		void SetKey(byte[] key);
		void SetIV(byte[] iv);
		/// <summary>
		/// Returns an int rather than void, so the number of bytes produced may differ from count.
		/// </summary>
		int Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	}
	internal static class InternalAsymmetricAlgorithmIds {
		/// <summary>
		/// Same pattern as InternalHashingAlgorithmIds: an integer cast to the library's
		/// AsymmetricKeyAlgorithmId.
		/// </summary>
		public const AsymmetricKeyAlgorithmId Extra = (AsymmetricKeyAlgorithmId)9;
	}
	/// <summary>
	/// The values are bits even without [Flags]: ReadWrite = Read 4 | Write 2 = 6 and All = 7. An
	/// unnamed combination such as 3 (Write | Execute) prints as "3".
	/// </summary>
	internal enum AccessRights : int {
		None = 0,
		Execute = 1,
		Write = 2,
		Read = 4,
		ReadWrite = 6,
		All = 7,
	}
	internal enum TriState : int {
		Default = 0,
		Enabled = 1,
		Disabled = 2,
	}
	internal interface ICallbackInvoker {
		void Invoke(Procedure callback);
	}
	internal enum Direction : int {
		None = 0,
		Inbound = 1,
		Outbound = 2,
	}
	/// <summary>
	/// Has the same members as System.Collections.Concurrent.IProducerConsumerCollection&lt;T&gt;:
	/// TryAdd, TryTake, ToArray, CopyTo and ICollection.
	/// </summary>
	internal interface IConcurrentCollection<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable, System.Collections.ICollection {
		void CopyTo(T[] array, int index);
		bool TryAdd(T item);
		bool TryTake(out T item);
		T[] ToArray();
	}
	internal interface IAsymmetricKeyInfo {
		string AlgorithmName {
			get;
		}
		/// <summary>
		/// Gives the library's algorithm id alongside the AlgorithmName string, so a key can be
		/// identified either way.
		/// </summary>
		AsymmetricKeyAlgorithmId Algorithm {
			get;
		}
		int KeySize {
			get;
		}
	}
	[System.Flags]
	internal enum CapabilityFlags : int {
		Capability1 = 1,
		Capability2 = 2,
		Capability4 = 4,
		Capability8 = 8,
		Capability16 = 16,
		Capability32 = 32,
		Capability64 = 64,
		/// <summary>
		/// 111 = 1+2+4+8+32+64, so Default includes every capability except Capability16.
		/// </summary>
		Default = 111,
	}
	/// <summary>
	/// Unlike SetValue in the base interface, SetNodeValue returns an IFileSystemNode rather than
	/// void.
	/// </summary>
	internal interface INodeAttributeStore : IAttributeStore {
		IFileSystemNode SetNodeValue<T>(IFileSystemNode node, string name, T value);
	}
	internal interface IHashSigner {
		byte[] SignHash(byte[] hash, dpfuw parameters);
		bool VerifyHash(byte[] hash, byte[] signature, dpfuw parameters);
	}
	[System.Flags]
	internal enum FileAccessMode : int {
		Read = 1,
		Write = 2,
		ReadWrite = 3,
	}
	internal interface IKeyMaterialDeriverFactory {
		KeyMaterialDeriver Create(byte[] secret);
	}
	/// <summary>
	/// Membership can be checked by item or by path string.
	/// </summary>
	internal interface IFileSystemItemTracker {
		void Add(FileSystemItem item);
		void Remove(FileSystemItem item);
		bool Contains(FileSystemItem item);
		bool Contains(string path);
	}
	/// <summary>
	/// Default is 0, distinct from Skip and Overwrite, so an unset value reads as Default.
	/// </summary>
	internal enum ConflictAction : int {
		Default = 0,
		Skip = 1,
		Overwrite = 2,
	}
	internal enum KeyFormat : int {
		Unknown = 0,
		Pkcs1 = 1,
		Pkcs8 = 2,
	}
	/// <summary>
	/// Each mutating member returns an IFileSystemNode instead of void. Enumerating a node yields
	/// IFileSystemNode values, as does GetChildren.
	/// </summary>
	internal interface IFileSystemNode : System.Collections.Generic.IEnumerable<IFileSystemNode>, System.Collections.IEnumerable {
		tcgjq Context {
			get;
		}
		string Name {
			get;
		}
		string Path {
			get;
		}
		string DisplayPath {
			get;
		}
		bizle Metadata {
			get;
		}
		NodeType NodeType {
			get;
		}
		IFileSystemNode Parent {
			get;
		}
		bool IsFile {
			get;
		}
		bool IsDirectory {
			get;
		}
		bool IsRoot {
			get;
		}
		bool Exists {
			get;
		}
		long Length {
			get;
		}
		NodeAttributes Attributes {
			get;
		}
		NodeTimeInfo TimeInfo {
			get;
		}
		bool IsReadOnly {
			get;
		}
		object Tag {
			get;
			set;
		}
		echsw Provider {
			get;
		}
		System.Collections.Generic.IEnumerable<IFileSystemNode> GetChildren();
		System.Collections.Generic.IEnumerable<IFileSystemNode> GetChildrenOfType(NodeType nodeType);
		NodeContent GetContent(NodeContentParameters parameters);
		IFileSystemNode Refresh();
		IFileSystemNode Delete();
		IFileSystemNode Rename(string newName);
		IFileSystemNode CopyTo(IFileSystemNode target);
		IFileSystemNode MoveTo(IFileSystemNode target);
		IFileSystemNode SetContent(NodeContent content);
		IFileSystemNode SetAttributes(NodeAttributes attributes);
		IFileSystemNode SetTimeInfo(NodeTimeInfo timeInfo);
		bool IsAccessible();
		IFileSystemNode AttachTo(IDirectoryNode parent);
		/// <summary>
		/// Takes the custom Function1 delegate, so a lambda works but a Func&lt;IFileSystemNode,
		/// bool&gt; variable must be wrapped.
		/// </summary>
		bool Any(Function1<IFileSystemNode, bool> predicate);
	}
	[System.Flags]
	internal enum FeatureFlags : int {
		None = 0,
		Basic = 1,
		/// <summary>
		/// Extended = Basic | 2 and Full = Basic | 4, so Full does not contain Extended's extra
		/// bit. For Full, HasFlag(Extended) is false and (Full &amp; Extended) == Basic.
		/// </summary>
		Extended = 3,
		Full = 5,
	}
	internal interface IObservableSource<T> {
		/// <summary>
		/// Returns IDisposable, like System.IObservable&lt;T&gt;.Subscribe, but takes
		/// wgpkm&lt;T&gt; instead of IObserver&lt;T&gt;.
		/// </summary>
		System.IDisposable Subscribe(wgpkm<T> observer);
	}
	/// <summary>
	/// No member is 0, so default(BinaryFormat) matches no member.
	/// </summary>
	internal enum BinaryFormat : int {
		Format2 = 2,
		Format3 = 3,
		Format5 = 5,
		Format6 = 6,
		Format18 = 18,
		Format25 = 25,
		Format29 = 29,
		Format30 = 30,
		Format32 = 32,
		Format39 = 39,
		Format80 = 80,
		Format87 = 87,
		Format110 = 110,
		Format112 = 112,
		Format123 = 123,
		Format145 = 145,
		Format183 = 183,
		Format206 = 206,
		Format267 = 267,
	}
	/// <summary>
	/// Dotted-decimal ASN.1 object identifiers kept as strings, so they compare by exact text.
	/// </summary>
	internal static class ObjectIdentifiers {
		public const string DesEde3Cbc = "1.2.840.113549.3.7";
		public const string DesCbc = "1.3.14.3.2.7";
		public const string Rc2Cbc = "1.2.840.113549.3.2";
		public const string Rc4 = "1.2.840.113549.3.4";
		public const string Dsa = "1.2.840.10040.4.1";
		public const string DsaSha1 = "1.2.840.10040.4.3";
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
		public const string PrivateAlgorithm1 = "1.3.6.1.4.1.51682.42.1";
		public const string PrivateAlgorithm2 = "1.3.6.1.4.1.51682.84.1";
		public const string PrivateAlgorithm3 = "1.3.6.1.4.1.51682.84.2";
		public const string Rsa = "1.2.840.113549.1.1.1";
		public const string Md2Rsa = "1.2.840.113549.1.1.2";
		public const string Md4Rsa = "1.2.840.113549.1.1.3";
		public const string Md5Rsa = "1.2.840.113549.1.1.4";
		public const string Sha1Rsa = "1.2.840.113549.1.1.5";
		public const string RsaPss = "1.2.840.113549.1.1.10";
		public const string RsaOaep = "1.2.840.113549.1.1.7";
		public const string RsaPssShake128 = "1.3.6.1.5.5.7.6.30";
		public const string RsaPssShake256 = "1.3.6.1.5.5.7.6.31";
		public const string Sha256Rsa = "1.2.840.113549.1.1.11";
		public const string Sha384Rsa = "1.2.840.113549.1.1.12";
		public const string Sha512Rsa = "1.2.840.113549.1.1.13";
		public const string Sha224Rsa = "1.2.840.113549.1.1.14";
		public const string Ed25519Legacy = "1.3.6.1.4.1.11591.15.1";
		public const string X25519 = "1.3.101.110";
		public const string Ed25519 = "1.3.101.112";
		public const string Ed448 = "1.3.101.113";
		public const string EcdsaSha1 = "1.2.840.10045.4.1";
		public const string EcdsaSha224 = "1.2.840.10045.4.3.1";
		public const string EcdsaSha256 = "1.2.840.10045.4.3.2";
		public const string EcdsaSha384 = "1.2.840.10045.4.3.3";
		public const string EcdsaSha512 = "1.2.840.10045.4.3.4";
		public const string EcdsaShake128 = "1.3.6.1.5.5.7.6.32";
		public const string EcdsaShake256 = "1.3.6.1.5.5.7.6.33";
		public const string EcPublicKey = "1.2.840.10045.2.1";
		public const string Aes128Cbc = "2.16.840.1.101.3.4.1.2";
		public const string Aes192Cbc = "2.16.840.1.101.3.4.1.22";
		public const string Aes256Cbc = "2.16.840.1.101.3.4.1.42";
		public const string Aes128Gcm = "2.16.840.1.101.3.4.1.6";
		public const string Aes192Gcm = "2.16.840.1.101.3.4.1.26";
		public const string Aes256Gcm = "2.16.840.1.101.3.4.1.46";
		public const string ChaCha20Poly1305 = "1.2.840.113549.1.9.16.3.18";
		public const string PrivateCipher1 = "1.3.6.1.4.1.25258.3.3";
		public const string PrivateCipher2 = "1.3.6.1.4.1.25258.3.2.5";
		public const string PrivateCipher3 = "1.3.6.1.4.1.25258.3.102";
		public const string CryptlibCipher1 = "1.3.6.1.4.1.3029.1.1.1";
		public const string CryptlibCipher2 = "1.3.6.1.4.1.3029.1.1.2";
		public const string CryptlibCipher3 = "1.3.6.1.4.1.3029.1.1.3";
		public const string CryptlibCipher4 = "1.3.6.1.4.1.3029.1.1.4";
		public const string MlKem512 = "2.16.840.1.101.3.4.4.1";
		public const string MlKem768 = "2.16.840.1.101.3.4.4.2";
		public const string MlKem1024 = "2.16.840.1.101.3.4.4.3";
		public const string MlDsa44 = "2.16.840.1.101.3.4.3.17";
		public const string MlDsa65 = "2.16.840.1.101.3.4.3.18";
		public const string MlDsa87 = "2.16.840.1.101.3.4.3.19";
		public const string Secp256R1 = "1.2.840.10045.3.1.7";
		public const string Secp384R1 = "1.3.132.0.34";
		public const string Secp521R1 = "1.3.132.0.35";
		public const string BrainpoolP256R1 = "1.3.36.3.3.2.8.1.1.7";
		public const string BrainpoolP384R1 = "1.3.36.3.3.2.8.1.1.11";
		public const string BrainpoolP512R1 = "1.3.36.3.3.2.8.1.1.13";
		public const string Secp256K1 = "1.3.132.0.10";
		/// <summary>
		/// NistP256, NistP384 and NistP521 are the same strings as Secp256R1, Secp384R1 and
		/// Secp521R1. A switch cannot list both names of a pair as case labels, because equal
		/// constant strings are duplicate labels.
		/// </summary>
		public const string NistP256 = "1.2.840.10045.3.1.7";
		public const string NistP384 = "1.3.132.0.34";
		public const string NistP521 = "1.3.132.0.35";
		public const string Mgf1 = "1.2.840.113549.1.1.8";
		public const string PSpecified = "1.2.840.113549.1.1.9";
		public const string Pkcs9ContentType = "1.2.840.113549.1.9.3";
		public const string TimeStampTokenInfo = "1.2.840.113549.1.9.16.1.4";
		public const string PbeMd5Des = "1.2.840.113549.1.5.3";
		public const string PbeMd5Rc2 = "1.2.840.113549.1.5.6";
		public const string PbeSha1Des = "1.2.840.113549.1.5.10";
		public const string PbeSha1Rc2 = "1.2.840.113549.1.5.11";
		public const string PbeSha1Rc4_128 = "1.2.840.113549.1.12.1.1";
		public const string PbeSha1Rc4_40 = "1.2.840.113549.1.12.1.2";
		public const string PbeSha1Rc2_128 = "1.2.840.113549.1.12.1.5";
		public const string PbeSha1Rc2_40 = "1.2.840.113549.1.12.1.6";
		public const string PbeSha1TripleDes3Key = "1.2.840.113549.1.12.1.3";
		public const string PbeSha1TripleDes2Key = "1.2.840.113549.1.12.1.4";
		public const string ExtendedKeyUsage = "2.5.29.37";
	}
	/// <summary>
	/// Sizes are in bytes: a 12-byte nonce, a 16-byte block, and tags from 8 to 16 bytes.
	/// </summary>
	internal static class AeadConstants {
		public const int MinTagSize = 8;
		public const int MaxTagSize = 16;
		public const int NonceSize = 12;
		public const int BlockSize = 16;
		public const string TagMismatchMessage = "Authentication tag check failed.";
	}
	internal delegate TResult Function0<TResult>();
	/// <summary>
	/// Has the same shape as System.Linq.IGrouping&lt;TKey, TElement&gt;: a Key plus enumeration of
	/// the elements.
	/// </summary>
	internal interface IKeyedGroup<TKey, TElement> : System.Collections.Generic.IEnumerable<TElement>, System.Collections.IEnumerable {
		TKey Key {
			get;
		}
	}
	/// <summary>
	/// Little is 0, so an unset Endianness reads as Little.
	/// </summary>
	internal enum Endianness : int {
		Little = 0,
		Big = 1,
	}
	internal interface ICompletionState {
		bool IsCompleted {
			get;
		}
	}
	/// <summary>
	/// Mirrors TaskCompletionSource's result, exception and cancel members, with each method taking
	/// the target emsgr&lt;T&gt; as an extra argument. Try variants return bool, and plain variants
	/// return void.
	/// </summary>
	internal interface ITaskCompletionHandler<T> {
		bool TrySetResult(T result, emsgr<T> target);
		void SetResult(T result, emsgr<T> target);
		bool TrySetExceptions(System.Collections.Generic.IEnumerable<System.Exception> errors, emsgr<T> target);
		bool TrySetException(System.Exception error, emsgr<T> target);
		void SetExceptions(System.Collections.Generic.IEnumerable<System.Exception> errors, emsgr<T> target);
		void SetException(System.Exception error, emsgr<T> target);
		bool TrySetCanceled(emsgr<T> target);
		void SetCanceled(emsgr<T> target);
	}
	/// <summary>
	/// Besides None, the members run consecutively from 256 to 260 and are not single bits, so they
	/// are compared by equality rather than combined.
	/// </summary>
	internal enum MachineFlags : ushort {
		None = 0,
		Variant1 = 256,
		Variant2 = 257,
		Variant3 = 258,
		Variant4 = 259,
		Variant5 = 260,
	}
	/// <summary>
	/// Positive members are X.690 universal tag numbers, listed out of numeric order (Utf8String is
	/// 12). The negative members sit outside that range. In DER the identifier octet adds the
	/// constructed bit 0x20, so Sequence 16 becomes 0x30.
	/// </summary>
	internal enum Asn1Tag : int {
		Private = -4,
		Application = -3,
		ContextSpecific = -2,
		Any = -1,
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
		Utf8String = 12,
	}
}
