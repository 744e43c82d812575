using System;

namespace Rebex.IO.Compression {

	/// <summary>
	/// Simple internal class encapsulating all the data needed to save dates/times when adding data to a <see cref="ZipArchive"/>.
	/// </summary>
	internal class ItemDateTimeInfo {
		/// <summary>
		/// The date and time the entry was last modified.
		/// </summary>
		public DateTime Modified;

		/// <summary>
		/// The date and time the entry was last accessed.
		/// </summary>
		public DateTime? Accessed;

		/// <summary>
		/// The date and time the entry was created.
		/// </summary>
		public DateTime? Created;


		public ItemDateTimeInfo() {
			this.Modified = DateTime.Now;
		}


		/// <summary>
		/// Only the modified time is set; Accessed and Created stay null.
		/// </summary>
		public ItemDateTimeInfo(DateTime modified) {
			this.Modified = modified;
		}


		/// <summary>
		/// Constructs a structure filled with times taken from a local filesystem item with a given <paramref name="path"/>.
		/// </summary>
		public ItemDateTimeInfo(string path, bool preserve) {
			// A null path yields the current time as the modified time, with no access or creation
			// time.
			if (path == null) {
				this.Modified = DateTime.Now;
				return;
			}

			Rebex.IO.LocalItem item = new Rebex.IO.LocalItem(path);

			// A missing last write time falls back to the current time; the access and creation
			// times stay nullable.
			this.Modified = item.LastWriteTime ?? DateTime.Now;
			this.Accessed = item.LastAccessTime;
			this.Created = item.CreationTime;
		}
	}
}
