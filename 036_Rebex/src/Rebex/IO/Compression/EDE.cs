namespace Rebex.IO.Compression {
	using System;

	/// <summary>
	/// [Internal] Stores some dates of a file.
	/// </summary>
	internal class EDE {
		/// <summary>
		/// Last write time.
		/// </summary>
		public DateTime LastWriteTime;

		/// <summary>
		/// Last access time.
		/// </summary>
		public DateTime? LastAccessTime;

		/// <summary>
		/// Creation time.
		/// </summary>
		public DateTime? CreationTime;

		/// <summary>
		/// Creates a default instance. Sets all fields but <see cref="LastWriteTime"/> to <value>null</value>. <see cref="LastWriteTime"/> is now.
		/// </summary>
		public EDE() {
			// This is local time, not UTC.
			LastWriteTime = DateTime.Now;
		}

		/// <summary>
		/// Creates an instance with the given last write time.
		/// </summary>
		public EDE(DateTime lastWriteTime) {
			LastWriteTime = lastWriteTime;
		}

		/// <summary>
		/// Reads dates from a file.
		/// </summary>
		/// <param name="path">Null to set all fields to their default values (as <see cref="EDE()"/>), otherwise read from that file.</param>
		public EDE(string path, bool dummy) {
			// A null path leaves LastAccessTime and CreationTime null and uses the current local
			// time for LastWriteTime.
			if (path == null) {
				LastWriteTime = DateTime.Now;
			}
			else {
				LocalItem fake = new LocalItem(path);
				// Falls back to the current local time when no last write time is available.
				LastWriteTime = fake.LastWriteTime ?? DateTime.Now;
				LastAccessTime = fake.LastAccessTime;
				CreationTime = fake.CreationTime;
			}
		}
	}
}
