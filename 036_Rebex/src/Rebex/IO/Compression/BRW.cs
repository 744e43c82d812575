/*
 * Adapts a ZIP archive to the generic transfer engine in base class J, so that adding, extracting,
 * deleting and listing all run as transfer actions against the archive. The public entry points
 * turn an ArchiveOperation or an item into a TransferAction and call the base OV with modes taken
 * from archive.Options. The protected overrides are the hooks the engine uses to resolve paths,
 * list directory contents, compress, extract and remove items. They also turn problems and
 * progress steps into ZipException, ZipProblemDetectedEventArgs and ZipProgressChangedEventArgs
 * raised through the archive.
 */
using System;

namespace Rebex.IO.Compression
{
	internal class BRW : J
	{
		/// <summary>
		/// Every path lookup, option, event and data operation below goes through this archive.
		/// </summary>
		private ZipArchive archive;

		public BRW(ZipArchive archive)
		{
			this.archive = archive;
		}

		/// <summary>
		/// Move and link modes come from the archive options, and the last argument is null, so no
		/// starting item is supplied.
		/// </summary>
		public void OV(ArchiveOperation operation, U items, string destinationItemPath, TransferMethod transferMethod, ActionOnExistingFiles actionOnExistingFiles)
		{
			OV(ToTransferAction(operation),
			   items,
			   destinationItemPath,
			   transferMethod,
			   archive.Options.MultiFileMoveMode,
			   archive.Options.MultiFileLinkMode,
			   actionOnExistingFiles,
			   null);
		}

		/// <summary>
		/// Runs a GetList pass with fixed Copy, Overwrite and ThrowException settings. It then
		/// collects the ZipItems that the engine gathered in L and keeps only those whose type
		/// passes itemTypesFilter.
		/// </summary>
		public ZipItemCollection NL(U sourceItems, ArchiveItemTypes itemTypesFilter)
		{
			OV(
				TransferAction.GetList,
				sourceItems,
				null,
				TransferMethod.Copy,
				MoveMode.Overwrite,
				archive.Options.MultiFileLinkMode,
				ActionOnExistingFiles.ThrowException,
				null);
			ZipItemCollection data = new ZipItemCollection();
			// The loop runs from the last entry to the first, so the returned collection is in
			// reverse order of L.
			for (int i = this.L.Count - 1; i >= 0; i--)
			{
				M item = this.L[i].Q;
				// A link contributes its OriginalLink object instead of D. Anything that is not a
				// ZipItem is an internal error, not a silent skip.
				ZipItem zipItem = item.IsLink ? item.OriginalLink as ZipItem : item.D as ZipItem;
				if (zipItem == null)
				{
					throw new ZipException("A ZipItem expected.", ArchiveProblemType.InternalError);
				}
				if (XUW.U(itemTypesFilter, zipItem.ItemType))
				{
					data.PC(zipItem);
				}
			}
			return data;
		}

		public void TL(ZipItem item, U sourceItems)
		{
			// A null item passes null as the starting item. Otherwise the item is wrapped by
			// CreateItem.
			OV(
				TransferAction.Delete,
				sourceItems,
				null,
				TransferMethod.Copy,
				MoveMode.Overwrite,
				archive.Options.MultiFileLinkMode,
				ActionOnExistingFiles.ThrowException,
				item == null ? null : CreateItem(item));
		}

		public void EL(ZipItem item, string destinationDirectoryPath, TraversalMode traversalMode, ActionOnExistingFiles actionOnExistingFiles)
		{
			// A directory path gets a "." segment appended by Path.Combine, for example "docs"
			// becomes "docs", the platform separator, and then "."; a file path is used as it is.
			string itemPath = item.IsDirectory ? System.IO.Path.Combine(item.Path, ".") : item.Path;

			// The source set holds a single JRW entry built from the archive options, the path and
			// the traversal mode.
			OV(
				TransferAction.Receive,
				new U(new JRW(archive.Options, itemPath, traversalMode, ArchiveOperation.Extract, false)),
				destinationDirectoryPath,
				TransferMethod.Copy,
				MoveMode.Overwrite,
				archive.Options.MultiFileLinkMode,
				actionOnExistingFiles,
				CreateItem(item));
		}

		private M CreateItem(ZipItem file)
		{
			return new M(file, file.Name, file.Path);
		}

		/// <summary>
		/// ToTransferAction and ToArchiveOperation are exact inverses over the four operations. Any
		/// other value throws an InternalError ZipException.
		/// </summary>
		private static TransferAction ToTransferAction(ArchiveOperation operation)
		{
			switch (operation)
			{
				case ArchiveOperation.Add:
					return TransferAction.Send;
				case ArchiveOperation.Extract:
					return TransferAction.Receive;
				case ArchiveOperation.Delete:
					return TransferAction.Delete;
				case ArchiveOperation.GetItems:
					return TransferAction.GetList;
				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
		}

		private static ArchiveOperation ToArchiveOperation(TransferAction action)
		{
			switch (action)
			{
				case TransferAction.Send:
					return ArchiveOperation.Add;
				case TransferAction.Receive:
					return ArchiveOperation.Extract;
				case TransferAction.Delete:
					return ArchiveOperation.Delete;
				case TransferAction.GetList:
					return ArchiveOperation.GetItems;
				default:
					throw new ZipException("Invalid action.", ArchiveProblemType.InternalError);
			}
		}

		/// <summary>
		/// Fixed capability values reported to the base engine; their meaning is defined by J.
		/// </summary>
		protected override int? YH
		{
			get { return 1; }
		}

		protected override bool HC
		{
			get { return false; }
		}

		protected override bool PC
		{
			get { return true; }
		}

		protected override bool WC
		{
			get { return false; }
		}

		protected override string VC
		{
			get { return archive.FilePath; }
		}

		/// <summary>
		/// Returns the same message whatever path is passed; VC supplies the archive's own file
		/// path for comparison.
		/// </summary>
		protected override string LC(string path)
		{
			return "Cannot add the file that represents the ZIP archive itself.";
		}

		protected override string NC(string path)
		{
			// The path is normalized by the archive and its trailing separators (base.XG) are
			// trimmed. If nothing is left, as with a path made only of separators, the root
			// separator UC is returned instead of an empty string.
			string normalizedPath = archive.OG(path).TrimEnd(base.XG);
			if (normalizedPath.Length == 0)
				return UC.ToString();

			return normalizedPath;
		}

		protected override void DC()
		{
			archive.VG();
		}

		/// <summary>
		/// Only an exception whose inner exception is a ZipException with OperationCanceled is
		/// mapped, into a new ZipException with the same message. Everything else, including null,
		/// yields null.
		/// </summary>
		protected override System.Exception PG(System.Exception exception)
		{
			if (exception == null)
				return null;

			ZipException zipException = exception.InnerException as ZipException;
			if (zipException != null)
			{
				if (zipException.ProblemType == ArchiveProblemType.OperationCanceled)
					return new ZipException(zipException.Message, zipException);
			}
			return null;
		}

		/// <summary>
		/// Compares the CRC-32 stored in the archive entry with one computed from the local file.
		/// Both sides must be non-directory items of the expected type, or an InternalError is
		/// thrown.
		/// </summary>
		protected override bool HG(M localOrig, M zipOrig)
		{
			LocalItem localItem = localOrig.D as LocalItem;
			if (localItem == null || localItem.IsDirectory)
				throw new ZipException("Invalid local item to calculate a checksum.", ArchiveProblemType.InternalError);

			ZipItem zipItem = zipOrig.D as ZipItem;
			if (zipItem == null || zipItem.IsDirectory)
				throw new ZipException("Invalid zip item to calculate a checksum.", ArchiveProblemType.InternalError);

			return zipItem.Crc32 == localItem.ComputeCrc32();
		}

		protected override M XC(string path, bool resolveFully, M item)
		{
			throw new ZipException("ResolveLink method not supported.", ArchiveProblemType.InternalError);
		}

		protected override M KC(string path, M item)
		{
			ZipItem zipItem = archive.PV(path, false);
			if (zipItem == null)
				return null;

			if (item == null || item.PH)
				return new M(zipItem, zipItem.Name, path);

			ZipItem existingItem = item.D as ZipItem;
			if (existingItem == null)
				throw new ZipException("Invalid item.", ArchiveProblemType.InternalError);

			if (existingItem.I == zipItem.I)
				return new M(existingItem, existingItem.Name, path);

			return null;
		}

		/// <summary>
		/// Always returns the number of entries the archive lists for the directory, including ones
		/// skipped or not added. When populating, the job context U is saved first and restored in
		/// finally, even if a problem reaction throws.
		/// </summary>
		protected override int JC(N directory, bool populate)
		{
			ZipItemCollection items = archive.JL(directory.PH);
			if (populate)
			{
				Q oldJobContext = U.FH();
				try
				{
					for (int i = 0; i < items.Count; i++)
					{
						// With OG set, an entry whose JH.YV(true) is false is reported as
						// unsupported. The reason text depends on JH.MG, and the entry is never
						// added.
						if (OG)
						{
							if (!items[i].JH.YV(true))
							{
								string destPath = LV(directory.PH, items[i].Name, true);
								string destLocalPath = LV(directory.HH, items[i].Name, false);
								// Setting the job context before building the exception makes ZC
								// attach this entry's remote and local paths to it.
								U.AH(items[i], destPath, destLocalPath);
								string reason = !items[i].JH.MG ? "Item type or compression method or encryption method is not supported." : "This file uses PKWARE's proprietary encryption algorithm.";
								System.Exception ex = ZC(DS.HH("Item cannot be extracted ('{0}'): {1}", new object[] { destPath, reason }), null, TransferProblemType.CannotExtractUnsupportedArchive);

								BatchProblemReactions reactionsSet;
								// Only ThrowException and SkipAll are accepted; any other mode is
								// an internal error.
								switch (archive.Options.UnsupportedFeatureExtractMode)
								{
									case ArchiveUnsupportedFeatureExtractMode.ThrowException:
										reactionsSet = BatchProblemReactions.ThrowException;
										break;
									case ArchiveUnsupportedFeatureExtractMode.SkipAll:
										reactionsSet = BatchProblemReactions.IgnoreAll;
										break;
									default:
										throw new ZipException("Invalid ArchiveUnsupportedFeatureExtractMode.", ArchiveProblemType.InternalError);
								}

								TransferProblemType problemType = TransferProblemType.CannotExtractUnsupportedArchive;
								BatchProblemReactions selectedReaction;
								WL(ex, problemType, directory.Q, null, reactionsSet, BatchProblemReactions.IgnoreAll, out selectedReaction);
								continue;
							}
						}

						// Directories and links are always added. Files are added only if
						// directory.D matches their path against M in MatchParentPath mode.
						if (items[i].IsDirectory || items[i].IsLink || directory.D.HH(items[i].Path, M, FileSetMatchMode.MatchParentPath))
						{
							RV(directory, CreateItem(items[i]));
						}
					}
				}
				finally
				{
					U = oldJobContext;
				}
			}
			return items.Count;
		}

		protected override char UC
		{
			get { return TB.FH; }
		}

		protected override char RC
		{
			get { return TB.AH; }
		}

		protected override char[] MC
		{
			get { return archive.Options.InvalidFileNameChars; }
		}

		protected override bool BC()
		{
			return true;
		}

		protected override System.Exception SC(string message)
		{
			return new ZipException(message);
		}

		protected override System.Exception IC(string message)
		{
			return new ZipException(message, ArchiveProblemType.ItemNotFound);
		}

		protected override System.Exception ZC(string message, System.Exception innerException, TransferProblemType transferProblemType)
		{
			// Walks the whole inner-exception chain. The first ZipException found with a
			// destination-path or password/corruption problem keeps its own problem type. For
			// example, an inner IncorrectPasswordOrCorruptedData wins over the transferProblemType
			// argument. Otherwise the argument's type is used.
			System.Exception exception = innerException;
			while (exception != null)
			{
				ZipException innerZipException = exception as ZipException;
				if (innerZipException != null)
				{
					switch (innerZipException.ProblemType)
					{
						case ArchiveProblemType.InvalidDestinationPath:
						case ArchiveProblemType.NotFoundDestinationPath:
						case ArchiveProblemType.IncorrectPasswordOrCorruptedData:
							{
								return new ZipException(message, innerException, innerZipException.ProblemType, U.RemotePath, U.LocalPath);
							}
					}
				}
				exception = exception.InnerException;
			}
			return new ZipException(message, innerException, transferProblemType, U.RemotePath, U.LocalPath);
		}

		protected override void TC(string path)
		{
			// With CreateDirectoryEntries off, an entry is still created unless XV() returns an
			// item that is a file. The created ZipItem is not used further.
			if (archive.Options.CreateDirectoryEntries)
			{
				ZipItem zipItem = archive.VV(path, U.LocalPath, IRW.C);
			}
			else
			{
				N item = XV();
				if (item == null || !item.Q.IsFile)
				{
					ZipItem zipItem = archive.VV(path, U.LocalPath, IRW.C);
				}
			}
		}

		protected override long EC(M source, M destination, string sourcePath, string destinationPath, bool overwrite)
		{
			try
			{
				// Overwriting first removes the existing file entry via FV(zipItem, false), then
				// adds new data under the same path. Progress args start from the engine's current
				// counters.
				if (overwrite)
				{
					ZipItem zipItem = destination.D as ZipItem;
					if (zipItem == null || zipItem.IsDirectory)
						throw new ZipException("Invalid item to compress.", ArchiveProblemType.InternalError);

					archive.FV(zipItem, false);
				}
				return archive.ZV(sourcePath, destinationPath, new ZipProgressChangedEventArgs(ArchiveOperation.Add, ArchiveOperationStep.FileDataBlockProcessed, destinationPath, sourcePath, source.Length, source.LastWriteTime, 0, U.FilesTotal, U.FilesProcessed, U.FilesTransferred, U.BytesTotal, U.BytesProcessed));
			}
			catch (System.UnauthorizedAccessException ex)
			{
				// UnauthorizedAccessException and IOException are wrapped in O with the
				// destination path prepended to the original message.
				throw new O(DS.HH("Cannot add file ('{0}'). " + ex.Message, new object[] { destinationPath }), ex);
			}
			catch (System.IO.IOException ex)
			{
				throw new O(DS.HH("Cannot add file ('{0}'). " + ex.Message, new object[] { destinationPath }), ex);
			}
		}

		protected override long EC(M source, M destination, string sourcePath, string destinationPath, long offset, long length)
		{
			throw new ZipException("Appending data to archive items is not supported.", ArchiveProblemType.InternalError);
		}

		protected override long YC(M source, M destination, string sourcePath, string destinationPath, bool overwrite)
		{
			try
			{
				ZipItem zipItem = source.D as ZipItem;
				if (zipItem == null || zipItem.IsDirectory)
					throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);

				// A missing LastWriteTime is passed to progress as DateTime.MinValue.
				return archive.WL(zipItem, destinationPath, new ZipProgressChangedEventArgs(ArchiveOperation.Extract, ArchiveOperationStep.FileDataBlockProcessed, sourcePath, destinationPath, zipItem.Length, zipItem.LastWriteTime == null ? System.DateTime.MinValue : zipItem.LastWriteTime.Value, 0, U.FilesTotal, U.FilesProcessed, U.FilesTransferred, U.BytesTotal, U.BytesProcessed));
			}
			catch (System.UnauthorizedAccessException ex)
			{
				throw new O(DS.HH("Cannot extract file ('{0}'). " + ex.Message, new object[] { sourcePath }), ex);
			}
			catch (System.IO.IOException ex)
			{
				throw new O(DS.HH("Cannot extract file ('{0}'). " + ex.Message, new object[] { sourcePath }), ex);
			}
			catch (ZipException ex)
			{
				// Only corruption, password and CRC failures are wrapped in O. Other ZipExceptions
				// are rethrown with throw, which keeps their stack trace.
				if (ex.ProblemType == ArchiveProblemType.CorruptedArchive ||
					ex.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData ||
					ex.ProblemType == ArchiveProblemType.CrcCheckFailed)
				{
					throw new O(DS.HH("Cannot extract file ('{0}'). " + ex.Message, new object[] { sourcePath }), ex);
				}
				else
				{
					throw;
				}
			}
		}

		protected override long YC(M source, M destination, string sourcePath, string destinationPath, long offset, long length)
		{
			throw new ZipException("Appending data from archive items is not supported.", ArchiveProblemType.InternalError);
		}

		protected override void QC(M item, string path)
		{
			ZipItem zipItem = item.D as ZipItem;
			if (zipItem == null) throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);
			// The second argument is true only while the current action is Delete.
			archive.FV(zipItem, U.Action == TransferAction.Delete);
		}

		protected override void GG(PH problem, M source, M destination)
		{
			// Runs only when archive.KC is set. A missing source or destination is reported with
			// size -1 and DateTime.MinValue. A non-ZipException problem gives a null zipexception.
			// After the handler runs, its Action and NewName are copied back into the problem.
			if (archive.KC)
			{
				System.DateTime destLastWriteTime = System.DateTime.MinValue;

				System.Exception exception = problem.Exception;
				ZipException zipexception = exception as ZipException;

				long sourceSize;
				System.DateTime sourceWriteTime;

				if (source == null)
				{
					sourceSize = -1;
					sourceWriteTime = System.DateTime.MinValue;
				}
				else
				{
					sourceSize = source.Length;
					sourceWriteTime = source.LastWriteTime == null ? System.DateTime.MinValue : source.LastWriteTime.Value;
				}

				long destSize;
				if (destination == null)
				{
					destSize = -1;
					destLastWriteTime = System.DateTime.MinValue;
				}
				else
				{
					destSize = destination.Length;
					destLastWriteTime = destination.LastWriteTime == null ? System.DateTime.MinValue : destination.LastWriteTime.Value;
				}

				ZipProblemDetectedEventArgs args = new ZipProblemDetectedEventArgs(zipexception, problem, ToArchiveOperation(U.Action), sourceSize, sourceWriteTime, destSize, destLastWriteTime, KG ? MC : EG);
				archive.NC<ZipProblemDetectedEventArgs>(archive.SC, args);
				problem.Reaction = args.Action;
				problem.NewName = args.NewName;
			}
		}

		protected override void AG(B step)
		{
			// The base step handling always runs first. The archive event is raised only when
			// archive.OC is set and the step is not calculatedSize.
			base.AG(step);
			if (archive.OC)
			{
				if (step != B.calculatedSize)
				{
					// Relies on B and ArchiveOperationStep sharing numeric values, since the step
					// is cast directly.
					ArchiveOperationStep operationStep = (ArchiveOperationStep)step;
					long size = 0;
					// Only the processed, deleted and failed steps report archive.LC as size;
					// every other step reports 0.
					switch (operationStep)
					{
						case ArchiveOperationStep.FileProcessed:
						case ArchiveOperationStep.FileDeleted:
						case ArchiveOperationStep.FileProcessingFailed:
							size = archive.LC;
							break;
					}

					archive.XC<ZipProgressChangedEventArgs>(archive.IC,
						new ZipProgressChangedEventArgs(ToArchiveOperation(U.Action), operationStep, U.RemotePath, U.LocalPath, U.Item.Length, U.Item.LastWriteTime == null ? System.DateTime.MinValue : U.Item.LastWriteTime.Value, size, U.FilesTotal, U.FilesProcessed, U.FilesTransferred, U.BytesTotal, U.BytesProcessed));
				}
			}
		}

		#region NotSupported methods

		/// <summary>
		/// These members report no state and no support; RG, MG and FG throw NotSupportedException
		/// whenever called.
		/// </summary>
		protected override object VG
		{
			get { return null; }
		}

		protected override bool LG
		{
			get { return false; }
		}

		protected override bool WG
		{
			get { return false; }
		}

		protected override bool UG
		{
			get { return false; }
		}

		protected override void RG(object state)
		{
			throw new System.NotSupportedException();
		}

		protected override void MG(object state)
		{
			throw new System.NotSupportedException();
		}

		protected override void FG(object state)
		{
			throw new System.NotSupportedException();
		}

		#endregion
	}
}
