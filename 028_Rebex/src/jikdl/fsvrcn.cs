/*
 * Supporting pieces for a file server that speaks SSH: a generic event-args wrapper, a bounded
 * pool of reusable buffers, path and directory-listing helpers, Unix-time conversion, and a
 * per-connection user-authentication state machine. UserAuthenticationHandler receives each
 * authentication packet through ProcessMessage and replies through the session. It keeps the user,
 * service, remaining methods and attempt count across packets until a method fully succeeds.
 * CreateService may be called only after that success. PathUtil and UnixTime are stateless.
 * BufferPool shares its stack among threads under a lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;

namespace jikdl
{
	internal class ValueEventArgs<T> : EventArgs
	{
		private readonly T value;


		public T Value
		{
			get
			{
				return value;
			}
		}

		public ValueEventArgs(T value)
		{
			this.value = value;
		}
	}

	/// <summary>
	/// Hands out klvla buffers and takes them back when they are disposed, keeping at most
	/// maxBufferCount idle ones. Buffers returned once the stack is full are simply dropped.
	/// </summary>
	internal class BufferPool
	{
		private class PooledBuffer : klvla
		{
			private readonly BufferPool pool;
			/// <summary>
			/// Set on release and cleared on acquire, so a second Dispose of the same buffer does
			/// not push it onto the stack twice.
			/// </summary>
			internal bool returned;

			public override void Dispose()
			{
				pool.Release(this);
			}

			public PooledBuffer(int initialBufferSize, BufferPool pool)
				: base(new byte[initialBufferSize])
			{
				this.pool = pool;
			}
		}

		private readonly int initialBufferSize;

		private readonly int maxBufferCount;

		private readonly Stack<klvla> buffers;

		public BufferPool(int initialBufferSize, int maxBufferCount)
		{
			this.initialBufferSize = initialBufferSize;
			this.maxBufferCount = maxBufferCount;
			buffers = new Stack<klvla>();
		}

		public klvla Acquire()
		{
			klvla result;
			lock (buffers)
			{
				// Reuses the most recently released buffer if one is idle, else allocates a new
				// one of initialBufferSize bytes.
				result = ((buffers.Count <= 0) ? new PooledBuffer(initialBufferSize, this) : buffers.Pop());
				((PooledBuffer)result).returned = false;
			}
			return result;
		}

		private void Release(PooledBuffer buffer)
		{
			lock (buffers)
			{
				if (buffer.returned)
				{
					return;
				}
				buffer.returned = true;
				if (buffers.Count < maxBufferCount)
				{
					buffers.Push(buffer);
					// Resets the buffer's two counters so the next Acquire gets it back in its
					// starting state.
					buffer.tsnzx = 0;
					buffer.hjdlb = 0;
				}
			}
		}
	}

	internal static class PathUtil
	{
		/// <summary>
		/// With allowWindowsPaths, a drive path such as "C:\dir" or "/C:\dir" becomes "/c/dir". A
		/// path whose leading segment hides a drive, such as "/x/C:\data", is retried from one
		/// character before the first ":\", giving "/c/data". Paths that convert are returned
		/// without the later bhcyx check. Others go through that check and are returned unchanged
		/// or rejected with knpnf.
		/// </summary>
		public static string NormalizePath(string path, stobb fileSystem, bool allowWindowsPaths)
		{
			if (allowWindowsPaths)
			{
				string text = ConvertWindowsPath(path, fileSystem);
				if (text == null && path.Length > 0 && path[0] == '/')
				{
					int num = path.IndexOf(":\\");
					if (num > 0)
					{
						text = ConvertWindowsPath(path.Substring(num - 1), fileSystem);
					}
				}
				if (text != null)
				{
					return text;
				}
			}
			if (fileSystem.bhcyx(path))
			{
				throw new knpnf(xqwts.hikix);
			}
			return path;
		}

		/// <summary>
		/// Returns null when the text is not drive-shaped, and throws when it is drive-shaped but
		/// malformed. Examples are a non-letter drive such as "1:" or a drive followed by a
		/// non-separator such as "C:foo". "C:" alone gives "/c/".
		/// </summary>
		private static string ConvertWindowsPath(string path, stobb fileSystem)
		{
			if (path.Length < 2)
			{
				return null;
			}
			int num;
			if (IsSeparator(path[0]))
			{
				if (path.Length < 3 || path[2] != ':')
				{
					return null;
				}
				num = 1;
			}
			else
			{
				if (path[1] != ':')
				{
					return null;
				}
				num = 0;
			}
			char c = path[num];
			if (c >= 'A' && c <= 'Z')
			{
				// Adds 32 to lower-case the drive letter, so 'C' becomes 'c'.
				c = (char)(c + 97 - 65);
			}
			else if (c < 'a' || c > 'z')
			{
				throw new knpnf(xqwts.hikix);
			}
			num += 2;
			string text = "/" + c;
			if (path.Length > num)
			{
				char c2 = path[num];
				if (!IsSeparator(c2))
				{
					throw new knpnf(xqwts.hikix);
				}
				num++;
				// Drops the separator after the drive and turns backslashes into slashes before
				// the remainder is joined to "/" with qmidw and appended to "/c".
				path = path.Substring(num).Replace("\\", "/");
				path = fileSystem.qmidw("/", path);
				text += path;
			}
			else
			{
				text += "/";
			}
			return text;
		}

		private static bool IsSeparator(char c)
		{
			if (c != '/')
			{
				return c == '\\';
			}
			return true;
		}

		public static string FormatListLine(ixjsh item, DateTime now, bool keepDaylightSaving, string owner, int detailLevel)
		{
			StringBuilder stringBuilder = new StringBuilder();
			AppendListLine(stringBuilder, item, now, keepDaylightSaving, owner, detailLevel);
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Writes one Unix ls-style line: permissions, link count, owner, the fixed group "users",
		/// size padded to 10, and time, then the name. A detailLevel of 0 or less writes only the
		/// sanitized name.
		/// </summary>
		public static void AppendListLine(StringBuilder sb, ixjsh item, DateTime now, bool keepDaylightSaving, string owner, int detailLevel)
		{
			if (detailLevel > 0)
			{
				int linkCount = 1;
				switch (item.mgphz)
				{
				default:
					sb.Append("---------- ");
					break;
				case ItemType.File:
					// Files carrying the tdboj attribute flag are shown without the write bit.
					if ((item.updii & iimgd.tdboj) != 0)
					{
						sb.Append("-r-------- ");
					}
					else
					{
						sb.Append("-rw------- ");
					}
					break;
				case ItemType.Directory:
					sb.Append("drwx------ ");
					linkCount = 2;
					break;
				case ItemType.Link:
					sb.Append("b--------- ");
					break;
				}
				kiyhw.tifjn(sb, "{0} {1} {2} ", linkCount, owner, "users");
				sb.Append(item.pfhjy.ToString().PadLeft(10));
				sb.Append(" ");
				DateTime utcTime = item.uyvft;
				DateTime dateTime = utcTime.ToLocalTime();
				// Without keepDaylightSaving, an hour is taken off a daylight-saving local time,
				// so listings ignore DST shifts.
				if (!keepDaylightSaving && dateTime.IsDaylightSavingTime())
				{
					dateTime = dateTime.AddHours(-1.0);
				}
				if (detailLevel > 1)
				{
					// 600000000 ticks of 100 ns make one minute, so offset is the local-to-UTC
					// difference in minutes. For example, 330 is printed as "+0530".
					long offset = (dateTime.Ticks - utcTime.Ticks) / 600000000;
					bool positive = offset >= 0;
					offset = Math.Abs(offset);
					kiyhw.hpspr(sb, "{0:yyyy-MM-dd HH:mm:ss.fffffff00} ", dateTime);
					kiyhw.tifjn(sb, "{0}{1:D2}{2:D2} ", positive ? '+' : '-', offset / 60, offset % 60);
				}
				else if (now.Year != dateTime.Year || (now - dateTime).Duration().TotalDays >= 180.0)
				{
					kiyhw.hpspr(sb, "{0:MMM dd  yyyy} ", dateTime);
				}
				else
				{
					kiyhw.hpspr(sb, "{0:MMM dd HH:mm} ", dateTime);
				}
			}
			for (int i = 0; i < item.zukiv.Length; i++)
			{
				char c = item.zukiv[i];
				// Control and C1 characters become '?', a no-break space becomes a plain space,
				// and a soft hyphen is dropped, so each listing line stays printable.
				if (c < ' ' || (c >= '\u007f' && c < '\u00a0'))
				{
					c = '?';
				}
				else if (c == '\u00a0')
				{
					c = ' ';
				}
				else if (c == '\u00ad')
				{
					continue;
				}
				sb.Append(c);
			}
		}
	}

	internal static class UnixTime
	{
		private const long UnixEpochSeconds = 62135596800L;

		private const long MaxSeconds = 32503680000L;

		private const long TicksPerSecond = 10000000L;

		public static bool TryParse(string value, out DateTime result)
		{
			uint uintTime;
			try
			{
				// uint.Parse rejects negative, fractional and too-large values. Any parse failure
				// returns false with a fixed UTC value in result.
				uintTime = uint.Parse(value);
			}
			catch
			{
				result = new DateTime(UnixEpochSeconds, DateTimeKind.Utc);
				return false;
			}
			result = FromUnixTime(uintTime, 0);
			return true;
		}

		/// <summary>
		/// Converts DateTime ticks to whole seconds and subtracts UnixEpochSeconds. Anything
		/// earlier is clamped to 0 and never goes negative.
		/// </summary>
		public static long ToUnixSeconds(DateTime time)
		{
			long ticks = time.Ticks;
			if (ticks < 0)
			{
				return 0L;
			}
			ticks /= TicksPerSecond;
			ticks -= UnixEpochSeconds;
			if (ticks < 0)
			{
				return 0L;
			}
			return ticks;
		}

		public static DateTime FromUnixTime(long seconds, int nanoseconds)
		{
			// Seconds are clamped to the range 0 to MaxSeconds, so out-of-range input gives a
			// boundary date instead of an exception.
			seconds = Math.Max(seconds, 0L);
			seconds = Math.Min(seconds, MaxSeconds);
			long ticks = seconds;
			ticks += UnixEpochSeconds;
			ticks *= TicksPerSecond;
			// Nanoseconds are cut to 100 ns ticks. For example, seconds 1 with nanoseconds 250
			// adds 2 ticks after one second past the epoch.
			ticks += nanoseconds / 100;
			return new DateTime(ticks, DateTimeKind.Utc);
		}

		public static int GetNanoseconds(DateTime time)
		{
			long num = time.Ticks % TicksPerSecond;
			// Only the sub-second part is kept, in steps of 100, since a tick is 100 ns.
			return (int)num * 100;
		}
	}

	internal static class ProductInfo
	{
		public static rqxyk Create()
		{
			return new rqxyk(ehzha.pstdc, "FileServer", 8813, "R5.15", ".NET Compact Framework 3.9", oezkk.vswzi);
		}
	}

	internal class SessionCollection : IEnumerable<ServerSession>, IEnumerable
	{
		private readonly Server server;

		public SessionCollection(Server server)
		{
			this.server = server;
		}

		public IEnumerator<ServerSession> GetEnumerator()
		{
			return server.qiowv().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// The base for authentication handlers. ProcessMessage returns true while the exchange
	/// continues and false once a user is fully authenticated, as UserAuthenticationHandler shows.
	/// </summary>
	internal abstract class AuthenticatorBase
	{
		public const string MethodNone = "none";

		public const string MethodKeyboardInteractive = "keyboard-interactive";

		public const string MethodPassword = "password";

		public const string MethodPublicKey = "publickey";

		public abstract bool ProcessMessage(npbov messageType, klvla data);

		public abstract amhjn CreateService();

		public virtual void Close()
		{
		}

		public virtual string UserName
		{
			get
			{
				return null;
			}
		}
	}

	internal class SspiContext
	{
		private SspiAuthentication authentication;

		public SspiAuthentication GetAuthentication()
		{
			return authentication;
		}

		public SspiContext(string package, string targetName)
		{
			// Inbound credentials with mutual authentication required, as for a server-side SSPI
			// context.
			authentication = new SspiAuthentication(package, SspiCredentialUsage.Inbound, SspiDataRepresentation.Native, targetName, SspiRequirements.MutualAuthentication, null, null, null);
		}
	}

	internal class UserAuthenticationHandler : AuthenticatorBase
	{
		/// <summary>
		/// Used for keyboard-interactive when the provider gives no handler of its own. It asks a
		/// single password question once and checks the answer through the provider's bpcvz.
		/// </summary>
		private class PasswordPromptHandler : elerv
		{
			private readonly kukxx provider;

			private readonly string serviceName;

			private readonly string userName;

			private bool prompted;

			private jhoxj result;

			public PasswordPromptHandler(kukxx authenticationProvider, string serviceName, string userName)
			{
				provider = authenticationProvider;
				this.serviceName = serviceName;
				this.userName = userName;
			}

			void elerv.aaall(out string name, out string instruction, out string[] prompts, out bool[] echo)
			{
				// After the one prompt has been issued, later calls return all-null values.
				if (prompted)
				{
					name = null;
					instruction = null;
					prompts = null;
					echo = null;
					return;
				}
				prompted = true;
				name = "";
				instruction = "";
				prompts = new string[1] { "Password: " };
				// A fresh bool array is all false, so the password is not echoed.
				echo = new bool[1];
			}

			jhoxj elerv.vviwz()
			{
				return result;
			}

			bool elerv.gxxuh(string[] responses)
			{
				// Exactly one answer is required, and none is accepted once a result has been set.
				if (responses.Length != 1 || result != null)
				{
					return false;
				}
				string password = responses[0];
				result = provider.bpcvz(password);
				return result != null;
			}

			void elerv.immnr()
			{
				result = null;
			}
		}

		private readonly gfwvu session;

		private readonly lfoki provider;

		private readonly SspiContext sspiContext;

		private kukxx authentication;

		private string userName;

		private string serviceName;

		private List<string> remainingMethods;

		private dmsjh authenticatedUser;

		private elerv promptHandler;

		private int attemptsLeft;

		private bool bannerSent;

		private string banner;

		public void SetBanner(string text)
		{
			if (text != null)
			{
				// Carriage returns are removed and whitespace is trimmed. A non-empty result gets
				// one trailing newline, so "Hi\r\n" becomes "Hi\n", and an empty banner sends
				// nothing.
				text = text.Replace("\r", "").Trim();
			}
			if (string.IsNullOrEmpty(text))
			{
				banner = null;
				return;
			}
			banner = text + "\n";
		}

		public override amhjn CreateService()
		{
			if (authenticatedUser == null)
			{
				throw new iowsr(true, egtpw.phhtf, "Not authenticated yet.");
			}
			return session.jbflb(serviceName, authenticatedUser);
		}

		public override string UserName
		{
			get
			{
				return userName;
			}
		}

		public UserAuthenticationHandler(gfwvu session, lfoki provider, SspiContext context)
		{
			this.session = session;
			this.provider = provider;
			sspiContext = context;
			// A non-positive limit from the session means effectively unlimited, so 32767 attempts
			// are allowed.
			attemptsLeft = session.xsfpa;
			if (attemptsLeft <= 0)
			{
				attemptsLeft = 32767;
			}
		}

		public override bool ProcessMessage(npbov messageType, klvla data)
		{
			switch (messageType)
			{
			default:
				throw new iowsr(true, egtpw.tqtqj, "Unexpected packet.");
			case npbov.neggl:
			{
				gfkml request = new gfkml(data);
				return ProcessRequest(request);
			}
			case npbov.ngizn:
				if (promptHandler != null)
				{
					wcesk response = new wcesk(data);
					return ProcessInfoResponse(response);
				}
				throw new iowsr(true, egtpw.tqtqj, "Unexpected packet.");
			}
		}

		private bool ProcessRequest(gfkml request)
		{
			EndPoint remoteEndpoint = session.xjeag.whvzm;
			// A request for a different user or service restarts authentication. It gets a new
			// provider object, drops any pending prompt handler and reloads the full method list.
			if (userName != request.klqoy || serviceName != request.hsubp)
			{
				authentication = provider.mghac(session, remoteEndpoint, request.hsubp, request.klqoy);
				if (authentication == null)
				{
					throw new iowsr(true, egtpw.phhtf, "Authentication is not possible.");
				}
				userName = request.klqoy;
				serviceName = request.hsubp;
				if (promptHandler != null)
				{
					promptHandler.immnr();
					promptHandler = null;
				}
				session.ggitb(LogLevel.Debug, "Starting authentication as '{0}' for '{1}'.", userName, serviceName);
				remainingMethods = new List<string>(authentication.wttea());
			}
			if (!authentication.ftttn())
			{
				throw new iowsr(true, egtpw.oxplu, "Unsupported service.");
			}
			// The banner goes out at most once, before the first reply to any request.
			if (!bannerSent)
			{
				if (banner != null)
				{
					zyftu bannerMessage = new zyftu(banner);
					session.gjuqk(bannerMessage);
				}
				bannerSent = true;
			}
			string text = request.bkegq;
			// A method already used up or not offered is mapped to "", which reaches the default
			// branch. That branch sends a failure without spending an attempt. A null method skips
			// the switch and spends one.
			if (text != null && !remainingMethods.Contains(text))
			{
				text = "";
			}
			string text2 = text;
			if (text2 != null)
			{
				switch (text2)
				{
				case MethodKeyboardInteractive:
					promptHandler = authentication.yvovk();
					if (promptHandler == null)
					{
						promptHandler = new PasswordPromptHandler(authentication, serviceName, userName);
					}
					SendInfoRequest();
					return true;
				case MethodPublicKey:
				{
					// Key types whose algorithm is not available in this runtime get a plain
					// failure, again without spending an attempt.
					SshHostKeyAlgorithm sshHostKeyAlgorithm = SshPublicKey.sjfrw(request.zjxag);
					bool flag;
					switch (sshHostKeyAlgorithm)
					{
					case SshHostKeyAlgorithm.RSA:
					case SshHostKeyAlgorithm.DSS:
					case SshHostKeyAlgorithm.Certificate:
						flag = true;
						break;
					case SshHostKeyAlgorithm.ED25519:
						flag = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112");
						break;
					case SshHostKeyAlgorithm.ECDsaNistP256:
					case SshHostKeyAlgorithm.ECDsaNistP384:
						flag = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7");
						break;
					case SshHostKeyAlgorithm.ECDsaNistP521:
						flag = AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35");
						break;
					default:
						flag = false;
						break;
					}
					if (!flag)
					{
						SendFailure();
						return true;
					}
					byte[] keyBlob = request.kbbsq;
					SshPublicKey sshPublicKey = null;
					if (sshHostKeyAlgorithm == SshHostKeyAlgorithm.Certificate)
					{
						sshPublicKey = SshPublicKey.zhcra(keyBlob, request.zjxag);
						if (sshPublicKey?.GetCertificate() == null)
						{
							throw new iowsr(true, egtpw.tqtqj, "Unexpected key algorithm.");
						}
					}
					else
					{
						sshPublicKey = new SshPublicKey(keyBlob);
						if (sshPublicKey.KeyAlgorithm != sshHostKeyAlgorithm)
						{
							throw new iowsr(true, egtpw.tqtqj, "Unexpected key algorithm.");
						}
					}
					byte[] signature = request.zegvn;
					if (!authentication.bmdku(sshPublicKey))
					{
						// When a signature is present, an unacceptable key counts as a failed
						// attempt. Without one, it is only a query and gets a plain failure.
						if (signature != null)
						{
							break;
						}
						SendFailure();
						return true;
					}
					if (signature == null)
					{
						// A query without a signature for an acceptable key is answered with
						// fkqoc, so the client can then send a signed request.
						session.gjuqk(new fkqoc(request.zjxag, keyBlob));
						return true;
					}
					// Rebuilds the bytes the client must have signed, in this order: the session's
					// kqqdt value, byte 50, user name, service name, method name, true, algorithm
					// name and key blob. The signature is then checked against these bytes.
					klvla signedData = new klvla();
					signedData.ptyph(session.kqqdt);
					signedData.jrtwg(50);
					signedData.kxamn(userName);
					signedData.kxamn(serviceName);
					signedData.kxamn(request.bkegq);
					signedData.pipbt(true);
					signedData.kxamn(request.zjxag);
					signedData.ptyph(keyBlob);
					byte[] signedBytes = signedData.uvabi();
					if (!sshPublicKey.sqbtv(signedBytes, signature, request.zjxag))
					{
						session.ggitb(LogLevel.Debug, "Invalid signature of '{0}'.", userName);
						break;
					}
					jhoxj keyResult = authentication.xjhrv(sshPublicKey);
					if (keyResult == null)
					{
						session.ggitb(LogLevel.Debug, "Unable to authenticate '{0}' using a private key.", userName);
						break;
					}
					remainingMethods.Remove(MethodPublicKey);
					// On partial success the method is used up and a success-flagged failure lists
					// the result's further methods. The exchange continues.
					if (keyResult.ymzgw)
					{
						session.ggitb(LogLevel.Debug, "Partially authenticated '{0}'.", userName);
						session.gjuqk(new rliod(true, keyResult.sijar));
						return true;
					}
					authenticatedUser = keyResult.sevdo;
					session.gjuqk(new xpaqf());
					return false;
				}
				case MethodPassword:
				{
					string password = request.ukkxh;
					// If a new password is supplied, it must first be changed through the
					// provider, and then the new one is verified. A refused change counts as a
					// failed attempt.
					if (request.aekiz != null)
					{
						string newPassword = request.aekiz;
						if (!authentication.xpcnr(password, newPassword))
						{
							break;
						}
						session.ggitb(LogLevel.Debug, "Password changed for '{0}'.", userName);
						password = newPassword;
					}
					jhoxj passwordResult = authentication.bpcvz(password);
					if (passwordResult == null)
					{
						session.ggitb(LogLevel.Debug, "Invalid password for '{0}'.", userName);
						break;
					}
					remainingMethods.Remove(MethodPassword);
					if (passwordResult.ymzgw)
					{
						session.ggitb(LogLevel.Debug, "Partially authenticated '{0}'.", userName);
						session.gjuqk(new rliod(true, passwordResult.sijar));
						return true;
					}
					authenticatedUser = passwordResult.sevdo;
					session.gjuqk(new xpaqf());
					return false;
				}
				case MethodNone:
					// "none" succeeds only if the provider returns a user for it. Otherwise a
					// failure is sent without spending an attempt.
					authenticatedUser = authentication.mwytf();
					if (authenticatedUser != null)
					{
						session.gjuqk(new xpaqf());
						return false;
					}
					SendFailure();
					return true;
				default:
					SendFailure();
					return true;
				}
			}
			RegisterFailedAttempt();
			return true;
		}

		private void SendFailure()
		{
			session.gjuqk(new rliod(false, remainingMethods.ToArray()));
		}

		private void RegisterFailedAttempt()
		{
			// Once the count reaches zero the connection is ended with an exception instead of
			// another failure reply.
			attemptsLeft = attemptsLeft - 1;
			if (attemptsLeft <= 0)
			{
				throw new iowsr(true, true, egtpw.phhtf, "Too many authentication attempts.");
			}
			SendFailure();
		}

		private bool ProcessInfoResponse(wcesk response)
		{
			// A rejected answer spends an attempt. An accepted answer with no result yet starts
			// another prompt round.
			if (!promptHandler.gxxuh(response.nmdth))
			{
				session.ggitb(LogLevel.Debug, "Response from '{0}' not accepted.", userName);
				RegisterFailedAttempt();
				return true;
			}
			jhoxj result = promptHandler.vviwz();
			if (result == null)
			{
				SendInfoRequest();
				return true;
			}
			remainingMethods.Remove(MethodKeyboardInteractive);
			if (result.ymzgw)
			{
				session.ggitb(LogLevel.Debug, "Partially authenticated '{0}'.", userName);
				session.gjuqk(new rliod(true, result.sijar));
				return true;
			}
			authenticatedUser = result.sevdo;
			session.gjuqk(new xpaqf());
			return false;
		}

		private void SendInfoRequest()
		{
			// Asks the prompt handler for the next questions and sends them to the client.
			promptHandler.aaall(out var name, out var instruction, out var prompts, out var echo);
			session.gjuqk(new xgjiz(name, instruction, prompts, echo));
		}
	}
}
