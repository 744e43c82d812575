/*
 * Holds the working state of one opened ZIP archive. The constructor reads the central directory
 * entries through the stream wrapper J into the item list L. The methods add, delete, move and
 * rename items, and each mutating call ends with L.OV and the write mode it was given. A shared
 * WGJ state field records when an operation has begun (WGJ.J, set by WV) and when a delete or
 * rename changed an entry (WGJ.L). Moving a directory rewrites and checks the paths of its whole
 * subtree recursively.
 */
namespace Rebex.IO.Compression
{
	using System.IO;

	internal class JGJ
	{
		public readonly ZipArchive D;
		public GGJ J;
		public XGJ L;
		private WGJ state;

		public JGJ(ZipArchive archive, bool resetArchive)
		{
			this.D = archive;
			this.L = new XGJ(this);
			this.J = new GGJ(this, resetArchive);

			if (this.J.LV)
				this.D.DE();

			if (!resetArchive)
			{
				// Entries are read from offset J.ZV while at least 46 bytes remain before J.AV. A
				// mismatching signature ends the loop early, and the count check below then
				// rejects the archive unless J.BV agrees.
				int itemsCount = 0;
				long centralDirectoryEnd = this.J.AV;
				try
				{
					this.Q.Seek(this.J.ZV, SeekOrigin.Begin);

					while (this.Q.Position + 46 <= this.J.AV)
					{
						uint magic = (uint)this.Q.PQ();
						if (magic != 33639248)
							break;

						this.L.GV(new AGJ(this, centralDirectoryEnd));
						itemsCount++;
					}
				}
				catch
				{
					// J.DE runs before the original exception is rethrown unchanged.
					this.J.DE();
					throw;
				}

				// Example: if J.BV says 5 but the loop stopped after 3 entries, J.DE runs and a
				// general error is thrown that wraps a CorruptedArchive one.
				if (itemsCount != this.J.BV)
				{
					this.J.DE();
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			// For a writable archive, the stream start is checked only when something precedes the
			// first entry. That is the case when an empty directory does not start at 0, or when
			// the first item's QE is nonzero.
			if (!this.D.IsReadOnly && !resetArchive)
			{
				if (this.J.BV == 0)
				{
					if (this.J.ZV != 0)
						this.CheckLocalHeader();
				}
				else
				{
					if (this.L[0].QE != 0)
						this.CheckLocalHeader();
				}
			}

			this.L.LV();
		}

		public DLJ Q
		{
			get { return (this.D.TE); }
		}

		public WGJ M
		{
			get { return (this.state); }
		}

		private void CheckLocalHeader()
		{
			// An empty stream is accepted. Otherwise the value at position 0 must equal the fixed
			// signature, or D.DE is called.
			if (this.Q.Length == 0)
				return;
			this.Q.Seek(0, SeekOrigin.Begin);
			uint headerMagic = (uint)this.Q.PQ();
			if (headerMagic != 0x04034B50)
				this.D.DE();
		}

		public AGJ N(string path, XYJ depth)
		{
			return (AGJ.RW(this, path, depth));
		}

		public ZipItem I(string path, XYJ depth, DGJ writeMode)
		{
			AGJ item = AGJ.NW(this, path, depth);
			ZipItem output = this.L.GV(item);
			this.L.OV(writeMode);
			return (output);
		}

		/// <summary>
		/// When D.JE is set, WV first switches to an Add operation with DGJ.D, and only then is the
		/// new item built by AGJ.XW.
		/// </summary>
		public AGJ U(string path, JCJ localItem, XYJ depth, CompressionMethod method, IGJ encryptionMethod, ZGJ flags, System.IO.FileAttributes attributes)
		{
			if (this.D.JE)
				this.WV(ArchiveOperation.Add, DGJ.D);
			return (AGJ.XW(this, path, localItem, method, depth, encryptionMethod, flags, attributes));
		}

		/// <summary>
		/// The item's IE is prepared with EJ and KD before the item enters L. ZE receives J.ZV only
		/// after OV has run with the write mode.
		/// </summary>
		public ZipItem O(AGJ item, DGJ writeMode)
		{
			item.IE.EJ();
			item.IE.KD();

			ZipItem output = this.L.GV(item);
			this.L.OV(writeMode);
			item.ZE(this.J.ZV);
			return (output);
		}

		/// <summary>
		/// A directory must have no children before it can be deleted. An item with NT set returns
		/// after these checks without touching L or the write mode.
		/// </summary>
		public void KV(AGJ item, DGJ writeMode)
		{
			if (item.UT)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);

			if ((item.KW == ArchiveItemType.Directory) && (((WCJ.TCJ)item.GV).B > 0))
			{
				string message = "Directory ('{0}') is not empty.";
				throw new ZipException(KN.VV(message, item.CW), ArchiveProblemType.CannotDeleteNotEmptyDirectory, item.CW, null);
			}

			if (item.NT)
				return;

			// The parent is captured before removal. If removal leaves it empty and it is not the
			// root, its entry gets UW unless its PT is already set.
			var parent = item.GV.M;
			if (this.L.BV(item))
				this.state = WGJ.L;

			if (parent.B == 0)
				if (!parent.Q.IsRootDirectory)
					if (!parent.Q.BV.PT)
						parent.Q.BV.UW();

			this.L.OV(writeMode);
		}

		public void VV(ZipItem item, string target)
		{
			if (item.IsDeleted)
				throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);

			if (item.IsRootDirectory)
				throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);

			// A target that already maps to this same item is allowed, so renaming an item to its
			// current path passes.
			if (this.L.RV(target) != null)
			{
				if (this.L.RV(target) != item)
					throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);
			}

			// Lengths are checked for the whole subtree before anything changes, so an overlong
			// child path throws with no item renamed.
			this.CheckNewPathLength(item.BV, item.BV.GW, target);

			var archiveItem = item.BV;
			var parent = archiveItem.GV.M;
			// The path change runs between L.PV and L.NV on the same item. The state becomes WGJ.L
			// when the flags of any item in the subtree changed.
			this.L.PV(archiveItem);
			if (this.ChangePath(archiveItem, archiveItem.GW, target))
				this.state = WGJ.L;
			this.L.NV(archiveItem);

			if (parent.B == 0)
				if (!parent.Q.BV.PT)
					parent.Q.BV.UW();

			if (this.D.JE)
				this.L.OV(DGJ.L);
		}

		private void CheckNewPathLength(AGJ item, string oldPath, string newPath)
		{
			// Example: moving "a/" to "x/" turns a child "a/b/c.txt" into "x/b/c.txt". Its byte
			// count in that item's FE encoding must not exceed 65535.
			string fullNewPath = newPath;
			if (item.GW.Length > oldPath.Length)
				fullNewPath += item.GW.Substring(oldPath.Length);
			if (item.FE.GetByteCount(fullNewPath) > 65535)
			{
				string message = "New path is too long ('{0}').";
				throw Rebex.IO.KD.WV(message, fullNewPath);
			}
			var childDirectory = item.GV as WCJ.TCJ;
			if (childDirectory != null)
			{
				for (int i = 0; i < childDirectory.B; i++)
				{
					this.CheckNewPathLength(childDirectory[i].Q.BV, oldPath, newPath);
				}
			}
		}

		private bool ChangePath(AGJ item, string oldPath, string newPath)
		{
			bool output = false;
			// The flags taken from IE.BT before YW is set are compared with BT afterwards, and
			// this is done only for items with PT set.
			ushort oldFlags = (item.PT ? item.IE.BT : (ushort)0);
			if (item.GW.Length == oldPath.Length)
				item.YW = newPath;
			else
				item.YW = newPath + item.GW.Substring(oldPath.Length);
			if (item.PT)
			{
				if (oldFlags != item.BT)
					output = true;
			}
			var childDirectory = item.GV as WCJ.TCJ;
			if (childDirectory != null)
			{
				for (int i = 0; i < childDirectory.B; i++)
				{
					if (this.ChangePath(childDirectory[i].Q.BV, oldPath, newPath))
						output = true;
				}
			}
			return (output);
		}

		public void WV(ArchiveOperation archiveOperation, DGJ mode)
		{
			// L.UV runs only on the transition into WGJ.J, while OV runs on every call.
			if (this.state != WGJ.J)
			{
				this.state = WGJ.J;
				this.L.UV(archiveOperation);
			}
			this.L.OV(mode);
		}

		public void DV()
		{
			if (this.D.JE)
				throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);

			// DV refuses when D.JE is set. Otherwise it writes through L when L.DV is set, or else
			// asks J to JE when J.VE is set.
			if (this.L.DV)
				this.L.OV(DGJ.L);
			else if (this.J.VE)
				this.J.JE(true);
		}

		/// <summary>
		/// Drops the references to L and J, so later calls that use them find null.
		/// </summary>
		public void JV()
		{
			this.L = null;
			this.J = null;
		}
	}
}
