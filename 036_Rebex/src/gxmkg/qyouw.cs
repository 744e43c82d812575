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
    /// Loads the central directory into tuihn when opening an existing archive and applies adds,
    /// renames and deletes to it.
    /// </summary>
    internal class qyouw {

        public readonly ZipArchive taujw;

        public kymwi mvvfe;
        public jjadq tuihn;
        private kqugd state;

        public mmxzw knmzg {
            get {
                return taujw.ArchiveStream;
            }
        }

        public kqugd pbnkf {
            get {
                return state;
            }
        }

        public qyouw(ZipArchive archive, bool isNew) {
            taujw = archive;
            tuihn = new jjadq(this);

            mvvfe = new kymwi(this, isNew);
            // Calls vwmhf when mvvfe reports HasExtraData after reading the end record.
            if (mvvfe.HasExtraData) {
                taujw.MarkReadOnly();
            }

            taujw.LogFormat(LogLevel.Verbose, "EOCD read (zip-start={0}; EOCD-pos={1}; zip-end={2}; stream-len={3}).", mvvfe.ArchiveStart, mvvfe.EndRecordPosition, mvvfe.ArchiveEnd, knmzg.Length);

            if (!isNew) {

                // read items
                Int32 itemCount = 0;
                Int64 directoryEnd = mvvfe.CentralDirectoryEnd;
                knmzg.Seek(mvvfe.CentralDirectoryPosition, SeekOrigin.Begin);
                // A central directory header is at least 46 bytes, so reading stops when fewer
                // remain or the signature differs.
                while (knmzg.Position + 46 <= mvvfe.CentralDirectoryEnd) {
                    UInt32 signature = knmzg.fqgix();
                    if (signature != 0x02014b50) {
                        break;
                    }

                    yurvf item = new yurvf(this, directoryEnd);

                    tuihn.AddEntry(item);

                    itemCount++;
                    if (taujw.IsLogEnabled(LogLevel.Debug)) {
                        taujw.LogFormat(LogLevel.Debug, " - item read: [{0}] {1}", item.ItemType, taujw.FormatPathForLog(item.Path));
                        if (taujw.IsLogEnabled(LogLevel.Verbose)) {
                            taujw.LogFormat(LogLevel.Verbose, " * {0}", item.kaojt());
                        }
                    }

                    if (item.ExtraFields != null && item.ExtraFields.TotalLength > 0) {
                        taujw.LogData(LogLevel.Verbose, " * extra fields:", item.ExtraFields.GetRawData(), 0, item.ExtraFields.TotalLength);
                    } else {
                        taujw.Log(LogLevel.Verbose, " * no extra fields.");
                    }
                }
                taujw.LogFormat(LogLevel.Debug, "{0} items read in total.", itemCount);

                // check item count
                if (itemCount != mvvfe.TotalEntryCount) {
                    mvvfe.CheckVersion();
                    throw new ZipException("Invalid or corrupted ZIP archive.", new ZipException("Number of files within the ZIP archive doesn't correspond to the value specified in the ZIP archive header.", ArchiveProblemType.CorruptedArchive));
                }
            }

            // When the first item or the directory does not start at offset 0, the stream start is
            // checked for a local header signature.
            if (!taujw.IsReadOnly && !isNew) {
                if (mvvfe.TotalEntryCount == 0) {
                    if (mvvfe.CentralDirectoryPosition != 0) {
                        checkArchiveStart();
                    }
                } else {
                    if (tuihn[0].LocalHeaderOffset != 0) {
                        checkArchiveStart();
                    }
                }
            }

            tuihn.FinishInitialRead();
        }

        private void checkArchiveStart() {
            if (knmzg.Length == 0) {

                // empty stream, valid
                return;
            }

            knmzg.Seek(0, SeekOrigin.Begin);
            if (0x04034b50 != knmzg.fqgix()) {
                taujw.MarkReadOnly();
            }
        }

		public yurvf uibwd(string path, rbbzq options) {
			return yurvf.eieey(this, path, options);
		}

		public ZipItem apecy(string path, rbbzq options, lpnbn saveMode) {
			var entry = yurvf.lmehh(this, path, options);
			var item = tuihn.AddEntry(entry);
			tuihn.Save(saveMode);
			return item;
		}

		public yurvf wvfaw(string path, ggqgh compression, rbbzq options, CompressionMethod encryption, zxqru password, wubco version, System.IO.FileAttributes attributes) {
			if (taujw.SavesImmediately) {
				pdzph(ArchiveOperation.Add, lpnbn.pinei);
			}

			return yurvf.ptirb(this, path, compression, encryption, options, password, version, attributes);
		}

		public ZipItem yplcr(yurvf entry, lpnbn saveMode) {
			entry.LocalHeader.WriteDataDescriptor();
			entry.LocalHeader.Write();

			var item = tuihn.AddEntry(entry);
			tuihn.Save(saveMode);

			entry.MoveLocalHeader(mvvfe.CentralDirectoryPosition);

			return item;
		}

        public void qhcql(yurvf entry, lpnbn saveMode) {
            if (entry.IsDeleted) {
                throw new ZipException("Cannot perform operation. Item is already deleted.", ArchiveProblemType.InternalError);
            }

            // A directory can be removed only when it has no children.
            if (entry.ItemType == ArchiveItemType.Directory && ((ubayd.dsnrj)entry.ohosj).rwbnw > 0) {
                throw new ZipException(StringUtil.Format("Directory ('{0}') is not empty.", entry.NativePath), ArchiveProblemType.CannotDeleteNotEmptyDirectory, entry.NativePath, null);
            }

            if (entry.IsRoot) {
                return;
            }

            var parent = entry.ohosj.uqwyv;

            // State becomes dufao when RemoveEntry returns true for the removed entry.
            if (tuihn.RemoveEntry(entry)) {
                state = kqugd.dufao;
            }

            // A parent left empty gets its own InitializeDirectory call, so the folder remains in the archive.
            if (parent.rwbnw == 0 && !parent.Item.IsRootDirectory && !parent.Item.fawnw.IsStored) {
                parent.Item.fawnw.InitializeDirectory();
            }

            tuihn.Save(saveMode);
        }

		public void fyydo(ZipItem item, string newPath) {
			if (item.kcrad) {
				throw new ZipException("Cannot perform move or rename operation. Item is already deleted.", ArchiveProblemType.InternalError);
			}

			if (item.IsRootDirectory) {
				throw new ZipException("Cannot perform move or rename operation. Item is a root directory.", ArchiveProblemType.InternalError);
			}

			var existing = tuihn.FindItem(newPath);
			if (existing != null && existing != item) {
				throw new ZipException("Cannot move or rename an item because another item with the same new name already exists.", ArchiveProblemType.FileExists);
			}

			// Lengths are checked for the whole subtree before anything is renamed, so a failure
			// leaves every name unchanged.
			checkPathLengths(item.fawnw, item.fawnw.NormalizedPath, newPath);

			var entry = item.fawnw;

			var parent = entry.ohosj.uqwyv;

			// The entry is taken out of the index and reinserted after renaming, so lookups use
			// the new path.
			tuihn.qadfd(entry);

			if (renameEntry(entry, entry.NormalizedPath, newPath)) {
				state = kqugd.dufao;
			}
			tuihn.wnpeu(entry);

			if (parent.rwbnw == 0 && !parent.Item.fawnw.IsStored) {
				parent.Item.fawnw.InitializeDirectory();
			}

			if (taujw.SavesImmediately) {
				tuihn.Save(lpnbn.nbvxn);
			}
		}

        private void checkPathLengths(yurvf entry, string oldPrefix, string newPrefix) {
            string newPath = newPrefix;

            if (entry.NormalizedPath.Length > oldPrefix.Length) {
                newPath = newPath + entry.NormalizedPath.Substring(oldPrefix.Length);
            }

            // ZIP stores name lengths in 16 bits, so an encoded path above 65535 bytes cannot be
            // written.
            if (entry.nwvzm.GetByteCount(newPath) > 65535) {
                throw FileSystemHelper.CreateIOException("New path is too long ('{0}').", newPath);
            }

            var directory = entry.ohosj as ubayd.dsnrj;
            if (directory != null) {
                for (Int32 index = 0; index < directory.rwbnw; index++) {
                    checkPathLengths(directory[index].Item.fawnw, oldPrefix, newPrefix);
                }
            }
        }

        /// <summary>
        /// Replaces the old prefix with the new one on the entry and its descendants; returns true
        /// when a stored header name length changed.
        /// </summary>
        private Boolean renameEntry(yurvf entry, string oldPrefix, string newPrefix) {
            bool headerChanged = false;
            UInt16 oldNameLength = entry.IsStored ? entry.LocalHeader.NameLength : (UInt16)0;

			if (entry.NormalizedPath.Length == oldPrefix.Length) {
                entry.Path = newPrefix;
            } else {
                entry.Path = newPrefix + entry.NormalizedPath.Substring(oldPrefix.Length);
            }

            if (entry.IsStored && oldNameLength != entry.PathLength) {
                headerChanged = true;
            }

            var directory = entry.ohosj as ubayd.dsnrj;
            if (directory != null) {
                for (Int32 index = 0; index < directory.rwbnw; index++) {
                    if (renameEntry(directory[index].Item.fawnw, oldPrefix, newPrefix)) {
                        headerChanged = true;
                    }
                }
            }

            return headerChanged;
        }

        public void pdzph(ArchiveOperation operation, lpnbn saveMode) {
            // The Shrink step runs only on the first call; later calls only save.
            if (state == kqugd.teiya) {
                tuihn.Save(saveMode);
                return;
            }

            state = kqugd.teiya;
            tuihn.Shrink(operation);
            tuihn.Save(saveMode);
        }

        public void wqgur() {
            if (taujw.SavesImmediately) {
                throw new ZipException("Cannot perform operation. ZIP archive should already be saved.", ArchiveProblemType.InternalError);
            }

            if (tuihn.IsChanged) {
                tuihn.Save(lpnbn.nbvxn);
                return;
            }

            if (mvvfe.IsCommentModified) {
                mvvfe.RewriteComment(true);
            }
        }

        public void hkvjj() {
            tuihn = null;
            mvvfe = null;
        }
    }
}
