namespace Rebex.IO.Compression
{
	/// <summary>
	/// Represents the whole <see cref="ZipArchive"/>.
	/// </summary>
	internal class YMB
	{
		/// <summary>
		/// Represents the <see cref="ZipArchive"/> instance for which this <see cref="YMB"/> holds the data.
		/// </summary>
		public readonly ZipArchive A;

		/// <summary>
		/// Represents the file stream of the <see cref="ZipArchive"/>.
		/// </summary>
		public  BNB B;

		/// <summary>
		/// Represents a list of the items in the <see cref="ZipArchive"/>.
		/// </summary>
		public  KNB C;

		/// <summary>
		/// Represents whether the changes were commited.
		/// </summary>
		private  WMB state;

		/// <summary>
		/// Initializes a new instance of the <see cref="YMB"/> class.
		/// </summary>
		/// <param name="archive">An instance of <see cref="ZipArchive"/> which this instance belongs to.</param>
		/// <param name="isNew">a value indicating whether the archive to be created is new (<b>true</b>) or contains existing files (<b>false</b>).</param>
		public YMB (ZipArchive archive, bool isNew)
		{
			this.A = archive;
			C = new KNB(this);
			this.B = new BNB(this, isNew);
			// Data found before the central directory or after the end record makes the archive
			// flag an adjustment.
			if (this.B.AB) {
				this.A.BC();
			}
			if (!isNew) {
				int itemCount = 0;
				// The central directory is assumed to run from its start position up to PB, where
				// the Zip64 structures or the end record begin.
				long centralDirectoryEnd = this.B.PB;
				long position = E.Seek(this.B.OB, System.IO.SeekOrigin.Begin);
				// Each central header takes at least 46 bytes; reading stops at the directory end
				// or at the first missing central header signature.
				while (E.Position + 46 <= this.B.PB &&
				       E.EB() == 0x02014b50u)
				{
					// load data into <see cref="KNB"/>
					ZipItem item = C.Z(new ONB(this, centralDirectoryEnd));
					itemCount++;
				}
				// check number of items
				if (itemCount != this.B.HB) {
					throw new ZipException(global::A.IOB.B(20901), new ZipException(global::A.IOB.B(23381), ArchiveProblemType.CorruptedArchive));
				}
			}
			// A writable existing archive whose central directory, or first entry, does not start
			// at offset 0 may carry a prefix; the start is then checked for a local header.
			if (!this.A.IsReadOnly && !isNew) {
				if (this.B.HB == 0) {
					// empty
					if (this.B.OB != 0) {
						CheckArchiveStart();
					}
				} else if (C[0].AC != 0) {
					CheckArchiveStart();
				}
			}
			// sort items stored in the root directory collection
			C.W();
		}

		/// <summary>
		/// an instance of the archives stream.
		/// </summary>
		public XLB E 
		{
			get { return this.A.WB; }
		}

		public  WMB H {
			get { return state; }
		}

		/// <summary>
		/// checks the beginning of the sfx part for the magic number indicating the header (will be invalid after post-sfx commiting).        
		/// </summary>
		private  void CheckArchiveStart ()
		{
			// An empty stream has no header to check.
			if (E.Length == 0) {
				return;
			}
			long position = E.Seek(0, System.IO.SeekOrigin.Begin);
			// If the stream does not start with a local file header signature, the archive is
			// flagged for adjustment.
			if (0x04034b50 != (int) E.EB()) {
				this.A.BC();
			}
		}

		/// <summary>
		/// Adds a <see cref="ONB"/>.
		/// </summary>
		/// <param name="path">The friendly path of the item as it is stored in the central directory.</param>
		/// <param name="versionAndAttributes">The value of the system version and attributes (a <see cref="NLB"/> instance).</param>
		/// <returns>The referenced <see cref="ONB"/>.</returns>
		public ONB J (string path, NLB versionAndAttributes)
		{
			return ONB.YD(this, path, versionAndAttributes);
		}

		public  ZipItem L (string path, NLB versionAndAttributes, XMB update)
		{
			ONB entry = ONB.AE(this, path, versionAndAttributes);
			ZipItem item = this.C.Z(entry);
			this.C.OB(update);
			return item;
		}

		public ONB M (string path, WNB source, NLB versionAndAttributes, CompressionMethod method, LNB settings, NNB version, System.IO.FileAttributes attributes)
		{
			// The pending state is committed first, so the new entry is added on top of a
			// consistent archive.
			if (this.A.DC) {
				U(ArchiveOperation.Add, XMB.A);
			}
			return ONB.BE(this, path, source, method, versionAndAttributes, settings, version, attributes);
		}

		public  void N (ONB entry, XMB update)
		{
			entry.JC.HF();
			entry.JC.GE();
			ZipItem item = C.Z(entry);
			C.OB(update);
		}

		/// <summary>
		/// Deletes an item from the archive.
		/// </summary>
		/// <param name="entry">The item which will be deleted.</param>
		/// <param name="update">The way the item collection is updated afterwards.</param>
		public  void O (ONB entry, XMB update)
		{
			#region Exceptions
			// An entry that is already in the middle of deletion cannot be deleted again.
			if (entry.GD) {
				throw new ZipException(global::A.IOB.B(22587), ArchiveProblemType.InternalError);
			}
			if (entry.JD == ArchiveItemType.Directory) {
				// A directory that still holds children cannot be deleted.
				if (((UNB.TNB)entry.AB).I > 0) {
					throw new ZipException(string.Format(ZipArchive.EC, global::A.IOB.B(22688), entry.TD), ArchiveProblemType.CannotDeleteNotEmptyDirectory, entry.TD, null);
				}
			}
			#endregion
			// An entry that is already deleted needs no further work.
			if (entry.DD) {
				return;
			}
			UNB.TNB parent = entry.AB.H;
			// If the collection reports a change, the state is marked so that the next commit
			// rewrites the archive.
			if (C.FB(entry)) {
				state = WMB.C;
			}
			// Once its last child has gone, a non-root parent is resolved so that it stays in the
			// archive as an explicit directory.
			if (parent.I == 0) {
				if (!parent.E.IsRootDirectory) {
					if (!parent.E.FC.CD) {
						parent.E.FC.CE();
					}
				}
			}
			C.OB(update);
		}

		/// <summary>
		/// Renames a <see cref="ZipItem"/> and all the sub-items of the specified item.
		/// </summary>
		/// <param name="item">The item which will be renamed.</param>
		/// <param name="newPath">The new name of the item.</param>
		/// <exception cref="ZipException">The given item has been deleted.</exception>
		/// <exception cref="ZipException">The given item is the root directory.</exception>
		/// <exception cref="ZipException">The item cannot be renamed because it collides with an item in the collection.</exception>
		/// <exception cref="System.IO.PathTooLongException">The new path of the item or of one of its sub-items is too long.</exception>
		public  void Q (ZipItem item, string newPath)
		{
			#region Exceptions
			// description validity
			if (item.IsDeleted) {
				throw new ZipException(global::A.IOB.B(22751), ArchiveProblemType.InternalError);
			}
			if (item.IsRootDirectory) {
				throw new ZipException(global::A.IOB.B(22883), ArchiveProblemType.InternalError);
			}
			// already present
			if (C.HB(newPath) != null) {
				// is not the same item
				if (C.HB(newPath) != item) {
					throw new ZipException(global::A.IOB.B(23017), ArchiveProblemType.FileExists);
				}
			}
			#endregion
			// The lengths of all new paths, including the descendants' paths, are checked before
			// anything is renamed, so an overlong path leaves the tree unchanged.
			CheckPathLength(item.FC, item.FC.SD, newPath);
			ONB entry = item.FC;
			UNB.TNB parent = entry.AB.H;
			// The entry is taken out of the collection while its path changes and put back
			// afterwards, so lookups by the new path find it.
			C.IB(entry);
			if (ChangePath(entry, entry.SD, newPath)) {
				// so that commit will apply renaming
				state = WMB.C;
			}
			C.JB(entry);
			// Once the entry has moved away and the old parent is left empty, the parent is
			// resolved so the directory itself stays in the archive.
			if (parent.I == 0) {
				if (!parent.E.FC.CD) {
					parent.E.FC.CE();
				}
			}
			if (this.A.DC) {
				C.OB(XMB.C);
			}
		}

		/// <summary>
		/// Checks path length for renaming.
		/// </summary>
		/// <param name="entry">Item being renamed.</param>
		/// <param name="oldPath">Old path.</param>
		/// <param name="newPath">New path.</param>
		private  void CheckPathLength (ONB entry, string oldPath, string newPath)
		{
			string path = newPath;
			// For a descendant, its path is the new prefix followed by the suffix that comes after
			// the old prefix.
			if (entry.SD.Length > oldPath.Length) {
				path += entry.SD.Substring(oldPath.Length);
			}

			// A stored path length is a 16-bit field, so an encoded path above 65535 bytes cannot
			// be written.
			if (entry.DC.GetByteCount(path) > ushort.MaxValue) {
				throw new System.IO.PathTooLongException(string.Format(ZipArchive.EC, global::A.IOB.B(23197), path));
			}

			UNB.TNB directory = entry.AB as UNB.TNB;
			if (directory != null) {
				for (int i = 0; i < directory.I; i++) {
					CheckPathLength(directory[i].E.FC, oldPath, newPath);
				}
			}
		}
        
		/// <summary>
		///	Recursively changes description value.
		/// </summary>
		/// <param name="entry">The mother item which is about to be renamed.</param>
		/// <param name="oldPath">The original value of a new mother item description.</param>
		/// <param name="newPath">The new description of mother item.</param>
		/// <returns>Whether the description was changed.</returns>
		private  bool ChangePath (ONB entry, string oldPath, string newPath)
		{
			bool changed = false;
			// only resolved entries
			ushort oldLength = entry.CD ? entry.JC.ZC : (ushort) 0;
			// check first path specially, it contains the new description              
			if (entry.SD.Length == oldPath.Length) {
				// use same description instance as for mother
				entry.QD = newPath;
			} else {
				// Descendants keep their suffix after the old prefix; for example, renaming "a/"
				// to "bb/" turns "a/x.txt" into "bb/x.txt".
				entry.QD = newPath + entry.SD.Substring(oldPath.Length);
			}
			if (entry.CD) {
				// if the entry is resolved, check whether the description length has changed
				if (oldLength != entry.ZC) {
					changed = true;
				}
			}
			UNB.TNB directory = entry.AB as UNB.TNB;
			if (directory != null) {
				for (int i = 0; i < directory.I; i++) {
					if (ChangePath(directory[i].E.FC, oldPath, newPath)) {
						changed = true;
					}
				}
			}
			return changed;
		}

		/// <summary>
		/// Commits the changes to the <see cref="ZipArchive"/>.
		/// </summary>
		public  void U (ArchiveOperation operation, XMB update)
		{
			// The operation runs only when the state is not already committed, which keeps
			// repeated calls from doing the work twice.
			if (state != WMB.B) {
				state = WMB.B;
				C.LB(operation);
			}
			C.OB(update);
		}

		/// <summary>
		/// Commits the changes to the <see cref="ZipArchive"/>.
		/// </summary>
		public  void V ()
		{
			if (this.A.DC) {			// no commit for memory archive                
				throw new ZipException(global::A.IOB.B(23256), ArchiveProblemType.InternalError);
			}
			// With pending entry changes, the collection is updated; otherwise only a changed
			// comment is written in place.
			if (C.U) {
				C.OB(XMB.C);
				return;
			}
			if (B.SB) {
				// if the comment has been changed
				B.WB(true);
			}
		}

		/// <summary>
		/// Destroys this <see cref="YMB"/>.
		/// </summary>		
		public  void W ()
		{
			C = null;
			B = null;
		}
	}
}
