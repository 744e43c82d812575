/*
 * Holds a small piece of behavior and many shared contracts for a networking, file-system and
 * cryptography layer. AsyncStateHolder keeps one value behind a lock and gives each async callback
 * both a snapshot of that value and a setter to replace it. The callbacks run through the same
 * object that serves as the lock. The rest are interfaces, delegates, enums and constant tables of
 * algorithm names, object identifiers and error codes, and they have no behavior of their own.
 */
using Rebex.Security.Cryptography;
namespace   sjqkt {
	/// <summary>
	/// Keeps one TState value guarded by the emhxw instance. That instance serves as the monitor
	/// for every read and write, and its pmnxd and trxoh methods receive the callbacks from
	/// RunAsync and EvaluateAsync. Callbacks see the state only as a snapshot plus a StateSetter,
	/// so a change inside a callback goes through the same lock as outside reads.
	/// </summary>
	internal class AsyncStateHolder<TState> :System.IDisposable {
		/// <summary>
		/// Read and written only inside lock(gate), so State always returns the value from the last
		/// completed SetState.
		/// </summary>
		private TState state;
		/// <summary>
		/// Readonly, so the lock target can never be swapped between a reader and a writer. Dispose
		/// releases it.
		/// </summary>
		private readonly emhxw gate=new emhxw();
		public AsyncStateHolder(TState initialState) {
			// Even the first write goes through the lock, so the initial value is published the
			// same way as every later change.
			SetState(initialState);
		}
		/// <summary>
		/// Returns the current value under the lock. For a reference type the caller gets the same
		/// object, not a copy, so changes to its members bypass the lock.
		/// </summary>
		public TState State {
			get {
				lock (gate) {
					return state;
				}
			}
		}
		/// <summary>
		/// Disposes only the gate. The held state is left alone even when TState itself is
		/// disposable.
		/// </summary>
		public void Dispose() {
			gate.Dispose();
		}
		/// <summary>
		/// Wraps the action in a local function and hands it to gate.pmnxd with a null second
		/// argument. The state snapshot is taken when invoke runs, not when RunAsync is called, so
		/// a SetState in between is visible to the action.
		/// </summary>
		public System.Threading.Tasks.Task RunAsync(System.Func<TState,StateSetter,System.Threading.Tasks.Task> action) {
			return gate.pmnxd(invoke, null);
			System.Threading.Tasks.Task invoke() {
				TState current;
				// The lock covers only the read. A lock block cannot contain an await, and holding
				// the monitor while the action's task runs would block every State reader.
				lock (gate) {
					current=state;
				}
				// SetState converts to a StateSetter through a method-group conversion, so the
				// action can replace the state. The returned task is passed back to the gate
				// without being awaited here.
				return action(current,SetState);
			}
		}
		/// <summary>
		/// Same flow as RunAsync, but the callback produces a TResult, and its task goes to
		/// gate.trxoh so the caller receives that result.
		/// </summary>
		public System.Threading.Tasks.Task<TResult> EvaluateAsync<TResult>(System.Func<TState,StateSetter,System.Threading.Tasks.Task<TResult>> function) {
			return gate.trxoh(invoke, null);
			System.Threading.Tasks.Task<TResult> invoke() {
				TState current;
				lock (gate) {
					current=state;
				}
				// The function sees the snapshot taken just above. If it calls the setter, later
				// callers and State readers see the new value, but this snapshot stays as it was.
				return function(current,SetState);
			}
		}
		/// <summary>
		/// Private, so the constructor and the StateSetter given to callbacks are the only ways to
		/// change the state.
		/// </summary>
		private void SetState(TState value) {
			lock (gate) {
				state=value;
			}
		}
		/// <summary>
		/// The signature callbacks receive for replacing the held state. It matches SetState so the
		/// method converts directly.
		/// </summary>
		public delegate void StateSetter(TState state);
	}
	/// <summary>
	/// Numbering starts at 1, so default(SideKind), which is 0, is not a named member and can
	/// signal an unset side.
	/// </summary>
	internal enum SideKind {
		Client=1,
		Server=2
	}
	internal delegate System.Threading.Tasks.Task<int> AsyncSegmentReader<T>(System.ArraySegment<T> segment);
	/// <summary>
	/// Adds a node-specific setter to IPropertyStore that returns an IFileNode, so callers can
	/// continue with the node it returns.
	/// </summary>
	internal interface INodePropertyStore :IPropertyStore {
		IFileNode SetNodeProperty<T>(IFileNode node,string name,T value);
	}
	internal interface ICspKeyProvider {
		System.Security.Cryptography.CspParameters GetCspParameters();
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKeyInfo();
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKeyInfo(bool exportable);
	}
	/// <summary>
	/// Most mutating members return IFileNode rather than void, so calls can be chained and the
	/// returned node can take the place of the caller's old reference.
	/// </summary>
	internal interface IFileNode :System.Collections.Generic.IEnumerable<IFileNode> {
		IFileSystem FileSystem {
			get;
		}
		string Name {
			get;
		}
		string FullName {
			get;
		}
		string Extension {
			get;
		}
		kpyfk NodePath {
			get;
		}
		Rebex.IO.FileSystem.NodeType NodeType {
			get;
		}
		IFileNode Parent {
			get;
		}
		bool IsFile {
			get;
		}
		bool IsDirectory {
			get;
		}
		bool IsRootDirectory {
			get;
		}
		bool Exists {
			get;
		}
		long Length {
			get;
		}
		Rebex.IO.FileSystem.NodeAttributes Attributes {
			get;
		}
		Rebex.IO.FileSystem.NodeTimeInfo TimeInfo {
			get;
		}
		bool IsReadOnly {
			get;
		}
		object Context {
			get;
			set;
		}
		akaso Metadata {
			get;
		}
		System.Collections.Generic.IEnumerable<IFileNode> GetChildren();
		/// <summary>
		/// The overload with a NodeType filters children by kind, while the parameterless one
		/// applies no filter.
		/// </summary>
		System.Collections.Generic.IEnumerable<IFileNode> GetChildren(Rebex.IO.FileSystem.NodeType nodeType);
		Rebex.IO.FileSystem.NodeContent GetContent(Rebex.IO.FileSystem.NodeContentParameters parameters);
		IFileNode Create();
		IFileNode Delete();
		IFileNode Rename(string newName);
		IFileNode CopyTo(IFileNode target);
		IFileNode MoveTo(IFileNode target);
		IFileNode SetContent(Rebex.IO.FileSystem.NodeContent content);
		IFileNode SetAttributes(Rebex.IO.FileSystem.NodeAttributes attributes);
		IFileNode SetTimeInfo(Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
		bool Refresh();
		IFileNode AttachTo(IDirectoryNode directory);
		/// <summary>
		/// Takes a caller-supplied predicate over the node and reports the outcome as a bool, so
		/// filtering logic can be passed in from outside.
		/// </summary>
		bool Matches(System.Func<IFileNode,bool> predicate);
	}
	internal delegate int SegmentReader<T>(System.ArraySegment<T> segment);
	/// <summary>
	/// Level lets callers skip building messages that would not be written. The second Write
	/// overload also carries a byte range, given as offset and count, alongside the text.
	/// </summary>
	internal interface ILogWriter {
		Rebex.LogLevel Level {
			get;
		}
		void Write(Rebex.LogLevel level,string area,string message);
		void Write(Rebex.LogLevel level,string area,string message,byte[] buffer,int offset,int count);
	}
	/// <summary>
	/// A keyed block cipher. SetKey and SetIV come before TransformBlocks, which takes an offset
	/// and count in the input and writes at an offset in the output, returning an int.
	/// </summary>
	internal interface IBlockCipher :System.IDisposable {
		int InputBlockSize {
			get;
		}
		void SetKey(byte[] key);
		void SetIV(byte[] iv);
		int TransformBlocks(byte[] input,int inputOffset,int count,byte[] output,int outputOffset);
	}
	internal interface IAsn1Writer {
		/// <summary>
		/// Tag, constructed flag and length together make up one element header.
		/// </summary>
		void WriteHeader(Asn1Tag tag,bool constructed,int length);
		/// <summary>
		/// Returns a writer for the nested element's content. End pairs with it to close that
		/// level.
		/// </summary>
		IAsn1Writer BeginNested(Asn1Tag tag,bool constructed,int length);
		void WriteBytes(byte[] buffer,int offset,int count);
		void End();
		void WriteElement(tvsde element);
	}
	internal enum SelectionMode {
		None=0,
		Single=1,
		Multiple=2
	}
	/// <summary>
	/// Numbered from 1, so 0 is not a named state.
	/// </summary>
	internal enum CompressorState {
		NeedsInput=1,
		HasOutput=2,
		Finished=3
	}
	/// <summary>
	/// A read-only view keyed by string. Keys and Values are ICollection instances, so callers can
	/// get their Count without enumerating.
	/// </summary>
	internal interface IReadOnlyPropertyBag {
		object this[string key] {
			get;
		}
		System.Collections.Generic.ICollection<string> Keys {
			get;
		}
		System.Collections.Generic.ICollection<object> Values {
			get;
		}
		bool ContainsKey(string key);
		System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string,object>> GetEnumerator();
	}
	internal interface IAsymmetricCipher {
		bool IsSupported(xuqgp parameters);
		byte[] Encrypt(byte[] data,xuqgp parameters);
		byte[] Decrypt(byte[] data,xuqgp parameters);
	}
	internal interface IAeadCipher :System.IDisposable {
		int Process(cwyql<byte> nonce,cwyql<byte> associatedData,cwyql<byte> input,cwyql<byte> output,cwyql<byte> tag);
	}
	/// <summary>
	/// SSH-style algorithm identifiers. The Prefix constants are the leading text of full names:
	/// "ecdsa-" is the first six characters of "ecdsa-sha2-nistp256", so a StartsWith test groups a
	/// family. Separator is the "-" joining the parts.
	/// </summary>
	internal static class SshAlgorithmNames {
		public const string EcdsaPrefix="ecdsa-";
		public const string EcdsaNistP256="ecdsa-sha2-nistp256";
		public const string EcdsaNistP384="ecdsa-sha2-nistp384";
		public const string EcdsaNistP521="ecdsa-sha2-nistp521";
		public const string EcdsaBrainpoolP256="ecdsa-sha2-brainpoolp256r1";
		public const string EcdsaBrainpoolP384="ecdsa-sha2-brainpoolp384r1";
		public const string EcdsaBrainpoolP512="ecdsa-sha2-brainpoolp512r1";
		public const string EcdsaSecp256k1="ecdsa-sha2-secp256k1";
		/// <summary>
		/// Uses the dotted identifier "1.3.132.0.10" after "ecdsa-sha2-" instead of a curve name.
		/// It is the same text as Oids.Secp256k1.
		/// </summary>
		public const string EcdsaSecp256k1Oid="ecdsa-sha2-1.3.132.0.10";
		public const string EcdsaCurve25519="ecdsa-sha2-curve25519";
		public const string EcdhPrefix="ecdh-";
		public const string EcdhNistP256="ecdh-sha2-nistp256";
		public const string EcdhNistP384="ecdh-sha2-nistp384";
		public const string EcdhNistP521="ecdh-sha2-nistp521";
		public const string EcdhBrainpoolP256="ecdh-sha2-brainpoolp256r1";
		public const string EcdhBrainpoolP384="ecdh-sha2-brainpoolp384r1";
		public const string EcdhBrainpoolP512="ecdh-sha2-brainpoolp512r1";
		public const string EcdhSecp256k1="ecdh-sha2-secp256k1";
		public const string EcdhSecp256k1Oid="ecdh-sha2-1.3.132.0.10";
		public const string EcdhCurve25519="ecdh-sha2-curve25519";
		public const string SshEd25519="ssh-ed25519";
		public const string Curve25519Sha256="curve25519-sha256";
		public const string MLKemPrefix="mlkem";
		public const string MLKem512="mlkem512";
		public const string MLKem768="mlkem768";
		public const string MLKem1024="mlkem1024";
		public const string MLDsaPrefix="mldsa";
		public const string MLDsa44="mldsa44";
		public const string MLDsa65="mldsa65";
		public const string MLDsa87="mldsa87";
		/// <summary>
		/// Upper-case, unlike the lower-case ssh-mldsa names below, so ordinal comparisons treat
		/// the two forms as different strings.
		/// </summary>
		public const string MLDsa44Ed25519Sha512="MLDSA44-Ed25519-SHA512";
		public const string MLDsa87EcdsaP384Sha512="MLDSA87-ECDSA-P384-SHA512";
		public const string SshMLDsa44="ssh-mldsa-44";
		public const string SshMLDsa65="ssh-mldsa-65";
		public const string SshMLDsa87="ssh-mldsa-87";
		public const string SshMLDsa44Ed25519="ssh-mldsa44-ed25519";
		public const string SshMLDsa87P384="ssh-mldsa87-p384";
		public const string SshDss="ssh-dss";
		public const string SshRsa="ssh-rsa";
		public const string Ed25519Sha512="ed25519-sha512";
		public const string Rsa="rsa";
		public const string Dsa="dsa";
		public const string DiffieHellman="dh";
		public const string Md5="md5";
		public const string Sha1="sha1";
		public const string Sha2="sha2";
		public const string Sha256="sha256";
		public const string Sha384="sha384";
		public const string Sha512="sha512";
		public const string Separator="-";
		public const string X509v3SignDss="x509v3-sign-dss";
		public const string X509v3SignRsa="x509v3-sign-rsa";
	}
	internal delegate TOutput Transformer<TInput,TOutput>(TInput input);
	internal interface IKeyAlgorithmInfo {
		string AlgorithmName {
			get;
		}
		AsymmetricKeyAlgorithmId AlgorithmId {
			get;
		}
		int KeySize {
			get;
		}
	}
	/// <summary>
	/// These differ in case from SshAlgorithmNames.MLKem512 and its siblings ("MLKem512" versus
	/// "mlkem512"), so ordinal comparison does not match them.
	/// </summary>
	internal static class MLKemNames {
		public const string MLKem512="MLKem512";
		public const string MLKem768="MLKem768";
		public const string MLKem1024="MLKem1024";
	}
	/// <summary>
	/// Stored as a byte, and Initial is 0, so a new field of this type starts as Initial.
	/// </summary>
	internal enum ChannelState :byte {
		Initial=0,
		Active=1,
		Closed=2
	}
	/// <summary>
	/// ReadWrite is Read|Write (1|2 = 3), so HasFlag(Read) and HasFlag(Write) are both true for
	/// ReadWrite.
	/// </summary>
	[System.Flags]
	internal enum FileAccessMode {
		Read=1,
		Write=2,
		ReadWrite=3
	}
	/// <summary>
	/// Each member is a single bit whose shift equals its suffix: Flag16 = 65536 = 1&lt;&lt;16.
	/// Several may be ORed together.
	/// </summary>
	[System.Flags]
	internal enum FeatureFlags {
		Flag0=1,
		Flag1=2,
		Flag2=4,
		Flag3=8,
		Flag4=16,
		Flag5=32,
		Flag6=64,
		Flag7=128,
		Flag8=256,
		Flag9=512,
		Flag10=1024,
		Flag11=2048,
		Flag12=4096,
		Flag13=8192,
		Flag14=16384,
		Flag16=65536,
		Flag17=131072,
		Flag18=262144,
		Flag19=524288,
		Flag20=1048576,
		Flag21=2097152,
		Flag22=4194304,
		Flag23=8388608,
		Flag25=33554432,
		Flag26=67108864
	}
	internal interface IKeyAlgorithmFactory {
		IKeyAlgorithmInfo CreateDefault();
		IKeyAlgorithmInfo FromPrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);
		IKeyAlgorithmInfo FromPublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
	}
	/// <summary>
	/// Object identifiers in dotted-decimal text. Secp256r1, Secp384r1 and Secp521r1 hold the same
	/// strings as NistP256, NistP384 and NistP521, so one switch statement cannot list both names
	/// of a pair as case labels.
	/// </summary>
	internal static class Oids {
		public const string DesEde3Cbc="1.2.840.113549.3.7";
		public const string DesCbc="1.3.14.3.2.7";
		public const string RC2Cbc="1.2.840.113549.3.2";
		public const string RC4="1.2.840.113549.3.4";
		public const string Dsa="1.2.840.10040.4.1";
		public const string DsaWithSha1="1.2.840.10040.4.3";
		public const string Md4="1.2.840.113549.2.4";
		public const string Md5="1.2.840.113549.2.5";
		public const string Sha1="1.3.14.3.2.26";
		public const string HmacSha1="1.2.840.113549.2.7";
		public const string HmacSha224="1.2.840.113549.2.8";
		public const string HmacSha256="1.2.840.113549.2.9";
		public const string HmacSha384="1.2.840.113549.2.10";
		public const string HmacSha512="1.2.840.113549.2.11";
		public const string Sha224="2.16.840.1.101.3.4.2.4";
		public const string Sha256="2.16.840.1.101.3.4.2.1";
		public const string Sha384="2.16.840.1.101.3.4.2.2";
		public const string Sha512="2.16.840.1.101.3.4.2.3";
		public const string CustomAlgorithmA="1.3.6.1.4.1.51682.42.1";
		public const string CustomAlgorithmB="1.3.6.1.4.1.51682.84.1";
		public const string CustomAlgorithmC="1.3.6.1.4.1.51682.84.2";
		public const string RsaEncryption="1.2.840.113549.1.1.1";
		public const string Md2WithRsa="1.2.840.113549.1.1.2";
		public const string Md4WithRsa="1.2.840.113549.1.1.3";
		public const string Md5WithRsa="1.2.840.113549.1.1.4";
		public const string Sha1WithRsa="1.2.840.113549.1.1.5";
		public const string RsaPss="1.2.840.113549.1.1.10";
		public const string RsaOaep="1.2.840.113549.1.1.7";
		public const string RsaPssShake128="1.3.6.1.5.5.7.6.30";
		public const string RsaPssShake256="1.3.6.1.5.5.7.6.31";
		public const string Sha256WithRsa="1.2.840.113549.1.1.11";
		public const string Sha384WithRsa="1.2.840.113549.1.1.12";
		public const string Sha512WithRsa="1.2.840.113549.1.1.13";
		public const string Sha224WithRsa="1.2.840.113549.1.1.14";
		public const string Ed25519Legacy="1.3.6.1.4.1.11591.15.1";
		public const string X25519="1.3.101.110";
		public const string Ed25519="1.3.101.112";
		public const string Ed448="1.3.101.113";
		public const string EcdsaWithSha1="1.2.840.10045.4.1";
		public const string EcdsaWithSha224="1.2.840.10045.4.3.1";
		public const string EcdsaWithSha256="1.2.840.10045.4.3.2";
		public const string EcdsaWithSha384="1.2.840.10045.4.3.3";
		public const string EcdsaWithSha512="1.2.840.10045.4.3.4";
		public const string EcdsaWithShake128="1.3.6.1.5.5.7.6.32";
		public const string EcdsaWithShake256="1.3.6.1.5.5.7.6.33";
		public const string EcPublicKey="1.2.840.10045.2.1";
		public const string Aes128Cbc="2.16.840.1.101.3.4.1.2";
		public const string Aes192Cbc="2.16.840.1.101.3.4.1.22";
		public const string Aes256Cbc="2.16.840.1.101.3.4.1.42";
		public const string Aes128Gcm="2.16.840.1.101.3.4.1.6";
		public const string Aes192Gcm="2.16.840.1.101.3.4.1.26";
		public const string Aes256Gcm="2.16.840.1.101.3.4.1.46";
		public const string ChaCha20Poly1305="1.2.840.113549.1.9.16.3.18";
		public const string ExtendedCipherA="1.3.6.1.4.1.25258.3.3";
		public const string ExtendedCipherB="1.3.6.1.4.1.25258.3.2.5";
		public const string ExtendedCipherC="1.3.6.1.4.1.25258.3.102";
		public const string LegacyCipherA="1.3.6.1.4.1.3029.1.1.1";
		public const string LegacyCipherB="1.3.6.1.4.1.3029.1.1.2";
		public const string LegacyCipherC="1.3.6.1.4.1.3029.1.1.3";
		public const string LegacyCipherD="1.3.6.1.4.1.3029.1.1.4";
		public const string MLKem512="2.16.840.1.101.3.4.4.1";
		public const string MLKem768="2.16.840.1.101.3.4.4.2";
		public const string MLKem1024="2.16.840.1.101.3.4.4.3";
		public const string MLDsa44="2.16.840.1.101.3.4.3.17";
		public const string MLDsa65="2.16.840.1.101.3.4.3.18";
		public const string MLDsa87="2.16.840.1.101.3.4.3.19";
		public const string MLDsa44Ed25519="1.3.6.1.5.5.7.6.39";
		public const string MLDsa87EcdsaP384="1.3.6.1.5.5.7.6.49";
		public const string NistP256="1.2.840.10045.3.1.7";
		public const string NistP384="1.3.132.0.34";
		public const string NistP521="1.3.132.0.35";
		public const string BrainpoolP256r1="1.3.36.3.3.2.8.1.1.7";
		public const string BrainpoolP384r1="1.3.36.3.3.2.8.1.1.11";
		public const string BrainpoolP512r1="1.3.36.3.3.2.8.1.1.13";
		public const string Secp256k1="1.3.132.0.10";
		public const string Secp256r1="1.2.840.10045.3.1.7";
		public const string Secp384r1="1.3.132.0.34";
		public const string Secp521r1="1.3.132.0.35";
		public const string Mgf1="1.2.840.113549.1.1.8";
		public const string PSpecified="1.2.840.113549.1.1.9";
		public const string ContentType="1.2.840.113549.1.9.3";
		public const string TimestampTokenInfo="1.2.840.113549.1.9.16.1.4";
		public const string PbeWithMd5AndDes="1.2.840.113549.1.5.3";
		public const string PbeWithMd5AndRC2="1.2.840.113549.1.5.6";
		public const string PbeWithSha1AndDes="1.2.840.113549.1.5.10";
		public const string PbeWithSha1AndRC2="1.2.840.113549.1.5.11";
		public const string Pkcs12PbeSha1RC4_128="1.2.840.113549.1.12.1.1";
		public const string Pkcs12PbeSha1RC4_40="1.2.840.113549.1.12.1.2";
		public const string Pkcs12PbeSha1RC2_128="1.2.840.113549.1.12.1.5";
		public const string Pkcs12PbeSha1RC2_40="1.2.840.113549.1.12.1.6";
		public const string Pkcs12PbeSha1DesEde3="1.2.840.113549.1.12.1.3";
		public const string Pkcs12PbeSha1DesEde2="1.2.840.113549.1.12.1.4";
		public const string ExtendedKeyUsage="2.5.29.37";
	}
	/// <summary>
	/// Every non-None value includes bit 1. FullFlush adds bit 2 (3 = 1|2) and Finish adds bit 4 (5
	/// = 1|4), so (mode &amp; Flush) != 0 holds for all three, and a FullFlush or Finish test must
	/// check the exact value or its extra bit.
	/// </summary>
	[System.Flags]
	internal enum FlushMode {
		None=0,
		Flush=1,
		FullFlush=3,
		Finish=5
	}
	/// <summary>
	/// Works on path strings, and GetItem takes the directory and name separately. Open combines an
	/// rnxrd mode with a FileAccessMode.
	/// </summary>
	internal interface IFileSystemProvider {
		wrerp GetItem(string directory,string name);
		vrwal Open(string path,rnxrd mode,FileAccessMode access);
		void DeleteFile(string path);
		void CreateDirectory(string path);
		void DeleteDirectory(string path);
		gzbjr GetItemInfo(string path);
		void SetItemInfo(string path,gzbjr info);
		void MoveFile(string sourcePath,string targetPath);
		void MoveDirectory(string sourcePath,string targetPath);
		wcezg GetRoots();
	}
	/// <summary>
	/// ReadAllAsync passes each segment to the callback together with the state object given by the
	/// caller, so the callback needs no closure.
	/// </summary>
	internal interface IAsyncSegmentSource<T> {
		System.Threading.Tasks.Task ReadAllAsync(System.Func<System.ArraySegment<T>,object,System.Threading.Tasks.Task> callback,object state);
	}
	/// <summary>
	/// Most operations come in overloads taking either an IFileNode or a kpyfk path. GetPath
	/// converts a node to its path form, and each change returns the resulting node.
	/// </summary>
	internal interface IFileSystem :IPropertyStore,ylroc,System.IDisposable,yopcn {
		string Name {
			get;
		}
		dulfy Capabilities {
			get;
		}
		object Context {
			get;
			set;
		}
		IFileNode CreateNode(IFileNode parent,IFileNode child);
		IFileNode CreateNode(kpyfk parentPath,IFileNode child);
		IFileNode Rename(IFileNode node,string newName);
		IFileNode Rename(kpyfk path,string newName);
		IFileNode Copy(IFileNode source,IFileNode target);
		IFileNode Copy(IFileNode source,kpyfk targetPath);
		IFileNode Copy(kpyfk sourcePath,IFileNode target);
		IFileNode Move(IFileNode source,IFileNode target);
		IFileNode Move(kpyfk sourcePath,kpyfk targetPath);
		IFileNode Move(kpyfk sourcePath,IFileNode target);
		IFileNode Move(IFileNode source,kpyfk targetPath);
		IFileNode Delete(IFileNode node);
		IFileNode Delete(kpyfk path);
		Rebex.IO.FileSystem.NodeContent GetContent(kpyfk path,Rebex.IO.FileSystem.NodeContentParameters parameters);
		Rebex.IO.FileSystem.NodeContent GetContent(IFileNode node,Rebex.IO.FileSystem.NodeContentParameters parameters);
		IFileNode SetContent(kpyfk path,Rebex.IO.FileSystem.NodeContent content);
		IFileNode SetContent(IFileNode node,Rebex.IO.FileSystem.NodeContent content);
		IFileNode SetAttributes(IFileNode node,Rebex.IO.FileSystem.NodeAttributes attributes);
		IFileNode SetAttributes(kpyfk path,Rebex.IO.FileSystem.NodeAttributes attributes);
		long GetLength(IFileNode node);
		long GetLength(kpyfk path);
		Rebex.IO.FileSystem.NodeAttributes GetAttributes(IFileNode node);
		Rebex.IO.FileSystem.NodeAttributes GetAttributes(kpyfk path);
		Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(IFileNode node);
		Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(kpyfk path);
		IFileNode SetTimeInfo(IFileNode node,Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
		IFileNode SetTimeInfo(kpyfk path,Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
		/// <summary>
		/// nodeType defaults to All. TNode must be a class implementing IFileNode, so the results
		/// are typed as the caller asks.
		/// </summary>
		System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(IFileNode parent,Rebex.IO.FileSystem.NodeType nodeType=Rebex.IO.FileSystem.NodeType.All)where TNode:class,IFileNode;
		System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(kpyfk parentPath,Rebex.IO.FileSystem.NodeType nodeType=Rebex.IO.FileSystem.NodeType.All)where TNode:class,IFileNode;
		kpyfk GetPath(IFileNode node);
	}
	/// <summary>
	/// Universal tags use their positive tag numbers. The class markers Private, Application,
	/// ContextSpecific and Any are negative so they cannot collide with any of them. Utf8String is
	/// 12 even though it is declared last.
	/// </summary>
	internal enum Asn1Tag {
		Private=-4,
		Application=-3,
		ContextSpecific=-2,
		Any=-1,
		Boolean=1,
		Integer=2,
		BitString=3,
		OctetString=4,
		Null=5,
		ObjectIdentifier=6,
		Enumerated=10,
		Sequence=16,
		Set=17,
		PrintableString=19,
		T61String=20,
		IA5String=22,
		UtcTime=23,
		GeneralizedTime=24,
		GraphicString=25,
		VisibleString=26,
		GeneralString=27,
		UniversalString=28,
		BmpString=30,
		Utf8String=12
	}
	internal enum ConnectionState {
		Idle=0,
		Connecting=1,
		Connected=2
	}
	/// <summary>
	/// Supports both Dispose and DisposeAsync. ReceiveAsync returns an int count in a Task.
	/// </summary>
	internal interface IAsyncSocketChannel :puupd,System.IDisposable,System.IAsyncDisposable {
		System.Threading.Tasks.Task<int> ReceiveAsync(System.ArraySegment<byte> data);
	}
	internal enum ProgressState {
		NotStarted=0,
		Running=1,
		Completed=2
	}
	/// <summary>
	/// Values are keyed by both an owner object and a name, so the same name can hold different
	/// values for different owners.
	/// </summary>
	internal interface IPropertyStore {
		T GetProperty<T>(object owner,string name);
		void SetProperty<T>(object owner,string name,T value);
	}
	internal interface IIndexedCollection<T> {
		T this[int index] {
			get;
		}
		int Count {
			get;
		}
	}
	/// <summary>
	/// Rent and Return work as a pair, as do RentArray and ReturnArray. Rent takes a requested
	/// size.
	/// </summary>
	internal interface IBufferPool<T> {
		ovmca<T> Rent(int size);
		void Return(ovmca<T> buffer);
		T[] RentArray(int size);
		void ReturnArray(T[] array);
	}
	/// <summary>
	/// Bindings can be looked up either by the internal kfxxf kind or by the public
	/// ChannelBindingType. Each lookup has a Has check.
	/// </summary>
	internal interface IChannelBindingProvider {
		Rebex.Security.Authentication.ChannelBinding GetBinding(kfxxf kind);
		bool HasBinding(kfxxf kind);
		Rebex.Security.Authentication.ChannelBinding GetChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
		bool HasChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
	}
	/// <summary>
	/// A blocking socket contract: Poll waits up to the given number of microseconds, and Receive
	/// and Send take an offset and count into the caller's buffer and return an int.
	/// </summary>
	internal interface ISocketChannel {
		int Timeout {
			get;
			set;
		}
		bool Poll(int microseconds);
		int Receive(byte[] buffer,int offset,int count);
		int Send(byte[] buffer,int offset,int count);
		void Close();
	}
	/// <summary>
	/// A mutable struct with public fields. Copying it copies the array references, not the arrays,
	/// so two copies share the same key bytes.
	/// </summary>
	internal struct EncodedKey {
		public string AlgorithmName;
		public byte[] PublicKey;
		public byte[] PrivateKey;
		public byte[] Parameters;
	}
	[System.Flags]
	internal enum CheckOptions {
		None=0,
		Option1=1,
		Option2=2,
		Option3=4,
		Option4=8
	}
	/// <summary>
	/// Follows the bit order of the X.509 KeyUsage bit string, with bit 0 (DigitalSignature) as the
	/// high bit 128 of the first byte. Bit 8 (DecipherOnly) becomes 32768, the high bit of the
	/// second byte.
	/// </summary>
	[System.Flags]
	internal enum KeyUsage {
		DigitalSignature=128,
		NonRepudiation=64,
		KeyEncipherment=32,
		DataEncipherment=16,
		KeyAgreement=8,
		KeyCertSign=4,
		CrlSign=2,
		EncipherOnly=1,
		DecipherOnly=32768
	}
	/// <summary>
	/// Processes exactly one BlockSize block per call, reading at inputOffset and writing at
	/// outputOffset.
	/// </summary>
	internal interface IBlockTransform {
		int BlockSize {
			get;
		}
		void EncryptBlock(byte[] input,int inputOffset,byte[] output,int outputOffset);
		void DecryptBlock(byte[] input,int inputOffset,byte[] output,int outputOffset);
	}
	internal interface IPublicKeyEncoder {
		Rebex.Security.Cryptography.Pkcs.PublicKeyInfo Decode(byte[] data);
		byte[] Encode(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
	}
	internal enum RecordKind {
		None=0,
		Kind1=1,
		Kind2=2,
		Kind4=4,
		Kind6=6,
		Kind7=7
	}
	/// <summary>
	/// Positions and Length are long, so sources larger than an int range can be addressed byte by
	/// byte with GetByte.
	/// </summary>
	internal interface IByteSource {
		byte[] ToArray();
		void CopyTo(System.IO.Stream output);
		byte GetByte(long position);
		long Length {
			get;
		}
	}
	/// <summary>
	/// BigEndian is 0, so default(ByteOrder) is big-endian.
	/// </summary>
	internal enum ByteOrder {
		BigEndian=0,
		LittleEndian=1
	}
	/// <summary>
	/// A file node that can hold children. Add attaches a node here, and GetFiles returns cvtbz
	/// items while GetDirectories returns IDirectoryNode.
	/// </summary>
	internal interface IDirectoryNode :IFileNode,System.Collections.Generic.IEnumerable<IFileNode> {
		System.Collections.Generic.IEnumerable<IDirectoryNode> GetDirectories();
		System.Collections.Generic.IEnumerable<cvtbz> GetFiles();
		IFileNode Add(IFileNode node);
		IFileSystem GetFileSystem();
	}
	/// <summary>
	/// The values come from integer casts, so these constants exist with the enum's type whether or
	/// not the enum names them.
	/// </summary>
	internal static class ExtendedKeyAlgorithmIds {
		public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmA=(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)9;
		public const Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmB=(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)10;
	}
	internal static class ExtendedSignatureFormats {
		public const Rebex.Security.Cryptography.SignatureFormat FormatA=(Rebex.Security.Cryptography.SignatureFormat)3;
	}
	/// <summary>
	/// Adds seeking and async I/O to IAsyncCloseable. ReadAsync returns a ValueTask&lt;int&gt;,
	/// which should be awaited only once.
	/// </summary>
	internal interface IAsyncStreamChannel :IAsyncCloseable {
		long Seek(xonuj origin,long offset);
		System.Threading.Tasks.ValueTask<int> ReadAsync(byte[] buffer,int offset,int count);
		System.Threading.Tasks.Task WriteAsync(byte[] buffer,int offset,int count);
		System.Threading.Tasks.Task FlushAsync();
	}
	internal enum Priority {
		Low=0,
		Normal=1,
		High=2
	}
	/// <summary>
	/// Numbers match the standard Windows system error codes, for example 2 for file not found and
	/// 5 for access denied.
	/// </summary>
	internal enum Win32Error {
		FileNotFound=2,
		PathNotFound=3,
		AccessDenied=5,
		InvalidHandle=6,
		NoMoreFiles=18,
		Seek=25,
		WriteFault=29,
		ReadFault=30,
		SharingViolation=32,
		HandleDiskFull=39,
		FileExists=80,
		InvalidParameter=87,
		OpenFailed=110,
		DiskFull=112,
		InvalidName=123,
		DirectoryNotEmpty=145,
		AlreadyExists=183,
		FileNameTooLong=206,
		NotADirectory=267
	}
	internal struct PathEntry {
		public string Path;
		public bool IsDirectory;
	}
	internal enum ResultKind {
		Success=0,
		Failure=1,
		Cancelled=2
	}
	/// <summary>
	/// CloseAsync takes a graceful flag. SetError records a gzbjr error on the object.
	/// </summary>
	internal interface IAsyncCloseable {
		void SetError(gzbjr error);
		System.Threading.Tasks.Task CloseAsync(bool graceful);
	}
	/// <summary>
	/// Without [Flags], CrLf = 3 merely equals Lf|Cr numerically, and Enum.ToString prints 3 as
	/// "CrLf".
	/// </summary>
	internal enum LineEnding {
		None=0,
		Lf=1,
		Cr=2,
		CrLf=3
	}
	internal interface ICloseable {
		void Close(bool graceful);
		void SetError(gzbjr error);
	}
	internal enum ParsingMode {
		Strict=0,
		Lenient=1
	}
	/// <summary>
	/// Default = 111 = 64+32+8+4+2+1, which is Option0..Option3 plus Option5 and Option6. Option4
	/// (16) is not part of it.
	/// </summary>
	[System.Flags]
	internal enum OptionFlags {
		Option0=1,
		Option1=2,
		Option2=4,
		Option3=8,
		Option4=16,
		Option5=32,
		Option6=64,
		Default=111
	}
	internal struct Int32Quad {
		public int Value0;
		public int Value1;
		public int Value2;
		public int Value3;
	}
	internal enum MatchKind {
		None=0,
		Partial=1,
		Exact=2
	}
	/// <summary>
	/// 15 bits give a window of 1&lt;&lt;15 = 32768 bytes. MaxBits is one bit more, at 16.
	/// </summary>
	internal static class WindowBitsLimits {
		internal const int MaxWindowBits=15;
		internal const int MaxBits=16;
	}
	/// <summary>
	/// Adds data that is authenticated but not transformed to the block cipher contract.
	/// </summary>
	internal interface IAuthenticatedCipher :IBlockCipher {
		void AddAuthenticatedData(byte[] buffer,int offset,int count);
	}
	/// <summary>
	/// The Combined values are unions of the single flags: Combined1 = 33 = Flag0|Flag5, Combined3
	/// = 97 = Flag0|Flag5|Flag6, Combined4 = 193 = Flag0|Flag6|Flag7, and Combined5 = 1052 =
	/// Flag2|Flag3|Flag4|Flag10.
	/// </summary>
	[System.Flags]
	internal enum ModeFlags {
		Flag0=1,
		Flag1=2,
		Flag2=4,
		Flag3=8,
		Flag4=16,
		Flag5=32,
		Flag6=64,
		Flag7=128,
		Flag8=256,
		Flag9=512,
		Flag10=1024,
		Flag15=32768,
		Combined1=33,
		Combined2=65,
		Combined3=97,
		Combined4=193,
		Combined5=1052
	}
	[System.Flags]
	internal enum SwitchFlags {
		None=0,
		Enabled=1
	}
	internal interface IConsumer {
		void Accept(wrmcd item);
	}
	/// <summary>
	/// Same Rent/Return pairing as IBufferPool, but over bxodd&lt;T&gt; buffers.
	/// </summary>
	internal interface ISegmentPool<T> {
		bxodd<T> Rent(int size);
		void Return(bxodd<T> buffer);
		T[] RentArray(int size);
		void ReturnArray(T[] array);
	}
	internal enum DataDirection {
		None=0,
		Incoming=1,
		Outgoing=2
	}
	internal enum EcKeyBlobMagic {
		None=0,
		Ecs=1162040064,
		Eck=1162038016,
		EcdsaPublic=1162036304,
		EcdsaPrivate=1162036310,
		EcdhPublic=1162038096,
		EcdhPrivate=1162038102,
		Ecd=1162036224,
		EckShort=4539211
	}
	/// <summary>
	/// Sizes are in bytes. A tag is from 8 to 16 bytes, the nonce is 12 and the block is 16.
	/// </summary>
	internal static class AeadConstants {
		public const int MinTagSize=8;
		public const int MaxTagSize=16;
		public const int NonceSize=12;
		public const int BlockSize=16;
		public const string TagMismatchMessage="Authentication tag check failed.";
	}
	internal interface IPrivateKeyEncoder {
		Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Decode(byte[] data);
		byte[] Encode(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);
	}
	internal interface IFinishingCompressor :ICompressor {
		bool IsFinished {
			get;
		}
	}
	/// <summary>
	/// Sign and Verify take the same fsqbl parameters, so verifying a signature needs the settings
	/// used to produce it.
	/// </summary>
	internal interface ISigner {
		byte[] Sign(byte[] data,fsqbl parameters);
		bool Verify(byte[] data,byte[] signature,fsqbl parameters);
	}
	/// <summary>
	/// Length and Position are int, so readable data is limited to the int range. Setting Position
	/// moves the read point backward or forward. ReadBlob, ReadMpint and ReadNameList read
	/// length-prefixed fields.
	/// </summary>
	internal interface IDataReader :System.IDisposable {
		int Length {
			get;
		}
		int Position {
			get;
			set;
		}
		void Skip(int count);
		byte ReadByte();
		void Read(byte[] buffer,int offset,int count);
		byte[] ReadBytes(int count);
		cwyql<byte> ReadSpan(int count);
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
		cwyql<byte> ReadBlobSpan();
		cwyql<byte> ReadMpintSpan();
		cwyql<byte> ReadInto(cwyql<byte> destination);
	}
	/// <summary>
	/// Reflects the members of System.Security.Cryptography.SymmetricAlgorithm, so that class's
	/// key, IV and transform methods fit this shape.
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
		System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key,byte[] iv);
		System.Security.Cryptography.ICryptoTransform CreateDecryptor();
		System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key,byte[] iv);
		void GenerateKey();
		void GenerateIV();
	}
	/// <summary>
	/// Adds TransformFinal, which writes any remaining output after the last TransformBlocks call
	/// and returns an int.
	/// </summary>
	internal interface IFinalBlockCipher :IBlockCipher {
		int TransformFinal(byte[] output,int outputOffset);
	}
	/// <summary>
	/// Add and AddAsync enqueue an item. TakeAsync waits for an item and can be cancelled through
	/// the token, and ToArray returns the queued items as an array.
	/// </summary>
	internal interface IAsyncQueue<T> :System.IDisposable {
		void Add(T item);
		System.Threading.Tasks.Task AddAsync(T item);
		System.Threading.Tasks.Task<T> TakeAsync(System.Threading.CancellationToken cancellationToken);
		T[] ToArray();
	}
	internal interface ICompletion {
		bool IsCompleted {
			get;
		}
	}
	/// <summary>
	/// Feed data with Input together with a FlushMode, then drain it with Output into the caller's
	/// buffer. Status reports whether more input is needed, output is waiting or the stream is
	/// finished, and GetPendingCount gives an int pending count.
	/// </summary>
	internal interface ICompressor {
		CompressorState Status {
			get;
		}
		void Input(byte[] buffer,int offset,int count,FlushMode flush);
		int Output(byte[] buffer,int offset,int count);
		int GetPendingCount();
	}
	/// <summary>
	/// Stored as a byte, with Empty as 0, so new entries start Empty.
	/// </summary>
	internal enum EntryState :byte {
		Empty=0,
		Pending=1,
		Ready=2
	}
	/// <summary>
	/// Builds a KeyMaterialDeriver from a shared secret byte array.
	/// </summary>
	internal interface IKeyDeriverFactory {
		Rebex.Security.Cryptography.KeyMaterialDeriver CreateDeriver(byte[] secret);
	}
}
