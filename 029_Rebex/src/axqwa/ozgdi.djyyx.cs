/*
 * Named-pipe transport for the agent client: fcmkg opens the pipe, ilqwi and lfpum move bytes
 * through cvgth segments, and pbdto or Dispose closes it, so calls on one instance follow that
 * order. For OpenSsh the pipe name is fixed; otherwise it is the Pageant name that the nested
 * wezdo class builds once from the current user name and a SHA-256 hash of a memory-protected
 * block, calling into three Windows DLLs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using axqwa;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace axqwa
{
	internal struct pzoit : dyvpr, IDisposable
	{
		private const string UserNameExFailedMessage = "Cannot connect to Pageant pipe. Method GetUserNameExW failed with error: '{0:x8}'.";
		private const string UserNameFailedMessage = "Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.";
		public const string wqapv = "openssh-ssh-agent";

		public void fcmkg(SshAuthenticationAgentType agentType, int timeout)
		{
			// NamedPipeClientStream.Connect takes milliseconds, so the dtazn default of 200 allows
			// a 200 ms wait before a TimeoutException.
			NamedPipeClientStream namedPipeClientStream = new NamedPipeClientStream(agentType == SshAuthenticationAgentType.OpenSsh ? pzoit.wqapv : pzoit.wezdo.jkjaz.Value);
			namedPipeClientStream.Connect(timeout);
			this.pipe = namedPipeClientStream;
		}

		/// <summary>
		/// Writes the whole segment and reports its full count as written.
		/// </summary>
		public int ilqwi(cvgth<byte> buffer)
		{
			this.pipe.Write(buffer.jipoq, buffer.dtxma, buffer.auphj);
			return buffer.auphj;
		}

		public int lfpum(cvgth<byte> buffer)
		{
			// Returns what one Read delivers, which can be less than the segment; dtazn.eyltd
			// loops until its target is filled and treats 0 as end of data.
			return this.pipe.Read(buffer.jipoq, buffer.dtxma, buffer.auphj);
		}

		public void pbdto()
		{
			// The field is cleared before closing, so a second call finds null and does nothing.
			PipeStream pipeStream = this.pipe;
			this.pipe = null;
			if (pipeStream != null)
			{
				pipeStream.Close();
			}
		}

		public void Dispose()
		{
			this.pbdto();
		}

		private PipeStream pipe;

		[SuppressUnmanagedCodeSecurity]
		internal static class wezdo
		{
			[DllImport("secur32.dll", EntryPoint = "GetUserNameExW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
			public static extern byte GetUserNameExW(int nameFormat, [Out] char[] lpNameBuffer, ref uint nSize);

			[DllImport("crypt32.dll", EntryPoint = "CryptProtectMemory", ExactSpelling = true, SetLastError = true)]
			public static extern int CryptProtectMemory(System.IntPtr pDataIn, uint cbDataIn, uint dwFlags);

			[DllImport("advapi32.dll", EntryPoint = "GetUserNameW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
			public static extern int GetUserNameW([Out] char[] lpBuffer, ref uint nSize);

			private static string BuildPageantPipeName()
			{
				// When jdayv.yqiae is false no Windows call is made and the name is empty.
				if (!jdayv.yqiae)
				{
					return string.Empty;
				}

				string userName = GetCurrentUserName();
				string suffix = GetPipeNameSuffix();
				// Produces "pageant.<user>.<suffix>" from jigbl.
				return string.Format(pzoit.wezdo.jigbl, userName, suffix);
			}

			[SecuritySafeCritical]
			private static string GetPipeNameSuffix()
			{
				cvgth<byte> block = cvgth<byte>.ikpqp;
				cvgth<byte> lengthPrefix = cvgth<byte>.ikpqp;
				string result;
				try
				{
					block = wqsdb.rdbqu<byte>(fzpck<byte>.dxfwz.Rent(zrxon), 0, zrxon);
					fsdpy.kucxh<byte>(block);
					pzoit.wezdo.bwmdy.qhwgt(block);
					weosp pinned = (weosp)block;
					try
					{
						// The block is pinned only for the native call and unpinned in finally
						// even if it throws; CryptProtectMemory encrypts it in place with flag 1.
						pzoit.wezdo.CryptProtectMemory(pinned.gmqkn(), (uint)pinned.vrazc, 1U);
					}
					finally
					{
						pinned.xyrdq();
					}
					using (HashingAlgorithm hashingAlgorithm = new HashingAlgorithm(HashingAlgorithmId.SHA256))
					{
						using (IHashTransform transform = hashingAlgorithm.CreateTransform())
						{
							lengthPrefix = wqsdb.rdbqu<byte>(fzpck<byte>.dxfwz.Rent(4), 0, 4);
							// The hash input is a 4-byte length (block.auphj, 16 here) followed by
							// the protected bytes; kmhqr.zeuww turns the digest into the suffix
							// text.
							vetxa.rqwyi(lengthPrefix.jipoq, 0, block.auphj);
							transform.Process(lengthPrefix.jipoq, 0, lengthPrefix.auphj);
							transform.Process(block.jipoq, block.dtxma, block.auphj);
							result = kmhqr.zeuww(transform.GetHash());
						}
					}
				}
				finally
				{
					// A segment still empty means nothing was rented; rented arrays go back with
					// Return's second argument set to true.
					if (!block.fezlr)
					{
						fzpck<byte>.dxfwz.Return(block.jipoq, true);
					}
					if (!lengthPrefix.fezlr)
					{
						fzpck<byte>.dxfwz.Return(lengthPrefix.jipoq, true);
					}
				}
				return result;
			}

			[SecuritySafeCritical]
			private static string GetCurrentUserName()
			{
				cvgth<char> buffer = cvgth<char>.ikpqp;
				string result;
				try
				{
					uint size = 0U;
					// The first call passes no buffer to learn the required size; only error 234
					// leads to the sized second call, and any other result falls back to
					// GetLogonUserName.
					pzoit.wezdo.GetUserNameExW(8, null, ref size);
					if (Marshal.GetLastWin32Error() != 234)
					{
						result = pzoit.wezdo.GetLogonUserName();
					}
					else
					{
						buffer = wqsdb.rdbqu<char>(fzpck<char>.dxfwz.Rent((int)size), 0, (int)size);
						byte success = pzoit.wezdo.GetUserNameExW(8, buffer.jipoq, ref size);
						int lastWin32Error = Marshal.GetLastWin32Error();
						if (success == 0)
						{
							throw new SshException(kmhqr.zqksg("Cannot connect to Pageant pipe. Method GetUserNameExW failed with error: '{0:x8}'.", lastWin32Error));
						}
						// Keeps the text before the first '@', so "user@domain" yields "user";
						// without an '@' the last character of the buffer is dropped.
						int atIndex = Array.IndexOf<char>(buffer.jipoq, '@');
						cvgth<char> name = (atIndex > -1) ? buffer.limuo(0, atIndex) : buffer.limuo(0, buffer.auphj - 1);
						result = new string(name.jipoq, name.dtxma, name.auphj);
					}
				}
				finally
				{
					if (!buffer.fezlr)
					{
						fzpck<char>.dxfwz.Return(buffer.jipoq, true);
					}
				}
				return result;
			}

			[SecuritySafeCritical]
			private static string GetLogonUserName()
			{
				cvgth<char> buffer = cvgth<char>.ikpqp;
				string @string;
				try
				{
					uint size = 0U;
					// Here the size probe must fail with error 122; any other code, success
					// included, aborts with SshException showing the code in hex.
					pzoit.wezdo.GetUserNameW(null, ref size);
					int lastWin32Error = Marshal.GetLastWin32Error();
					if (lastWin32Error != rttzu)
					{
						throw new SshException(kmhqr.zqksg("Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.", lastWin32Error));
					}
					buffer = wqsdb.rdbqu<char>(fzpck<char>.dxfwz.Rent((int)size), 0, (int)size);
					if (pzoit.wezdo.GetUserNameW(buffer.jipoq, ref size) == 0)
					{
						int lastWin32Error2 = Marshal.GetLastWin32Error();
						throw new SshException(kmhqr.zqksg("Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.", lastWin32Error2));
					}
					// The final character of the sized buffer is left out of the result.
					@string = new string(buffer.jipoq, buffer.dtxma, buffer.auphj - 1);
				}
				finally
				{
					if (!buffer.fezlr)
					{
						fzpck<char>.dxfwz.Return(buffer.jipoq, true);
					}
				}
				return @string;
			}

			/// <summary>
			/// pvqdl and rttzu equal the two error codes tested above, icukb the name format 8,
			/// vktdr the 16-byte multiple and wzqba the protection flag 1.
			/// </summary>
			internal const uint pvqdl = 234U;

			public const int rttzu = 122;

			public const int icukb = 8;

			public const int vktdr = 16;

			public const int wzqba = 1;

			public const string genyv = "pageant";

			public const string jigbl = "pageant.{0}.{1}";

			[mnult]
			public static cvgth<byte> bwmdy = (cvgth<byte>)System.Text.Encoding.ASCII.GetBytes("Pageant");

			/// <summary>
			/// Text length plus one, rounded up to a multiple of 16, the block size
			/// CryptProtectMemory requires: for "Pageant" (7 bytes), 7 + 1 + 15 = 23, and 23 &amp;
			/// -16 = 16.
			/// </summary>
			public static readonly int zrxon = (int)pzoit.wezdo.bwmdy.auphj + 1 + 16 - 1 & -16;

			/// <summary>
			/// ExecutionAndPublication runs BuildPageantPipeName at most once even when threads
			/// race, and later reads reuse its result.
			/// </summary>
			public static System.Lazy<string> jkjaz = new System.Lazy<string>(new System.Func<string>(pzoit.wezdo.BuildPageantPipeName), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
		}
	}
}
