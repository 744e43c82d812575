/*
 * Implements an SSH agent client that reaches the agent over one of three transports: a Unix
 * domain socket, Pageant's window-message interface with a shared memory map, or a Windows named
 * pipe. cqjzn builds agent requests (sign, list identities, remove one key, remove all keys) into
 * pooled buffers, and cdjvu<T0> sends each request through a fresh lsjjf transport and reads back
 * the length-prefixed reply. Every transport is driven in the same order: sfruf connects, hglry
 * sends the whole request, xmmij reads reply bytes, and Dispose closes. fdife wraps a public key
 * returned by the agent and signs data by calling back into the cqjzn that created it. etqla reads
 * and writes a message made of a type byte, a reason code, a description and a language tag.
 */
using System;
using System.IO;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using System.Net.Sockets;
using System.IO.MemoryMappedFiles;
using System.Threading;
using System.Runtime.InteropServices;
using Rebex.Net;
using System.Buffers;
using System.IO.Pipes;
using Rebex;

namespace briletia
{
	/// <summary>
	/// Unix socket client.
	/// </summary>
	internal struct mjenw : lsjjf, IDisposable
	{
		/// <summary>
		/// Set by sfruf and cleared by rvide, so hglry and xmmij work only between a connect and a
		/// close.
		/// </summary>
		private Socket agentSocket;
		public const string bisqg = "SSH_AUTH_SOCK";
		public const string kkchd = "Unable to locate SSH authentication agent. The 'SSH_AUTH_SOCK' environment variable must contain valid value.";
		public void sfruf(mxesy p0, int p1)
		{
			// The variable is read on every connect, so a changed value is used by the next
			// request; a missing or empty value throws before any socket is created.
			string text = Environment.GetEnvironmentVariable(fb.fq(26338));
			if (string.IsNullOrEmpty(text))
			{
				throw new nzaay(fb.fq(26515));
			}
			UnixDomainSocketEndPoint endPoint = new UnixDomainSocketEndPoint(text);
			agentSocket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);
			agentSocket.Connect(endPoint);
			return;
		}
		public void rvide()
		{
			// Clearing the field before closing makes a second rvide call do nothing. The send
			// side is shut down only while the socket reports it is connected.
			Socket socket = agentSocket;
			agentSocket = null;
			if (socket != null)
			{
				if (socket.Connected)
				{
					socket.Shutdown(SocketShutdown.Send);
				}
				socket.Close();
			}
		}
		public int hglry(ekhih<byte> p0)
		{
			// Returns the count that Socket.Send reports for the segment's array, offset and
			// length.
			return agentSocket.Send(p0.amyhb, p0.gchsk, p0.bmsin, SocketFlags.None);
		}
		public int xmmij(ekhih<byte> p0)
		{
			// A return of 0 means the peer closed the connection, which cdjvu treats as an error.
			return agentSocket.Receive(p0.amyhb, p0.gchsk, p0.bmsin, SocketFlags.None);
		}
		public void Dispose()
		{
			rvide();
			return;
		}
	}
}
namespace briletia
{
	internal partial struct dzgha : lsjjf, IDisposable
	{
		/// <summary>
		/// Win32 interop for the Pageant transport; rgurl has the same field layout as
		/// COPYDATASTRUCT, which travels with the window message.
		/// </summary>
		internal static class larln
		{
			public struct rgurl
			{
				public UIntPtr dwData;

				public int cbData;

				public IntPtr lpData;
			}

			public const uint weiro = 0u;

			/// <summary>
			/// Written into dwData by hglry to mark the copy-data message as an agent request.
			/// </summary>
			public const uint ivdcl = 2152616122u;

			/// <summary>
			/// 262144 bytes (256 KiB) is the size of both the shared map and the view that hglry
			/// writes into.
			/// </summary>
			public const uint peujt = 262144u;

			/// <summary>
			/// 74 is WM_COPYDATA, the message hglry sends to the Pageant window.
			/// </summary>
			public const uint bgswd = 74u;

			/// <summary>
			/// Unmanaged size of rgurl, used for the AllocHGlobal block in hglry.
			/// </summary>
			public static readonly int bounx = Marshal.SizeOf<rgurl>();

			[DllImport("user32.dll", EntryPoint = "SendMessageW", ExactSpelling = true)]
			public static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

			[DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId", ExactSpelling = true)]
			public static extern uint GetCurrentThreadId();

			[DllImport("user32.dll", EntryPoint = "FindWindowW", ExactSpelling = true, CharSet = CharSet.Unicode)]
			public static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);
		}

		public const string ywkgz = "Pageant";

		private const string yfnho = "Unable to find Pageant window.";

		private const string mucff = "PageantRequest{0:x8}";

		private const string skjlb = "Sending 'AGENT_COPYDATA_ID' message to the Pageant window failed.";

		/// <summary>
		/// Map created by sfruf under the name in cscrj; hglry opens a view on it for each send.
		/// </summary>
		private MemoryMappedFile xbytq;

		private string cscrj;

		private IntPtr iwxhl;

		private MemoryMappedViewStream hznjh;

		private IntPtr qamri;

		private IntPtr aiisv;

		public void Dispose()
		{
			rvide();
			return;
		}

		public void sfruf(mxesy p0, int p1)
		{
			// The window is found by class name and title, both set to the same string; a zero
			// handle throws before any map exists.
			IntPtr value = larln.FindWindowW(fb.fq(26657), fb.fq(26657));
			qamri = value;
			if (qamri == IntPtr.Zero)
			{
				throw new nzaay(fb.fq(26665));
			}
			uint currentThreadId = larln.GetCurrentThreadId();
			// The map name includes the calling thread's id, so threads connecting at the same
			// time use different names; CreateNew fails if a map with that name already exists.
			cscrj = abihk.qarlp(fb.fq(26638), currentThreadId);
			xbytq = MemoryMappedFile.CreateNew(cscrj, 262144L, MemoryMappedFileAccess.ReadWrite);
		}

		public int hglry(ekhih<byte> p0)
		{
			larln.rgurl structure = default(larln.rgurl);
			// Pageant is sent only the map's name, not the data. cbData counts the null terminator
			// that the ANSI conversion appends, so a 22-character name gives 23.
			iwxhl = Marshal.StringToHGlobalAnsi(cscrj);
			structure.dwData = new UIntPtr(2152616122u);
			structure.lpData = iwxhl;
			structure.cbData = cscrj.Length + 1;
			aiisv = Marshal.AllocHGlobal(larln.bounx);
			Marshal.StructureToPtr(structure, aiisv, false);
			// The request is written at offset 0 of the view, and Position is rewound so that
			// xmmij reads whatever sits at the start of the map after SendMessageW returns.
			hznjh = xbytq.CreateViewStream(0L, 262144L);
			hznjh.Write(p0.amyhb, p0.gchsk, p0.bmsin);
			hznjh.Position = 0L;
			// SendMessageW returns only after the window has handled the message; a zero or
			// negative result counts as a refusal.
			IntPtr intPtr = larln.SendMessageW(qamri, 74u, IntPtr.Zero, aiisv);
			if (intPtr.ToInt64() <= 0)
			{
				throw new nzaay(fb.fq(26853));
			}
			// Reports the full length because the whole request goes into the map in a single
			// write.
			return p0.bmsin;
		}

		public int xmmij(ekhih<byte> p0)
		{
			// Works only after hglry, which creates hznjh.
			return hznjh.Read(p0.amyhb, p0.gchsk, p0.bmsin);
		}
	}
}
namespace briletia
{
	/// <summary>
	/// Represents an SSH Agent protocol client.
	/// </summary>
	internal abstract class cqjzn
	{
		/// <summary>
		/// Message type codes of the SSH agent protocol: 11 and 12 are the list request and its
		/// answer, 13 and 14 the sign request and response, 18 removes one key, 19 removes all
		/// keys, 5 is failure and 6 success.
		/// </summary>
		public const byte typfw = 5;

		public const byte xornl = 6;

		public const byte fzbha = 11;

		public const byte sijwj = 12;

		public const byte fmezc = 13;

		public const byte zssbd = 14;

		public const byte xyprr = 18;

		public const byte cjiky = 19;

		public const int svzbd = 1;

		public const int ahywz = 4;

		/// <summary>
		/// Default connection timeout in milliseconds; the constructor also uses it in place of
		/// zero or negative values.
		/// </summary>
		public const int xhzgy = 200;

		public const string wuawo = "Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.";

		public const string xkyub = "Sending SSH Agent protocol request message failed. See inner exception for details.";

		public const string pxwab = "Response from the SSH agent is empty. Cannot read message length.";

		public const string qnqua = "The SSH agent protocol operation failed. See inner exception for details.";

		public const string rkfji = "SSH Agent protocol response message size exceeded max allowed message size. Current message size: '{0}' bytes. Max allowed size: '{1}' bytes.";

		public const string xwtcx = "The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.";

		private int timeoutMs;

		private mxesy agentKind;

		/// <summary>
		/// Receives the complete request, including its 4-byte length prefix, and returns either a
		/// reader plus its pooled buffer or the exception that occurred.
		/// </summary>
		protected abstract masnc petuz(ekhih<byte> p0);

		/// <summary>
		/// Flag bits sent as the last field of a sign request; GetSignatureFlags picks one from the
		/// algorithm name.
		/// </summary>
		[Flags]
		public enum wmspg
		{
			rhxnj = 0,
			iwrsa = 1,
			jibyb = 2,
			nedgb = 4
		}

		/// <summary>
		/// dkkvm is the body length, xezbr is the pooled buffer the caller must release through
		/// cbgqj, bxknb reads the body, and elsdw holds a transport failure.
		/// </summary>
		protected struct masnc
		{
			public uint dkkvm;

			public ekhih<byte> xezbr;

			public epwjl bxknb;

			public Exception elsdw;
		}

		protected int xhpjs
		{
			get
			{
				return timeoutMs;
			}
			private set
			{
				timeoutMs = value;
			}
		}

		protected mxesy sigab
		{
			get
			{
				return agentKind;
			}
			private set
			{
				agentKind = value;
			}
		}

		protected cqjzn(mxesy agentType, int connectionTimeoutInMs = 200)
		{
			sigab = agentType;
			// For example, 0 or -5 become 200, while 500 is kept.
			xhpjs = ((connectionTimeoutInMs <= 0) ? 200 : connectionTimeoutInMs);
		}

		public ekhih<byte> wqvpa(fdife p0, ekhih<byte> p1, wmspg p2 = wmspg.rhxnj)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(fb.fq(26791));
			}
			byte[] blob = p0.zzkvd();
			// Body is 1 type byte, then a 4-byte length and the key blob, a 4-byte length and the
			// data, and 4 flag bytes. A 51-byte blob and 32-byte data give 5+51+4+32+4 = 96, and
			// the rental adds 4 for the prefix.
			int length = 5 + blob.Length + 4 + p1.bmsin + 4;
			ekhih<byte> request = RentBuffer(length + 4);
			masnc response = default(masnc);
			try
			{
				using (eduit writer = hjglb.bcdhd.lreke(request))
				{
					WriteHeader(writer, length, 13);
					writer.kllma(blob);
					writer.jovlg(p1.amyhb, p1.gchsk, p1.bmsin);
					writer.mdutj((uint)p2);
					response = petuz(request);
					ThrowIfFailed(response);
					using epwjl reader = response.bxknb;
					byte b = reader.qbnwb();
					// CheckResponseType throws for failure (5) and for unknown types; the exact
					// check that follows still requires 14.
					CheckResponseType(b);
					if (b != 14)
					{
						throw new nzaay(abihk.idqos(fb.fq(26793), (object)(byte)14, (object)b));
					}
					return (ekhih<byte>)reader.ehohz();
				}
			}
			catch (Exception e)
			{
				// Every failure, including the nzaay thrown above, is wrapped once more, so
				// callers always get this outer nzaay with the cause as its inner exception.
				throw new nzaay(fb.fq(26968), e);
			}
			finally
			{
				// Both buffers are released on success and on failure; response.xezbr stays at its
				// default when petuz produced no reply buffer.
				cbgqj(request);
				cbgqj(response.xezbr);
			}
		}

		public aqyoe<fdife> uolgj()
		{
			return this.RequestIdentities<fdife>();
		}

		public aqyoe<midny> cyjkz()
		{
			return this.RequestIdentities<midny>();
		}

		private aqyoe<TReturn> RequestIdentities<TReturn>() where TReturn : class
		{
			// The request body is just the type byte, so length is 1 and the rental is 5 bytes.
			int length = 1;
			ekhih<byte> request = RentBuffer(length + 4);
			masnc response = default(masnc);
			try
			{
				using (eduit writer = hjglb.bcdhd.lreke(request))
				{
					WriteHeader(writer, length, 11);
					response = petuz(request);
					ThrowIfFailed(response);
					using (epwjl reader = response.bxknb)
					{
						byte b = reader.qbnwb();
						CheckResponseType(b);
						if (b != 12)
						{
							throw new nzaay(abihk.idqos(fb.fq(26793), (object)(byte)12, (object)b));
						}
						uint count = reader.nkacc();
						// No keys gives an empty result and one key gives a single-item result
						// without an array; only two or more keys allocate an array.
						if (count == 0)
						{
							return sggbk.eegdo<TReturn>();
						}
						bool single = count == 1;
						TReturn[] array = null;
						if (!single)
						{
							array = new TReturn[(int)count];
						}
						for (int i = 0; i < count; i++)
						{
							byte[] publicKey = reader.ehohz();
							string comment = ucfsu.ekltz.GetString(reader.ehohz());
							// The "as" cast succeeds because the two callers use fdife itself or
							// its base type midny.
							TReturn key = new fdife(publicKey, comment, this) as TReturn;
							if (single)
							{
								return (aqyoe<TReturn>)key;
							}
							array[i] = key;
						}
						return (aqyoe<TReturn>)array;
					}
				}
			}
			catch (Exception e)
			{
				throw new nzaay(fb.fq(26968), e);
			}
			finally
			{
				cbgqj(request);
				cbgqj(response.xezbr);
			}
		}

		/// <summary>
		/// Removes all keys (type 19); any reply that CheckResponseType accepts counts as success.
		/// </summary>
		public void ezhho()
		{
			int length = 1;
			ekhih<byte> request = RentBuffer(length + 4);
			masnc response = default(masnc);
			try
			{
				using (eduit writer = hjglb.bcdhd.lreke(request))
				{
					WriteHeader(writer, length, 19);
					response = petuz(request);
					ThrowIfFailed(response);
					using epwjl reader = response.bxknb;
					CheckResponseType(reader.qbnwb());
				}
			}
			catch (Exception e)
			{
				throw new nzaay(fb.fq(26968), e);
			}
			finally
			{
				cbgqj(request);
				cbgqj(response.xezbr);
			}
		}

		public void ouzne(fdife p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(fb.fq(26882));
			}
			byte[] blob = p0.zzkvd();
			// 1 type byte plus the 4-byte length and the key blob; the 4-byte prefix is added when
			// the buffer is rented.
			int count = 5 + blob.Length;
			ekhih<byte> request = RentBuffer(count + 4);
			masnc response = default(masnc);
			try
			{
				using (eduit writer = hjglb.bcdhd.lreke(request))
				{
					WriteHeader(writer, count, 18);
					writer.kllma(blob);
					response = petuz(request);
					ThrowIfFailed(response);
					using epwjl reader = response.bxknb;
					CheckResponseType(reader.qbnwb());
				}
			}
			catch (Exception e)
			{
				throw new nzaay(fb.fq(26968), e);
			}
			finally
			{
				cbgqj(request);
				cbgqj(response.xezbr);
			}
		}

		/// <summary>
		/// Segments whose mtkwa is set are skipped, so a buffer that was never rented is safe to
		/// pass. Otherwise the segment goes through nytcb.xphsz before the whole array returns to
		/// the shared pool.
		/// </summary>
		protected static void cbgqj(ekhih<byte> p0)
		{
			if (!p0.mtkwa)
			{
				nytcb.xphsz(p0);
				ArrayPool<byte>.Shared.Return(p0.amyhb);
			}
		}

		/// <summary>
		/// ArrayPool may hand out a larger array, so the segment is cut to p0 bytes and the writer
		/// sees exactly the requested size.
		/// </summary>
		private static ekhih<byte> RentBuffer(int p0)
		{
			return ebgyg.yhhbs(ArrayPool<byte>.Shared.Rent(p0), 0, p0);
		}

		private static void ThrowIfFailed(masnc p0)
		{
			if (p0.elsdw != null)
			{
				throw new nzaay(fb.fq(27123), p0.elsdw);
			}
			return;
		}

		private static void CheckResponseType(byte p0)
		{
			switch (p0)
			{
			case 5:
				throw new nzaay(fb.fq(27055));
			case 6:
			case 12:
			case 14:
				return;
			}
			// Any type other than 5, 6, 12 or 14 is reported as if 6 was expected; callers that
			// need 12 or 14 check for it again.
			throw new nzaay(abihk.idqos(fb.fq(26793), (object)(byte)6, (object)p0));
		}

		/// <summary>
		/// The length written first covers the type byte and payload but not the 4-byte prefix
		/// itself.
		/// </summary>
		private static void WriteHeader(eduit p0, int p1, byte p2)
		{
			p0.hoijc(p1);
			p0.pgqqw(p2);
			return;
		}
	}
}
namespace briletia
{
	/// <summary>
	/// Represents an SSH Agent protocol client.
	/// </summary>
	internal class cdjvu<T0> : cqjzn where T0 : lsjjf
	{
		public cdjvu(mxesy agentType, int connectionTimeoutInMs = 200)
			: base(agentType, connectionTimeoutInMs)
		{
		}

		/// <summary>
		/// Never throws for transport errors: they come back in masnc.elsdw, and ThrowIfFailed
		/// raises them.
		/// </summary>
		protected override masnc petuz(ekhih<byte> p0)
		{
			// mjenw, dzgha and pgfco are structs, so default(T0) is an unconnected transport; each
			// request opens and closes its own connection here.
			T0 client = default(T0);
			ekhih<byte> buffer = ekhih<byte>.zutdb;
			try
			{
				// sigab is passed so the transport can pick its endpoint (pgfco chooses a pipe
				// name from it); xhpjs is the timeout.
				client.sfruf(sigab, xhpjs);
				client.hglry(p0);
				buffer = ebgyg.dymrp(ArrayPool<byte>.Shared.Rent(8192));
				// The first read window covers only the 4-byte length prefix; the body window
				// replaces it once the prefix is complete.
				ekhih<byte> pending = buffer.itbid(0, 4);
				bool readingLength = true;
				uint length = 0u;
				int read;
				do
				{
					read = client.xmmij(pending);
					// A zero read before the window is full means the agent closed the
					// connection before the reply was complete.
					if (read == 0)
					{
						throw new nzaay(fb.fq(27207));
					}
					// Moves the window past the bytes just read, so short reads simply repeat the
					// loop until the window is full.
					pending = pending.ixabb(read);
					if (pending.mtkwa && readingLength)
					{
						length = ncsej.maaul(buffer.amyhb, 0);
						// Replies declaring more than 65540 bytes are refused before any buffer is
						// sized for them.
						if (length > 65540)
						{
							throw new nzaay(abihk.idqos(fb.fq(27137), length, (object)65540));
						}
						int size = (int)length;
						// For example, a length of 10000 needs 10004 bytes, more than 8192, so a
						// larger buffer takes the copied prefix and the 8192-byte one is released;
						// a length of 8188 still fits.
						if (length + 4 > 8192)
						{
							// The rental is sized to the prefix plus the body. Because ArrayPool
							// may return a larger array than asked for, the body is still addressed
							// from offset 4 of that array.
							ekhih<byte> larger = ebgyg.yhhbs(ArrayPool<byte>.Shared.Rent(size + 4), 0, size + 4);
							ekhih<byte> header = buffer.itbid(0, 4);
							header.tkiqf(larger);
							cqjzn.cbgqj(buffer);
							buffer = larger;
						}
						pending = buffer.itbid(4, (int)length);
						readingLength = false;
					}
				}
				while (!pending.mtkwa);
				// The reader covers only the body after the prefix, and the whole buffer goes to
				// the caller, who must release it through cbgqj.
				epwjl reader = hjglb.jzhhj.rieps(buffer.itbid(4, (int)length));
				return new masnc { dkkvm = length, xezbr = buffer, bxknb = reader };
			}
			catch (Exception elsdw)
			{
				// The reply buffer is released here on failure, because the caller receives no
				// buffer in that case; the transport is disposed in finally either way.
				cbgqj(buffer);
				return new masnc
				{
					elsdw = elsdw
				};
			}
			finally
			{
				client.Dispose();
			}
		}
	}
}
namespace briletia
{
	/// <summary>
	/// Represents an SSH Key from an SSH Agent.
	/// </summary>
	internal sealed class fdife : midny
	{
		private readonly cqjzn agentClient;

		private readonly ogbvo publicKeyInfo;

		private string keyComment;

		public string bmwgd
		{
			get
			{
				return keyComment;
			}
			private set
			{
				keyComment = value;
			}
		}

		public SshHostKeyAlgorithm pyqyu => publicKeyInfo.noian;

		public int jwarw => publicKeyInfo.vvarm;

		public wtlvl qgqgj => null;

		public foerj enlkk => publicKeyInfo.cvtlb;

		public bool ybobz => true;

		public fdife(byte[] publicKey, string comment, cqjzn sshAgentProtocolClient)
		{
			if (sshAgentProtocolClient == null)
			{
				throw new ArgumentNullException(fb.fq(27510));
			}
			// A null comment is stored as an empty string.
			bmwgd = comment ?? string.Empty;
			agentClient = sshAgentProtocolClient;
			publicKeyInfo = new ogbvo(publicKey);
		}

		/// <summary>
		/// p0 is the data to sign, p1 is the algorithm name that selects the agent flags, and p2
		/// passes the agent's signature through owydw.fftmg before returning it.
		/// </summary>
		public byte[] qcqqg(byte[] p0, string p1, bool p2)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(fb.fq(27503));
			}
			byte[] signature = agentClient.wqvpa(this, (ekhih<byte>)p0, GetSignatureFlags(p1)).qftqv();
			if (p2)
			{
				return owydw.fftmg(signature);
			}
			return signature;
		}

		public byte[] zzkvd()
		{
			return publicKeyInfo.jcgzl();
		}

		public byte[] uhvhf(string p0)
		{
			return publicKeyInfo.mbhka(p0);
		}

		/// <summary>
		/// Two names map to flag 1, two to flag 2 and one to flag 4; any other name sends no flags.
		/// </summary>
		private static cqjzn.wmspg GetSignatureFlags(string p0)
		{
			if (p0 == fb.fq(27498) || p0 == fb.fq(27474))
			{
				return cqjzn.wmspg.iwrsa;
			}
			if (p0 == fb.fq(27482) || p0 == fb.fq(27443))
			{
				return cqjzn.wmspg.jibyb;
			}
			if (p0 == fb.fq(27430))
			{
				return cqjzn.wmspg.nedgb;
			}
			return cqjzn.wmspg.rhxnj;
		}
	}
}
namespace briletia
{
	/// <summary>
	/// Pageant agent pipe client.
	/// </summary>
	internal struct pgfco : lsjjf, IDisposable
	{
		internal static class cxpbd
		{
			internal const uint rqdez = 234u;

			private const int ErrorInsufficientBuffer = 122;

			public const int puhai = 8;

			public const int fiuds = 16;

			public const int mxnpa = 1;

			public const string lfbot = "pageant";

			public const string hdvwo = "pageant.{0}.{1}";

			/// <summary>
			/// ASCII bytes built in the static constructor; GetRealmHash copies them into a padded
			/// buffer.
			/// </summary>
			[bsvfq]
			public static ekhih<byte> mrgtx;

			/// <summary>
			/// Length of mrgtx plus one, rounded up to a multiple of 16; see the static
			/// constructor.
			/// </summary>
			public static readonly int tsxsz;

			/// <summary>
			/// Pipe name computed at most once per process; ExecutionAndPublication lets only one
			/// thread run GetPipeName.
			/// </summary>
			public static Lazy<string> genft;

			[DllImport("secur32.dll", EntryPoint = "GetUserNameExW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
			public static extern byte GetUserNameExW(int nameFormat, [Out] char[] lpNameBuffer, ref uint nSize);

			[DllImport("crypt32.dll", EntryPoint = "CryptProtectMemory", ExactSpelling = true, SetLastError = true)]
			public static extern int CryptProtectMemory(IntPtr pDataIn, uint cbDataIn, uint dwFlags);

			[DllImport("advapi32.dll", EntryPoint = "GetUserNameW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
			public static extern int GetUserNameW([Out] char[] lpBuffer, ref uint nSize);

			private static string GetPipeName()
			{
				// When hzcll.hejgr is false the name is empty and no user name or hash is
				// computed.
				if (!hzcll.hejgr)
				{
					return string.Empty;
				}
				string currentUser = GetCurrentUserName();
				string processSid = GetRealmHash();
				return string.Format(fb.fq(27399), currentUser, processSid);
			}

			private static string GetRealmHash()
			{
				ekhih<byte> buffer = ekhih<byte>.zutdb;
				ekhih<byte> lengthBuffer = ekhih<byte>.zutdb;
				try
				{
					buffer = ebgyg.yhhbs(ArrayPool<byte>.Shared.Rent(tsxsz), 0, tsxsz);
					// The buffer is cleared first, so the padding after the copied bytes is zero
					// before encryption.
					nytcb.xphsz(buffer);
					mrgtx.tkiqf(buffer);
					wjhnw pinned = (wjhnw)buffer;
					try
					{
						// CryptProtectMemory needs a size that is a multiple of 16 bytes, which is
						// why tsxsz is rounded up. The result is written over the buffer in place.
						CryptProtectMemory(pinned.stbei(), (uint)pinned.suqrl, 1u);
					}
					finally
					{
						pinned.nvlma();
					}
					using qxkey hashAlgorithm = new qxkey(HashingAlgorithmId.SHA256);
					using zgjhn hash = hashAlgorithm.hwldh();
					lengthBuffer = ebgyg.yhhbs(ArrayPool<byte>.Shared.Rent(4), 0, 4);
					// The padded length is hashed as a 4-byte prefix before the encrypted bytes,
					// and the SHA-256 digest is formatted by abihk.qonsw.
					ncsej.hjkil(lengthBuffer.amyhb, 0, buffer.bmsin);
					hash.kaxon(lengthBuffer.amyhb, 0, lengthBuffer.bmsin);
					hash.kaxon(buffer.amyhb, buffer.gchsk, buffer.bmsin);
					return abihk.qonsw(hash.xhqjk());
				}
				finally
				{
					if (!buffer.mtkwa)
					{
						ArrayPool<byte>.Shared.Return(buffer.amyhb, true);
					}
					if (!lengthBuffer.mtkwa)
					{
						ArrayPool<byte>.Shared.Return(lengthBuffer.amyhb, true);
					}
				}
			}

			private static string GetCurrentUserName()
			{
				ekhih<char> buffer = ekhih<char>.zutdb;
				try
				{
					uint nSize = 0u;
					// The first call with a null buffer only asks for the size; any error other
					// than 234 (ERROR_MORE_DATA) switches to GetUserNameW.
					GetUserNameExW(8, null, ref nSize);
					if (Marshal.GetLastWin32Error() != 234L)
					{
						return GetUserNameFallback();
					}
					buffer = ebgyg.yhhbs(ArrayPool<char>.Shared.Rent((int)nSize), 0, (int)nSize);
					byte b = GetUserNameExW(8, buffer.amyhb, ref nSize);
					int lastWin32Error = Marshal.GetLastWin32Error();
					if (b == 0)
					{
						throw new nzaay(abihk.qarlp(fb.fq(27639), lastWin32Error));
					}
					int num = Array.IndexOf(buffer.amyhb, '@');
					// A name containing '@' is cut before it; otherwise the last character, the
					// terminator counted by the size query, is dropped.
					ekhih<char> name = (((num <= -1) ? buffer.itbid(0, buffer.bmsin - 1) : buffer.itbid(0, num)));
					return new string(name.amyhb, name.gchsk, name.bmsin);
				}
				finally
				{
					if (!buffer.mtkwa)
					{
						ArrayPool<char>.Shared.Return(buffer.amyhb, true);
					}
				}
			}

			[SecuritySafeCritical]
			private static string GetUserNameFallback()
			{
				ekhih<char> buffer = ekhih<char>.zutdb;
				try
				{
					uint nSize = 0u;
					// Size query that must fail with 122 (the constant ErrorInsufficientBuffer);
					// any other result throws.
					GetUserNameW(null, ref nSize);
					int lastWin32Error = Marshal.GetLastWin32Error();
					if (lastWin32Error != 122)
					{
						throw new nzaay(abihk.qarlp(fb.fq(27552), lastWin32Error));
					}
					buffer = ebgyg.yhhbs(ArrayPool<char>.Shared.Rent((int)nSize), 0, (int)nSize);
					if (GetUserNameW(buffer.amyhb, ref nSize) == 0)
					{
						int lastWin32Error2 = Marshal.GetLastWin32Error();
						throw new nzaay(abihk.qarlp(fb.fq(27552), lastWin32Error2));
					}
					// nSize from the query counts the terminating null, so one character is
					// dropped.
					return new string(buffer.amyhb, buffer.gchsk, buffer.bmsin - 1);
				}
				finally
				{
					if (!buffer.mtkwa)
					{
						ArrayPool<char>.Shared.Return(buffer.amyhb, true);
					}
				}
			}

			static cxpbd()
			{
				mrgtx = (ekhih<byte>)Encoding.ASCII.GetBytes(fb.fq(26657));
				// Adds one byte, then rounds up to a multiple of 16 as & -16 clears the low four
				// bits: a 7-byte value gives (7+16) & -16 = 16, and a 16-byte value gives 32.
				tsxsz = mrgtx.bmsin + 1 + 16 - 1 & -16;
				genft = new Lazy<string>(GetPipeName, LazyThreadSafetyMode.ExecutionAndPublication);
			}
		}

		private NamedPipeClientStream pipe;

		public const string ruifd = "openssh-ssh-agent";

		private const string UserNameExFailedMessage = "Cannot connect to Pageant pipe. Method GetUserNameExW failed with error: '{0:x8}'.";

		private const string UserNameFailedMessage = "Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.";

		public void sfruf(mxesy p0, int p1)
		{
			mxesy sigab = p0;
			// The OpenSsh kind uses a fixed pipe name; every other kind uses the lazily computed
			// Pageant name.
			string value = ((sigab == mxesy.OpenSsh) ? fb.fq(27413) : cxpbd.genft.Value);
			string pipeName = value;
			pipe = new NamedPipeClientStream(pipeName);
			// Waits at most p1 milliseconds for the pipe and throws if it is not available in that
			// time.
			pipe.Connect(p1);
		}

		public void rvide()
		{
			// Clearing the field first makes repeated rvide or Dispose calls do nothing.
			NamedPipeClientStream namedPipeClientStream = pipe;
			pipe = null;
			if (namedPipeClientStream != null)
			{
				namedPipeClientStream.Close();
			}
		}

		public int hglry(ekhih<byte> p0)
		{
			pipe.Write(p0.amyhb, p0.gchsk, p0.bmsin);
			// Write sends the whole segment or throws, so the full length is reported.
			return p0.bmsin;
		}

		public int xmmij(ekhih<byte> p0)
		{
			return pipe.Read(p0.amyhb, p0.gchsk, p0.bmsin);
		}

		public void Dispose()
		{
			rvide();
			return;
		}
	}
}
namespace briletia
{
	/// <summary>
	/// Message made of type byte 1, a uint32 reason code, a description and a language tag, laid
	/// out like the SSH transport disconnect message.
	/// </summary>
	internal class etqla : nzljr
	{
		private uint reasonCode;

		private string reasonDescription;

		private string languageTag;

		public cefog nlnjb
		{
			get
			{
				uint num = reasonCode;
				// Codes 1 to 15 map straight to cefog; 0 and anything above 15 become cefog.fgyrt.
				if (1u <= num && reasonCode <= 15)
				{
					return (cefog)reasonCode;
				}
				return cefog.fgyrt;
			}
		}

		public string uctst => reasonDescription;

		public override void ehbgx(cjcve p0)
		{
			uint num = 1u;
			nzljr.xpieh(p0, (byte)num);
			nzljr.aoxcb(p0, reasonCode);
			nzljr.xgnxd(p0, reasonDescription);
			nzljr.xgnxd(p0, languageTag);
		}

		public etqla(uint reason, string description)
		{
			reasonCode = reason;
			// Removes every trailing period, so "Closed.." is stored as "Closed"; the language tag
			// is always empty for messages built here.
			reasonDescription = description.TrimEnd('.');
			languageTag = "";
		}

		public etqla(byte[] buffer, int offset, int count, Encoding encoding)
		{
			kvpiu reader = new kvpiu(buffer, offset, count, encoding);
			byte b;
			// Any first byte other than 1 throws with cefog.uxefh before the other fields are
			// read.
			if ((b = reader.mpjdv()) != 1)
			{
				throw new nzaay(cefog.uxefh, abihk.qarlp(fb.fq(27728), b));
			}
			reasonCode = reader.fmojz();
			reasonDescription = reader.bkckc();
			languageTag = reader.bkckc();
		}
	}
}
