/*
 * Ties an open ZipArchive to its central-directory object SYR (R) and its item tree ZYR (I), and
 * coordinates edits on them. Unless readOnly, the constructor walks the central directory from
 * R.QE to R.TE, registers one item per file-header signature and checks the total against R.AE; it
 * may then look for a local header at offset 0. The add, delete and move methods change the tree
 * and keep a state: some edits set it to KYR.I, and Z switches it back to KYR.R, calling I.XE on
 * each switch. EE clears R and I, so methods that use them then meet null references.
 */
namespace Rebex.IO.Compression {

	internal class JYR {

		public readonly Rebex.IO.Compression.ZipArchive B;
		public Rebex.IO.Compression.SYR R;
		public Rebex.IO.Compression.ZYR I;
		private Rebex.IO.Compression.KYR state;

		public JYR(Rebex.IO.Compression.ZipArchive archive, bool readOnly) {
			this.B = archive;
			this.I = new Rebex.IO.Compression.ZYR(this);
			this.R = new Rebex.IO.Compression.SYR(this, readOnly);

			if (this.R.YE) {
				this.B.ZE();
			}

			if (!readOnly) {

				// Example: with R.AE of 3, three 0x02014B50 headers are read. The loop then stops
				// at another signature, or when fewer than 46 bytes remain before R.TE, and count
				// 3 matches. The loop advances through DA and through whatever the YHR constructor
				// reads.
				int count = 0;
				long end = this.R.TE;
				long position = this.J.Seek(this.R.QE, System.IO.SeekOrigin.Begin);
				// 46 = minimum length of a central directory file header
				while (this.J.Position + 46 <= this.R.TE) {
					uint header = this.J.DA();
					// central directory file header signature
					if (header != 0x02014B50) {
						break;
					}
					Rebex.IO.Compression.ZipItem item = this.I.HE(new Rebex.IO.Compression.YHR(this, end));
					count++;
				}
				if (count != this.R.AE) {
					this.R.ZE();
					throw new Rebex.IO.Compression.ZipException("Invalid or corrupted ZIP archive.", new Rebex.IO.Compression.ZipException("Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.", Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive));
				}

			}

			// With no entries, a nonzero R.QE means the central directory does not start at offset
			// 0. With entries, a first item whose WB is not 0 means that item does not start at
			// offset 0. Either case triggers the local-header check.
			if (!this.B.IsReadOnly && !readOnly) {
				if (this.R.AE == 0) {
					if (this.R.QE != 0) {
						this.CheckLocalHeader();
					}
				}
				else {
					// a first item is always located at the beginning
					if (this.I[0].WB != 0) {
						this.CheckLocalHeader();
					}
				}
			}

			this.I.YE();
		}

		public Rebex.IO.Compression.JBR J {
			get {
				return this.B.NE;
			}
		}

		public Rebex.IO.Compression.KYR C {
			get {
				return this.state;
			}
		}

		private void CheckLocalHeader() {

			// An empty stream is accepted. Otherwise B.ZE is called when the first four bytes are
			// not the local file header signature 0x04034B50.
			if (this.J.Length == 0) {
				return;
			}

			// a local header must be located at the beginning
			this.J.Seek(0, System.IO.SeekOrigin.Begin);
			if (0x04034B50 != (int)this.J.DA()) {
				this.B.ZE();
			}
		}

		public Rebex.IO.Compression.YHR Q(string itemPath, Rebex.IO.Compression.ZER dataDescriptor) {
			return Rebex.IO.Compression.YHR.CH(this, itemPath, dataDescriptor);
		}

		public Rebex.IO.Compression.ZipItem T(string itemPath, Rebex.IO.Compression.ZER dataDescriptor, Rebex.IO.Compression.AYR refreshType) {
			Rebex.IO.Compression.YHR item = Rebex.IO.Compression.YHR.SH(this, itemPath, dataDescriptor);
			Rebex.IO.Compression.ZipItem zipItem = this.I.HE(item);
			this.I.DE(refreshType);
			return zipItem;
		}

		public Rebex.IO.Compression.YHR D(string itemPath, Rebex.IO.Compression.JHR itemType, Rebex.IO.Compression.ZER dataDescriptor, Rebex.IO.Compression.CompressionMethod compressionMethod, Rebex.IO.Compression.PHR deprecatedItemInfo, Rebex.IO.Compression.BHR versionNeededToExtract, System.IO.FileAttributes fileAttributes) {
			// When B.PB is set, Z(Add, AYR.B) runs before the new item is created.
			if (this.B.PB) {
				this.Z(Rebex.IO.Compression.ArchiveOperation.Add, Rebex.IO.Compression.AYR.B);
			}
			return Rebex.IO.Compression.YHR.MH(this, itemPath, itemType, compressionMethod, dataDescriptor, deprecatedItemInfo, versionNeededToExtract, fileAttributes);
		}

		public Rebex.IO.Compression.ZipItem U(Rebex.IO.Compression.YHR newItem, Rebex.IO.Compression.AYR refreshType) {
			// The item's MB goes through OW and LH before it enters the tree, and QB gets R.QE
			// only after the refresh.
			newItem.MB.OW();
			newItem.MB.LH();
			Rebex.IO.Compression.ZipItem zipItem = this.I.HE(newItem);
			this.I.DE(refreshType);
			newItem.QB(this.R.QE);
			return zipItem;
		}

		public void L(Rebex.IO.Compression.YHR item, Rebex.IO.Compression.AYR refreshType) {
			// Checks run in order: a deleted item throws, a non-empty directory throws, and an
			// item with GY set returns unchanged. The FHR from item.HE.C is captured before I.AE
			// removes the item, and a true result from I.AE marks the state KYR.I. If that
			// collection is left empty and its owner J is not the root, J's AE gets QH unless CY
			// is set.
			if (item.XY) {
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. Item is already deleted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (item.UY == ArchiveItemType.Directory && ((Rebex.IO.Compression.KHR.FHR)item.HE).M > 0) {
				throw new Rebex.IO.Compression.ZipException(string.Format(Rebex.MG.U, "Directory ('{0}') is not empty.", item.HH), Rebex.IO.Compression.ArchiveProblemType.CannotDeleteNotEmptyDirectory, item.HH, null);
			}
			if (item.GY) {
				return;
			}

			Rebex.IO.Compression.KHR.FHR subItems = item.HE.C;

			if (this.I.AE(item)) {
				this.state = Rebex.IO.Compression.KYR.I;
			}

			if (subItems.M == 0) {
				if (!subItems.J.IsRootDirectory) {

					if (!subItems.J.AE.CY) {
						subItems.J.AE.QH();
					}
				}
			}

			this.I.DE(refreshType);
		}

		public void O(Rebex.IO.Compression.ZipItem destinationItem, string newRemotePath) {
			if (destinationItem.IsDeleted) {
				throw new Rebex.IO.Compression.ZipException("Cannot perform move or rename operation. Item is already deleted.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			if (destinationItem.IsRootDirectory) {
				throw new Rebex.IO.Compression.ZipException("Cannot perform move or rename operation. Item is a root directory.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			// Finding the same item at the new path is allowed, so renaming to the current path
			// does not throw.
			if (this.I.CE(newRemotePath) != null) {
				if (this.I.CE(newRemotePath) != destinationItem) {
					throw new Rebex.IO.Compression.ZipException("Cannot move or rename an item because another item with the same new name already exists.", Rebex.IO.Compression.ArchiveProblemType.FileExists);
				}
			}

			// check the length
			this.CheckPathLength(destinationItem.AE, destinationItem.AE.YH, newRemotePath);

			// The length check runs before any change, so a path that is too long leaves the tree
			// untouched. The item is then removed with GE, its paths are rewritten, and it is put
			// back with SE. A changed KY marks the state KYR.I, and the emptied collection's owner
			// gets QH unless CY is set; no root check is made here.
			Rebex.IO.Compression.YHR item = destinationItem.AE;

			Rebex.IO.Compression.KHR.FHR subItems = item.HE.C;

			// remove from the tree
			this.I.GE(item);

			if (this.ChangePath(item, item.YH, newRemotePath)) {
				this.state = Rebex.IO.Compression.KYR.I;
			}

			this.I.SE(item);

			if (subItems.M == 0) {
				if (!subItems.J.AE.CY) {

					subItems.J.AE.QH();
				}
			}

			if (this.B.PB) {
				this.I.DE(Rebex.IO.Compression.AYR.I);
			}
		}

		private void CheckPathLength(Rebex.IO.Compression.YHR item, string oldPath, string newPath) {
			string itemPath = newPath;
			// Descendants keep their suffix after oldPath: moving 'a/' to 'bb/' checks 'bb/x.txt'
			// for 'a/x.txt'. Each path must encode to at most 65535 bytes in the item's IB
			// encoding, the limit of ZIP's 16-bit name length, and the check recurses through FHR
			// children.
			if (item.YH.Length > oldPath.Length) {
				itemPath += item.YH.Substring(oldPath.Length);
			}
			if (item.IB.GetByteCount(itemPath) > ushort.MaxValue) {
				throw Rebex.IS.Z("New path is too long ('{0}').", itemPath);
			}
			Rebex.IO.Compression.KHR.FHR subItems = item.HE as Rebex.IO.Compression.KHR.FHR;
			if (subItems != null) {
				for (int i = 0; i < subItems.M; i++) {
					this.CheckPathLength(subItems[i].J.AE, oldPath, newPath);
				}
			}
		}

		private bool ChangePath(Rebex.IO.Compression.YHR item, string oldPath, string newPath) {
			bool changed = false;

			// original is MB.KY only for items with CY set. A change is reported when an item's KY
			// after EH is rewritten differs from it, for the item or any descendant.
			ushort original = item.CY ? item.MB.KY : (ushort)0;

			if (item.YH.Length == oldPath.Length) { // root item
				item.EH = newPath;
			} else { // subtree
				item.EH = newPath + item.YH.Substring(oldPath.Length);
			}

			if (item.CY && original != item.KY) {
				changed = true;
			}

			Rebex.IO.Compression.KHR.FHR subItems = item.HE as Rebex.IO.Compression.KHR.FHR;
			if (subItems != null) {
				for (int i = 0; i < subItems.M; i++) {
					if (this.ChangePath(subItems[i].J.AE, oldPath, newPath)) {
						changed = true;
					}
				}
			}
			return changed;
		}

		public void Z(Rebex.IO.Compression.ArchiveOperation operation, Rebex.IO.Compression.AYR refreshType) {
			// I.XE runs only on the switch into KYR.R, so repeated calls do not repeat it, while
			// DE runs on every call.
			if (this.state != Rebex.IO.Compression.KYR.R) {
				this.state = Rebex.IO.Compression.KYR.R;

				this.I.XE(operation);
			}
			this.I.DE(refreshType);
		}

		public void PE() {

			// B.PB must not be set. If I.PE is set, the tree is refreshed with AYR.I; otherwise,
			// when R.LE is set, R.PB(true) is called.
			if (this.B.PB) {
				throw new Rebex.IO.Compression.ZipException("Cannot perform operation. ZIP archive should already be saved.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}

			if (this.I.PE) {
				this.I.DE(Rebex.IO.Compression.AYR.I);
			} else if (this.R.LE) {

				this.R.PB(true);
			}
		}

		public void EE() {
			this.I = null;
			this.R = null;
		}

	}

}
