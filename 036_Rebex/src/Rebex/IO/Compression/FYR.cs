/*
 * Adapts ZipArchive operations to the generic transfer engine inherited from Rebex.YG. The public
 * methods turn an archive operation into a TransferAction and call base.FH. The engine then calls
 * back into the overrides here to resolve items, create directory entries, compress or extract
 * files, and report problems and progress through the archive's events. Adding maps to Upload and
 * extracting to Download: when adding, the source is the local file and the destination the
 * archive item, and the reverse holds when extracting. Appending by offset and link resolution are
 * refused with exceptions, and the shared transfer session is read through this.I.
 */
namespace Rebex.IO.Compression {

	internal class FYR : Rebex.YG {

		// ZIP archive
		private Rebex.IO.Compression.ZipArchive archive;

		public FYR(Rebex.IO.Compression.ZipArchive archive) {
			this.archive = archive;
		}

		/// <summary>
		/// Move and link modes come from the archive options, and no starting item is passed.
		/// </summary>
		public void FH(Rebex.IO.Compression.ArchiveOperation operation, Rebex.ZC itemsToProcess, string destinationDirectory, Rebex.IO.TransferMethod transferMethod, Rebex.IO.ActionOnExistingFiles actionOnExistingFiles) {
			base.FH(
				Rebex.IO.Compression.FYR.ToTransferAction(operation),
				itemsToProcess,
				destinationDirectory,
				transferMethod,
				this.archive.Options.MultiFileMoveMode,
				this.archive.Options.MultiFileLinkMode,
				actionOnExistingFiles,
				null
			);
		}

		/// <summary>
		/// Runs a GetList transfer with fixed settings, then builds the result from the engine's
		/// collected entries in R. It walks them from last to first, so the returned order is the
		/// reverse of R. A link contributes its OriginalLink and any other entry its Z; either must
		/// be a ZipItem or an internal error is thrown. HBR.I decides which item types pass the
		/// itemTypes filter.
		/// </summary>
		public Rebex.IO.Compression.ZipItemCollection WW(Rebex.ZC schema, Rebex.IO.Compression.ArchiveItemTypes itemTypes) {

			// perform the action
			base.FH(
				Rebex.IO.TransferAction.GetList,
				schema,
				null,
				Rebex.IO.TransferMethod.NotSpecified,
				Rebex.IO.MoveMode.UseCopyAndDeleteOnly,
				this.archive.Options.MultiFileLinkMode,
				Rebex.IO.ActionOnExistingFiles.OverwriteSilently,
				null
			);

			Rebex.IO.Compression.ZipItemCollection items = new Rebex.IO.Compression.ZipItemCollection();
			for (int i = this.R.Count - 1; i >= 0; i--) {
				Rebex.PG transferringItem = this.R[i].D;
				Rebex.IO.Compression.ZipItem item = transferringItem.IsLink ? transferringItem.OriginalLink as Rebex.IO.Compression.ZipItem : transferringItem.Z as Rebex.IO.Compression.ZipItem;
				if (item is null) {
					throw new Rebex.IO.Compression.ZipException("A ZipItem expected.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
				}
				if (Rebex.IO.Compression.HBR.I(itemTypes, item.ItemType)) {
					items.UE(item);
				}
			}
			return items;
		}

		public void SW(Rebex.IO.Compression.ZipItem item, Rebex.ZC itemsToDelete) {
			// Deletes the items matched by itemsToDelete. When item is given, it is wrapped as a
			// PG and passed as the engine's starting item.
			base.FH(
				Rebex.IO.TransferAction.Delete,
				itemsToDelete,
				null,
				Rebex.IO.TransferMethod.NotSpecified,
				Rebex.IO.MoveMode.UseCopyAndDeleteOnly,
				this.archive.Options.MultiFileLinkMode,
				Rebex.IO.ActionOnExistingFiles.OverwriteSilently,
				(item is null) ? null : this.CreateTransferItem(item)
			);
		}

		public void MW(Rebex.IO.Compression.ZipItem item, string destinationDirectory, Rebex.IO.TraversalMode traversalMode, Rebex.IO.ActionOnExistingFiles actionOnExistingFiles) {
			// For a directory the filter gets an extra '.' segment appended through Path.Combine,
			// so 'docs' becomes 'docs', a separator and '.'. A file uses its own path.
			string schemaFilter = item.IsDirectory ? System.IO.Path.Combine(item.Path, ".") : item.Path;
			base.FH(
				Rebex.IO.TransferAction.Download,
				new Rebex.ZC(new Rebex.IO.Compression.IYR(this.archive.Options, schemaFilter, traversalMode, Rebex.IO.Compression.ArchiveOperation.Extract, false)),
				destinationDirectory,
				Rebex.IO.TransferMethod.NotSpecified,
				Rebex.IO.MoveMode.UseCopyAndDeleteOnly,
				this.archive.Options.MultiFileLinkMode,
				actionOnExistingFiles,
				(item is null) ? null : this.CreateTransferItem(item)
			);
		}

		private Rebex.PG CreateTransferItem(Rebex.IO.Compression.ZipItem zipItem) {
			return new Rebex.PG(zipItem, zipItem.Name, zipItem.Path);
		}

		/// <summary>
		/// ToTransferAction and ToArchiveOperation are inverses over the four operations; any other
		/// value throws an InternalError ZipException.
		/// </summary>
		private static Rebex.IO.TransferAction ToTransferAction(Rebex.IO.Compression.ArchiveOperation operation) {
			switch (operation) {
				case Rebex.IO.Compression.ArchiveOperation.Add:
					return Rebex.IO.TransferAction.Upload;
				case Rebex.IO.Compression.ArchiveOperation.Extract:
					return Rebex.IO.TransferAction.Download;
				case Rebex.IO.Compression.ArchiveOperation.Delete:
					return Rebex.IO.TransferAction.Delete;
				case Rebex.IO.Compression.ArchiveOperation.GetItems:
					return Rebex.IO.TransferAction.GetList;
				default: throw new Rebex.IO.Compression.ZipException("Invalid operation ID.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
		}

		private static Rebex.IO.Compression.ArchiveOperation ToArchiveOperation(Rebex.IO.TransferAction action) {
			switch (action) {
				case Rebex.IO.TransferAction.Delete:
					return Rebex.IO.Compression.ArchiveOperation.Delete;
				case Rebex.IO.TransferAction.Download:
					return Rebex.IO.Compression.ArchiveOperation.Extract;
				case Rebex.IO.TransferAction.GetList:
					return Rebex.IO.Compression.ArchiveOperation.GetItems;
				case Rebex.IO.TransferAction.Upload:
					return Rebex.IO.Compression.ArchiveOperation.Add;
				default: throw new Rebex.IO.Compression.ZipException("Invalid action.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
		}

		protected override int? QE => 1;
		protected override bool LE => false;
		protected override bool UE => true;
		protected override bool ZE => false;
		/// <summary>
		/// NE gives the engine the archive's own file path, and VE returns a fixed message whatever
		/// localPath is.
		/// </summary>
		protected override string NE => this.archive.FilePath;

		protected override string VE(string localPath) {
			return "Cannot add the file that represents the ZIP archive itself.";
		}

		protected override string WB(string remotePath) {
			// The path is normalized by archive.FY and its trailing RY characters are trimmed. If
			// nothing is left, the PB character alone is returned, so the result is never empty.
			string newRemotePath = this.archive.FY(remotePath).TrimEnd(this.RY);
			if (newRemotePath.Length == 0) {
				return this.PB.ToString();
			}
			else {
				return newRemotePath;
			}
		}

		protected override void TB() {
			this.archive.NB();
		}

		protected override System.Exception DB(System.Exception ex) {
			// Only an exception whose direct InnerException is a ZipException of type
			// OperationCanceled is translated, into a new ZipException with the same message that
			// wraps it. Deeper causes and anything else yield null.
			if (ex is null) {
				return null;
			}
			if (ex.InnerException is Rebex.IO.Compression.ZipException zipException) {
				if (zipException.ProblemType == Rebex.IO.Compression.ArchiveProblemType.OperationCanceled) {
					return new Rebex.IO.Compression.ZipException(zipException.Message, zipException);
				}
			}
			return null;
		}

		// HL_MOD : compares checksums
		protected override bool UB(Rebex.PG sourceItem, Rebex.PG destinationItem) {

			// Checked when adding: the source must be a local file and the destination a ZipItem
			// file, otherwise an internal error is thrown. The result is true when the stored
			// Crc32 equals the CRC-32 freshly computed for the local file.
			Rebex.IO.LocalItem sourceDirect = sourceItem.Z as Rebex.IO.LocalItem;
			if ((sourceDirect is null) || sourceDirect.IsDirectory) {
				throw new Rebex.IO.Compression.ZipException("Invalid local item to calculate a checksum.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}

			Rebex.IO.Compression.ZipItem destinationDirect = destinationItem.Z as Rebex.IO.Compression.ZipItem;
			if ((destinationDirect is null) || destinationDirect.IsDirectory) {
				throw new Rebex.IO.Compression.ZipException("Invalid zip item to calculate a checksum.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}

			return destinationDirect.Crc32 == sourceDirect.ComputeCrc32();
		}

		protected override PG RB(string remotePath, bool destination, PG itemToResolveIn) {
			throw new Rebex.IO.Compression.ZipException("ResolveLink method not supported.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
		}

		protected override Rebex.PG IB(string sourceRemotePath, Rebex.PG sourcePrefixItem) {
			// DY looks the path up in the archive, and a missing item yields null. With no usable
			// prefix item (null, or PE set), the found item is wrapped directly. Otherwise the
			// prefix must be a ZipItem; when its T equals the found item's T, the prefix item, not
			// the found one, is wrapped under sourceRemotePath. A mismatch yields null.
			Rebex.IO.Compression.ZipItem item = this.archive.DY(sourceRemotePath, false);
			if (item is null) {
				return null;
			}

			if ((sourcePrefixItem is null) || sourcePrefixItem.PE) {
				return new Rebex.PG(item, item.Name, sourceRemotePath);
			}

			Rebex.IO.Compression.ZipItem prefixItem = sourcePrefixItem.Z as Rebex.IO.Compression.ZipItem;

			if (prefixItem is null) {
				throw new Rebex.IO.Compression.ZipException("Invalid item.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			else if (prefixItem.T == item.T) {
				return new Rebex.PG(prefixItem, prefixItem.Name, sourceRemotePath);
			}

			return null;

		}

		protected override int KB(Rebex.EG arg, bool wrapWithSession) {

			// reaction is passed by ref to every ZH call in the loop, so whatever ZH stores for
			// one unsupported item is seen for the next.
			Rebex.BatchProblemReactions reaction = default;

			// The returned count covers every item KW returns for arg.L, including those skipped
			// below. It is returned even when wrapWithSession is false and nothing is processed.
			Rebex.IO.Compression.ZipItemCollection items = this.archive.KW(arg.L);

			if (wrapWithSession) {

				// save the session
				Rebex.RG localSession = this.I.WE();

				try {

					for (int i = 0; i < items.Count; i++) {

						// When FY is set, an item whose AE.XH(true) is false is reported as
						// unsupported instead of being processed. The session paths are set
						// through RE, and the message names the proprietary encryption when AE.BY
						// is set. UnsupportedFeatureExtractMode then picks Throw or SkipAll as the
						// reaction, and any other mode is an internal error.
						if (this.FY) {
							if (!items[i].AE.XH(true)) {
								string itemCheckedOutPath = this.VY(arg.L, items[i].Name, true);
								string itemToFilePath = this.VY(arg.O, items[i].Name, false);
								this.I.RE(items[i], itemCheckedOutPath, itemToFilePath);
								string unsupportedFeatureDescription = items[i].AE.BY ? "This file uses PKWARE's proprietary encryption algorithm." : "Item type or compression method or encryption method is not supported.";
								System.Exception zipEx = this.GB(string.Format(Rebex.MG.U, "Item cannot be extracted ('{0}'): {1}", itemCheckedOutPath, unsupportedFeatureDescription), null, Rebex.IO.TransferProblemType.UnsupportedFeatureEncountered);

								Rebex.BatchProblemReactions unsupportedReaction;
								switch (this.archive.Options.UnsupportedFeatureExtractMode) {
									case Rebex.IO.Compression.ArchiveUnsupportedFeatureExtractMode.ThrowException: unsupportedReaction = Rebex.BatchProblemReactions.Throw; break;
									case Rebex.IO.Compression.ArchiveUnsupportedFeatureExtractMode.SkipAll: unsupportedReaction = Rebex.BatchProblemReactions.SkipAll; break;
									default: throw new Rebex.IO.Compression.ZipException("Invalid ArchiveUnsupportedFeatureExtractMode.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
								}

								this.ZH(zipEx, Rebex.IO.TransferProblemType.UnsupportedFeatureEncountered, arg.D, null, unsupportedReaction, Rebex.BatchProblemReactions.SkipAll, ref reaction);
								continue;
							}
						}

						// Directories and links are always passed on; files only when arg.U
						// matches their path in FilesOnly mode.
						if (items[i].IsDirectory || items[i].IsLink || arg.U.O(items[i].Path, this.A, Rebex.IO.FileSetMatchMode.FilesOnly)) {
							this.EH(arg, CreateTransferItem(items[i]));
						}

					}

				}
				finally {
					this.I = localSession;
				}
			}

			return items.Count;
		}

		protected override void OB(Rebex.FG problem, Rebex.PG sourceItem, Rebex.PG destinationItem) {
			// The event is built only when archive.IB is set. A missing item is reported with
			// length -1 and DateTime.MinValue, and a present item without LastWriteTime also gets
			// MinValue. After the handler runs, its Action and NewName are copied back into
			// problem, which is how its choice reaches the engine.
			if (this.archive.IB) {
				ZipProblemDetectedEventArgs t = new ZipProblemDetectedEventArgs(
					problem.Exception as Rebex.IO.Compression.ZipException,
					problem,
					ToArchiveOperation(this.I.Action),
					(sourceItem is null) ? -1L : sourceItem.Length,
					(sourceItem is null) ? System.DateTime.MinValue : sourceItem.LastWriteTime ?? System.DateTime.MinValue,
					(destinationItem is null) ? -1L : destinationItem.Length,
					(destinationItem is null) ? System.DateTime.MinValue : destinationItem.LastWriteTime ?? System.DateTime.MinValue,
					this.IY ? BB : Rebex.YG.MY
				);
				this.archive.WB(new Rebex.Threading.UC<Rebex.IO.Compression.ZipProblemDetectedEventArgs>(this.archive.JB), t);
				problem.Reaction = t.Action;
				problem.NewName = t.NewName;
			}
		}

		protected override void HY(Rebex.HG step) {
			base.HY(step);
			// Progress is raised after the base handling, for every step except FilePurged.
			// bytesFree is read from archive.VE only for FileProcessed, FileDeleted and
			// FileProcessingFailed, and is 0 for all other steps.
			if (this.archive.FB) {
				if (step != ArchiveOperationStep.FilePurged) {
					long bytesFree = 0;
					if (step == ArchiveOperationStep.FileProcessed || step == ArchiveOperationStep.FileDeleted || step == ArchiveOperationStep.FileProcessingFailed) {
						bytesFree = this.archive.VE;
					}
					ZipProgressChangedEventArgs t = new ZipProgressChangedEventArgs(
						ToArchiveOperation(this.I.Action), step,
						this.I.RemotePath,
						this.I.LocalPath,
						this.I.Item.Length,
						this.I.Item.LastWriteTime ?? System.DateTime.MinValue,
						bytesFree,
						this.I.FilesTotal, this.I.FilesProcessed, this.I.FilesTransferred, this.I.BytesTotal, this.I.BytesProcessed
					);
					this.archive.RB(new Rebex.Threading.UC<Rebex.IO.Compression.ZipProgressChangedEventArgs>(this.archive.CB), t);
				}
			}
		}

		protected override object NB => null;
		protected override bool VB => false;
		protected override bool ZB => false;
		protected override bool PY => false;

		// UNSUPPORTED

		protected override void EY(object wo) => throw new System.NotSupportedException();
		protected override void BY(object wo) => throw new System.NotSupportedException();
		protected override void YY(object wo) => throw new System.NotSupportedException();

		protected override void QB(Rebex.PG destinationItem, string remotePath) {
			// The item goes to archive.YH with a flag that is true only during a Delete transfer;
			// MB makes the same call with false.
			Rebex.IO.Compression.ZipItem item = destinationItem.Z as Rebex.IO.Compression.ZipItem;
			if (item == null) {
				throw new Rebex.IO.Compression.ZipException("Invalid item to extract.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
			}
			this.archive.YH(item, this.I.Action == Rebex.IO.TransferAction.Delete);
		}

		protected override char PB => Rebex.MG.HE;
		protected override char EB => Rebex.MG.WE;
		protected override char[] BB => this.archive.Options.InvalidFileNameChars;
		protected override bool AB() => true;
		protected override System.Exception JB(string shortDescription) => new Rebex.IO.Compression.ZipException(shortDescription);
		protected override System.Exception CB(string shortDescription) => new Rebex.IO.Compression.ZipException(shortDescription, Rebex.IO.Compression.ArchiveProblemType.ItemNotFound);

		protected override System.Exception GB(string shortDescription, System.Exception innerException, Rebex.IO.TransferProblemType problemType) {
			// LS_VB : we do not have one-to-one mapping from ZipException.ProblemType to Rebex.IO.TransferProblemType
			System.Exception exception = innerException;
			// Walks the whole InnerException chain. The first ZipException whose type is
			// IncorrectPasswordOrCorruptedData, CrcCheckFailed or InvalidPath supplies the problem
			// type, and ZipExceptions of other types are passed over. Example: a CorruptedArchive
			// exception wrapping a CrcCheckFailed one gives CrcCheckFailed. With no match,
			// problemType is used. In both cases the original innerException and the session's
			// remote and local paths are attached.
			while (exception != null) {
				if (exception is Rebex.IO.Compression.ZipException zipEx) {
					switch (zipEx.ProblemType) { // use zip ex if zip ex.ProblemType has mapping, otherwise use the problemType parameter
						case Rebex.IO.Compression.ArchiveProblemType.IncorrectPasswordOrCorruptedData: 
						case Rebex.IO.Compression.ArchiveProblemType.CrcCheckFailed: 
						case Rebex.IO.Compression.ArchiveProblemType.InvalidPath: 
							return new Rebex.IO.Compression.ZipException(shortDescription, innerException, zipEx.ProblemType, this.I.RemotePath, this.I.LocalPath);
					}
				}
				exception = exception.InnerException;
			}
			return new Rebex.IO.Compression.ZipException(shortDescription, innerException, problemType, this.I.RemotePath, this.I.LocalPath);
		}

		// creates a directory entry
		protected override void SB(string remoteDirectoryPath) {
			// With CreateDirectoryEntries on, each directory gets an entry through NY. Otherwise
			// one is made only when RH returns no command, or when that command's item D is not a
			// file.
			if (this.archive.Options.CreateDirectoryEntries) {
				Rebex.IO.Compression.ZipItem item = this.archive.NY(remoteDirectoryPath, this.I.LocalPath, Rebex.IO.Compression.AYR.B);
			}
			else {
				Rebex.EG cmd = this.RH();
				if (cmd == null || !cmd.D.IsFile) {
					Rebex.IO.Compression.ZipItem item = this.archive.NY(remoteDirectoryPath, this.I.LocalPath, Rebex.IO.Compression.AYR.B);
				}
			}
		}

		protected override long MB(Rebex.PG sourceItem, Rebex.PG destinationItem, string localPath, string remotePath, bool standalone) {
			try {
				// In standalone mode the destination must be a ZipItem file and goes through
				// archive.YH first. GH then compresses the local file, given a
				// FileDataBlockProcessed progress template with bytesFree 0 and the session
				// counters. Access and I/O errors are wrapped in Rebex.BG naming the remote path;
				// ZipExceptions, the internal error above among them, are not caught.
				if (standalone) {
					Rebex.IO.Compression.ZipItem item = destinationItem.Z as Rebex.IO.Compression.ZipItem;
					if (item == null || item.IsDirectory) {
						throw new Rebex.IO.Compression.ZipException("Invalid item to compress.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
					}
					this.archive.YH(item, false);
				}
				return this.archive.GH(localPath, remotePath, new Rebex.IO.Compression.ZipProgressChangedEventArgs(Rebex.IO.Compression.ArchiveOperation.Add, Rebex.IO.Compression.ArchiveOperationStep.FileDataBlockProcessed, remotePath, localPath, sourceItem.Length, sourceItem.LastWriteTime ?? System.DateTime.MinValue, 0, this.I.FilesTotal, this.I.FilesProcessed, this.I.FilesTransferred, this.I.BytesTotal, this.I.BytesProcessed));
			}
			catch (System.UnauthorizedAccessException e) {
				throw new Rebex.BG(string.Format(Rebex.MG.U, "Cannot add file ('{0}'). ", remotePath) + e.Message, e);
			}
			catch (System.IO.IOException e) {
				throw new Rebex.BG(string.Format(Rebex.MG.U, "Cannot add file ('{0}'). ", remotePath) + e.Message, e);
			}
		}

		// UNSUPPORTED
		// HL_UNSUPPORTED : mod is based on the fact the data cannot be appended to zip items. 
		protected override long MB(Rebex.PG sourceItem, Rebex.PG destinationItem, string remotePath, string localPath, long offset, long count) {
			// Appending at an offset is always refused, and so is the matching extract overload
			// below.
			throw new Rebex.IO.Compression.ZipException("Appending data to archive items is not supported.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
		}

		protected override long XB(Rebex.PG sourceItem, Rebex.PG destinationItem, string remotePath, string localPath, bool standalone) {
			try {
				// The source must be a ZipItem file. The internal error thrown otherwise is caught
				// below and rethrown unchanged, because only CorruptedArchive,
				// IncorrectPasswordOrCorruptedData and CrcCheckFailed ZipExceptions are wrapped
				// into Rebex.BG, together with access and I/O errors.
				Rebex.IO.Compression.ZipItem item = sourceItem.Z as Rebex.IO.Compression.ZipItem;
				if (item == null || item.IsDirectory) {
					throw new Rebex.IO.Compression.ZipException("Invalid item to extract.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
				}
				return this.archive.ZH(item, localPath, new Rebex.IO.Compression.ZipProgressChangedEventArgs(Rebex.IO.Compression.ArchiveOperation.Extract, Rebex.IO.Compression.ArchiveOperationStep.FileDataBlockProcessed, remotePath, localPath, item.Length, item.LastWriteTime ?? System.DateTime.MinValue, 0, this.I.FilesTotal, this.I.FilesProcessed, this.I.FilesTransferred, this.I.BytesTotal, this.I.BytesProcessed));
			}
			catch (System.UnauthorizedAccessException e) {
				throw new Rebex.BG(string.Format(Rebex.MG.U, "Cannot extract file ('{0}'). ", remotePath) + e.Message, e);
			}
			catch (System.IO.IOException e) {
				throw new Rebex.BG(string.Format(Rebex.MG.U, "Cannot extract file ('{0}'). ", remotePath) + e.Message, e);
			}
			catch (Rebex.IO.Compression.ZipException e) {
				if (e.ProblemType == Rebex.IO.Compression.ArchiveProblemType.CorruptedArchive ||
					e.ProblemType == Rebex.IO.Compression.ArchiveProblemType.IncorrectPasswordOrCorruptedData ||
					e.ProblemType == Rebex.IO.Compression.ArchiveProblemType.CrcCheckFailed) {
					throw new Rebex.BG(string.Format(Rebex.MG.U, "Cannot extract file ('{0}'). ", remotePath) + e.Message, e);
				}
				throw;
			}
		}

		// UNSUPPORTED
		// HL_UNSUPPORTED : mod is based on the fact the data cannot be appended from zip items.
		protected override long XB(Rebex.PG sourceItem, Rebex.PG destinationItem, string remotePath, string localPath, long offset, long count) {
			throw new Rebex.IO.Compression.ZipException("Appending data from archive items is not supported.", Rebex.IO.Compression.ArchiveProblemType.InternalError);
		}
	}

}
