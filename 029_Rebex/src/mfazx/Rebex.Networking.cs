/*
 * Declares the shared vocabulary of the networking layer: flag and option enums, code tables, and
 * interfaces for connections, streams, frames, pools, caches and TLS record protection. The TLS,
 * SOCKS5 and ALPN tables use the numeric or string codes sent on the wire, so changing any of them
 * breaks interoperability with peers. The TLS record work is split across factories, which build
 * reader, writer, cipher and key objects from a cipher suite and a secret, and setup interfaces,
 * which are then bound to a record layer or context. The file contains no method bodies, so every
 * behaviour comes from the types that implement these interfaces.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.IO.Pipes;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
using mfagi;
using mfagv;
using mfapi;
using mfawk;
using mfbkq;
using mfbkr;
using mfblj;
using mfboj;
using mfbom;
using mfbpj;
using mfbpp;
using mfbpu;
using mfbqb;
using mfbyr;
using mfcak;
using mfcbn;
using mfcdb;
using mfcdr;
using mfceb;
using mfchn;
using mfcjh;
using mfckm;
using mfcma;
using mfcmv;
using mfcnw;
using mfcot;
using mfcsw;
using mfctk;
using mfcve;
using mfcvk;
using mfcvo;
using mfcvv;
using mfdag;
using mfdfl;
using mfdfv;
using mfdgd;
using mfdgf;
using mfdgg;
using mfdgj;
using mfdhc;
using mfdhk;
using mfdqc;
using mfdqr;
using mfdqt;
using mfean;
using mfeei;
using mfehr;
using mfejx;
using mfekh;
using mfekx;
using mfekz;
using mfelb;
using mfemd;
using mfemu;
using mfenn;
using mfeqh;
using mfeqq;
using mfeqy;
using mferb;
using mferc;
using mferm;
using mfevu;
using mfevx;
using mfewh;
using mfexm;
using mfeyk;
using mfeyq;
using mfezf;
using mfezg;
using mfezh;
using mfezi;
using mfezj;
using mfezk;
using mfezl;
using mfezm;
using mfezn;
using mfezo;
using mfezp;
using mfezq;
using mfezr;
using mfezs;
using mfezt;
using mfezu;
using mfezv;
using mfezw;
using mfezx;
using mfezz;
using mffaa;
using mffab;
using mffac;
using mffad;
using mffae;
using mffaf;
using mffag;
using mffah;
using mffai;
using mffaj;
using mffak;
using mffal;
using mffam;
using mffan;
using mffao;
using mffap;
using mffaq;
using mffar;
using mffas;
using mffat;
using mffau;
using mffav;
using mffaw;
using mffax;
using mffay;
using mffaz;
using mffba;
using mffbb;
using mffbc;
using mffbd;
using mffbe;
using mffbf;
using mffbg;
using mffbh;
using mffbi;
using mffbj;
using mffbk;
using mffbl;
using mffbm;
using mffbn;
using mffbo;
using mffbp;
using mffbq;
using mffbr;
using mffbs;
using mffbt;
using mffbu;
using mffbv;
using mffbw;
using mffbx;
using mffby;
using mffbz;
using mffca;
using mffcb;
using mffcc;
using mffcd;
using mffce;
using mffcf;
using mffcg;
using mffch;
using mffci;
using mffcj;
using mffck;
using mffcl;
using mffcm;
using mffcn;
using mffco;
using mffcp;
using mffcq;
using mffcr;
using mffcs;
using mffct;
using mffcu;
using mffcv;
using mffcw;
using mffcx;
using mffcy;
using mffcz;
using mffda;
using mffdb;
using mffdc;
using mffdd;
using mffde;
using mffdf;
using mffdg;
using mffdh;
using mffdi;
using mffdj;
using mffdk;
using mffdl;
using mffdm;
using mffdn;
using mffdo;
using mffdp;
using mffdq;
using mffdr;
using mffds;
using mffdt;
using mffdu;
using mffdv;
using mffdw;
using mffdx;
using mffdy;
using mffdz;
using mffea;
using mffeb;
using mffec;
using mffed;
using mffee;
using mffef;
using mffeg;
using mffeh;
using mffei;
using mffej;
using mffek;
using mffel;
using mffem;
using mffen;
using mffeo;
using mffep;
using mffeq;
using mffer;
using mffes;
using mffet;
using mffeu;
using mffev;
using mffew;
using mffex;
using mffey;
using mffez;
using mffor;
using mffxj;
using mffxw;
using mfgam;
using mfglf;
using mfglz;
using mfhld;
using mfovg;
using mfpkc;
using mfqkw;
using mfrak;
using mfrbw;
using mfrky;
using mfrpr;
using mfuga;
using mfvgg;
using mfvnd;
using mfwfl;
using mfwna;
using mfwnl;
using mfwtl;
using mfwxd;
using mfxcp;
using mfymp;
using mfyze;

namespace mfazx
{
	/// <summary>
	/// A 64-bit flag set. Bits 0 to 52 are declared in order, and bits 53 to 62 are declared out of
	/// order; the order does not change their values. Bits 56 and 63 have no member. Using long as
	/// the base type keeps every declared single bit positive.
	/// </summary>
	[Flags]
	public enum SuiteFlags : long
	{
		None = 0L,
		Bit0 = 0x1L,
		Bit1 = 0x2L,
		Bit2 = 0x4L,
		Bit3 = 0x8L,
		Bit4 = 0x10L,
		Bit5 = 0x20L,
		Bit6 = 0x40L,
		Bit7 = 0x80L,
		Bit8 = 0x100L,
		Bit9 = 0x200L,
		Bit10 = 0x400L,
		Bit11 = 0x800L,
		Bit12 = 0x1000L,
		Bit13 = 0x2000L,
		Bit14 = 0x4000L,
		Bit15 = 0x8000L,
		Bit16 = 0x10000L,
		Bit17 = 0x20000L,
		Bit18 = 0x40000L,
		Bit19 = 0x80000L,
		Bit20 = 0x100000L,
		Bit21 = 0x200000L,
		Bit22 = 0x400000L,
		Bit23 = 0x800000L,
		Bit24 = 0x1000000L,
		Bit25 = 0x2000000L,
		Bit26 = 0x4000000L,
		Bit27 = 0x8000000L,
		Bit28 = 0x10000000L,
		Bit29 = 0x20000000L,
		Bit30 = 0x40000000L,
		Bit31 = 0x80000000L,
		Bit32 = 0x100000000L,
		Bit33 = 0x200000000L,
		Bit34 = 0x400000000L,
		Bit35 = 0x800000000L,
		Bit36 = 0x1000000000L,
		Bit37 = 0x2000000000L,
		Bit38 = 0x4000000000L,
		Bit39 = 0x8000000000L,
		Bit40 = 0x10000000000L,
		Bit41 = 0x20000000000L,
		Bit42 = 0x40000000000L,
		Bit43 = 0x80000000000L,
		Bit44 = 0x100000000000L,
		Bit45 = 0x200000000000L,
		Bit46 = 0x400000000000L,
		Bit47 = 0x800000000000L,
		Bit48 = 0x1000000000000L,
		Bit49 = 0x2000000000000L,
		Bit50 = 0x4000000000000L,
		Bit51 = 0x8000000000000L,
		Bit52 = 0x10000000000000L,
		Bit58 = 0x400000000000000L,
		Bit59 = 0x800000000000000L,
		Bit62 = 0x4000000000000000L,
		Bit61 = 0x2000000000000000L,
		Bit60 = 0x1000000000000000L,
		Bit57 = 0x200000000000000L,
		Bit55 = 0x80000000000000L,
		Bit54 = 0x40000000000000L,
		Bit53 = 0x20000000000000L,
		/// <summary>
		/// The combinations are written as decimal literals, so the bits they cover cannot be read
		/// at a glance. A test such as (flags &amp; CombinationA) == CombinationA passes only when
		/// every bit of the mask is set.
		/// </summary>
		CombinationA = 296969503948932608L,
		CombinationB = 4236156359147520L,
		CombinationC = 873483661670875136L,
		CombinationD = 212432653968960L,
		CombinationE = 2233385032127L,
		CombinationF = 8277616115106971648L,
		CombinationG = 873698327709876223L,
	}

	/// <summary>
	/// Sign and Verify take the same key, data and HashingAlgorithmId. A check succeeds only if
	/// Verify is given the algorithm that was used to produce the signature.
	/// </summary>
	internal interface ISignatureProvider : IDisposable
	{
		bool Verify(rpbvs key, fxuzx data, tndbc<byte> signature, HashingAlgorithmId hashAlgorithm);
		tndbc<byte> Sign(rpbvs key, fxuzx data, HashingAlgorithmId hashAlgorithm);
	}
	/// <summary>
	/// Hands out ulong values through GetNextValue. Whether the values increase or wrap depends on
	/// the implementer.
	/// </summary>
	internal interface ICounterSource : jtviq
	{
		ulong GetNextValue();
	}
	/// <summary>
	/// With a single member, default(ReservedOption) and Default are the same value, 0.
	/// </summary>
	public enum ReservedOption
	{
		Default = 0,
	}
	/// <summary>
	/// The members have no explicit values, so they take 0, 1 and 2. Inserting a member shifts
	/// every value after it.
	/// </summary>
	public enum SelectionMode
	{
		Default,
		Alternate,
		Strict,
	}
	/// <summary>
	/// Passed to IWaitable.WaitAsync and WaitWithTimeoutAsync to choose the kind of wait.
	/// </summary>
	internal enum WaitKind
	{
		None = 0,
		Partial = 1,
		Full = 2,
	}
	/// <summary>
	/// Each Create method has a CreateDefault twin that leaves out the mefth options.
	/// IRecordReaderFactory and IRecordWriterFactory follow the same pattern.
	/// </summary>
	internal interface IRecordCipherFactory : fomfg, IDisposable
	{
		nvypo CreateCipher(Rebex.Net.Tls13.StandardCipherSuite suite, vztab secret, mefth options);
		nvypo CreateDefaultCipher(Rebex.Net.Tls13.StandardCipherSuite suite, vztab secret);
		xjdyi CreateAuthenticator(Rebex.Net.Tls13.StandardCipherSuite suite, vztab secret, mefth options);
		xjdyi CreateDefaultAuthenticator(Rebex.Net.Tls13.StandardCipherSuite suite, vztab secret);
	}
	/// <summary>
	/// Extends IAsyncDisposable, so callers release it with await DisposeAsync. Create wraps a
	/// given stream under an int id, a log and settings.
	/// </summary>
	internal interface IConnectionFactory : IAsyncDisposable
	{
		xkrtg Create(nfxoy stream, int id, jjoix log, byzuw settings);
	}
	/// <summary>
	/// The values run 0 to 5 in declaration order. Any ordinal comparison, such as stage &gt;=
	/// Open, depends on this order.
	/// </summary>
	internal enum ChannelStage
	{
		Idle = 0,
		Connecting,
		Negotiating,
		Open,
		Closing,
		Closed,
	}
	/// <summary>
	/// Setup for a record writer. It must receive its xwyic context through SetContext.
	/// </summary>
	internal interface IRecordWriterSetup : nusuf, dhlaz, IDisposable
	{
		void SetContext(xwyic context);
	}
	/// <summary>
	/// Entries are stored whole and looked up by their raw session-id bytes.
	/// </summary>
	internal interface ISessionCache : IDisposable
	{
		void Store(kchaw entry);
		kchaw Find(tndbc<byte> sessionId);
	}
	/// <summary>
	/// Keys are byte arrays. In .NET, arrays compare by reference by default, so finding a key with
	/// equal contents depends on the comparer the implementer uses.
	/// </summary>
	internal interface IKeyValueStore
	{
		void Put(byte[] key, coarj value);
		coarj Get(byte[] key);
	}
	/// <summary>
	/// Send and Receive each take a byte span and return an int. Start receives a handler and a
	/// buffer size, and Stop ends the transport.
	/// </summary>
	internal interface IFrameTransport : IDisposable
	{
		void Start(gpsur handler, int bufferSize);
		void Stop();
		int Send(tndbc<byte> data);
		int Receive(tndbc<byte> buffer);
	}
	/// <summary>
	/// Combines the stream, IWaitable and both disposal patterns. Closed yields a CloseReason,
	/// while Completion is a plain Task with no result.
	/// </summary>
	internal interface IMultiplexedConnection : nfxoy, ggucp, wrzwr, IDisposable, IAsyncDisposable, npmmn, IWaitable
	{
		int Id { get; }
		nfxoy InnerStream { get; }
		Task Completion { get; }
		Task<CloseReason> Closed { get; }
		Task<wiyuv<kwaxy>> OpenStreamAsync(rifed options);
		Task ShutdownAsync();
	}
	/// <summary>
	/// Produces a urxzn for a remote endpoint and honours the cancellation token.
	/// </summary>
	internal delegate urxzn SocketDraterior(EndPoint remoteEndPoint, CancellationToken ct);
	/// <summary>
	/// Uses byte as the base type so a member can be written directly as the one-byte command code
	/// of a SOCKS5 request.
	/// </summary>
	internal enum Socks5Command : byte
	{
		Connect = 1,
		Bind = 2,
		UdpAssociate = 3,
	}
	/// <summary>
	/// LogData logs the slice of the data array given by offset and count. Log takes a composite
	/// format string with its arguments.
	/// </summary>
	internal interface IRequestContext
	{
		int Timeout { get; set; }
		CancellationTokenSource CancellationSource { get; }
		string UserAgent { get; set; }
		DecompressionMethods Decompression { get; set; }
		void LogData(bilov level, string area, string message, byte[] data, int offset, int count);
		void Log(bilov level, string area, string format, params object[] args);
		void Reset();
		void SetBusy(bool busy);
		void ReportError(string message, Exception error);
	}
	internal enum ValidationMode
	{
		None = 0,
		Standard = 1,
		Strict = 2,
	}
	/// <summary>
	/// Receives the log, the session object id and the exception, and returns a bool for each
	/// error.
	/// </summary>
	internal delegate bool ErrorFilter(jjoix log, int sessionObjectId, Exception error);
	/// <summary>
	/// GetHashAlgorithm maps a cipher suite to its hash algorithm. IsSupported reports whether a
	/// suite can be handled, which a caller can check before calling CreateSuiteHash.
	/// </summary>
	internal interface IHashProvider : IDisposable
	{
		IHashState CreateSuiteHash(Rebex.Net.Tls13.StandardCipherSuite suite);
		IHashState CreateHash(HashingAlgorithmId algorithm);
		bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite suite);
		kibvh CreateHmac(HashingAlgorithmId algorithm);
		HashingAlgorithmId GetHashAlgorithm(Rebex.Net.Tls13.StandardCipherSuite suite);
	}
	internal interface IKeyShareEncoder
	{
		tndbc<byte> Encode(jmemw context);
	}
	internal interface IFrameSerializer
	{
		Task WriteAsync(cqnxg writer);
	}
	/// <summary>
	/// These are TransportOptions bits kept outside the enum. 2097152 is 0x200000 and 4194304 is
	/// 0x400000, the two bits just above Feature5 (0x100000).
	/// </summary>
	internal static class ExtendedTransportOptions
	{
		public const TransportOptions Reserved1 = (TransportOptions)2097152;
		public const TransportOptions Reserved2 = (TransportOptions)4194304;
	}
	/// <summary>
	/// The high byte is 3 and the low byte is the minor version. Tls11 is written in decimal: 770
	/// is 0x302, which fits between Tls10 (0x301) and Tls12 (0x303).
	/// </summary>
	public enum ProtocolVersion
	{
		None = 0,
		Ssl30 = 0x300,
		Tls10 = 0x301,
		Tls11 = 770,
		Tls12 = 0x303,
		Tls13 = 0x304,
	}
	/// <summary>
	/// Describes one buffered operation through Buffer, Offset, Count and Position, with a
	/// Task&lt;int&gt; result, collected errors and a cancellation token. Complete, Fail and Cancel
	/// end it, and Advance moves it forward by a count.
	/// </summary>
	internal interface IPendingOperation
	{
		Task<int> Completion { get; }
		tndbc<byte> Buffer { get; }
		long Position { get; }
		bool IsCompleted { get; }
		int Offset { get; }
		int Count { get; }
		OperationState State { get; }
		TimeSpan Timeout { get; }
		IEnumerable<Exception> Errors { get; }
		rltgl<Exception> ErrorList { get; }
		CancellationToken CancellationToken { get; }
		void SetErrorHandler(pvdgs<Exception, int> handler);
		void AddError(Exception error);
		void Complete(int result);
		void Cancel();
		void Fail(Exception error);
		bool TryStart();
		int Advance(int count);
		int GetRemaining();
		void Reset();
	}
	/// <summary>
	/// None is 0, so Local is 1 and Remote is 2. PeerSide (760) starts Local at 0 instead, so the
	/// two cannot be cast into each other.
	/// </summary>
	internal enum StreamSide : byte
	{
		None = 0,
		Local = 1,
		Remote = 2,
	}
	/// <summary>
	/// Setup for a record reader. It is bound to a pyilo record layer through SetRecordLayer, the
	/// same call IRecordProtectorSetup exposes.
	/// </summary>
	internal interface IRecordReaderSetup : nusuf, dhlaz, IDisposable
	{
		void SetRecordLayer(pyilo layer);
	}
	public enum SwitchState
	{
		Off = 0,
		On = 1,
	}
	/// <summary>
	/// WaitForCloseAsync yields the CloseReason, while Closed is a plain Task. SendAsync sends a
	/// batch of frames with hkqjs options.
	/// </summary>
	internal interface IStreamConnection : IAsyncDisposable, IDisposable
	{
		Task Closed { get; }
		Task<CloseReason> WaitForCloseAsync();
		Task<wiyuv<kwaxy>> OpenStreamAsync(rifed options);
		Task SendAsync(wiyuv<IFrame> frames, hkqjs options);
		Task CloseAsync();
	}
	public enum CheckMode
	{
		None = 0,
		Warn = 1,
		Enforce = 2,
	}
	/// <summary>
	/// Chooses wynid entries from the raw data, the offered groups and the key shares, within an
	/// eefsx context.
	/// </summary>
	internal interface IKeyShareSelector
	{
		wiyuv<wynid> Select(tndbc<byte> data, rltgl<uarqy> groups, rltgl<qpqvx> shares, eefsx context);
	}
	/// <summary>
	/// The values are explicit and skip 5, 12 and 13. Casting one of those numbers gives an unnamed
	/// value that no member matches.
	/// </summary>
	internal enum MessageKind
	{
		Kind1 = 1,
		Kind2 = 2,
		Kind3 = 3,
		Kind4 = 4,
		Kind6 = 6,
		Kind7 = 7,
		Kind8 = 8,
		Kind9 = 9,
		Kind10 = 0xA,
		Kind11 = 0xB,
		Kind14 = 0xE,
		Kind15 = 0xF,
		Kind16 = 0x10,
	}
	/// <summary>
	/// Extends ICloneable, whose Clone returns object, so callers must cast the copy back to
	/// ITransferOptions.
	/// </summary>
	public interface ITransferOptions : ICloneable
	{
		bool IsEnabled { get; set; }
		nqkml Mode { get; set; }
		etovn ExistsAction { get; set; }
		iabcf LinkMode { get; set; }
		lwgbz TraversalMode { get; set; }
		bool KeepTimestamps { get; set; }
		bool KeepAttributes { get; set; }
		bool SkipHidden { get; set; }
		bool FollowLinks { get; set; }
		bool Verify { get; set; }
		bool Recursive { get; set; }
		Rebex.IO.ChecksumAlgorithm Checksum { get; set; }
	}

	internal interface IRecordReaderFactory : fomfg, IDisposable
	{
		IRecordReaderSetup CreateReader(Rebex.Net.Tls13.StandardCipherSuite suite, yqznw secret, mefth options);
		IRecordReaderSetup CreateDefaultReader(Rebex.Net.Tls13.StandardCipherSuite suite, yqznw secret);
		qpqvx CreateReaderKey(Rebex.Net.Tls13.StandardCipherSuite suite, yqznw secret, mefth options);
		qpqvx CreateDefaultReaderKey(Rebex.Net.Tls13.StandardCipherSuite suite, yqznw secret);
	}
	/// <summary>
	/// Update feeds bytes into the hash. Clone returns a separate state, which allows an
	/// intermediate digest to be taken without disturbing the running hash.
	/// </summary>
	internal interface IHashState : IDisposable
	{
		fxuzx Current { get; }
		HashingAlgorithmId Algorithm { get; }
		htvxv Context { get; }
		void Update(tndbc<byte> data);
		fxuzx Final { get; }
		IHashState Clone();
	}
	/// <summary>
	/// The values run contiguously from 0 to 19 (0x13), with None as the default.
	/// </summary>
	internal enum CloseReason
	{
		None = 0,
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
		Reason16 = 0x10,
		Reason17 = 0x11,
		Reason18 = 0x12,
		Reason19 = 0x13,
	}
	public interface IItemFactory
	{
		dttmh Create(aviws source, string name, qgxnf options);
	}
	internal enum AlternateMode
	{
		Default = 0,
		Alternate = 1,
	}
	/// <summary>
	/// Low, Medium and High are 1, 2 and 3, so numeric comparison follows their severity order.
	/// </summary>
	public enum LevelOption
	{
		None = 0,
		Low = 1,
		Medium = 2,
		High = 3,
	}
	internal interface IKeyImporter : IDisposable
	{
		rpbvs Import(tndbc<byte> data, fcned format);
	}
	/// <summary>
	/// Resolves a target endpoint asynchronously to a wtxop.
	/// </summary>
	internal delegate Task<wtxop> EndPointResolver(EndPoint targetEndPoint);
	/// <summary>
	/// The values are TLS extension type codes and are declared out of numeric order.
	/// RenegotiationInfo is 0xFF01 (65281), outside the small range the others use.
	/// </summary>
	internal enum TlsExtensionType
	{
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		RenegotiationInfo = 0xFF01,
		ApplicationLayerProtocol = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0,
		StatusRequest = 5,
	}
	/// <summary>
	/// Exposes a list of mugza entries alongside a list of the live Socket objects.
	/// </summary>
	internal interface ISocketSource
	{
		rltgl<mugza> Entries { get; }
		rltgl<Socket> Sockets { get; }
	}
	internal enum ReservedByte : byte
	{
		None = 0,
	}
	/// <summary>
	/// A Flags enum with a single bit, so Enabled is the only non-zero value it names.
	/// </summary>
	[Flags]
	internal enum EnabledFlags
	{
		None = 0,
		Enabled = 1,
	}
	internal interface IRecordProtectorSetup : aspgr, dhlaz, IDisposable
	{
		void SetRecordLayer(pyilo layer);
	}
	/// <summary>
	/// The SOCKS5 address type bytes 1, 3 and 4. There is no member for 2.
	/// </summary>
	internal enum Socks5AddressType : byte
	{
		IPv4 = 1,
		DomainName = 3,
		IPv6 = 4,
	}
	/// <summary>
	/// All is 0xF, which is 1|2|4|8, the union of the four parts.
	/// </summary>
	[Flags]
	public enum PartFlags
	{
		None = 0,
		First = 1,
		Second = 2,
		Third = 4,
		Fourth = 8,
		All = 0xF,
	}
	/// <summary>
	/// Basic occupies bit 0 and Feature1 to Feature5 occupy bits 16 to 20. Bits 21 and 22 continue
	/// in ExtendedTransportOptions.
	/// </summary>
	[Flags]
	public enum TransportOptions
	{
		None = 0,
		Basic = 1,
		Feature1 = 0x10000,
		Feature2 = 0x20000,
		Feature3 = 0x40000,
		Feature4 = 0x80000,
		Feature5 = 0x100000,
	}
	internal enum ShutdownMode
	{
		None,
		Graceful,
		Abort,
	}
	/// <summary>
	/// Notified when a socket is created and when an error is reported with a bilov level.
	/// </summary>
	internal interface ISocketObserver
	{
		void OnSocketCreated(Socket socket);
		void OnError(bilov level, string message, Exception error);
	}
	/// <summary>
	/// The members are Kind0 = 0, Kind1 = 1 and Kind2 = 2, and Kind5 is implicitly 5. There is no
	/// member for 3. SecondaryKind (765) uses the same numbering.
	/// </summary>
	public enum PrimaryKind
	{
		Kind0,
		Kind1,
		Kind2,
		Kind4 = 4,
		Kind5,
	}
	/// <summary>
	/// Both wait methods resolve to an int. The timeout variant adds a TimeSpan limit.
	/// </summary>
	internal interface IWaitable : npmmn, wrzwr, IDisposable, IAsyncDisposable
	{
		Task<int> WaitAsync(WaitKind kind);
		Task<int> WaitWithTimeoutAsync(WaitKind kind, TimeSpan timeout);
	}
	/// <summary>
	/// ALPN identifiers are compared as exact byte strings, so their spelling and case must stay as
	/// written.
	/// </summary>
	internal static class AlpnProtocols
	{
		public const string Http09 = "http/0.9";
		public const string Http10 = "http/1.0";
		public const string Http11 = "http/1.1";
		public const string Spdy1 = "spdy/1";
		public const string Spdy2 = "spdy/2";
		public const string Spdy3 = "spdy/3";
		public const string StunTurn = "stun.turn";
		public const string StunNatDiscovery = "stun.nat-discovery";
		public const string Http2 = "h2";
		public const string Http2Cleartext = "h2c";
		public const string WebRtc = "webrtc";
		public const string ConfidentialWebRtc = "c-webrtc";
		public const string Ftp = "ftp";
		public const string Imap = "imap";
		public const string Pop3 = "pop3";
		public const string ManageSieve = "managesieve";
		public const string Coap = "coap";
		public const string XmppClient = "xmpp-client";
		public const string XmppServer = "xmpp-server";
	}
	/// <summary>
	/// Uses the TLS named-curve numbers, 23 to 29. Unlike NamedGroup, it gives the brainpool curves
	/// 26 to 28.
	/// </summary>
	internal enum CurveId
	{
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		BrainpoolP256r1 = 26,
		BrainpoolP384r1 = 27,
		BrainpoolP512r1 = 28,
		X25519 = 29,
	}
	internal enum QuadState
	{
		First,
		Second,
		Third,
		Fourth,
	}
	/// <summary>
	/// Pending is 0, so a freshly created state counts as Pending.
	/// </summary>
	internal enum OperationState
	{
		Pending = 0,
		Running = 1,
		Completed = 2,
		Failed = 3,
	}
	/// <summary>
	/// Extends IFrameSerializer, so every frame can write itself through WriteAsync.
	/// </summary>
	internal interface IFrame : IFrameSerializer
	{
		ykkdu Type { get; }
		aaqtg Flags { get; }
		tndbc<byte> Payload { get; }
		zfydv Header { get; }
		bool IsFinal { get; }
		List<hjdkj> Items { get; }
	}
	/// <summary>
	/// The implicit values continue from 20, so Alert, Handshake and ApplicationData are 21, 22 and
	/// 23, the TLS record content-type bytes.
	/// </summary>
	internal enum ContentType : byte
	{
		ChangeCipherSpec = 20,
		Alert,
		Handshake,
		ApplicationData,
	}
	internal enum PeerSide : byte
	{
		Local,
		Remote,
	}
	public enum SecondaryKind
	{
		Kind0,
		Kind1,
		Kind2,
		Kind4 = 4,
		Kind5,
	}
	public enum ItemCategory
	{
		Category0,
		Category1,
		Category2,
		Category3,
		Category4,
		Category5,
		Category6,
		Category7,
		Category8,
	}
	/// <summary>
	/// Find and Contains look connections up by a bfabi key. Trim returns an int, and Idle lists a
	/// subset of All.
	/// </summary>
	internal interface IConnectionPool : IDisposable
	{
		IEnumerable<klqqg> All { get; }
		rltgl<klqqg> Idle { get; }
		int Count { get; }
		rltgl<klqqg> Find(bfabi key);
		int Trim();
		bool Contains(bfabi key);
		void Add(klqqg connection);
		void Clear();
	}
	/// <summary>
	/// A ushort, matching the two-byte named-group field. The implicit values are Secp521r1 = 25,
	/// X448 = 30, the three brainpool TLS 1.3 groups 31 to 33, and Ffdhe3072 to Ffdhe8192 = 257 to
	/// 260.
	/// </summary>
	internal enum NamedGroup : ushort
	{
		None = 0,
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1,
		X25519 = 29,
		X448,
		BrainpoolP256r1Tls13,
		BrainpoolP384r1Tls13,
		BrainpoolP512r1Tls13,
		Ffdhe2048 = 0x100,
		Ffdhe3072,
		Ffdhe4096,
		Ffdhe6144,
		Ffdhe8192,
	}
	/// <summary>
	/// IsAvailable is a method, checked before the mugza Entry is used.
	/// </summary>
	internal interface IEntryHolder
	{
		bool IsAvailable();
		mugza Entry { get; }
	}
	public enum ToggleOption
	{
		Off = 0,
		On = 1,
	}
	/// <summary>
	/// Checks a move from a current value to a next one, for close reasons and for ksbbe states.
	/// </summary>
	internal interface IStateValidator
	{
		bool CheckReasons(CloseReason current, CloseReason next, ahefd context);
		bool CheckStates(ksbbe current, ksbbe next, ahefd context);
		bool CheckTransition(ksbbe current, ksbbe next, jmemw context);
	}
	/// <summary>
	/// Writer keys and writers take a vztab secret, while the reader factory takes yqznw.
	/// </summary>
	internal interface IRecordWriterFactory : fomfg, IDisposable
	{
		IRecordWriterSetup CreateWriter(Rebex.Net.Tls13.StandardCipherSuite suite, vztab secret, mefth options);
		IRecordWriterSetup CreateDefaultWriter(Rebex.Net.Tls13.StandardCipherSuite suite, vztab secret);
		qpqvx CreateWriterKey(Rebex.Net.Tls13.StandardCipherSuite suite, vztab secret, mefth options);
		qpqvx CreateDefaultWriterKey(Rebex.Net.Tls13.StandardCipherSuite suite, vztab secret);
	}
	/// <summary>
	/// The members are 0 to 3 in declaration order, from Initial to Finished.
	/// </summary>
	internal enum PhaseKind
	{
		Initial,
		Started,
		Running,
		Finished,
	}
	internal enum BinaryMode
	{
		Off = 0,
		On = 1,
	}
}
