/*
 * Holds a pair of access token handles for impersonation, one for file access and one for the
 * process. Dispose swaps each field to null atomically, so a repeated or concurrent Dispose finds
 * nulls and releases nothing twice. Empty is a shared instance whose handles are both null.
 */
using System;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Users
{
	public class ImpersonationTokens : IDisposable
	{
		private SafeAccessTokenHandle _fileAccessImpersonationToken;
		private SafeAccessTokenHandle _processImpersonationToken;

		private ImpersonationTokens()
		{
		}

		public ImpersonationTokens(SafeAccessTokenHandle fileAccessImpersonationToken, SafeAccessTokenHandle processImpersonationToken)
		{
			_fileAccessImpersonationToken = fileAccessImpersonationToken;
			_processImpersonationToken = processImpersonationToken;
		}

		public SafeAccessTokenHandle FileAccessImpersonationToken => _fileAccessImpersonationToken;

		public SafeAccessTokenHandle ProcessImpersonationToken => _processImpersonationToken;

		public void Dispose()
		{
			var fileAccessToken = Interlocked.Exchange(ref _fileAccessImpersonationToken, null);
			var processToken = Interlocked.Exchange(ref _processImpersonationToken, null);

			fileAccessToken?.Dispose();

			// The same handle may be passed in for both roles, and this check keeps it from being
			// disposed a second time.
			if (processToken != fileAccessToken)
				processToken?.Dispose();
		}

		public static readonly ImpersonationTokens Empty = new ImpersonationTokens();
	}
}
