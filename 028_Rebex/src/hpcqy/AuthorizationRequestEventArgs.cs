namespace hpcqy {
	using System;
	using Rebex.Net;
	using Rebex.Net.Servers;

	/// <summary>
	/// Provides data for the file system authorization request.
	/// </summary>
	public class AuthorizationRequestEventArgs : EventArgs {
		private readonly hknlu session;
		private readonly zgwij path;
		private readonly FileSystemOperation operations;
		private readonly yjqan user;
		private bool isAllowed;
		private readonly FileServerAction action;
		/// <summary>
		/// Gets the SSH session.
		/// </summary>
		/// <value>The session.</value>
		public hknlu Session {
			get { return session; }
		}
		public string Path {
			get { return path.zgmff; }
		}
		public string FullPath {
			get { return path.conok; }
		}
		/// <summary>
		/// Gets the user to whom this request applies.
		/// </summary>
		/// <value>The user.</value>
		public yjqan User {
			get { return user; }
		}
		/// <summary>
		/// Gets a value of the authorization flag.
		/// </summary>
		/// <value></value>
		internal bool IsAllowed {
			get {
		return isAllowed;
		}
		}

		/// <summary>
		/// Gets the action for the path this request applies to.
		/// </summary>
		public FileServerAction Action {
			get { return action; }
		}
		/// <summary>
		/// Gets file system operations that have triggered this event.
		/// </summary>
		/// <value>The operations.</value>
		public FileSystemOperation Operations {
			get { return operations; }
		}
		internal AuthorizationRequestEventArgs(hknlu session, yjqan user, zgwij path, FileSystemOperation operations, FileServerAction action) {
			this.session = session;
			this.user = user;
			this.path = path;
			// Requests start allowed; the last Allow or Deny call decides the outcome.
			this.isAllowed = true;
			this.operations = operations;
			this.action = action;
		}
		/// <summary>
		/// Allows the request.
		/// </summary>
		public void Allow() {
			this.isAllowed = true;
		}
		/// <summary>
		/// Allows the request if all of its <see cref="Operations" /> are among the specified <paramref name="operations" />.
		/// </summary>
		/// <param name="operations">The operations.</param>
		public void Allow(FileSystemOperation operations) {
			// Allowed only when every requested operation is within the given mask; for example
			// requested Read|Write against mask Read leaves the Write bit, so it is denied.
			this.isAllowed = ((long)~operations & (long)this.operations) == 0L;
		}
		/// <summary>
		/// Denies the request.
		/// </summary>
		public void Deny() {
			this.isAllowed = false;
		}
		/// <summary>
		/// Denies the request if any of the specified <paramref name="operations" /> is present in <see cref="Operations" />.
		/// </summary>
		/// <param name="operations">The operations.</param>
		public void Deny(FileSystemOperation operations) {
			// Overwrites the flag rather than combining with earlier calls: denies if any
			// requested operation is in the mask, otherwise sets it back to allowed.
			this.isAllowed = (operations & this.operations) == 0L;
		}
	}
}
