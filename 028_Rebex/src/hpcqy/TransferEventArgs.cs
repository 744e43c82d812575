/*
 * Immutable event data for a finished or started transfer: the session, user, path, byte count and
 * failure flag are fixed by the internal constructor.
 */
namespace hpcqy {
	using Rebex.Net;
	using Rebex.Net.Servers;
	using System;

	/// <summary>
	/// Provides data for the upload and download started and completed events.
	/// </summary>
	public class TransferEventArgs : EventArgs {
		private readonly hknlu session;
		private readonly yjqan user;
		private readonly zgwij path;
		private readonly long bytesTransferred;
		private readonly bool hasFailed;
		public hknlu Session {
			get { return session; }
		}
		/// <summary>
		/// Path and FullPath both read from the same zgwij object passed to the constructor.
		/// </summary>
		public string Path {
			get { return path.zgmff; }
		}
		public string FullPath {
			get { return path.conok; }
		}
		public yjqan User {
			get { return user; }
		}
		public long BytesTransferred {
			get { return bytesTransferred; }
		}
		public bool HasFailed {
			get { return hasFailed; }
		}
		/// <summary>
		/// bytesTransferred and hasFailed are stored exactly as given, without range checks.
		/// </summary>
		internal TransferEventArgs(hknlu session, yjqan user, zgwij path, long bytesTransferred, bool hasFailed) {
			this.session = session;
			this.user = user;
			this.path = path;
			this.bytesTransferred = bytesTransferred;
			this.hasFailed = hasFailed;
		}
	}
}
