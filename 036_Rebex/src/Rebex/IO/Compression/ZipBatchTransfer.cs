/*
 * Connects the generic batch transfer engine to a ZIP archive, treating the archive as the remote
 * side and the file system as the local side. The public methods turn an archive operation into a
 * TransferAction and run the base Transfer. The base then calls back into the overrides here,
 * which list, look up, add, extract or delete archive items through the archive's internal
 * methods. The current item's state lives in the inherited _info and is used for exception
 * messages, problem events and progress events. Problems and progress are passed on to the
 * archive's ProblemDetected and ProgressChanged handlers, but only when such handlers exist.
 */
using System;
using System.IO;

using Rebex;
using Rebex.IO;

namespace Rebex.IO.Compression
{
	internal class ZipBatchTransfer : BatchTransfer
	{
		ZipArchive _zip;

		public ZipBatchTransfer(ZipArchive zip)
		{
			_zip = zip;
		}

		// Batch methods

		public void Transfer(ArchiveOperation operation, BatchFileSetCollection sourceFilter, string targetPath, TransferMethod transferMethod, ActionOnExistingFiles actionOnExistingFiles)
		{
			// Move and link behaviour come from the archive options; no expected root item is
			// given.
			Transfer(ToBatchMethod(operation), sourceFilter, targetPath, transferMethod, _zip.Options.MultiFileMoveMode, _zip.Options.MultiFileLinkMode, actionOnExistingFiles, null);
		}

		public ZipItemCollection GetItems(BatchFileSetCollection sourceFilter, ArchiveItemTypes types)
		{
			// A Get pass only fills the inherited _transferItems list, which is then read below.
			Transfer(TransferAction.Get, sourceFilter, null, 0, 0, _zip.Options.MultiFileLinkMode, 0, null);

			ZipItemCollection coll = ZipItemCollection.Create(_zip.Options.CaseSensitive);
			// Walks the list in reverse, so the collection holds items in the opposite order to
			// _transferItems. For link entries the original link is kept rather than its target.
			for (int i = _transferItems.Count - 1; i >= 0; i--)
			{
				TransferItem tItem = _transferItems[i].Item;
				ZipItem zItem = (tItem.IsLink ? tItem.OriginalLink : tItem.Item) as ZipItem;

				if (zItem == null)
					throw new ZipException("A ZipItem expected.", ArchiveProblemType.InternalError);

				if (ZipEnumHelper.IsItemType(types, zItem.ItemType))
					coll.Add(zItem);
			}

			return coll;
		}

		public void Delete(ZipItem expectedRootItem, BatchFileSetCollection sourceFilter)
		{
			// When an expected root is given, it is wrapped in a TransferItem for the engine.
			Transfer(TransferAction.Delete, sourceFilter, null, 0, 0, _zip.Options.MultiFileLinkMode, 0, expectedRootItem == null ? null : GetItem(expectedRootItem));
		}

		public void ExtractItem(ZipItem expectedRootItem, string localPath, TraversalMode mode, ActionOnExistingFiles defaultActionOnExistingFiles)
		{
			// Path.Combine turns a directory path such as "docs" into "docs" plus the platform
			// separator plus "."; file paths are passed through unchanged.
			string path = expectedRootItem.IsDirectory ? Path.Combine(expectedRootItem.Path, ".") : expectedRootItem.Path;
			Transfer(TransferAction.Extract, new BatchFileSetCollection(new ZipBatchFileSet(_zip.Options, path, mode, ArchiveOperation.Extract, false)), localPath, 0, 0, _zip.Options.MultiFileLinkMode, defaultActionOnExistingFiles, GetItem(expectedRootItem));
		}

		private TransferItem GetItem(ZipItem zipItem)
		{
			return new TransferItem(zipItem, zipItem.Name, zipItem.Path);
		}

		/// <summary>
		/// Maps each operation to its batch action, the inverse of ToArchiveOperation; any other
		/// value throws an internal error.
		/// </summary>
		private static TransferAction ToBatchMethod(ArchiveOperation operation)
		{
			switch (operation)
			{
				case ArchiveOperation.Add:
					return TransferAction.Add;

				case ArchiveOperation.Extract:
					return TransferAction.Extract;

				case ArchiveOperation.Delete:
					return TransferAction.Delete;

				case ArchiveOperation.GetItems:
					return TransferAction.Get;

				default:
					throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
			}
		}

		private static ArchiveOperation ToArchiveOperation(TransferAction action)
		{
			switch (action)
			{
				case TransferAction.Add:
					return ArchiveOperation.Add;

				case TransferAction.Extract:
					return ArchiveOperation.Extract;

				case TransferAction.Delete:
					return ArchiveOperation.Delete;

				case TransferAction.Get:
					return ArchiveOperation.GetItems;

				default:
					throw new ZipException("Invalid action.", ArchiveProblemType.InternalError);
			}
		}

		// Base class properties

		protected override ChecksumAlgorithm RemoteChecksumAlgorithm
		{
			// Matches the CRC32 value stored with every ZIP entry, which ChecksumEquals compares.
			get
			{
				return ChecksumAlgorithm.Crc32;
			}
		}

		protected override bool TargetRemoteDirectoryMustExists
		{
			get
			{
				return false;
			}
		}

		protected override bool TreatRemoteUnknownItemTypesAsFiles
		{
			get
			{
				return true;
			}
		}

		protected override bool CanResolveLinks
		{
			get
			{
				return false;
			}
		}

		protected override string ExcludeLocalPath
		{
			get
			{
				// The archive's own file path, so a batch add cannot put the archive inside
				// itself.
				return _zip.FilePath;
			}
		}

		protected override string GetExcludeLocalPathExceptionMessage(string path)
		{
			return "Cannot add the file that represents the ZIP archive itself.";
		}

		/// <summary>
		/// Trailing separators are trimmed, and a path reduced to nothing, such as a bare
		/// separator, becomes the single root separator.
		/// </summary>
		protected override string GetRemoteFullPath(string path)
		{
			string newpath = _zip.GetFullPath(path).TrimEnd(RemoteDirectorySeparators);

			if (newpath.Length == 0)
			{
				return ServerDirectorySeparatorChar.ToString();
			}

			return newpath;
		}

		protected override void CheckAborted()
		{
			_zip.CheckCanceling();
		}

		/// <summary>
		/// Only the inner exception is examined. An inner ZipException with OperationCanceled is
		/// wrapped in a new ZipException, and every other case returns null.
		/// </summary>
		protected override Exception GetAbortException(Exception ex)
		{
			if (ex == null)
			{
				return null;
			}

			var exZip = ex.InnerException as ZipException;
			if (exZip != null && exZip.ProblemType == ArchiveProblemType.OperationCanceled)
				return new ZipException(exZip);

			return null;
		}

		/// <summary>
		/// Both sides must be files; the entry's stored CRC32 is compared with one computed from
		/// the local file, and a missing local file becomes a batch error.
		/// </summary>
		protected override bool ChecksumEquals(TransferItem localItem, TransferItem remoteItem)
		{
			LocalItem item = (localItem.Item as LocalItem);
			if (item == null || item.IsDirectory)
			{
				throw new ZipException("Invalid local item to calculate a checksum.", ArchiveProblemType.InternalError);
			}

			ZipItem archiveItem = (remoteItem.Item as ZipItem);
			if (archiveItem == null || archiveItem.IsDirectory)
			{
				throw new ZipException("Invalid zip item to calculate a checksum.", ArchiveProblemType.InternalError);
			}

			try
			{
				return (archiveItem.Crc32 == item.ComputeCrc32());
			}
			catch (FileNotFoundException ex)
			{
				throw new BatchTransferException(StringUtil.Format("Cannot calculate checksum of local file ('{0}').", localItem.Path), ex);
			}
		}

		protected override TransferItem ResolveLink(string remotePath, bool failIfNotFound, TransferItem expectedRemoteItem)
		{
			throw new ZipException("ResolveLink method not supported.", ArchiveProblemType.InternalError);
		}

		protected override TransferItem GetRemoteItem(string remotePath, TransferItem expectedRemoteItem)
		{
			// The false argument is passed to the archive's item lookup as given.
			ZipItem item = _zip.GetItem(remotePath, false);
			if (item == null)
				return null;

			// When there is no expected item, or it is artificial, whatever sits at the path is
			// returned. Otherwise the expected item is returned only when its KeyPath matches, and
			// null is returned when it does not.
			if (expectedRemoteItem == null || expectedRemoteItem.IsArtificial)
				return new TransferItem(item, item.Name, remotePath);

			ZipItem expectedItem = (expectedRemoteItem.Item as ZipItem);
			if (expectedItem == null)
				throw new ZipException("Invalid item.", ArchiveProblemType.InternalError);

			return (expectedItem.KeyPath == item.KeyPath) ? new TransferItem(expectedItem, expectedItem.Name, remotePath) : null;
		}

		/// <summary>
		/// Lists the directory and, when addNewInfos is set, queues its children. It returns the
		/// full item count whatever was queued or skipped.
		/// </summary>
		protected override int ProcessRemoteDirectory(TraversalPathInfo traversalInfo, bool addNewInfos)
		{
			ZipItemCollection items = _zip.GetItemsInternal(traversalInfo.SourcePath);

			if (addNewInfos)
			{
				// save other info (no-exception path predication - otherwise another problem would be generated)
				BatchInfo savedInfo = _info.Clone();

				try
				{
					for (int i = 0; i < items.Count; i++)
					{
						// handle not supported items (only if client side is Zip ~ extract mode)
						if (IsDownload && false == items[i].FileHeader.CanExtract(true))
						{
							// update batch info for exception handlers
							string sourcePath = PathCombine(traversalInfo.SourcePath, items[i].Name, true);
							string targetPath = PathCombine(traversalInfo.TargetPath, items[i].Name, false);
							_info.UpdateItem(items[i], sourcePath, targetPath);

							// create exception
							string reason = items[i].FileHeader.IsStrongEncryption ? "This file uses PKWARE's proprietary encryption algorithm." : "Item type or compression method or encryption method is not supported.";
							Exception ex = CreateBatchException(StringUtil.Format("Item cannot be extracted ('{0}'): {1}", sourcePath, reason), null, TransferProblemType.NotSupportedItem);

							// process problem
							BatchProblemReactions reactions;
							// ThrowException and SkipAll map to their batch reactions; any other
							// option value is an internal error.
							switch (_zip.Options.UnsupportedFeatureExtractMode)
							{
								case ArchiveUnsupportedFeatureExtractMode.ThrowException:
									reactions = BatchProblemReactions.ThrowException;
									break;

								case ArchiveUnsupportedFeatureExtractMode.SkipAll:
									reactions = BatchProblemReactions.Skip;
									break;

								default:
									throw new ZipException("Invalid ArchiveUnsupportedFeatureExtractMode.", ArchiveProblemType.InternalError);
							}

							BatchProblemReactions realReaction;
							// An item that cannot be extracted is never queued, whether the
							// handler skips it or not.
							HandleException(ex, TransferProblemType.NotSupportedItem, traversalInfo.Item, null, reactions, BatchProblemReactions.Skip, out realReaction);
						}

						// file match (otherwise can have directories also)
						else if (false == IsFile(items[i], true) || traversalInfo.FileSet.IsMatch(items[i].Path, _sourceDirectorySeparators, FileSetMatchMode.Default))
						{
							AddNewTraversalInfo(traversalInfo, GetItem(items[i]));
						}
					}
				}
				finally
				{
					_info = savedInfo;
				}
			}

			return items.Count;
		}

		protected override char ServerDirectorySeparatorChar
		{
			get
			{
				return Common.DirectorySeparatorChar;
			}
		}

		protected override char ServerAltDirectorySeparatorChar
		{
			get
			{
				return Common.AltDirectorySeparatorChar;
			}
		}

		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				return _zip.Options.InvalidFileNameChars;
			}
		}

		protected override bool IsInnerObjectUsable()
		{
			return true;
		}

		protected override Exception CreateException(string message)
		{
			return new ZipException(message);
		}

		protected override Exception CreateItemNotFoundException(string message)
		{
			return new ZipException(message, ArchiveProblemType.ItemNotFound);
		}

		/// <summary>
		/// Searches the inner-exception chain for the first ZipException that has an invalid-path,
		/// path-too-long or password/corruption problem type, and keeps that type. Otherwise the
		/// result takes the type passed in. Either way the result carries the current remote and
		/// local paths.
		/// </summary>
		protected override Exception CreateBatchException(string message, Exception ex, TransferProblemType type)
		{
			var e = ex;

			while (e != null)
			{
				var exZip = (e as ZipException);
				if (exZip != null)
				{
					switch (exZip.ProblemType)
					{
						case ArchiveProblemType.PathContainsInvalidChars:
						case ArchiveProblemType.PathTooLong:
						case ArchiveProblemType.IncorrectPasswordOrCorruptedData:
							{
								return new ZipException(message, ex, exZip.ProblemType, _info.RemotePath, _info.LocalPath);
							}
					}
				}

				e = e.InnerException;
			}

			return new ZipException(message, ex, type, _info.RemotePath, _info.LocalPath);
		}

		protected override void CreateRemoteDirectory(string remotePath)
		{
			// add directories as items
			if (_zip.Options.CreateDirectoryEntries)
			{
				// add directory item
				_zip.CreateDirectoryInternal(remotePath, _info.LocalPath, HeaderSaveModes.None);
				return;
			}

			// add directory only if empty
			TraversalPathInfo nextItem = GetNextTransferFileInfo();

			// Otherwise a directory is stored only when the next traversal item is missing or is
			// not a file.
			if (nextItem == null || !nextItem.Item.IsFile)
			{
				_zip.CreateDirectoryInternal(remotePath, _info.LocalPath, HeaderSaveModes.None);
				return;
			}
		}

		protected override long PutFile(TransferItem localItem, TransferItem remoteItem, string localPath, string remotePath, bool overwrite)
		{
			try
			{
				// batch io doesn't delete items, do it manually
				if (overwrite)
				{
					ZipItem item = (remoteItem.Item as ZipItem);
					if (item == null || item.IsDirectory)
						throw new ZipException("Invalid item to compress.", ArchiveProblemType.InternalError);

					_zip.DeleteItemInternal(item, false);
				}

				// arguments must be in form: [virtual-directory.../]filename.ext
				return _zip.AddFileInternalBatch(localPath, remotePath, new ZipProgressChangedEventArgs(ArchiveOperation.Add, ArchiveOperationStep.FileDataBlockProcessed, remotePath, localPath, localItem.Length, localItem.LastWriteTime, 0, _info.FilesTotal, _info.FilesProcessed, _info.FilesTransferred, _info.BytesTotal, _info.BytesProcessed));
			}
			catch (UnauthorizedAccessException ex)
			{
				// Access and I/O failures become batch errors that carry the item path and the
				// original message.
				throw new BatchTransferException(StringUtil.Format("Cannot add file ('{0}'). " + ex.Message, remotePath), ex);
			}
			catch (IOException ex)
			{
				throw new BatchTransferException(StringUtil.Format("Cannot add file ('{0}'). " + ex.Message, remotePath), ex);
			}
		}

		protected override long PutFileResume(TransferItem localItem, TransferItem remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			throw new ZipException("Appending data to archive items is not supported.", ArchiveProblemType.InternalError);
		}

		protected override long GetFile(TransferItem remoteItem, TransferItem localItem, string remotePath, string localPath, bool overwrite)
		{
			try
			{
				ZipItem item = (remoteItem.Item as ZipItem);
				if (item == null || item.IsDirectory)
					throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);

				return _zip.ExtractFileInternalBatch(item, localPath, new ZipProgressChangedEventArgs(ArchiveOperation.Extract, ArchiveOperationStep.ExtractingFile, remotePath, localPath, item.Length, (item.LastWriteTime.HasValue ? item.LastWriteTime.Value : DateTime.MinValue), 0, _info.FilesTotal, _info.FilesProcessed, _info.FilesTransferred, _info.BytesTotal, _info.BytesProcessed));
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new BatchTransferException(StringUtil.Format("Cannot extract file ('{0}'). " + ex.Message, remotePath), ex);
			}
			catch (IOException ex)
			{
				throw new BatchTransferException(StringUtil.Format("Cannot extract file ('{0}'). " + ex.Message, remotePath), ex);
			}
			catch (ZipException ex)
			{
				// specific handling (same as in single file extraction)
				if (ex.ProblemType == ArchiveProblemType.CorruptedArchive || ex.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData || ex.ProblemType == ArchiveProblemType.CrcCheckFailed)
				{
					throw new BatchTransferException(StringUtil.Format("Cannot extract file ('{0}'). " + ex.Message, remotePath), ex);
				}

				throw;
			}
		}

		protected override long GetFileResume(TransferItem remoteItem, TransferItem localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			throw new ZipException("Appending data from archive items is not supported.", ArchiveProblemType.InternalError);
		}

		protected override void DeleteRemoteItem(TransferItem remoteItem, string remotePath)
		{
			ZipItem item = (remoteItem.Item as ZipItem);
			if (item == null)
				throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);

			// The flag is true only for a Delete action, not for deletions made during other
			// actions.
			_zip.DeleteItemInternal(item, (_info.Action == TransferAction.Delete));
		}

		protected override void OnBatchTransferProblemDetected(BatchProblemEventArgs e, TransferItem remoteInfo, TransferItem localInfo)
		{
			// Without a handler, e is left unchanged and no event arguments are built.
			if (_zip.HasProblemDetectedHandler)
			{
				long remoteItemSize;
				long localItemSize;
				DateTime remoteItemModified = DateTime.MinValue;
				DateTime localItemModified = DateTime.MinValue;

				ZipException zipException = (e.Exception as ZipException);

				if (remoteInfo == null)
				{
					// A missing side is reported as size -1 and DateTime.MinValue.
					remoteItemSize = -1;
					remoteItemModified = DateTime.MinValue;
				}
				else
				{
					remoteItemSize = remoteInfo.Length;
					remoteItemModified = (remoteInfo.LastWriteTime.HasValue ? remoteInfo.LastWriteTime.Value : DateTime.MinValue);
				}

				if (localInfo == null)
				{
					localItemSize = -1;
					localItemModified = DateTime.MinValue;
				}
				else
				{
					localItemSize = localInfo.Length;
					localItemModified = (localInfo.LastWriteTime.HasValue ? localInfo.LastWriteTime.Value : DateTime.MinValue);
				}

				// Which invalid-character set is used depends on direction: the archive's set when
				// adding, the local set otherwise.
				ZipProblemDetectedEventArgs args = new ZipProblemDetectedEventArgs(zipException, e, ToArchiveOperation(_info.Action), remoteItemSize, remoteItemModified, localItemSize, localItemModified, ((IsPut) ? (InvalidRemoteFileNameChars) : (BatchTransfer.InvalidLocalFileNameChars)));

				_zip.Call<ZipProblemDetectedEventArgs>(_zip.OnProblemDetected, args);

				// The handler's chosen action and new name are copied back so the engine applies
				// them.
				e.Reaction = args.Action;
				e.NewName = args.NewName;
			}
		}

		protected override void OnBatchTransferProgress(BatchOperationStep step)
		{
			base.OnBatchTransferProgress(step);

			// raise ProgressChanged event
			if (_zip.HasProgressChangedHandler)
			{
				switch (step)
				{
					case ArchiveOperationStep.FileProcessed:
					case ArchiveOperationStep.FileDeleted:
					case ArchiveOperationStep.FileProcessingFailed:
					{
						// Resets the per-file byte count to -1 for finished, deleted or failed
						// steps before the event arguments are built.
						_zip.CurrentFileBytesProcessed = -1;
						break;
					}
				}

				ZipProgressChangedEventArgs args = new ZipProgressChangedEventArgs(ToArchiveOperation(_info.Action), step, _info.RemotePath, _info.LocalPath, _info.Item.Length, (_info.Item.LastWriteTime != null ? _info.Item.LastWriteTime.Value : DateTime.MinValue), _zip.CurrentFileBytesProcessed, _info.FilesTotal, _info.FilesProcessed, _info.FilesTransferred, _info.BytesTotal, _info.BytesProcessed);

				_zip.Post<ZipProgressChangedEventArgs>(_zip.OnProgressChanged, args);
			}
		}

		protected override object UserState
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// These report no handlers, and the matching On... overrides throw NotSupportedException.
		/// </summary>
		protected override bool HasTraversingHandler
		{
			get
			{
				return false;
			}
		}

		protected override bool HasTransferProgressChangedHandler
		{
			get
			{
				return false;
			}
		}

		protected override bool HasDeleteProgressChangedHandler
		{
			get
			{
				return false;
			}
		}

		protected override void OnTraversing(object info)
		{
			throw new NotSupportedException();
		}

		protected override void OnTransferProgressChanged(object info)
		{
			throw new NotSupportedException();
		}

		protected override void OnDeleteProgressChanged(object info)
		{
			throw new NotSupportedException();
		}
	}
}
