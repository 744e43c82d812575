/*
 * Talks to a local SSH authentication agent over a Windows named pipe. OpenConnection picks either
 * a fixed pipe name or a per-user Pageant name, Read and Write pass bytes straight to the pipe,
 * and CloseConnection or Dispose releases it. The Pageant name is built once, lazily, from the
 * user name and a lowercase SHA-256 hex digest of CryptProtectMemory output. Read and Write assume
 * OpenConnection has already run.
 */
#region Using directives

using System;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Utils;
using Rebex.Security.Cryptography;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// As a struct, each copy holds its own pipe reference, so closing through one copy does not
	/// clear another copy's field.
	/// </summary>
	internal struct SshAuthAgentNamedPipeDraterior : ISshAgentDraterior, IDisposable
	{
		#region Fields

		/// <summary>
		/// Pipe to communicate with SSH agent
		/// </summary>
		private NamedPipeClientStream _namedPipe;

		/// <summary>
		/// Name of the named pipe to communicate with SSH agent 
		/// </summary>
		public const string SSH_AGENT_PIPE_NAME = @"openssh-ssh-agent";
		
		private const string PAGEANT_GETUSERNAMEEX_FAILED_ERROR = "Cannot connect to Pageant pipe. Method GetUserNameExW failed with error: '{0:x8}'.";
		private const string PAGEANT_GETUSERNAME_FAILED_ERROR = "Cannot connect to Pageant pipe. Method GetUserName failed with error: '{0:x8}'.";

		#endregion

		#region Methods
		/// <summary>
		/// Opens client's connection to a remote SSH authentication agent
		/// </summary>
		public void OpenConnection(SshAuthenticationAgentType agentType, int timeoutInMs)
		{
			// Any agent type other than OpenSsh uses the Pageant name, which is computed on first
			// use and is empty off Windows.
			var pipeName = agentType == SshAuthenticationAgentType.OpenSsh? SSH_AGENT_PIPE_NAME : NativeMethods.PageantPipeName.Value;
			_namedPipe = new NamedPipeClientStream(pipeName);
			// Connect blocks for up to timeoutInMs and throws a TimeoutException if the agent does
			// not answer in time.
			_namedPipe.Connect(timeoutInMs);
		}

		/// <summary>
		/// Terminates the connection to SSH agent.
		/// Closes the pipe.
		/// </summary>
		public void CloseConnection()
		{
			var pipe = _namedPipe;
			// The field is cleared before closing, so a second call or a later Dispose finds null
			// and does nothing.
			_namedPipe = null;
			pipe?.Close();
		}

		/// <summary>
		/// Writes the data to the pipe
		/// </summary>
		/// <param name="buffer"><see cref="ArrayView{T}"/> of bytes to write at the end of the data stream</param>
		/// <returns>Number of bytes written</returns>
		public int Write(ArrayView<byte> buffer)
		{
			_namedPipe.Write(buffer.Array, buffer.Offset, buffer.Length);
			// Reports the full view length, because Stream.Write either writes everything or
			// throws.
			return buffer.Length;
		}

		/// <summary>
		/// Reads data from a stream until the end is reached. 
		/// The data is returned as an <see cref="ArrayView{T}"/> of bytes.
		/// </summary>
		/// <param name="buffer">An <see cref="ArrayView{T}"/> of bytes to read the data to</param>
		/// <returns>Number of read bytes</returns>
		public int Read(ArrayView<byte> buffer)
		{
			// May return fewer bytes than requested, and returns 0 once the agent has closed its
			// end.
			return _namedPipe.Read(buffer.Array, buffer.Offset, buffer.Length);
		}

		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Disposes object.
		/// </summary>
		public void Dispose()
		{
			CloseConnection();
		}
		#endregion

		#region Nested Types
		/// <summary>
		/// Provides P/Invoke signatures for the extern methods, constants, and structures used in this service.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal static class NativeMethods
		{
			internal const UInt32 ERROR_MORE_DATA = 234;
			private const int ERROR_INSUFFICIENT_BUFFER = 122;
			public const int EXTENDED_NAME_FORMAT_NAME_USER_PRINCIPAL = 8;
			public const int CRYPTPROTECTMEMORY_BLOCK_SIZE = 16;
			public const int CRYPTPROTECTMEMORY_CROSS_PROCESS = 0x01;

			public const string PAGEANT_PIPE_NAME_PREFIX = @"pageant";
			public const string PAGEANT_PIPE_NAME_TEMPLATE = @"pageant.{0}.{1}";
			[ReadOnlyField] public static ArrayView<byte> PAGEANT_TO_OBFUSCATE_NAME = Encoding.ASCII.GetBytes("Pageant");
			/// <summary>
			/// The length of the name bytes plus one zero byte is rounded up to a multiple of 16,
			/// as CryptProtectMemory requires: (7 + 1 + 15) &amp; ~15 = 16.
			/// </summary>
			public static readonly int PIPE_NAME_CRYPT_DATA_LENGTH = PAGEANT_TO_OBFUSCATE_NAME.Length + 1 + CRYPTPROTECTMEMORY_BLOCK_SIZE - 1 & ~(CRYPTPROTECTMEMORY_BLOCK_SIZE - 1);

			[DllImport("secur32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
			public static extern byte GetUserNameExW([In] int nameFormat, [Out] char[] lpNameBuffer, [In, Out] ref uint nSize);

			[DllImport("crypt32.dll", SetLastError = true)]
			public static extern int CryptProtectMemory([In, Out] IntPtr pDataIn, [In] uint cbDataIn, [In] uint dwFlags);

			[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
			public static extern int GetUserNameW([Out] char[] lpBuffer, [In, Out] ref uint nSize);

			/// <summary>
			/// ExecutionAndPublication runs GetPageantPipeName only once even under concurrent
			/// first access, and every caller then shares the result.
			/// </summary>
			public static Lazy<string> PageantPipeName = new Lazy<string>(GetPageantPipeName, LazyThreadSafetyMode.ExecutionAndPublication);

			private static string GetPageantPipeName()
			{
				if(!Common.IsWindows) {
					return string.Empty;
				}

				string userName = getUserName();
				string pipeNameSuffix = getPipeNameSuffix();

				// Produces "pageant.<user>.<64 hex chars>", because a SHA-256 digest is 32 bytes.
				return string.Format(PAGEANT_PIPE_NAME_TEMPLATE, userName, pipeNameSuffix);
			}

			[SecuritySafeCritical]
			private static string getPipeNameSuffix()
			{
				ArrayView<byte> bytesToObfuscate = ArrayView<byte>.Empty;
				ArrayView<byte> hashSizeBytes = ArrayView<byte>.Empty;
				try {
					// The pool may hand out a larger array, so the view is cut to the exact length
					// and zeroed, making the bytes after the name zero padding.
					bytesToObfuscate = ArrayPool<byte>.Shared.Rent(PIPE_NAME_CRYPT_DATA_LENGTH).Slice(0, PIPE_NAME_CRYPT_DATA_LENGTH);
					bytesToObfuscate.Clear();
					PAGEANT_TO_OBFUSCATE_NAME.CopyTo(bytesToObfuscate);

					var pinnedBytesToObfuscate = (Interop.PinnedByteArraySpan)bytesToObfuscate;
					try {
						// The cross-process flag lets any process of the same logon encrypt to the
						// same bytes, so the suffix agrees with the agent's.
						CryptProtectMemory(pinnedBytesToObfuscate.ToPtr(), (uint)pinnedBytesToObfuscate.Length, CRYPTPROTECTMEMORY_CROSS_PROCESS);
					}
					finally {
						pinnedBytesToObfuscate.Free();
					}

					using(var hashingAlgorithm = new HashingAlgorithm(HashingAlgorithmId.SHA256))
					using(var hashTransform = hashingAlgorithm.CreateTransform()) {
						hashSizeBytes = ArrayPool<byte>.Shared.Rent(sizeof(int)).Slice(0, sizeof(int));
						ByteArrayHelper.WriteInt32(hashSizeBytes.Array, 0, bytesToObfuscate.Length);
						// The hash covers a 4-byte length prefix followed by the encrypted block.
						hashTransform.Process(hashSizeBytes.Array, 0, hashSizeBytes.Length);
						hashTransform.Process(bytesToObfuscate.Array, bytesToObfuscate.Offset, bytesToObfuscate.Length);
						return StringUtil.ToHexStringLower(hashTransform.GetHash());
					}
				}
				finally {
					if(!bytesToObfuscate.IsEmpty) {
						// Rented arrays are returned with clearing, so user-derived bytes do not
						// stay in the shared pool.
						ArrayPool<byte>.Shared.Return(bytesToObfuscate.Array, true);
					}

					if(!hashSizeBytes.IsEmpty) {
						ArrayPool<byte>.Shared.Return(hashSizeBytes.Array, true);
					}
				}
			}

			[SecuritySafeCritical]
			private static string getUserName()
			{
				ArrayView<char> userNameBuffer = ArrayView<char>.Empty;
				try {
					uint userNameSize = 0;
					// This first call has no buffer; it only reports the needed size, including
					// the terminator, through userNameSize.
					GetUserNameExW(EXTENDED_NAME_FORMAT_NAME_USER_PRINCIPAL, null, ref userNameSize);
					// Any error other than "more data" means the principal-name form is
					// unavailable, so the plain logon name from GetUserNameW is used instead.
					if(Marshal.GetLastWin32Error() != ERROR_MORE_DATA) {
						return getUserNameFallback();
					}

					userNameBuffer = ArrayPool<char>.Shared.Rent((int)userNameSize).Slice(0, (int)userNameSize);
					var result = GetUserNameExW(EXTENDED_NAME_FORMAT_NAME_USER_PRINCIPAL, userNameBuffer.Array, ref userNameSize);
					var errorCode = Marshal.GetLastWin32Error();
					if(result == 0) {
						throw new SshException(StringUtil.Format(PAGEANT_GETUSERNAMEEX_FAILED_ERROR, errorCode));
					}

					int atIndex = Array.IndexOf(userNameBuffer.Array, '@');
					// For a principal like "user@domain" only "user" is kept; without '@', the
					// trailing terminator is dropped instead.
					var adjustedBuffer = atIndex > -1 ? userNameBuffer.Slice(0, atIndex) : userNameBuffer.Slice(0, userNameBuffer.Length - 1);
					return new string(adjustedBuffer.Array, adjustedBuffer.Offset, adjustedBuffer.Length);
				}
				finally {
					if(!userNameBuffer.IsEmpty) {
						ArrayPool<char>.Shared.Return(userNameBuffer.Array, true);
					}
				}
			}
			[SecuritySafeCritical]
			private static string getUserNameFallback()
			{
				ArrayView<char> userNameBuffer = ArrayView<char>.Empty;
				try {
					uint userNameSize = 0;
					GetUserNameW(null, ref userNameSize);
					var errorCode = Marshal.GetLastWin32Error();
					// A size-only call is expected to fail with insufficient buffer; any other
					// code is raised as an SshException.
					if(errorCode != ERROR_INSUFFICIENT_BUFFER) {
						throw new SshException(StringUtil.Format(PAGEANT_GETUSERNAME_FAILED_ERROR, errorCode));
					}

					userNameBuffer = ArrayPool<char>.Shared.Rent((int)userNameSize).Slice(0, (int)userNameSize);
					if(GetUserNameW(userNameBuffer.Array, ref userNameSize) == 0) {
						errorCode = Marshal.GetLastWin32Error();
						throw new SshException(StringUtil.Format(PAGEANT_GETUSERNAME_FAILED_ERROR, errorCode));
					}

					// The reported size counts the terminating null, which is left out of the
					// string.
					return new string(userNameBuffer.Array, userNameBuffer.Offset, userNameBuffer.Length - 1);
				}
				finally {
					if(!userNameBuffer.IsEmpty) {
						ArrayPool<char>.Shared.Return(userNameBuffer.Array, true);
					}
				}
			}
		}
		#endregion
	}
}
