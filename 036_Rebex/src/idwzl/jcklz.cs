namespace idwzl
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	using Rebex;
	using Rebex.IO.Compression;

	/// <summary>
	/// Internal class for ZIP archive container.
	/// Access to items in this class is thread-safe through <b>ZipArchive.ArchiveLock</b> but modifications of 
	/// complicated member variables (e.g. Stream, FileInfo, ...) is your responsibility.
	/// </summary>
	internal class jcklz : hcawk<ZipShrinkProgressEventArgs>
	{
		/// <summary>
		/// Header type collection included in the container.
		/// </summary>
		private readonly kxaee headerTypes;

		/// <summary>
		/// File entry list sorted in ascending order based on the disk offset.
		/// </summary>
		private readonly List<lpceo> entries;

		/// <summary>
		/// ZIP items the name of which was readed from ZIP archive.
		/// </summary>
		private readonly ZipItemCollection items;

		/// <summary>
		/// Indicates whether the container has been loaded.
		/// </summary>
		private bool isLoaded;

		/// <summary>
		/// ZIP container length.
		/// </summary>
		private uint containerLength;

		/// <summary>
		/// Indicates if modifications were not fully processed.
		/// </summary>
		private bool isModified = false;

		/// <summary>
		/// Indicates whether the changed ZIP has been saved.
		/// </summary>
		private bool isSaved = false;

		/// <summary>
		/// Starting index of file entry block whose properties must be updated.
		/// </summary>
		private int firstModifiedLocalHeader;

		/// <summary>
		/// Starting index of file entry block whose central headers must be updated.
		/// </summary>
		private int firstModifiedCentralHeader;

		public readonly ndvmy ixftw;

		/// <summary>
		/// ZIP item containing root directory
		/// </summary>
		public readonly ZipItem fpbls;

		/// <summary>
		/// ZIP archive to which we may belong
		/// </summary>
		public ZipArchive tkqbc
		{
			get { return this.ixftw.axwap; }
		}

		/// <summary>
		/// Gets file entry at the specified position in the list of local headers sorted in ascending order 
		/// based on the disk offset.
		/// </summary>
		/// <param name="index">Zero-based index of element to get.</param>
		public lpceo this[int index]
		{
			get { return this.entries[index]; }
		}

		/// <summary>
		/// Gets the number of the file entry blocks contained in the list of local headers.
		/// </summary>
		public int hsghf
		{
			get { return this.entries.Count; }
		}

		/// <summary>
		/// Indicates if modifications were not fully processed.
		/// </summary>
		public bool cbqpe
		{
			get { return this.isModified; }
			private set
			{
				// Setting the modified flag clears isSaved; clearing it, as gtglp does when saving,
				// sets isSaved.
				this.isModified = value;
				this.isSaved = !value;
			}
		}

		/// <summary>
		/// Indicates whether the changed ZIP has been saved.
		/// </summary>
		public bool siuqo
		{
			get { return this.isSaved; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jcklz"/>.
		/// </summary>
		public jcklz(ndvmy owner)
		{
			this.ixftw = owner;
			this.fpbls = new ZipItem(lpceo.qxudn(owner));
			this.entries = new List<lpceo>();
			this.items = ZipItemCollection.ohvxw(owner.axwap.Options.miuho);
			this.headerTypes = new kxaee(this);
			// int.MaxValue sits above every valid index, so the first Mark call always lowers the
			// mark. rsqdf clamps the central mark to the entry count before it is used as a loop
			// bound.
			this.firstModifiedLocalHeader = this.firstModifiedCentralHeader = int.MaxValue; // indicates that no modification has been made
		}

		/// <summary>
		/// Closes and re-initializes all data except the header type collection.
		/// </summary>
		public ArchiveOperationResult vdcsk()
		{
			ArchiveOperationResult result = new ArchiveOperationResult();
			for (int i = 0; i < this.entries.Count; ++i)
			{
				if (this.entries[i].ihmnm != ArchiveItemType.Directory)
				{
					++result.FilesAffected;
					result.FilesCompressedLength += this.entries[i].efiya;
					result.FilesUncompressedLength += this.entries[i].tslga;
				}
			}

			// jodnb takes a delta, so passing minus eyvvi brings the count to zero.
			this.ixftw.nitwy.jodnb(-this.ixftw.nitwy.eyvvi);
			this.ixftw.nitwy.kgfqh = 0;
			this.ixftw.nitwy.rxwlg = 0;
			this.entries.Clear();
			this.items.ssfot();

			this.headerTypes.ypgyo();

			// An emptied archive still needs its central directory rewritten from the start, even
			// though it has no entries.
			this.firstModifiedCentralHeader = 0; // all central directory headers are considered to be modified
			this.cbqpe = true;

			return result;
		}

		/// <summary>
		/// Reads (parses) the current ZIP archive.
		/// </summary>
		public void rsqdf()
		{
			if (this.isLoaded)
			{
				throw new ZipException("Cannot perform operation. Initial read was already performed.", ArchiveProblemType.InternalError);
			}
			this.isLoaded = true;

			// Before loading, tvjcy can lower this mark only through insertions. Clamping keeps a
			// later gtglp loop from starting past the end of the list.
			if (this.firstModifiedCentralHeader > this.entries.Count)
			{
				this.firstModifiedCentralHeader = this.entries.Count;
			}

			int lastEntry = this.entries.Count - 1;
			// Each entry's end is bounded by the next entry's start offset (dngtc) plus ljudf. The
			// last entry is bounded by kpohk. This depends on entries being sorted by offset.
			for (int i = 0; i < lastEntry; ++i)
			{
				this.entries[i].yrbid(this.ixftw.nitwy.ljudf + this.entries[i + 1].dngtc);
			}
			if (lastEntry >= 0)
			{
				this.entries[lastEntry].yrbid(this.ixftw.nitwy.kpohk);
			}

			if (!this.tkqbc.IsReadOnly)
			{
				long latestOffset = 0;
				if (lastEntry >= 0)
				{
					latestOffset = this.entries[lastEntry].cohhr.usgkc;
				}
				// A mismatch between the stored offset or count and the parsed list means the
				// central directory no longer describes the entries, so all central headers (index
				// 0) are marked for rewrite.
				if ((this.ixftw.nitwy.kgfqh != latestOffset) || (this.ixftw.nitwy.eyvvi != this.entries.Count))
				{
					// items has been added, removed or moved directly together with the central directory

					this.ixftw.nitwy.kgfqh = latestOffset;
					this.ixftw.nitwy.rxwlg = this.containerLength;
					this.ixftw.nitwy.jodnb(this.entries.Count - this.ixftw.nitwy.eyvvi);

					this.MarkCentralHeaderModified(0);
				}
				else if (this.ixftw.nitwy.rxwlg != this.containerLength)
				{
					// some ZIP item's data was changed

					this.ixftw.nitwy.rxwlg = this.containerLength;

					// Marking at index Count sets cbqpe but leaves no central header in the
					// rewrite range, since the loop in gtglp starts at Count.
					this.MarkCentralHeaderModified(this.entries.Count);
				}
			}

			for (int j = 0; j < this.items.Count; ++j)
			{
				ZipItem info = this.items[j];
				if (info.IsLink)
				{
					info.tgnbt.mgkds(info);
				}
			}

			// When loading itself set cbqpe, isSaved is left false here. Later the setter keeps
			// isSaved the opposite of cbqpe.
			this.isSaved = !this.isModified; // indicates whether the archive has been saved
		}

		/// <summary>
		/// Adds the specified file entry to the list of local headers. The list is sorted in ascending order 
		/// based on the disk offset.
		/// </summary>
		/// <returns>Created ZIP item.</returns>
		public ZipItem bxkug(lpceo entry)
		{
			ZipItem info = this.headerTypes.mgcxr(entry);
			if (info != null)
			{
				this.items.keath(info);
				if (info.tgnbt.cvmee)
				{
					this.tvjcy(info.tgnbt);
				}
			}
			return info;
		}

		/// <summary>
		/// Adds the specified file entry to the list of local headers. The list is sorted in ascending order 
		/// based on the disk offset.
		/// </summary>
		public void tvjcy(lpceo entry)
		{
			if (!entry.cvmee)
			{
				throw new ZipException("Cannot perform operation. Item is virtual.", ArchiveProblemType.InternalError);
			}

			// After loading, an added entry changes the central directory offset and count, so the
			// whole directory is marked for rewrite. Before loading, only the running container
			// length is kept, and rsqdf checks it later.
			if (this.isLoaded)
			{
				this.ixftw.nitwy.kgfqh += entry.cohhr.minss;
				this.ixftw.nitwy.rxwlg += entry.ufcrc;
				this.ixftw.nitwy.jodnb(1);

				this.MarkCentralHeaderModified(0);
			}
			else
			{
				this.containerLength += entry.ufcrc;
			}

			// Appending is the common case when headers arrive in offset order, and it skips the
			// binary search. An equal offset falls through to BinarySearch and is rejected as a
			// duplicate.
			if ((this.entries.Count == 0) || (entry.dngtc > this.entries[this.entries.Count - 1].dngtc))
			{
				this.entries.Add(entry);
				return;
			}

			// BinarySearch depends on lpceo's comparison, which keeps entries ordered by offset. A
			// hit means two central headers point at one local header.
			int index = this.entries.BinarySearch(entry);
			if (index >= 0)
			{
				// two central directory headers referring to the same local header
				throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("There are two central directory headers referring to the same local header.", ArchiveProblemType.CorruptedArchive));
			}

			index = ~index;
			this.entries.Insert(index, entry);

			// During loading, an out-of-order insert moves every later entry, so central headers
			// from the insertion point onward no longer match file order.
			if (!this.isLoaded)
			{
				this.MarkCentralHeaderModified(index); // index of the first central directory header which must be updated
			}
		}

		/// <summary>
		/// Updates boundaries of the ZIP items' local headers modification block. Because of that, local and central headers
		/// from this interval will be probably updated when performing next shrinking, saving, ...
		/// </summary>
		private void MarkLocalHeaderModified(int index)
		{
			if (index < this.firstModifiedLocalHeader)
			{
				this.firstModifiedLocalHeader = index;
			}
			this.cbqpe = true;
		}

		/// <summary>
		/// Updates boundaries of the ZIP items' central headers modification block. Because of that, central headers
		/// from this interval will be probably updated when performing next shrinking, saving, ...
		/// </summary>
		private void MarkCentralHeaderModified(int index)
		{
			if (index < this.firstModifiedCentralHeader)
			{
				this.firstModifiedCentralHeader = index;
			}
			this.cbqpe = true;
		}

		/// <summary>
		/// Updates boundaries of the ZIP items' central headers modification block to include all item's central headers. 
		/// Because of that, all the central headers from this interval will be probably updated when performing next shrinking, saving, ...
		/// </summary>
		public void xhatg()
		{
			this.MarkCentralHeaderModified(0);
		}

		/// <summary>
		/// Notifies the ZIP container that the specified item has been modified.
		/// </summary>
		public void dxtys(lpceo entry, bool dataChanged, uint oldLength)
		{
			if (!entry.cvmee)
			{
				throw new ZipException("Cannot perform operation. Cannot change virtual header.", ArchiveProblemType.InternalError);
			}

			if (dataChanged)
			{
				// Container length is adjusted by the size difference, ufcrc minus oldLength. For
				// example, 100 → 150 adds 50.
				this.ixftw.nitwy.rxwlg = this.ixftw.nitwy.rxwlg + entry.ufcrc - oldLength;
				// BinarySearch expects the entry to be in the sorted list. A miss gives a negative
				// index, and that lowers the mark below zero.
				this.MarkCentralHeaderModified(this.entries.BinarySearch(entry)); // the file entry has been modified
				return;
			}

			// A change to header fields alone leaves the data in place, so only the local-header
			// mark moves.
			this.MarkLocalHeaderModified(this.entries.BinarySearch(entry)); // central directory header has been modified
		}

		/// <summary>
		/// Deletes the specified item.
		/// </summary>
		/// <returns>True if the archive is shrunk necessarily.</returns>
		public bool hvllv(lpceo entry)
		{
			if (entry.xtdnn)
			{
				throw new ZipException("Cannot delete root directory.", ArchiveProblemType.InternalError);
			}
			if (entry.wzgoa)
			{
				throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
			}

			// Deleting a non-empty directory would leave its children without a parent, so it is
			// refused.
			if ((entry.ihmnm == ArchiveItemType.Directory) && (((kxaee.gdzje)entry.folth).jgimm > 0))
			{
				throw new ZipException(buqhy.hzwmp("Directory ('{0}') is not empty.", entry.ddems), ArchiveProblemType.InternalError);
			}

			// delete all repository entries referring to this header
			this.headerTypes.azysv(entry);

			bool shrinkNecessary = false;
			// Entries with cvmee false are not in the entry list. Only entries in the list change
			// counts and lengths.
			if (entry.cvmee)
			{
				this.ixftw.nitwy.rxwlg -= entry.ufcrc;
				this.ixftw.nitwy.jodnb(-1);

				int index = this.entries.BinarySearch(entry);

				this.entries.RemoveAt(index);
				// Removing the last entry leaves no gap. The central directory offset moves back
				// to the end of the new last entry, or to 0 if none is left. Removing any other
				// entry leaves a hole that has to be shrunk away.
				if (index == this.entries.Count)
				{
					if (this.entries.Count == 0)
					{
						this.ixftw.nitwy.kgfqh = 0;
					}
					else
					{
						this.ixftw.nitwy.kgfqh = this.entries[index - 1].cohhr.usgkc;
					}

					this.MarkCentralHeaderModified(0); // all central directory headers are considered to be modified
				}
				else
				{
					shrinkNecessary = true;
					this.MarkCentralHeaderModified(index);
				}
			}

			this.items.leciq(entry.folth.Item);
			entry.kqptv();

			if (this.tkqbc.necyk(LogLevel.Debug))
			{
				this.tkqbc.qfjhw(LogLevel.Debug, "ZIP item removed from collection (name={0}; shrink={1}).", entry.zwitu(), shrinkNecessary);
			}

			return shrinkNecessary;
		}

		/// <summary>
		/// Returns the collection of all ZIP items in the container.
		/// </summary>
		public ZipItemCollection aggkj()
		{
			return this.items;
		}

		/// <summary>
		/// Searches for ZIP items the name of which starts with the specified <paramref name="path"/>.
		/// </summary>
		/// <param name="path">The directory path to search.</param>
		public ZipItemCollection vuzpf(string path)
		{
			return this.headerTypes.smcxs(path);
		}

		public ZipItem chska(string path)
		{
			return this.headerTypes.dziam(path);
		}

		public void pgdsy(lpceo entry)
		{
			this.headerTypes.azysv(entry);
		}

		public void ofrlv(lpceo entry)
		{
			this.headerTypes.bxmux(entry);
		}

		/// <summary>
		/// Gets information how much space is occupied by local headers not included in the ZIP archive. This allows
		/// to determine whether it is better to close an re-open ZIP file instead of shrinking.
		/// </summary>
		private ZipShrinkProgressEventArgs PrepareShrink(ArchiveOperation operation)
		{
			int numFilesTotal = 0;
			long bytesTotal = 0;
			long prevEnd = 0;
			long sizeWithoutOverhead = 0;
			for (int i = 0; i < this.entries.Count; ++i)
			{
				// prevEnd is where entry i would begin if everything before it were packed
				// tightly. For example, with sizes 30 and 20, entry 2 targets offset 50.
				if (this.entries[i].oiqxz(prevEnd))
				{
					this.MarkCentralHeaderModified(i);
				}

				if (this.entries[i].xexdl())
				{
					this.MarkLocalHeaderModified(i);
				}

				if (this.entries[i].cohhr.hzsfx)
				{
					++numFilesTotal;
					bytesTotal += this.entries[i].cohhr.jvatp;
				}

				prevEnd += this.entries[i].cohhr.jvatp;
				sizeWithoutOverhead += this.entries[i].ufcrc;
			}

			// After packing, the central directory starts at the sum of all the sizes, prevEnd.
			if (this.ixftw.nitwy.kgfqh != prevEnd)
			{
				this.ixftw.nitwy.kgfqh = prevEnd;
				this.MarkCentralHeaderModified(0);
			}

			this.ixftw.nitwy.rxwlg = sizeWithoutOverhead;

			return new ZipShrinkProgressEventArgs(operation, numFilesTotal, bytesTotal);
		}

		/// <summary>
		/// Shrinks the ZIP container.
		/// </summary>
		public void hobmt(ArchiveOperation operation)
		{
			this.tkqbc.nwxoh(LogLevel.Debug, "Shrinking started.");
			ZipShrinkProgressEventArgs e = this.PrepareShrink(operation);

			// Entries are moved only when their target range does not overlap a neighbour. The
			// loop runs forward and then backward until every pending entry has moved. If no entry
			// can ever move, it never ends.
			while (e.ItemsTotal > e.ItemsProcessed)
			{
				for (int firstEntry = 0; firstEntry < this.hsghf; ++firstEntry)
				{
					// The check returns only when a move has just completed the last pending item.
					if (this.TryMoveEntry(firstEntry, e) && (e.ItemsTotal == e.ItemsProcessed))
					{
						return;
					}
				}

				for (int secondEntry = this.hsghf - 1; secondEntry >= 0; --secondEntry)
				{
					if (this.TryMoveEntry(secondEntry, e) && (e.ItemsTotal == e.ItemsProcessed))
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// Moves the compressed data of the specified entry if possible.
		/// </summary>
		private bool TryMoveEntry(int index, ZipShrinkProgressEventArgs progress)
		{
			lpceo entry = this.entries[index];
			if (entry.cohhr.hzsfx && this.CanMoveEntry(index))
			{
				progress.gdpur(entry.cohhr.jvatp);
				this.tkqbc.ekkjf.wscon(this, progress, entry.cohhr.vrdwt, entry.cohhr.anmeb, entry.cohhr.sfmba);
				if (this.tkqbc.necyk(LogLevel.Debug))
				{
					this.tkqbc.qfjhw(LogLevel.Debug, "Compressed data moved (name={0}; from={1}; to={2}; len={3}).",
						entry.zwitu(), entry.cohhr.vrdwt, entry.cohhr.anmeb, entry.cohhr.sfmba);
				}

				// set the new offset of the local header
				entry.cohhr.ehdsv(entry.cohhr.lepqa, entry.cohhr.anmeb);

				progress.lhrzk(entry.cohhr.zvxjf);
				if (this.tkqbc.qgsxb)
				{
					this.tkqbc.ukgnr<ZipShrinkProgressEventArgs>(this.tkqbc.kmvxx, progress.iwcaw());
				}

				return true;
			}

			return false;
		}

		#region ->> Externally hidden

		void hcawk<ZipShrinkProgressEventArgs>.pzvjv(ZipShrinkProgressEventArgs progress, long bytesProcessed)
		{
			if (progress.vlazv(bytesProcessed, this.tkqbc.qgsxb))
			{
				this.tkqbc.ukgnr<ZipShrinkProgressEventArgs>(this.tkqbc.kmvxx, progress.iwcaw());
			}
		}

		#endregion

		/// <summary>
		/// This method is faster alternativ of comparing bounds of moved data with bound of all file entries. The optimization
		/// works on the assumption that file entries are aligned next to each other because of shrinking.
		/// </summary>
		private bool CanMoveEntry(int index)
		{
			// Returns false if the previous entry still ends after this entry's target start, or
			// if this entry's target end runs past the next entry's current start.
			if (index > 0 && this.entries[index - 1].cohhr.usgkc > this.entries[index].cohhr.lepqa)
			{
				return false;
			}

			if (index + 1 < this.entries.Count && this.entries[index].cohhr.oojfa > this.entries[index + 1].cohhr.pjvhg)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Writes all pending modifications to the ZIP archive.
		/// </summary>
		public void gtglp(ohcxg mode)
		{
			if (!this.isLoaded)
			{
				throw new ZipException("Cannot perform operation. ZIP archive was not read completely.", ArchiveProblemType.InternalError);
			}

			// Mode zgrom and the unmodified case both return before anything is written.
			if (this.cbqpe && (mode != ohcxg.zgrom))
			{
				this.cbqpe = false;
			}
			else
			{
				// no modification is made => do nothing
				return;
			}

			// Local headers in [firstModifiedLocalHeader, firstModifiedCentralHeader) are
			// rewritten here; indices at or past firstModifiedCentralHeader are covered by the
			// range-wide loop after qdbkr. Both marks start at int.MaxValue, so with no local
			// change this loop does not run.
			for (int i = this.firstModifiedLocalHeader; i < this.firstModifiedCentralHeader; ++i)
			{
				if (this.entries[i].ckdxs)
				{
					this.entries[i].cjnpz();
				}
			}

			// Index 0 means the whole central directory is rewritten from its start. Otherwise
			// writing resumes right after the last unchanged entry, at aymkr + ufcrc of entry
			// firstModifiedCentralHeader - 1, so entries before it are left as written.
			if (this.firstModifiedCentralHeader == 0)
			{
				this.tkqbc.ekkjf.Seek(this.ixftw.nitwy.kpohk, System.IO.SeekOrigin.Begin);
			}
			else
			{
				this.tkqbc.ekkjf.Seek(this.entries[this.firstModifiedCentralHeader - 1].aymkr + this.entries[this.firstModifiedCentralHeader - 1].ufcrc, SeekOrigin.Begin);
			}

			int numEntries = this.entries.Count;
			for (int i = this.firstModifiedCentralHeader; i < numEntries; ++i)
			{
				this.entries[i].qdbkr();
			}

			this.ixftw.nitwy.rzawu(true);

			// Only mode ousab rewrites flagged local headers and flushes the stream.
			if (mode == ohcxg.ousab)
			{
				for (int i = Math.Min(this.firstModifiedLocalHeader, this.firstModifiedCentralHeader); i < this.entries.Count; ++i)
				{
					lpceo item = this.entries[i];
					if (item.cohhr.lxdej)
					{
						item.cohhr.qoqyd();
					}
				}

				this.tkqbc.ekkjf.Flush();
			}

			// Both marks are reset to the entry count, not int.MaxValue, so the range loops stay
			// empty until the next Mark call lowers a mark again.
			this.firstModifiedLocalHeader = this.firstModifiedCentralHeader = this.entries.Count; // wanted are all modified headers
		}
	}
}
