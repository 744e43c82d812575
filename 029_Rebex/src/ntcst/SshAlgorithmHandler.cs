/*
 * Base for handlers that negotiate SSH keys and expose the resulting shared secret and exchange
 * hash. StartAsync stores the session, both version strings and both KEXINIT payloads through
 * Initialize. ProcessReplyAsync, implemented by derived classes, reads those fields. DisposeAsync
 * runs the derived cleanup at most once, whatever the number of calls.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;

namespace ntcst
{
	/// <summary>
	/// Defines the base class for various SSH algorithm handler implementations.
	/// </summary>
	internal abstract class SshAlgorithmHandler : IAsyncDisposable
	{
		protected xiwye session;
		protected byte[] clientVersion;
		protected byte[] serverVersion;
		protected byte[] clientKexInit;
		protected byte[] serverKexInit;
	
		private int _disposed;
		private const int _disposed_false = 0;
		private const int _disposed_true = 1;
	
		public abstract byte[] SharedSecret { get; }
		public abstract byte[] ExchangeHash { get; }

		public abstract Task<bool> ProcessReplyAsync(ajuko kind, nbuvr packet);

		public virtual Task StartAsync(xiwye session, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit)
		{
			Initialize(session, clientVersion, serverVersion, clientKexInit, serverKexInit);
			return lsvcx.ocbhu;
		}

		/// <summary>
		/// Derived overrides of StartAsync call this themselves, and it must run before
		/// ProcessReplyAsync reads these fields.
		/// </summary>
		protected void Initialize(xiwye session, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit)
		{
			this.session = session;
			this.clientVersion = clientVersion;
			this.serverVersion = serverVersion;
			this.clientKexInit = clientKexInit;
			this.serverKexInit = serverKexInit;
		}

		public async ValueTask DisposeAsync()
		{
			// Only the first call raises the counter to 1 and runs cleanup. Later or concurrent
			// calls see 2, 3 and so on and return without doing anything.
			if(Interlocked.Increment(ref _disposed) == _disposed_true)
			{
				await DisposeAsyncCore().ConfigureAwait(false);
				GC.SuppressFinalize(this);
			}
		}
	
		protected virtual ValueTask DisposeAsyncCore() { return lsvcx.dxpjj; }
	
		/// <summary>
		/// The Conditional attribute removes calls to this check outside DEBUG builds, so release
		/// builds never throw here.
		/// </summary>
		[Conditional("DEBUG")]
		protected void CheckDisposed() { if(Volatile.Read(ref _disposed) >= _disposed_true) throw new ObjectDisposedException("Negotiation"); }
	}
}
