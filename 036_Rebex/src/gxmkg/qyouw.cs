/*
 * Ties a ZIP archive's end record and central directory together. Construction reads the end
 * record and, for an existing archive, parses central-directory entries one by one, checks their
 * count, and may mark the archive read-only. Later calls add, rename, move and delete entries and
 * persist the directory through Save. The state field becomes dufao after a removal or rename that
 * reports true, and teiya once ShrinkAndSave has shrunk the directory. Release drops both
 * references.
 */
using wubco = bovsh.hgpki;
using ggqgh = bovsh.ydhud;
using zxqru = bovsh.wfvvc;
using FileSystemHelper = Rebex.FileSystemHelper;
using lpnbn = bovsh.ufprz;
using ZipArchive = Rebex.IO.Compression.ZipArchive;
using LogLevel = Rebex.LogLevel;
using ArchiveOperation = Rebex.IO.Compression.ArchiveOperation;
using ArchiveItemType = Rebex.IO.Compression.ArchiveItemType;
using CompressionMethod = Rebex.IO.Compression.CompressionMethod;
using ZipItem = Rebex.IO.Compression.ZipItem;
using StringUtil = Rebex.StringUtil;
using ZipException = Rebex.IO.Compression.ZipException;
using ArchiveProblemType = Rebex.IO.Compression.ArchiveProblemType;
namespace gxmkg {
    using System;
    using System.IO;

    /// <summary>
    /// Loads the central directory into CentralDirectory when opening an existing archive and applies adds,
    /// renames and deletes to it.
    /// </summary>
    internal class qyouw {

        public readonly ZipArchive Archive;

        public kymwi EndRecord;
        public jjadq CentralDirectory;
        private kqugd state;

        public mmxzw ArchiveStream {
            get {
                return Archive.ArchiveStream;
            }
        }

        public kqugd State {
            get {
                return state;
            }
        }

        public qyouw(ZipArchive archive, bool isNew) {
            Archive = archive;
            CentralDirectory = new jjadq(this);

            EndRecord = new kymwi(this, isNew);
            // Calls vwmhf when EndRecord reports HasExtraData after reading the end record.
            if (EndRecord.HasExtraData) {
                Archive.MarkReadOnly();
            }

            Archive.LogFormat(LogLevel.Verbose, "EOCD read (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", EndRecord.ArchiveStart, EndRecord.EndRecordPosition, EndRecord.ArchiveEnd, ArchiveStream.Length);

            if (!isNew) {

                // read items
                Int32 itemCount = 0;
                // directoryEnd is passed to each entry reader as its bound.
                Int64 directoryEnd = EndRecord.CentralDirectoryEnd;
                ArchiveStream.Seek(EndRecord.CentralDirectoryPosition, SeekOrigin.Begin);
                // Entries are read while at least 46 bytes remain before the directory end.
                while (ArchiveStream.Position + 46 <= EndRecord.CentralDirectoryEnd) {
                    UInt32 signature = ArchiveStream.ReadUInt32();
                    // A different signature ends parsing without an error; the count check below
                    // decides whether that is corruption.
                    if (signature != 0x02014b50) {
                        break;
                    }

                    // The next iteration reads a signature from wherever this reader leaves the
                    // stream.
                    yurvf item = new yurvf(this, directoryEnd);

                    CentralDirectory.AddEntry(item);

                    itemCount++;
                    if (Archive.IsLogEnabled(LogLevel.Debug)) {
                        Archive.LogFormat(LogLevel.Debug, " - item read: [{0}] {1}", item.ItemType, Archive.FormatPathForLog(item.Path));
                        if (Archive.IsLogEnabled(LogLevel.Verbose)) {
                            Archive.LogFormat(LogLevel.Verbose, " * {0}", item.kaojt());
                        }
                    }

                    if (item.ExtraFields != null && item.ExtraFields.TotalLength > 0) {
                        Archive.LogData(LogLevel.Verbose, " * extra fields:", item.ExtraFields.GetRawData(), 0, item.ExtraFields.TotalLength);
                    } else {
                        Archive.Log(LogLevel.Verbose, " * no extra fields.");
                    }
                }
                Archive.LogFormat(LogLevel.Debug, "{0} items read in total.", itemCount);

                // check item count
                if (itemCount != EndRecord.TotalEntryCount) {
                    EndRecord.CheckVersion();
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.", ArchiveProblemType.CorruptedArchive));
                }
            }

            // For a writable existing archive, checkArchiveStart inspects offset 0 when the first
            // entry's local header does not start there, or, with no entries, when the central
            // directory does not start there.
            if (!Archive.IsReadOnly && !isNew) {
                if (EndRecord.TotalEntryCount == 0) {
                    if (EndRecord.CentralDirectoryPosition != 0) {
                        checkArchiveStart();
                    }
                } else {
                    if (CentralDirectory[0].LocalHeaderOffset != 0) {
                        checkArchiveStart();
                    }
                }
            }

            // This runs for new archives too.
            CentralDirectory.FinishInitialRead();
        }

        /// <summary>
        /// An empty stream passes. Otherwise, a stream whose first four bytes differ from the
        /// expected signature marks the archive read-only, and the stream is left 4 bytes in.
        /// </summary>
        private void checkArchiveStart() {
            if (ArchiveStream.Length == 0) {

                // empty stream, valid
                return;
            }

            ArchiveStream.Seek(0, SeekOrigin.Begin);
            if (0x04034b50 != ArchiveStream.ReadUInt32()) {
                Archive.MarkReadOnly();
            }
        }

		public yurvf CreateEntry(string path, rbbzq options) {
			return yurvf.Create(this, path, options);
		}

		public ZipItem AddDirectory(string path, rbbzq options, lpnbn saveMode) {
			var entry = yurvf.CreateDirectory(this, path, options);
			var item = CentralDirectory.AddEntry(entry);
			CentralDirectory.Save(saveMode);
			return item;
		}

		/// <summary>
		/// With immediate saving on, ShrinkAndSave runs before the new file entry is created.
		/// </summary>
		public yurvf CreateFileEntry(string path, ggqgh zip64Mode, rbbzq options, CompressionMethod method, zxqru itemFlags, wubco version, System.IO.FileAttributes attributes) {
			if (Archive.SavesImmediately) {
				ShrinkAndSave(ArchiveOperation.Add, lpnbn.pinei);
			}

			return yurvf.CreateFile(this, path, zip64Mode, method, options, itemFlags, version, attributes);
		}

		/// <summary>
		/// Writes the data descriptor and then the local header, registers and saves the entry, and
		/// finally moves the local header using EndRecord.CentralDirectoryPosition as it stands
		/// after Save.
		/// </summary>
		public ZipItem AddWrittenEntry(yurvf entry, lpnbn saveMode) {
			entry.LocalHeader.WriteDataDescriptor();
			entry.LocalHeader.Write();

			var item = CentralDirectory.AddEntry(entry);
			CentralDirectory.Save(saveMode);

			entry.MoveLocalHeader(EndRecord.CentralDirectoryPosition);

			return item;
		}

        /// <summary>
        /// Checks run in this order: an already-deleted entry is an internal error, a directory
        /// with children is CannotDeleteNotEmptyDirectory, and a root entry returns without saving.
        /// </summary>
        public void DeleteEntry(yurvf entry, lpnbn saveMode) {
            if (entry.IsDeleted) {
                throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }

            if (entry.ItemType == ArchiveItemType.Directory && ((ItemTree.DirectoryNode)entry.Node).ChildCount > 0) {
                throw new ZipException(StringUtil.Format("Directory ('{0}') is not empty.", entry.NativePath), ArchiveProblemType.CannotDeleteNotEmptyDirectory, entry.NativePath, null);
            }

            if (entry.IsRoot) {
                return;
            }

            // The parent is read before RemoveEntry, so the empty-parent check below uses the
            // parent from before the removal.
            var parent = entry.Node.Parent;

            // State becomes dufao when RemoveEntry returns true for the removed entry.
            if (CentralDirectory.RemoveEntry(entry)) {
                state = kqugd.dufao;
            }

            // A parent left empty gets its own InitializeDirectory call, so the folder remains in the archive.
            if (parent.ChildCount == 0 && !parent.Item.IsRootDirectory && !parent.Item.Entry.IsStored) {
                parent.Item.Entry.InitializeDirectory();
            }

            CentralDirectory.Save(saveMode);
        }

		/// <summary>
		/// Rejects deleted and root items. Then checks path lengths, detaches the entry, renames it
		/// and its subtree, and reattaches it. The result is saved with nbvxn only when
		/// SavesImmediately is on.
		/// </summary>
		public void MoveItem(ZipItem item, string newPath) {
			if (item.kcrad) {
				throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);
			}

			if (item.IsRootDirectory) {
				throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);
			}

			var existing = CentralDirectory.FindItem(newPath);
			// Finding the same item at newPath is allowed; only a different item there is a
			// conflict.
			if (existing != null && existing != item) {
				throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);
			}

			// This runs before anything is changed, so a path that is too long leaves the tree
			// untouched.
			checkPathLengths(item.Entry, item.Entry.NormalizedPath, newPath);

			var entry = item.Entry;

			var parent = entry.Node.Parent;

			CentralDirectory.DetachEntry(entry);

			if (renameEntry(entry, entry.NormalizedPath, newPath)) {
				state = kqugd.dufao;
			}
			CentralDirectory.ReattachEntry(entry);

			if (parent.ChildCount == 0 && !parent.Item.Entry.IsStored) {
				parent.Item.Entry.InitializeDirectory();
			}

			if (Archive.SavesImmediately) {
				CentralDirectory.Save(lpnbn.nbvxn);
			}
		}

        /// <summary>
        /// Rebuilds each path in the subtree by swapping oldPrefix for newPrefix and rejects any
        /// path whose nwvzm byte count exceeds 65535, the UInt16 maximum. For example, moving "a"
        /// to "bb" checks "bb" and then the child "a/x.txt" as "bb/x.txt".
        /// </summary>
        private void checkPathLengths(yurvf entry, string oldPrefix, string newPrefix) {
            string newPath = newPrefix;

            if (entry.NormalizedPath.Length > oldPrefix.Length) {
                newPath = newPath + entry.NormalizedPath.Substring(oldPrefix.Length);
            }

            if (entry.nwvzm.GetByteCount(newPath) > 65535) {
                throw FileSystemHelper.CreateIOException("New path is too long ('{0}').", newPath);
            }

            var directory = entry.Node as ItemTree.DirectoryNode;
            if (directory != null) {
                for (Int32 index = 0; index < directory.ChildCount; index++) {
                    checkPathLengths(directory[index].Item.Entry, oldPrefix, newPrefix);
                }
            }
        }

        /// <summary>
        /// Returns true when any stored entry in the subtree ends up with a PathLength different
        /// from its local header's NameLength. An unstored entry never reports a change, since its
        /// old length is taken as 0 and the comparison is skipped.
        /// </summary>
        private Boolean renameEntry(yurvf entry, string oldPrefix, string newPrefix) {
            bool headerChanged = false;
            UInt16 oldNameLength = entry.IsStored ? entry.LocalHeader.NameLength : (UInt16)0;

			// The moved item itself matches the whole prefix and takes newPrefix as is; its
			// descendants keep their suffix.
			if (entry.NormalizedPath.Length == oldPrefix.Length) {
                entry.Path = newPrefix;
            } else {
                entry.Path = newPrefix + entry.NormalizedPath.Substring(oldPrefix.Length);
            }

            if (entry.IsStored && oldNameLength != entry.PathLength) {
                headerChanged = true;
            }

            var directory = entry.Node as ItemTree.DirectoryNode;
            if (directory != null) {
                for (Int32 index = 0; index < directory.ChildCount; index++) {
                    if (renameEntry(directory[index].Item.Entry, oldPrefix, newPrefix)) {
                        headerChanged = true;
                    }
                }
            }

            return headerChanged;
        }

        public void ShrinkAndSave(ArchiveOperation operation, lpnbn saveMode) {
            // The Shrink step runs only on the first call; later calls only save.
            if (state == kqugd.teiya) {
                CentralDirectory.Save(saveMode);
                return;
            }

            // state is set before Shrink, so a Shrink that throws is not retried on a later call.
            state = kqugd.teiya;
            CentralDirectory.Shrink(operation);
            CentralDirectory.Save(saveMode);
        }

        /// <summary>
        /// Only valid with deferred saving. A changed directory is saved with nbvxn and returns at
        /// once; a modified comment is rewritten on its own only when the directory is unchanged.
        /// </summary>
        public void SaveChanges() {
            if (Archive.SavesImmediately) {
                throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);
            }

            if (CentralDirectory.IsChanged) {
                CentralDirectory.Save(lpnbn.nbvxn);
                return;
            }

            if (EndRecord.IsCommentModified) {
                EndRecord.RewriteComment(true);
            }
        }

        /// <summary>
        /// After this call the object holds no directory or end record.
        /// </summary>
        public void Release() {
            CentralDirectory = null;
            EndRecord = null;
        }
    }
}
