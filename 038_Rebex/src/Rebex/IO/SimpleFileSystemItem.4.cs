/*
 * Holds a file or directory entry built from a path, a name and a length; it keeps no timestamps
 * and is never a link.
 */
namespace Rebex.IO {
	using System;
	
	class SimpleFileSystemItem : Rebex.IO.FileSystemItem {
		private string path;
		private string name;
		private long length;
		/// <summary>
		/// This one flag answers both IsFile and IsDirectory, so each item is exactly one of the
		/// two.
		/// </summary>
		private bool isFile;

		private SimpleFileSystemItem(bool isFile, string path, string name, long length) {
			this.path = path;
			this.name = name;
			this.length = length;
			this.isFile = isFile;
		}

		public static SimpleFileSystemItem CreateFile(string path, string name, long length) {
			return new SimpleFileSystemItem(true, path, name, length);
		}

		public static SimpleFileSystemItem CreateDirectory(string path, string name) {
			// Directories start with a length of 0.
			return new SimpleFileSystemItem(false, path, name, 0);
		}

		/// <summary>
		/// The length is the only value that can change after creation, and nothing stops it being
		/// set on a directory.
		/// </summary>
		public void SetLength(long length) {
			this.length = length;
		}

		public override string Name {
			get {
				return this.name;
			}
		}

		public override string Path {
			get {
				return this.path;
			}
		}

		public override long Length {
			get {
				return this.length;
			}
		}

		/// <summary>
		/// None of the three time getters has a stored value, so each returns null.
		/// </summary>
		protected override System.Nullable<DateTime> GetLastWriteTime() {
			return null;
		}

		protected override System.Nullable<DateTime> GetLastAccessTime() {
			return null;
		}

		protected override System.Nullable<DateTime> GetCreationTime() {
			return null;
		}

		public override bool IsFile {
			get {
				return this.isFile;
			}
		}

		public override bool IsDirectory {
			get {
				return !this.isFile;
			}
		}

		public override bool IsLink {
			get {
				return false;
			}
		}
	}
}
