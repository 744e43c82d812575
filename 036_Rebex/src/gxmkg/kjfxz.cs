/*
 * Adapts the generic batch transfer engine in the base class to a ZIP archive. The public entry
 * points turn archive operations into transfer actions and run the engine through emhbc. The
 * protected overrides are the callbacks through which the engine looks up, adds, extracts and
 * deletes archive items, builds exceptions, and reports problems and progress through the owning
 * archive's events. The engine's current-item state in lbqkw is read throughout to fill event
 * arguments and error details. Appending and link resolution always throw.
 */
using wwrdh = Rebex.IO.Compression.ArchiveItemTypes;
using kfftx = hlyiy.PlatformUtils;
using lpnbn = bovsh.ufprz;
using uqayv = Rebex.IO.Compression.ZipItemCollection;
using gegvw = Rebex.IO.Compression.ZipArchive;
using katpy = Rebex.IO.Compression.ArchiveOperationStep;
using vyoqn = Rebex.IO.TraversalMode;
using ndyan = Rebex.IO.ActionOnExistingFiles;
using pklnz = Rebex.LogLevel;
using hjwht = Rebex.IO.Compression.ArchiveOperation;
using tqzob = Rebex.IO.Compression.ZipItem;
using svlgq = Rebex.IO.FileSystemItem;
using ovhae = Rebex.StringUtil;
using ohgxq = Rebex.IO.Compression.ZipException;
using sycyk = Rebex.IO.Compression.ArchiveProblemType;
namespace gxmkg {
    using System;
    using System.IO;

    internal class kjfxz : ndpix {
        /// <summary>
        /// The owning archive supplies options, item lookup, the add, extract and delete
        /// primitives, logging and event dispatch for every callback.
        /// </summary>
        private gegvw archive;

        public kjfxz(gegvw owner) {
            archive = owner;
        }

        /// <summary>
        /// toTransferAction throws for an unknown operation before the engine starts; pucps and
        /// ywhlh come from the archive options.
        /// </summary>
        public void kbdau(hjwht operation, xcjln source, string targetPath, dfrte mode, ndyan options) {
            base.emhbc(toTransferAction(operation), source, targetPath, mode, archive.Options.pucps, archive.Options.ywhlh, options, null);
        }

        /// <summary>
        /// Runs a listing pass in the engine, then walks obwop from last to first, so the result
        /// holds the entries in reverse of the engine's order, filtered by item type through
        /// eroee.IncludesType.
        /// </summary>
        public uqayv drfar(xcjln source, wwrdh filter) {
            // A listing passes no target path and zeros for mode and options; of the archive
            // options, only ywhlh is forwarded.
            base.emhbc(Rebex.IO.TransferAction.Listing, source, null, 0, 0, archive.Options.ywhlh, 0, null);

			var result = uqayv.Create(archive.Options.rkais);

            for (Int32 index = obwop.Count - 1; index >= 0; index--) {
                npepx entry = obwop[index].Item;

                // For entries flagged IsLink the archive item is taken from hdjqk instead of Item;
                // anything that is not a tqzob aborts the listing.
                tqzob item = ((svlgq)entry).IsLink ? entry.hdjqk as tqzob : entry.Item as tqzob;
				if (item == null) {
					throw new ohgxq("A ZipItem expected.", sycyk.InternalError);
				}

                if (eroee.IncludesType(filter, item.xyzzk)) {
                    result.AddItem(item);
                }
            }

            return result;
        }

        /// <summary>
        /// A null item passes null as the final argument; otherwise the item is wrapped by
        /// createEntry.
        /// </summary>
        public void vtmrq(tqzob item, xcjln source) {
            base.emhbc(Rebex.IO.TransferAction.Deleting, source, null, 0, 0, archive.Options.ywhlh, 0, item == null ? null : createEntry(item));
        }

        public void tavpj(tqzob item, string targetPath, vyoqn mode, ndyan options) {
            // A directory gets a trailing "." segment; for example, Path.Combine("docs", ".")
            // yields docs, the platform separator and a dot. The source is a new dshnz built for
            // Extract with the archive options.
            string sourcePath = item.IsDirectory ? Path.Combine(item.Path, ".") : item.Path;
            base.emhbc(Rebex.IO.TransferAction.Downloading, new dshnz(archive.Options, sourcePath, mode, hjwht.Extract), targetPath, 0, 0, archive.Options.ywhlh, options, createEntry(item));
        }

        private npepx createEntry(tqzob item) {
            return new npepx((svlgq)item, item.Name, item.Path);
        }

        private static Rebex.IO.TransferAction toTransferAction(hjwht operation) {
            switch (operation) {
                case hjwht.Add:
                    return Rebex.IO.TransferAction.Uploading;
                case hjwht.Extract:
                    return Rebex.IO.TransferAction.Downloading;
                case hjwht.Delete:
                    return Rebex.IO.TransferAction.Deleting;
                case hjwht.GetItems:
                    return Rebex.IO.TransferAction.Listing;
            }
            throw new ohgxq("Invalid operation ID.", sycyk.InternalError);
        }

        /// <summary>
        /// This is the inverse of toTransferAction. It turns the engine's current action back into
        /// an archive operation for problem and progress event arguments, and throws for any other
        /// action.
        /// </summary>
        private static hjwht toOperation(Rebex.IO.TransferAction action) {
            switch (action) {
                case Rebex.IO.TransferAction.Uploading:
                    return hjwht.Add;
                case Rebex.IO.TransferAction.Downloading:
                    return hjwht.Extract;
                case Rebex.IO.TransferAction.Deleting:
                    return hjwht.Delete;
                case Rebex.IO.TransferAction.Listing:
                    return hjwht.GetItems;
            }
            throw new ohgxq("Invalid action.", sycyk.InternalError);
        }

        /// <summary>
        /// Uploading and Downloading map to "Adding" and "Extracting"; any other action, such as
        /// Deleting, returns its enum name.
        /// </summary>
        protected override string sbguw(Rebex.IO.TransferAction action) {
            switch (action) {
                case Rebex.IO.TransferAction.Uploading:
                    return "Adding";
                case Rebex.IO.TransferAction.Downloading:
                    return "Extracting";
                default:
                    return action.ToString();
            }
        }

        protected override Rebex.IO.ChecksumAlgorithm grbzq {
            get {
                return Rebex.IO.ChecksumAlgorithm.None;
            }
        }

        protected override bool wpbff {
            get {
                return false;
            }
        }

        protected override bool uuazp {
            get {
                return true;
            }
        }

        protected override bool yjqom {
            get {
                return false;
            }
        }

        protected override string mbqca {
            get {
                return archive.bvsyh;
            }
        }

        protected override string yzfxp(string path) {
            return "Cannot add the file that represents the ZIP archive itself.";
        }

        /// <summary>
        /// Normalizes through the archive and then trims trailing wyror characters. A path that
        /// trims to empty, such as one made only of separators, becomes the single ledqq character,
        /// which is PlatformUtils.DirectorySeparatorChar.
        /// </summary>
        protected override string wmqjs(string path) {
            string normalized = archive.NormalizeArchivePath(path).TrimEnd(wyror);
            if (normalized.Length == 0) {
                return ledqq.ToString();
            }

            return normalized;
        }

        protected override void kropz() {
            archive.ThrowIfCanceled();
        }

        /// <summary>
        /// Only the direct InnerException is checked. If it is a ZipException with problem type
        /// ukkjy, a new ZipException wrapping it is returned; a null error, any other inner type
        /// and any other problem type all return null.
        /// </summary>
        protected override Exception egone(Exception error) {
            if (error == null) {
                return null;
            }

            var inner = error.InnerException as ohgxq;
            if (inner != null && inner.ProblemType == sycyk.ukkjy) {
                return new ohgxq(inner);
            }

            return null;
        }

        /// <summary>
        /// Compares zipItem.vlfjh with localItem.nyzca() for equality. Both entries must be
        /// non-directory items of the expected types, or an internal error is thrown. A
        /// FileNotFoundException while computing the local value becomes a BatchTransferException
        /// naming the local path.
        /// </summary>
        protected override bool pvxhv(npepx localEntry, npepx zipEntry) {
            lcfzw localItem = localEntry.Item as lcfzw;
            if (localItem == null || ((svlgq)localItem).IsDirectory) {
                throw new ohgxq("Invalid local item to calculate a checksum.", sycyk.InternalError);
            }

            tqzob zipItem = zipEntry.Item as tqzob;
            if (zipItem == null || zipItem.IsDirectory) {
                throw new ohgxq("Invalid zip item to calculate a checksum.", sycyk.InternalError);
            }

            try {
                return zipItem.vlfjh == localItem.nyzca();
            } catch (FileNotFoundException ex) {
                throw new Rebex.IO.BatchTransferException(ovhae.Format("Cannot calculate checksum of local file ('{0}').", ((svlgq)localEntry).Path), ex);
            }
        }

        protected override void zeugl(string format, params object[] args) {
            archive.LogFormat(pklnz.Debug, format, args);
        }

        protected override npepx eqzqu(string path, bool followLinks, npepx entry) {
            throw new ohgxq("ResolveLink method not supported.", sycyk.InternalError);
        }

        /// <summary>
        /// An existing entry that is not vfvho is only reused when it refers to the same item (same
        /// NormalizedPath); otherwise null means not found.
        /// </summary>
        protected override npepx krpwo(string path, npepx existing) {
            // If the archive lookup finds nothing, null is returned whatever existing holds.
            var found = archive.FindItem(path, false);
            if (found == null) {
                return null;
            }

            // A missing or vfvho existing entry is replaced by a fresh entry for the found item,
            // using the caller's path rather than found.Path.
            if (existing == null || existing.vfvho) {
                return new npepx((svlgq)found, found.Name, path);
            }

            var existingItem = existing.Item as tqzob;
            if (existingItem == null) {
                throw new ohgxq("Invalid item.", sycyk.InternalError);
            }

            // A match keeps the existing item object but takes the new path; a different
            // NormalizedPath yields null.
            if (existingItem.NormalizedPath == found.NormalizedPath) {
                return new npepx((svlgq)existingItem, existingItem.Name, path);
            }

            return null;
        }

		/// <summary>
		/// Loads the items under folder.selwy and returns their count whether or not process is
		/// set. With process true, each item is either reported as unsupported or queued through
		/// huruc. lbqkw is snapshotted with ahbjn and reassigned in the finally block, so any
		/// change made to it inside the loop, for example by norug, is replaced by the snapshot
		/// even when an exception escapes.
		/// </summary>
		protected override int sassl(vvpzh folder, bool process) {
			uqayv items = archive.ohhgs(folder.selwy);

			if (process) {
				kvhut savedState = lbqkw.ahbjn();
				sdoha chosenAction = default(sdoha);
				try {
					for (int index = 0; index < items.Count; index++) {
						// With jrldy set, items whose zdzav check fails are reported rather than
						// queued, with the reason depending on UsesPkwareStrongEncryption.
						if (jrldy && !items[index].Entry.zdzav(true)) {
							string sourcePath = yrvon(folder.selwy, items[index].Name, true);
							string targetPath = yrvon(folder.wyjle, items[index].Name, false);

							lbqkw.norug((svlgq)items[index], sourcePath, targetPath);

							string reason = items[index].Entry.UsesPkwareStrongEncryption ? "This file uses PKWARE's proprietary encryption algorithm." : "Item type or compression method or encryption method is not supported.";
							var error = gqdhi(ovhae.Format("Item cannot be extracted ('{0}'): {1}", sourcePath, reason), null, jmhxd.CannotExtract);

							sdoha skipAction;
							// jxczc selects the skip variant offered: ucvfq gives SkipItemTarget,
							// luzna gives Skip, and any other value is an internal error.
							switch (archive.Options.jxczc) {
								case mqmdg.ucvfq:
									skipAction = sdoha.SkipItemTarget;
									break;
								case mqmdg.luzna:
									skipAction = sdoha.Skip;
									break;
								default:
									throw new ohgxq("Invalid ArchiveUnsupportedFeatureExtractMode.", sycyk.InternalError);
							}

							// The same chosenAction variable is passed by ref on every call in
							// this loop, so eqsor sees whatever the previous unsupported item left
							// in it.
							eqsor(error, jmhxd.UnsupportedFeature, folder.Item, null, skipAction, sdoha.Skip, ref chosenAction);
						} else if (!vufdt((svlgq)items[index], true) || folder.xhxwc.qvsfv(items[index].Path, fbovj, efcnw.Item)) {
							huruc(folder, createEntry(items[index]));
						}
					}
				} finally {
					lbqkw = savedState;
				}
			}

			return items.Count;
		}

		protected override char ledqq {
			get {
				return kfftx.DirectorySeparatorChar;
			}
		}

		protected override char trndb {
			get {
				return kfftx.AltDirectorySeparatorChar;
			}
		}

		protected override char[] wpjjm {
			get {
				return archive.Options.InvalidChars;
			}
		}

		protected override bool fttqa() {
			return true;
		}

		protected override Exception tuuhp(string message) {
			return new ohgxq(message);
		}

		protected override Exception xlomi(string message) {
			return new ohgxq(message, sycyk.ItemNotFound);
		}

		/// <summary>
		/// Walks the whole InnerException chain starting at innerError. The first ZipException with
		/// problem type txyqi, ukkjy or IncorrectPasswordOrCorruptedData supplies its own problem
		/// type in place of problemType. Either way, the result wraps innerError rather than the
		/// matched exception and carries lbqkw.utgkm and lbqkw.kjqss. For example, an IOException
		/// wrapping a ZipException of IncorrectPasswordOrCorruptedData yields that type.
		/// </summary>
		protected override Exception gqdhi(string message, Exception innerError, jmhxd problemType) {
			Exception current = innerError;
			while (current != null) {
				var zipError = current as ohgxq;
				if (zipError != null) {
					var status = zipError.ProblemType;
					if (status == sycyk.txyqi || status == sycyk.ukkjy || status == sycyk.IncorrectPasswordOrCorruptedData) {
						return new ohgxq(message, innerError, zipError.ProblemType, lbqkw.utgkm, lbqkw.kjqss);
					}
				}

				current = current.InnerException;
			}

			return new ohgxq(message, innerError, problemType, lbqkw.utgkm, lbqkw.kjqss);
		}

		protected override void cwyeg(string path) {
			// With azfth set every directory is created; otherwise only when there is no current
			// folder or its item is not IsFile.
			if (archive.Options.azfth) {
				archive.ybhjy(path, lbqkw.kjqss, lpnbn.pinei);
			} else {
				vvpzh folder = vtlqm();
                if (folder == null || !((svlgq)folder.Item).IsFile) {
					archive.ybhjy(path, lbqkw.kjqss, lpnbn.pinei);
				}
			}
		}

		/// <summary>
		/// With overwrite set, the target must be an existing non-directory zip item, and it is
		/// removed through uwpup(false) before tliik adds the source. The result is tliik's return
		/// value. UnauthorizedAccessException and IOException become a BatchTransferException
		/// naming the target path, with the original message appended.
		/// </summary>
		protected override long frehu(npepx sourceEntry, npepx targetEntry, string sourcePath, string targetPath, bool overwrite) {
			try {
				if (overwrite) {
					var existing = targetEntry.Item as tqzob;
					if (existing == null || existing.IsDirectory) {
						throw new ohgxq("Invalid item to compress.", sycyk.InternalError);
					}
					archive.uwpup(existing, false);
				}
				// The progress arguments are tagged FileDataBlockProcessed and take the source
				// entry's Length and xplbq, 0 as the starting byte count, and the remaining values
				// from lbqkw.
				return archive.tliik(sourcePath, targetPath, new tgaqz(hjwht.Add, katpy.FileDataBlockProcessed, targetPath, sourcePath, ((svlgq)sourceEntry).Length, ((svlgq)sourceEntry).xplbq, 0, lbqkw.vudgc, lbqkw.thdmr, lbqkw.pahjt, lbqkw.hleql, lbqkw.enbya));
			} catch (UnauthorizedAccessException ex) {
				throw new Rebex.IO.BatchTransferException(ovhae.Format("Cannot add file ('{0}'). " + ex.Message, targetPath), ex);
			} catch (IOException ex) {
				throw new Rebex.IO.BatchTransferException(ovhae.Format("Cannot add file ('{0}'). " + ex.Message, targetPath), ex);
			}
		}

		/// <summary>
		/// Appending is rejected in both directions, here and in ilfey, with an internal-error
		/// ZipException.
		/// </summary>
		protected override long tdgah(npepx sourceEntry, npepx targetEntry, string sourcePath, string targetPath, long sourceOffset, long targetOffset) {
			throw new ohgxq("Appending data to archive items is not supported.", sycyk.InternalError);
		}

		/// <summary>
		/// Extracts a non-directory zip item to targetPath through cxdss; overwrite is not
		/// consulted here. ZipExceptions of type CorruptedArchive, IncorrectPasswordOrCorruptedData
		/// or CrcCheckFailed become a BatchTransferException naming the source path. Every other
		/// ZipException is rethrown unchanged, including the invalid-item one thrown inside this
		/// try block.
		/// </summary>
		protected override long begkj(npepx sourceEntry, npepx targetEntry, string sourcePath, string targetPath, bool overwrite) {
			try {
				var item = sourceEntry.Item as tqzob;
				if (item == null || item.IsDirectory) {
					throw new ohgxq("Invalid item to extract.", sycyk.InternalError);
				}

				// An item with no LastWriteTime time passes DateTime.MinValue.
				return archive.cxdss(item, targetPath, new tgaqz(hjwht.Extract, katpy.gtewv, sourcePath, targetPath, item.Length, item.LastWriteTime ?? DateTime.MinValue, 0, lbqkw.vudgc, lbqkw.thdmr, lbqkw.pahjt, lbqkw.hleql, lbqkw.enbya));
			} catch (UnauthorizedAccessException ex) {
				throw new Rebex.IO.BatchTransferException(ovhae.Format("Cannot extract file ('{0}'). " + ex.Message, sourcePath), ex);
			} catch (IOException ex) {
				throw new Rebex.IO.BatchTransferException(ovhae.Format("Cannot extract file ('{0}'). " + ex.Message, sourcePath), ex);
			} catch (ohgxq zipError) {
				if (zipError.ProblemType == sycyk.CorruptedArchive || zipError.ProblemType == sycyk.IncorrectPasswordOrCorruptedData || zipError.ProblemType == sycyk.CrcCheckFailed) {
					throw new Rebex.IO.BatchTransferException(ovhae.Format("Cannot extract file ('{0}'). " + zipError.Message, sourcePath), zipError);
				}
				throw;
			}
		}

		protected override long ilfey(npepx sourceEntry, npepx targetEntry, string sourcePath, string targetPath, long sourceOffset, long targetOffset) {
			throw new ohgxq("Appending data from archive items is not supported.", sycyk.InternalError);
		}

		/// <summary>
		/// The second uwpup argument is true only when the engine's current action is Deleting.
		/// </summary>
		protected override void wowmq(npepx entry, string path) {
			var item = entry.Item as tqzob;
			if (item == null) {
				throw new ohgxq("Invalid item to extract.", sycyk.InternalError);
			}

			archive.uwpup(item, lbqkw.cchmg == Rebex.IO.TransferAction.Deleting);
		}

		/// <summary>
		/// Does nothing unless the archive has problem handlers. Otherwise it builds event
		/// arguments in which a missing entry reports length -1 and DateTime.MinValue, raises
		/// OnProblemDetected through SendEvent, and copies fsumn and pexog from the arguments back
		/// into problem. error is null when uvoyl is not a ZipException.
		/// </summary>
		protected override void pizfx(xoggb problem, npepx sourceEntry, npepx targetEntry) {
            if (archive.HasProblemHandlers) {
				long sourceLength;
				long targetLength;
				DateTime sourceTime;
				DateTime targetTime = DateTime.MinValue;

				var error = problem.uvoyl as ohgxq;

				if (sourceEntry == null) {
					sourceLength = -1;
					sourceTime = DateTime.MinValue;
				} else {
					sourceLength = ((svlgq)sourceEntry).Length;
					sourceTime = ((svlgq)sourceEntry).xplbq ?? DateTime.MinValue;
				}

				if (targetEntry == null) {
					targetLength = -1;
					targetTime = DateTime.MinValue;
				} else {
					targetLength = ((svlgq)targetEntry).Length;
					targetTime = ((svlgq)targetEntry).xplbq ?? DateTime.MinValue;
				}

				var args = new qorzl(error, problem, toOperation(lbqkw.cchmg), sourceLength, sourceTime, targetLength, targetTime, gkytp ? wpjjm : pgnvj);
				archive.SendEvent(archive.OnProblemDetected, args);
				problem.xjqkp = args.fsumn;
				problem.kqybf = args.pexog;
            }
		}

		/// <summary>
		/// Base handling always runs first. Progress is posted only when handlers exist and the
		/// event is not Transfer. The event type is cast directly to ArchiveOperationStep. The byte
		/// count is archive.BytesTransferred for FileSkipped, FileProcessingFailed and
		/// FileProcessed, and 0 for every other step.
		/// </summary>
		protected override void tbvcs(cgllt eventType) {
			base.tbvcs(eventType);

			if (archive.HasProgressHandlers && eventType != cgllt.Transfer) {
				long bytesTransferred = 0;
				switch ((katpy)eventType) {
					case katpy.FileSkipped:
					case katpy.FileProcessingFailed:
					case katpy.FileProcessed:
						bytesTransferred = archive.BytesTransferred;
						break;
				}

				hjwht operation = toOperation(lbqkw.cchmg);
				var args = new tgaqz(operation, (katpy)eventType, lbqkw.utgkm, lbqkw.kjqss, lbqkw.Item.Length, lbqkw.Item.xplbq ?? DateTime.MinValue, bytesTransferred, lbqkw.vudgc, lbqkw.thdmr, lbqkw.pahjt, lbqkw.hleql, lbqkw.enbya);
				archive.PostEvent(archive.OnProgressChanged, args);
			}
		}

        protected override object brknd {
            get {
                return null;
            }
        }

        protected override bool zlqyy {
            get {
                return false;
            }
        }

        protected override bool osgki {
            get {
                return false;
            }
        }

        protected override bool hogmy {
            get {
                return false;
            }
        }

        protected override void pnoxv(tuddb request, kvhut state) {
            throw new NotSupportedException();
        }

        protected override void msuia(kcwih request, kvhut state, long offset, int count) {
            throw new NotSupportedException();
        }

        protected override void wupyi(mhuio request, kvhut state) {
            throw new NotSupportedException();
        }
	}
}
