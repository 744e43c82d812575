/*
 * Abstract read-only view of a file-system entry. The public time properties forward to protected
 * abstract getters, so each subclass supplies the values and may return null for any time.
 */
using System;

namespace tzguv {

	public abstract class FileSystemItem {
		public abstract long Length {get;}
		public System.Nullable<DateTime> CreationTime {
			get {
				return GetCreationTime();
			}
		}
		public System.Nullable<DateTime> LastWriteTime {
			get {
				return GetLastWriteTime();
			}
		}
		public System.Nullable<DateTime> LastAccessTime {
			get {
				return GetLastAccessTime();
			}
		}
		protected abstract System.Nullable<DateTime> GetCreationTime();
		protected abstract System.Nullable<DateTime> GetLastWriteTime() ;
		protected abstract System.Nullable<DateTime> GetLastAccessTime() ;

		public abstract bool IsDirectory {get;}
		public abstract bool IsFile {get;}
		public abstract bool IsSymlink {get;}
		public abstract string Name {get;}
		public abstract string FullPath {get;}

	}

}
