/*
 * Coordinates one opened or created ZIP archive. It builds the end-of-central-directory reader
 * cMdWtn and walks the central directory into Helper. It also exposes operations that add, remove,
 * move and save entries, and each of these ends by calling Helper.cFtBrw with a save mode.
 * Removals and renames that report a layout change set _shrinkMode, and cdMgIA later hands that
 * pending work to Helper before saving. boxSvuZ drops both the Helper and EndOfCentralDir
 * references.
 */
using Rebex.IO;
using Rebex.IO.Compression;
using System.IO;

namespace BdMYQc
{
	internal class BzyQRvZ
	{
		public readonly ZipArchive Zip;
		public cMdWtn EndOfCentralDir;
		public CIMSNk Helper;
		private cuuAzwZ _shrinkMode;

		public cZKgXW CneUYx
		{
			get
			{
				return Zip.CneUYx;
			}
		}

		public cuuAzwZ ATXHFFZ
		{
			get
			{
				return _shrinkMode;
			}
		}

		public BzyQRvZ(ZipArchive zip, bool createNew)
		{
			Zip = zip;
			Helper = new CIMSNk(this);
			// Helper must exist before EndOfCentralDir, and both before the scan, which depends on
			// the offsets EndOfCentralDir parsed. A true CIziKK means bytes were found before or
			// after the archive, and this is passed to Zip.CHIltJZ.
			this.EndOfCentralDir = new cMdWtn(this, createNew);
			if (EndOfCentralDir.CIziKK)
			{
				Zip.CHIltJZ();
			}

			if (!createNew)
			{
				// Each BtsAHOZ is parsed from the current position. The loop needs at least 46
				// bytes left before the central directory end, and it stops at the first 32-bit
				// value that is not the expected one. A short or damaged directory therefore shows
				// up as a count mismatch below.
				long centralDirEnd = EndOfCentralDir.AqPKpq;
				long count = 0;
				CneUYx.Seek(EndOfCentralDir.AjcsLVZ, SeekOrigin.Begin);
				while ((CneUYx.Position + 46) <= EndOfCentralDir.AqPKpq && CneUYx.mkBlG() == 33639248u)
				{
					Helper.uAZzG(new BtsAHOZ(this, centralDirEnd));
					++count;
				}
				// Example: a record that claims 3 entries when only 2 are found throws here.
				if (count != EndOfCentralDir.VcKUkZ)
				{
					throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.", ArchiveProblemType.CorruptedArchive));
				}
			}

			// The start is checked only for a writable existing archive whose data does not begin
			// at offset 0. With no entries that means a nonzero central directory offset;
			// otherwise it means a nonzero AlKNAYZ on the first item.
			if (!Zip.IsReadOnly && !createNew && (EndOfCentralDir.VcKUkZ == 0L ? EndOfCentralDir.AjcsLVZ != 0L : Helper[0].AlKNAYZ != 0L))
			{
				VerifyArchiveStart();
			}

			Helper.bDAHJa();
		}

		private void VerifyArchiveStart()
		{
			// An empty stream is not checked. Otherwise, if the first 32-bit value is not the
			// expected one, Zip.CHIltJZ is called, just as it is for surrounding non-ZIP content.
			if (CneUYx.Length == 0)
			{
				return;
			}
			CneUYx.Seek(0L, SeekOrigin.Begin);
			if (67324752u != CneUYx.mkBlG())
			{
				Zip.CHIltJZ();
			}
		}

		public BtsAHOZ BpdJnH(string path, BMKGvM options)
		{
			return BtsAHOZ.AEsJOu(this, path, options);
		}

		public ZipItem BetMoHZ(string path, BMKGvM options, PwiRlZ saveMode)
		{
			// The item returned is whatever Helper.uAZzG produced when it registered the new
			// entry; the save then follows saveMode.
			BtsAHOZ entry = BtsAHOZ.BetMoHZ(this, path, options);
			ZipItem zipItem = Helper.uAZzG(entry);
			Helper.cFtBrw(saveMode);
			return zipItem;
		}

		public BtsAHOZ bgioJsZ(string path, bool isDirectory, BMKGvM options, CompressionMethod method, CksacsZ settings, CgNiZT version, FileAttributes attributes)
		{
			// When Zip.cQtQZE is set, pending shrink work is run through cdMgIA without a save
			// before the entry is created.
			if (Zip.cQtQZE)
			{
				cdMgIA(ArchiveOperation.Add, PwiRlZ.None);
			}
			return BtsAHOZ.cylXceZ(this, path, isDirectory, method, options, settings, version, attributes);
		}

		public void gkGnrZ(BtsAHOZ entry, PwiRlZ saveMode)
		{
			// The entry's own two steps run before Helper registers it and the save runs.
			entry.CKvdXbZ();
			entry.bYQEeYZ();
			Helper.uAZzG(entry);
			Helper.cFtBrw(saveMode);
		}

		/// <summary>
		/// Each item goes through the single-entry overload without a save, and one save with
		/// saveMode runs at the end. A directory with children is skipped when
		/// cDgWIBZ.XllztZ(traversalMode) is false. Its path is then returned through error rather
		/// than thrown, and only the last such path is kept.
		/// </summary>
		public ArchiveOperationResult BQaSiE(ZipItemCollection items, ArchiveTraversalMode traversalMode, PwiRlZ saveMode, out ZipException error)
		{
			ArchiveOperationResult operationResult = new ArchiveOperationResult();
			string path = null;
			for (int index = 0; index < items.Count; ++index)
			{
				// Zip.BCCRHo is checked before each item. Once it is set, the loop stops, a
				// central save runs if Zip.cQtQZE is set, and the exception from ZipArchive.CPCmAD
				// is thrown.
				if (Zip.BCCRHo)
				{
					break;
				}
				if (items[index].IsDirectory)
				{
					if (cDgWIBZ.XllztZ(traversalMode) || ((ACftMlZ.bKXeXM)items[index].bSQHHE.Node).bCRyNVZ == 0)
					{
						operationResult.uAZzG(BQaSiE(items[index].bSQHHE, traversalMode, PwiRlZ.None));
					}
					else
					{
						path = items[index].Path;
					}
				}
				else
				{
					operationResult.uAZzG(BQaSiE(items[index].bSQHHE, traversalMode, PwiRlZ.None));
				}
			}
			if (Zip.BCCRHo)
			{
				if (Zip.cQtQZE)
				{
					Helper.cFtBrw(PwiRlZ.Central);
				}
				throw ZipArchive.CPCmAD();
			}
			Helper.cFtBrw(saveMode);
			if (path == null)
				error = null;
			else
				error = new ZipException(string.Format(ZipArchive.BEdPum, "Directory ('{0}') is not empty.", path), ArchiveProblemType.CannotDeleteNotEmptyDirectory, path, null);
			return operationResult;
		}

		public ArchiveOperationResult BQaSiE(BtsAHOZ entry, ArchiveTraversalMode traversalMode, PwiRlZ saveMode)
		{
			if (entry.VFWMEZ)
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			// A directory with children is refused unless XllztZ allows the traversal mode.
			if (!cDgWIBZ.XllztZ(traversalMode) && entry.BtJfIf == ArchiveItemType.Directory && ((ACftMlZ.bKXeXM)entry.Node).bCRyNVZ > 0)
				throw new ZipException(string.Format(ZipArchive.BEdPum, "Directory ('{0}') is not empty.", entry.clFYPjZ), ArchiveProblemType.CannotDeleteNotEmptyDirectory, entry.clFYPjZ, null);
			ArchiveOperationResult result;
			// With bGMLMTZ set and XllztZ true, Helper.APypHG produces the whole result and shrink
			// mode is cleared. Otherwise Helper.BQYzPz handles the entry and requests a shrink
			// when it returns true.
			if (entry.bGMLMTZ && cDgWIBZ.XllztZ(traversalMode))
			{
				result = Helper.APypHG();
				_shrinkMode = cuuAzwZ.None;
			}
			else
			{
				ACftMlZ.bKXeXM parent = entry.Node.CnACAvZ;
				if (Helper.BQYzPz(entry, out result))
					_shrinkMode = cuuAzwZ.Perform;
				// If the entry leaves a non-root parent without children, BBFIgtZ is called on
				// that parent, unless the parent's BRmxbz is set.
				if (!entry.bGMLMTZ && parent.bCRyNVZ == 0 && (!parent.bzBBrJZ.IsRootDirectory && !parent.bzBBrJZ.bSQHHE.BRmxbz))
					parent.bzBBrJZ.bSQHHE.BBFIgtZ();
			}
			Helper.cFtBrw(saveMode);
			return result;
		}

		public void BSlBzI(ZipItem item, string newPath)
		{
			if (item.IsDeleted)
				throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);
			if (item.IsRootDirectory)
				throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);
			// A target path held by a different item is refused. The item's own path is allowed,
			// so renaming to the same path passes this check.
			if (Helper.AcOQsV(newPath) != null && Helper.AcOQsV(newPath) != item)
				throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);
			// The new paths of the item and all its descendants are validated before anything
			// changes, so an over-long path throws while the tree is still intact.
			ValidateNewPaths(item.bSQHHE, item.bSQHHE.CamaQe, newPath);
			BtsAHOZ entry = item.bSQHHE;
			ACftMlZ.bKXeXM parent = entry.Node.CnACAvZ;
			// The entry is passed to Helper.cocgre before its paths change and to Helper.BbgtNOZ
			// after they change.
			Helper.cocgre(entry);
			if (ApplyNewPaths(entry, entry.CamaQe, newPath))
				_shrinkMode = cuuAzwZ.Perform;
			Helper.BbgtNOZ(entry);
			if (parent.bCRyNVZ == 0 && !parent.bzBBrJZ.bSQHHE.BRmxbz)
				parent.bzBBrJZ.bSQHHE.BBFIgtZ();
			// A save with PwiRlZ.Both runs only when Zip.cQtQZE is set.
			if (!Zip.cQtQZE)
				return;
			Helper.cFtBrw(PwiRlZ.Both);
		}

		private void ValidateNewPaths(BtsAHOZ entry, string oldPath, string newPath)
		{
			// Example: moving "a/" to "b/" makes descendant "a/x.txt" become "b/x.txt". Each
			// resulting path must encode to at most 65535 bytes in the entry's encoding cwfWoN.
			string s = newPath;
			if (entry.CamaQe.Length > oldPath.Length)
				s += entry.CamaQe.Substring(oldPath.Length);
			if (entry.cwfWoN.GetByteCount(s) > (int)ushort.MaxValue)
				throw new PathTooLongException(string.Format(ZipArchive.BEdPum, "New path is too long ('{0}').", s));
			ACftMlZ.bKXeXM directory = entry.Node as ACftMlZ.bKXeXM;
			if (directory == null)
				return;
			for (int index = 0; index < directory.bCRyNVZ; ++index)
				ValidateNewPaths(directory[index].bzBBrJZ.bSQHHE, oldPath, newPath);
		}

		private bool ApplyNewPaths(BtsAHOZ entry, string oldPath, string newPath)
		{
			bool flag = false;
			// num keeps bhtBRP from before the rename, but only when BRmxbz is set. If BIBCUVZ
			// differs from it afterwards, a shrink is reported. The result is true if this entry
			// or any descendant reports one.
			ushort num = entry.BRmxbz ? entry.bhtBRP : (ushort)0;
			entry.cjFqWZZ = entry.CamaQe.Length != oldPath.Length ? newPath + entry.CamaQe.Substring(oldPath.Length) : newPath;
			if (entry.BRmxbz && (int)num != (int)entry.BIBCUVZ)
				flag = true;
			ACftMlZ.bKXeXM directory = entry.Node as ACftMlZ.bKXeXM;
			if (directory != null)
			{
				for (int index = 0; index < directory.bCRyNVZ; ++index)
				{
					if (ApplyNewPaths(directory[index].bzBBrJZ.bSQHHE, oldPath, newPath))
						flag = true;
				}
			}
			return flag;
		}

		public void cdMgIA(ArchiveOperation operation, PwiRlZ saveMode)
		{
			// Helper.cdMgIA runs only when a shrink is pending, and the flag is cleared first. The
			// save with saveMode runs in every case.
			if (_shrinkMode != cuuAzwZ.None)
			{
				_shrinkMode = cuuAzwZ.None;
				Helper.cdMgIA(operation);
			}
			Helper.cFtBrw(saveMode);
		}

		public void BCZcZT()
		{
			// If Helper.ASvjxdZ is set, a save with PwiRlZ.Both runs. Otherwise, only a pending
			// comment change is written, by rfDk, and the stream is truncated after it.
			if (Zip.cQtQZE)
				throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);
			if (Helper.ASvjxdZ)
			{
				Helper.cFtBrw(PwiRlZ.Both);
			}
			else
			{
				if (!EndOfCentralDir.ceCswSZ)
					return;
				EndOfCentralDir.rfDk(true);
			}
		}

		public void boxSvuZ()
		{
			Helper = null;
			EndOfCentralDir = null;
		}
	}
}
