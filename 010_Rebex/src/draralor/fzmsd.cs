namespace draralor {
	using System.IO;
	using Rebex.IO.FileSystem;
	/// <summary>
	/// Wraps <see cref="mjaeq"/> in a <c>System.IO.FileInfo</c>-like interface.
	/// </summary>
	internal sealed class fzmsd: fcmmy {
		internal fzmsd(xnque file): base(file) {}
		/// <summary>
		/// Initializes a new instance of the fzmsd class for the specified file path.
		/// </summary>
		/// <param name="path">The fully qualified name of the new file, or the relative file name. Do not end the path name with a backslash (\).</param>
		public fzmsd(string path): base(path) { }

		/// <summary>
		/// A new directory object is built on every read from the parent path, so callers do not
		/// share one instance.
		/// </summary>
		public sluqq DirectoryInfo { get { return new sluqq(DirectoryName); } }
		/// <summary>
		/// Gets a string representing the directory's full path. 
		/// </summary>
		public string DirectoryName { get { return ilbqn.mcnph.xicbo; } }
		/// <summary>
		/// Gets or sets a value that determines if the current file is read only. 
		/// </summary>
		public bool IsReadOnly {
			get {
				// oukdl runs before each read of hmzak so the read-only flag comes from the node
				// state it prepares rather than from whatever hmzak held before.
				oukdl();
				return hmzak.jjawc.IsReadOnly;
			}
			set {
				oukdl();
				// Setting the flag rebuilds the attributes from the current ones and swaps in the
				// node that ejrry returns, so only the ReadOnly bit changes and every other
				// attribute bit is kept.
				if (value)
					hmzak = hmzak.ejrry(new NodeAttributes(hmzak.jjawc.FileAttributes | FileAttributes.ReadOnly));
				else
					hmzak = hmzak.ejrry(new NodeAttributes(hmzak.jjawc.FileAttributes & ~FileAttributes.ReadOnly));
			}
		}
		/// <summary>
		/// Gets the size, in bytes, of the current file. 
		/// </summary>
		public long Length {
			get {
				// The size is read only after oukdl has run, the same as IsReadOnly, so both
				// report the node in the same state.
				oukdl();
				return hmzak.jpodp;
			}
		}

		/// <summary>
		/// Creates a writer that appends text to the file.
		/// </summary>
		public StreamWriter AppendText() {
			return xbsgx.waabz(ilbqn.xicbo);
		}

		/// <summary>
		/// Copies the file to a new file.
		/// </summary>
		public fzmsd CopyTo(string destFileName, bool overwrite) {
			xbsgx.ebhqx(ilbqn.xicbo, destFileName, overwrite);
			// The returned object is built from the destination path alone and is a new wrapper;
			// this instance still refers to the source file.
			return new fzmsd(destFileName);
		}

		/// <summary>
		/// Copies the file to a new file without overwriting.
		/// </summary>
		public fzmsd CopyTo(string destFileName) {
			return CopyTo(destFileName, false);
		}

		/// <summary>
		/// Creates the file.
		/// </summary>
		public System.IO.Stream Create() {
			return xbsgx.iovdg(ilbqn.xicbo);
		}

		/// <summary>
		/// Creates a writer that writes new text to the file.
		/// </summary>
		public StreamWriter CreateText() {
			return xbsgx.kzkzf(ilbqn.xicbo);
		}

		/// <summary>
		/// Decrypts the file.
		/// </summary>
		public void Decrypt() {
			xbsgx.pczls(ilbqn.xicbo);
		}

		/// <summary>
		/// Deletes the file.
		/// </summary>
		public void Delete() {
			xbsgx.kssox(ilbqn.xicbo);
		}

		/// <summary>
		/// Encrypts the file.
		/// </summary>
		public void Encrypt() {
			xbsgx.yrtnf(ilbqn.xicbo);
		}

		/// <summary>
		/// Moves the file to a new location.
		/// </summary>
		public void MoveTo(string destFileName) {
			// The move goes through xbsgx with the current full path, but nothing here repoints
			// this instance at destFileName afterwards.
			xbsgx.cocux(ilbqn.xicbo, destFileName);
		}

		/// <summary>
		/// Opens the file in the specified mode.
		/// </summary>
		public System.IO.Stream Open(FileMode mode) {
			return xbsgx.hhegr(ilbqn.xicbo, mode);
		}

		/// <summary>
		/// Opens the file in the specified mode and access.
		/// </summary>
		public System.IO.Stream Open(FileMode mode, FileAccess access) {
			return xbsgx.twguc(ilbqn.xicbo, mode, access);
		}

		/// <summary>
		/// Opens the file in the specified mode, access and sharing.
		/// </summary>
		public System.IO.Stream Open(FileMode mode, FileAccess access, FileShare share) {
			return xbsgx.tgwut(ilbqn.xicbo, mode, access, share);
		}

		/// <summary>
		/// Opens the file for reading.
		/// </summary>
		public System.IO.Stream OpenRead() {
			return xbsgx.mkphh(ilbqn.xicbo);
		}

		/// <summary>
		/// Opens the file for reading text.
		/// </summary>
		public StreamReader OpenText() {
			return xbsgx.sbywq(ilbqn.xicbo);
		}

		/// <summary>
		/// Opens the file for writing.
		/// </summary>
		public System.IO.Stream OpenWrite() {
			return xbsgx.wqyrq(ilbqn.xicbo);
		}

		/// <summary>
		/// Replaces another file with this file, keeping a backup.
		/// </summary>
		public fzmsd Replace(string destinationFileName, string destinationBackupFileName) {
			xbsgx.gtaid(ilbqn.xicbo, destinationFileName, destinationBackupFileName);
			// The result wraps the destination path, which now holds this file's content; this
			// instance is not updated to point there.
			return new fzmsd(destinationFileName);
		}

		/// <summary>
		/// Replaces another file with this file, keeping a backup.
		/// </summary>
		public fzmsd Replace(string destinationFileName, string destinationBackupFileName, bool ignoreMetadataErrors) {
			xbsgx.apame(ilbqn.xicbo, destinationFileName, destinationBackupFileName, ignoreMetadataErrors);
			return new fzmsd(destinationFileName);
		}
	}
}
