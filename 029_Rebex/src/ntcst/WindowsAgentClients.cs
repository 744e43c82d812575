/*
 * Supplies three ways to reach an SSH authentication agent, each a struct with the same open
 * (bhyye), send (idjcv), receive (pcbit) and close (yfnno) methods, along with the Win32 imports
 * and constant tables they use. psfti reads an MSYS2 socket file, connects to the loopback port it
 * names and completes a two-step exchange before data flows; jzoyu connects a Unix domain socket
 * at the path in SSH_AUTH_SOCK; tavuh finds the Pageant window, places each request in a named
 * shared-memory mapping and signals the window with a message. bhyye must run before the send and
 * receive methods, which use the socket or mapping it sets up.
 */
using Rebex.IO;
using Rebex.Net;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace ntcst
{
	internal static class zguis
	{
		public const string rsmkb = "Pageant";

		/// <summary>
		/// These three values equal the mapping size, message id and djhil.kynti literals written
		/// out in tavuh.
		/// </summary>
		public const uint pcyun = 262144u;

		public const uint kbkmb = 74u;

		public const uint xzsvs = 2152616122u;

		/// <summary>
		/// Byte size of djhil, computed once so tavuh can allocate unmanaged memory for it.
		/// </summary>
		public static readonly int htlfb = Marshal.SizeOf<djhil>();

		[DllImport("user32.dll", EntryPoint = "FindWindowW", ExactSpelling = true, CharSet = CharSet.Unicode)]
		public static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);

		[DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId", ExactSpelling = true)]
		public static extern uint GetCurrentThreadId();

		[DllImport("user32.dll", EntryPoint = "SendMessageW", ExactSpelling = true)]
		public static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Marshaled in field order: tavuh puts a number in kynti, a byte count in axfjn and a
		/// pointer in swlqu.
		/// </summary>
		public struct djhil
		{
			public UIntPtr kynti;

			public int axfjn;

			public IntPtr swlqu;
		}
	}
	internal static class egpnm
	{
		public const string tgqmi = "MSYSTEM";

		public const string qdmmq = "SSH_AUTH_SOCK";

		/// <summary>
		/// These lengths equal the 16-byte listener id and 12-byte client info that psfti
		/// exchanges.
		/// </summary>
		public const int jqlns = 16;

		public const int xaads = 12;

		public const char plmue = '-';

		/// <summary>
		/// Same shape as the text socketFilePattern matches, with the port and the four listener id
		/// parts as placeholders.
		/// </summary>
		public const string vnrjd = "!<socket >{0} s {1}-{2}-{3}-{4}";

		/// <summary>
		/// Parses each part as a hexadecimal uint and writes it at 4-byte steps from target's
		/// offset, so four parts fill 16 bytes; a non-hex part makes uint.Parse throw.
		/// </summary>
		public static void rqyff(string[] parts, fdobv<byte> target)
		{
			for (int i = 0; i < parts.Length; i++)
			{
				uint value = uint.Parse(parts[i], NumberStyles.AllowHexSpecifier);
				dwqyv.ixxkv(target.qzphm, target.dmmdj + i * 4, value);
			}
		}
	}
	internal struct psfti : vhabd, IDisposable
	{
		private const string AgentNotFoundMessage = "Unable to locate SSH authentication agent. The MSYS2 'SSH_AUTH_SOCK' environment variable must contain a valid value.";

		private const string ShellVariable = "SHELL";

		private const string SocketFileMissingMessage = "The MSYS2 socket file {0} does not exist.";

		private const string SocketClosedMessage = "The MSYS2 socket was closed.";

		private const string ShellNotFoundMessage = "Unable to locate MSYS2 shell. The 'SHELL' environment variable is not set.";

		private const string EmptyIdResponseMessage = "Shell 'id' command returns empty response.";

		private const string UidParseMessage = "Unable to parse uid value from 'id' command output.";

		/// <summary>
		/// Parses the port and listener id from the socket file, connects over loopback TCP, sends
		/// the 16-byte id and reads a 16-byte reply, then sends the 12-byte client info and reads a
		/// 12-byte reply.
		/// </summary>
		public void bhyye(rxdib context, int option)
		{
			fdobv<byte> clientInfo = fdobv<byte>.esmdg;
			fdobv<byte> listenerId = fdobv<byte>.esmdg;
			fdobv<byte> listenerReply = fdobv<byte>.esmdg;
			fdobv<byte> clientInfoReply = fdobv<byte>.esmdg;
			try
			{
				Match match = psfti.ReadSocketFile();
				int port = int.Parse(match.Groups["socketport"].Value, CultureInfo.InvariantCulture);
				listenerId = psfti.CreateListenerId(match.Groups["listenerid"].Value.Split('-', StringSplitOptions.None));
				clientInfo = psfti.CreateClientInfo();
				this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				this.socket.Connect(IPAddress.Loopback, port);
				this.socket.Send(listenerId.qzphm, listenerId.dmmdj, listenerId.htaqr, SocketFlags.None);
				// A pooled array may be longer than requested, so each is wrapped in a view of
				// exactly the length the exchange needs.
				listenerReply = wnmze.ntyzp<byte>(fiwep<byte>.humtz.Rent(16), 0, 16);
				psfti.ReceiveExactly(listenerReply, this.socket);
				this.socket.Send(clientInfo.qzphm, clientInfo.dmmdj, clientInfo.giwle, SocketFlags.None);
				clientInfoReply = wnmze.ntyzp<byte>(fiwep<byte>.humtz.Rent(12), 0, 12);
				psfti.ReceiveExactly(clientInfoReply, this.socket);
			}
			finally
			{
				// Each rented array goes back to the pool cleared, however far the exchange got;
				// views still at their empty starting value are skipped.
				if (!clientInfo.hyocr)
				{
					fiwep<byte>.humtz.Return(clientInfo.qzphm, true);
				}
				if (!listenerId.hyocr)
				{
					fiwep<byte>.humtz.Return(listenerId.qzphm, true);
				}
				if (!listenerReply.hyocr)
				{
					fiwep<byte>.humtz.Return(listenerReply.qzphm, true);
				}
				if (!clientInfoReply.hyocr)
				{
					fiwep<byte>.humtz.Return(clientInfoReply.qzphm, true);
				}
			}
		}

		public void yfnno()
		{
			Socket current = this.socket;
			// Clearing the field first means a second call finds null and does nothing.
			this.socket = null;
			if (current != null)
			{
				((IDisposable)current).Dispose();
			}
		}

		public void Dispose()
		{
			this.yfnno();
		}

		public int idjcv(fdobv<byte> data)
		{
			return this.socket.Send(data.qzphm, data.dmmdj, data.giwle, SocketFlags.None);
		}

		public int pcbit(fdobv<byte> buffer)
		{
			return this.socket.Receive(buffer.qzphm, buffer.dmmdj, buffer.giwle, SocketFlags.None);
		}

		/// <summary>
		/// Loops until the view is used up, advancing it by each Receive count; a 16-byte view
		/// filled by 10 then 6 bytes takes two calls. A zero count means the peer closed and
		/// throws.
		/// </summary>
		private static void ReceiveExactly(fdobv<byte> buffer, Socket source)
		{
			while (!buffer.hyocr)
			{
				int num = source.Receive(buffer.qzphm, buffer.dmmdj, buffer.giwle, SocketFlags.None);
				if (num == 0)
				{
					throw new SshException(SocketClosedMessage);
				}
				buffer = buffer.ihldr(num);
			}
		}

		private static int GetShellUserId()
		{
			string environmentVariable = Environment.GetEnvironmentVariable(ShellVariable);
			if (string.IsNullOrEmpty(environmentVariable))
			{
				// With no SHELL variable the id falls back to 111 while iqols.lodyi is true, as it
				// is by default; otherwise an SshException is thrown.
				if (iqols.lodyi)
				{
					return 111;
				}
				throw new SshException(ShellNotFoundMessage);
			}
			else
			{
				// Runs the shell with "-c id" and parses the uid from its standard output once it
				// exits.
				System.Diagnostics.Process process = System.Diagnostics.Process.Start(new ProcessStartInfo
				{
					FileName = environmentVariable,
					Arguments = "-c id",
					RedirectStandardOutput = true,
					UseShellExecute = false,
					WindowStyle = ProcessWindowStyle.Hidden
				});
				process.WaitForExit();
				return psfti.ParseUserId(process.StandardOutput.ReadToEnd());
			}
		}

		private static int ParseUserId(ReadOnlySpan<char> output)
		{
			if (output.IsEmpty)
			{
				throw new SshException(EmptyIdResponseMessage);
			}
			int num = output.IndexOf("uid=", StringComparison.OrdinalIgnoreCase);
			if (num < 0)
			{
				throw new SshException(UidParseMessage);
			}
			// This index is relative to the slice at num, so the digits' length is num2 less the
			// prefix.
			int num2 = output.Slice(num).IndexOf("(", StringComparison.OrdinalIgnoreCase);
			if (num2 < 0)
			{
				throw new SshException(UidParseMessage);
			}
			// For output "uid=1000(user) gid=...", num is 0 and num2 is 8, so the digits start at
			// 4 with length 4 and parse to 1000.
			num += "uid=".Length;
			int length = num2 - "uid=".Length;
			int result;
			if (!int.TryParse(output.Slice(num, length), out result))
			{
				throw new SshException(UidParseMessage);
			}
			return result;
		}

		private static Match ReadSocketFile()
		{
			// The file named by SSH_AUTH_SOCK must exist and its text must match
			// socketFilePattern; each failure throws an SshException naming the cause.
			string environmentVariable = Environment.GetEnvironmentVariable("SSH_AUTH_SOCK");
			if (string.IsNullOrEmpty(environmentVariable))
			{
				throw new SshException(AgentNotFoundMessage);
			}
			if (!File.Exists(environmentVariable))
			{
				throw new SshException(iifix.pwsfm(SocketFileMissingMessage, environmentVariable));
			}
			string input = File.ReadAllText(environmentVariable, aluus.gfpev);
			Match match = psfti.socketFilePattern.Match(input);
			if (!match.Success)
			{
				throw new SshException(iifix.pwsfm("Found unexpected content in MSYS2 socket file {0}.", environmentVariable));
			}
			return match;
		}

		private static fdobv<byte> CreateClientInfo()
		{
			// The process id fills the first and third 4-byte slots with the shell user id between
			// them, 12 bytes in all.
			int num = Environment.ProcessId;
			int num2 = psfti.GetShellUserId();
			int num3 = num;
			byte[] array = fiwep<byte>.humtz.Rent(12);
			dwqyv.vvgex(array, 0, num);
			dwqyv.vvgex(array, 4, num2);
			dwqyv.vvgex(array, 8, num3);
			return wnmze.ntyzp<byte>(array, 0, 12);
		}

		private static fdobv<byte> CreateListenerId(string[] parts)
		{
			fdobv<byte> result = wnmze.ntyzp<byte>(fiwep<byte>.humtz.Rent(16), 0, 16);
			egpnm.rqyff(parts, result);
			// Returns a 16-byte view even if the pool handed back a longer array.
			return result.czjfo(0, 16);
		}

		private Socket socket;

		/// <summary>
		/// Accepts "!&lt;socket &gt;", optional spaces, a decimal port, " s ", then four groups of
		/// eight hex digits joined by dashes, the parts rqyff parses.
		/// </summary>
		private static readonly Regex socketFilePattern = new Regex("!<socket >[ ]*(?<socketport>\\d+) s (?<listenerid>[A-Fa-f0-9]{8}-[A-Fa-f0-9]{8}-[A-Fa-f0-9]{8}-[A-Fa-f0-9]{8})", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);
	}
	internal struct jzoyu : vhabd, IDisposable
	{
		public void bhyye(rxdib context, int option)
		{
			// An unset or empty SSH_AUTH_SOCK throws; otherwise its value is used as the Unix
			// domain socket path.
			string environmentVariable = Environment.GetEnvironmentVariable("SSH_AUTH_SOCK");
			if (string.IsNullOrEmpty(environmentVariable))
			{
				throw new SshException("Unable to locate SSH authentication agent. The 'SSH_AUTH_SOCK' environment variable must contain valid value.");
			}
			UnixDomainSocketEndPoint remoteEP = new UnixDomainSocketEndPoint(environmentVariable);
			this.socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.IP);
			this.socket.Connect(remoteEP);
		}

		public void yfnno()
		{
			Socket current = this.socket;
			this.socket = null;
			if (current != null)
			{
				// Only a still-connected socket has its send side shut down before closing; the
				// field is cleared first so repeat calls do nothing.
				if (current.Connected)
				{
					current.Shutdown(SocketShutdown.Send);
				}
				current.Close();
			}
		}

		public int idjcv(fdobv<byte> data)
		{
			return this.socket.Send(data.qzphm, data.dmmdj, data.htaqr, SocketFlags.None);
		}

		public int pcbit(fdobv<byte> buffer)
		{
			return this.socket.Receive(buffer.qzphm, buffer.dmmdj, buffer.htaqr, SocketFlags.None);
		}

		public void Dispose()
		{
			this.yfnno();
		}

		public const string huigw = "SSH_AUTH_SOCK";

		public const string jkviu = "Unable to locate SSH authentication agent. The 'SSH_AUTH_SOCK' environment variable must contain valid value.";

		private Socket socket;
	}
	internal struct tavuh : vhabd, IDisposable
	{
		public void Dispose()
		{
			this.yfnno();
		}

		public void bhyye(rxdib context, int option)
		{
			// Both class and title must be "Pageant". The mapping is named from the current thread
			// id in eight hex digits, so thread 4660 gives "PageantRequest00001234", and is 262144
			// bytes (256 KiB).
			this.pageantWindow = zguis.FindWindowW("Pageant", "Pageant");
			if (this.pageantWindow == IntPtr.Zero)
			{
				throw new SshException(WindowNotFoundMessage);
			}
			uint num = zguis.GetCurrentThreadId();
			this.mappingName = iifix.pwsfm(MappingNameFormat, num);
			this.sharedMemory = MemoryMappedFile.CreateNew(this.mappingName, 262144L, MemoryMappedFileAccess.ReadWrite);
		}

		public void yfnno()
		{
			// Releases what bhyye and idjcv allocate, resetting each field so a repeat call skips
			// it; the name copy is zeroed before it is freed.
			if (this.mappingNamePtr != IntPtr.Zero)
			{
				Marshal.ZeroFreeGlobalAllocAnsi(this.mappingNamePtr);
				this.mappingNamePtr = IntPtr.Zero;
			}
			if (this.copyDataPtr != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(this.copyDataPtr);
				this.copyDataPtr = IntPtr.Zero;
			}
			if (this.viewStream != null)
			{
				this.viewStream.Dispose();
				this.viewStream = null;
			}
			if (this.sharedMemory != null)
			{
				this.sharedMemory.Dispose();
				this.sharedMemory = null;
			}
		}

		public int idjcv(fdobv<byte> data)
		{
			// Copies the mapping name to unmanaged ANSI memory, points a djhil at it, writes data
			// at the start of the mapping and sends the window a message whose last argument is
			// the djhil.
			zguis.djhil copyData = default(zguis.djhil);
			this.mappingNamePtr = Marshal.StringToHGlobalAnsi(this.mappingName);
			copyData.kynti = new UIntPtr(2152616122u);
			copyData.swlqu = this.mappingNamePtr;
			// Counts the terminating null of the ANSI copy.
			copyData.axfjn = this.mappingName.Length + 1;
			this.copyDataPtr = Marshal.AllocHGlobal(zguis.htlfb);
			Marshal.StructureToPtr<zguis.djhil>(copyData, this.copyDataPtr, false);
			this.viewStream = this.sharedMemory.CreateViewStream(0L, 262144L);
			this.viewStream.Write(data.qzphm, data.dmmdj, data.htaqr);
			// Rewinding lets pcbit read the mapping from its first byte.
			this.viewStream.Position = 0L;
			// A result of zero or less is treated as failure.
			if (zguis.SendMessageW(this.pageantWindow, 74u, IntPtr.Zero, this.copyDataPtr).ToInt64() <= 0L)
			{
				throw new SshException(SendFailedMessage);
			}
			return data.htaqr;
		}

		public int pcbit(fdobv<byte> buffer)
		{
			return this.viewStream.Read(buffer.qzphm, buffer.dmmdj, buffer.htaqr);
		}

		private const string WindowNotFoundMessage = "Unable to find Pageant window.";

		private const string MappingNameFormat = "PageantRequest{0:x8}";

		private const string SendFailedMessage = "Sending 'AGENT_COPYDATA_ID' message to the Pageant window failed.";

		private MemoryMappedFile sharedMemory;

		private string mappingName;

		private IntPtr mappingNamePtr;

		private MemoryMappedViewStream viewStream;

		private IntPtr pageantWindow;

		private IntPtr copyDataPtr;
	}
	internal static class rgarb
	{
		public const byte ienuk = 5;

		public const byte sgjdt = 6;

		public const byte dvgxz = 11;

		public const byte avxst = 12;

		public const byte ytjml = 13;

		public const byte onxse = 14;

		public const byte ugaog = 18;

		public const byte qoolc = 19;

		public const byte cwply = 22;

		public const byte kidio = 23;

		public const byte kgykg = 27;

		public const byte qoeop = 28;

		/// <summary>
		/// Same name as the extension type of ftxgl.rzksb.
		/// </summary>
		public const string vqkkd = "query";

		public const int pfjha = 1;

		public const int algwy = 4;

		public const int wbnfh = 4;

		public const int aortx = 65540;

		public static Lazy<string> afnre = xtzgh.hhnwv.asulc;
	}
	internal static class ojbpa
	{
		public static bool ogtbo(this umymb value)
		{
			// True only for these four umymb values.
			return value == umymb.fcfmq || value == umymb.lrphe || value == umymb.ruozx || value == umymb.ygkfo;
		}
	}
	internal class ftxgl
	{
		public ftxgl(string extensionType, fdobv<byte> data)
		{
			// A null or empty extension type is rejected; data may be any view, including empty.
			if (string.IsNullOrEmpty(extensionType))
			{
				throw new ArgumentException("extensionType");
			}
			this.jgfgp = extensionType;
			this.uynxv = data;
		}

		public string jgfgp
		{
			get
			{
				return this.extensionType;
			}
			private set
			{
				this.extensionType = value;
			}
		}

		public fdobv<byte> uynxv
		{
			get
			{
				return this.data;
			}
			private set
			{
				this.data = value;
			}
		}

		/// <summary>
		/// Same value as rgarb.kgykg.
		/// </summary>
		public const byte gxlsw = 27;

		/// <summary>
		/// Shared instance with the "query" type and an empty data view.
		/// </summary>
		public static readonly ftxgl rzksb = new ftxgl("query", fdobv<byte>.esmdg);

		private string extensionType;

		private fdobv<byte> data;
	}
	internal class iqols
	{
		/// <summary>
		/// Public and mutable; while true, GetShellUserId returns a fixed id instead of throwing
		/// when SHELL is unset.
		/// </summary>
		public static bool lodyi = true;
	}
}
