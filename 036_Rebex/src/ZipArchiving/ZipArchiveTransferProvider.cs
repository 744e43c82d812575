/*
 * Adapts a ZipArchive to the RemoteTransferBase batch engine so that archive entries act as the
 * remote side: adding is a Put, extracting a Get, deleting a Delete and listing a List. The public
 * entry points (RunArchiveOperation, GetItemsOfType, DeleteArchiveItem, ExtractArchiveItem) turn
 * archive operations into Transfer calls. The engine then calls back into the overrides to look
 * up, create, read, write and delete entries. The inherited _info state describes the item being
 * processed and feeds exception paths and progress numbers. Problems and progress are raised as
 * the archive's own events, but only when the archive has handlers attached.
 */
using System;
using System.IO;
using Callbacks;
using Codes;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace ZipArchiving
{
	internal class ZipArchiveTransferProvider : RemoteTransferBase
	{
		/// <summary>
		/// The archive that every override reads from or writes to; it is set once by the
		/// constructor and never replaced.
		/// </summary>
		private ZipArchive archive;

		/// <summary>
		/// Returns false, so no target directory entry has to exist in the archive before a
		/// transfer.
		/// </summary>
		protected override bool TargetRemoteDirectoryMustExists
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Archive entries are treated as having no links; ResolveLink below throws if it is called
		/// anyway.
		/// </summary>
		protected override bool CanResolveLinks
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The path of the archive file itself is reported as the excluded local path. Together
		/// with the message from GetExcludeLocalPathExceptionMessage, this stops the archive from
		/// being added into itself.
		/// </summary>
		protected override string ExcludeLocalPath
		{
			get
			{
				return this.archive.FilePath;
			}
		}

		/// <summary>
		/// Archive paths use the local platform's separators from Path, so on Windows '\' is the
		/// primary separator and '/' the alternate.
		/// </summary>
		protected override char ServerAltDirectorySeparatorChar
		{
			get
			{
				return Path.AltDirectorySeparatorChar;
			}
		}

		protected override char ServerDirectorySeparatorChar
		{
			get
			{
				return Path.DirectorySeparatorChar;
			}
		}

		/// <summary>
		/// These three properties report no handler. The matching OnDeleteProgressChanged,
		/// OnTraversing and OnTransferProgressChanged overrides throw NotSupportedException, and
		/// progress is reported through OnBatchTransferProgress.
		/// </summary>
		protected override bool HasDeleteProgressChangedHandler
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

		protected override bool HasTraversingHandler
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Characters rejected in entry names come from the archive options; they are also handed
		/// to problem handlers during adds.
		/// </summary>
		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				return this.archive.Options.InvalidFileNameChars;
			}
		}

		protected override bool IsInnerObjectUsable()
		{
			return true;
		}

		protected override object UserState
		{
			get
			{
				return null;
			}
		}

		public ZipArchiveTransferProvider(ZipArchive zip)
		{
			this.archive = zip;
		}

		/// <summary>
		/// Maps the archive operation to a transfer action and runs the batch with no expected
		/// item. The multi-file move and link modes are taken from the archive options.
		/// </summary>
		public void RunArchiveOperation(ArchiveOperation operation, TransferSource source, string targetPath, TransferMethod method, ActionOnExistingFiles existingFilesAction)
		{
			this.Transfer(ZipArchiveTransferProvider.ToTransferAction(operation), source, targetPath, method, this.archive.Options.MultiFileMoveMode, this.archive.Options.MultiFileLinkMode, existingFilesAction, null);
		}

		/// <summary>
		/// Batch problems carry the remote and local paths of the item currently in _info, so the
		/// exception names the failing entry.
		/// </summary>
		protected override System.Exception CreateBatchException(string message, System.Exception ex, TransferProblemType type)
		{
			return new ZipException(message, ex, type, this._info.RemotePath, this._info.LocalPath);
		}

		/// <summary>
		/// An existing ZipException goes to the ZipException-typed constructor overload; any other
		/// exception is wrapped as a plain inner exception.
		/// </summary>
		protected override System.Exception CreateException(string message, System.Exception ex)
		{
			if (!(ex is ZipException))
			{
				return new ZipException(message, ex);
			}
			return new ZipException(message, (ZipException)ex);
		}

		protected override System.Exception CreateItemNotFoundException(string message, System.Exception ex)
		{
			return new ZipException(message, ex, ArchiveProblemType.ItemNotFound, null, null);
		}

		/// <summary>
		/// With AlwaysAddDirectories set, every directory gets an entry. Otherwise an entry is
		/// added only when there is no next queued item or the next one is not a file. For example,
		/// 'docs' followed in the queue by the file 'docs/a.txt' gets no separate entry, while an
		/// empty folder, or the last item of the batch, does.
		/// </summary>
		protected override void CreateRemoteDirectory(string remotePath)
		{
			if (this.archive.Options.AlwaysAddDirectories)
			{
				this.archive.AddDirectory(remotePath, this._info.LocalPath, Stage.None);
				return;
			}
			TraversalInfo nextInfo = this.GetNextTransferFileInfo();
			if (nextInfo == null || !nextInfo.ItemInfo.IsFile)
			{
				this.archive.AddDirectory(remotePath, this._info.LocalPath, Stage.None);
			}
		}

		/// <summary>
		/// Only items that carry a ZipItem can be deleted. The flag passed to DeleteItem is true
		/// only when the batch action is Delete.
		/// </summary>
		protected override void DeleteRemoteItem(TransferItemInfo remoteItem, string remotePath)
		{
			ZipItem item = remoteItem.InnerItem as ZipItem;
			if (item == null)
			{
				throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);
			}
			this.archive.DeleteItem(item, this._info.Action == TransferAction.Delete);
		}

		/// <summary>
		/// Returns null when no entry exists at the path. With no expected item, or one that
		/// matches anything, the found entry is returned. Otherwise the entry at the path must have
		/// the expected EntryId, so a different entry at the same path counts as not found, and the
		/// expected ZipItem is wrapped rather than the found one.
		/// </summary>
		protected override TransferItemInfo GetRemoteItem(string remotePath, TransferItemInfo expectedRemoteItem)
		{
			ZipItem zipItem = this.archive.FindItem(remotePath, false);
			if (zipItem == null)
			{
				return null;
			}
			if (expectedRemoteItem == null || expectedRemoteItem.MatchAny)
			{
				return new TransferItemInfo(zipItem, zipItem.Name, remotePath);
			}
			ZipItem item = expectedRemoteItem.InnerItem as ZipItem;
			if (item == null)
			{
				throw new ZipException("Invalid item.", ArchiveProblemType.InternalError);
			}
			if (item.EntryId != zipItem.EntryId)
			{
				return null;
			}
			return new TransferItemInfo(item, item.Name, remotePath);
		}

		/// <summary>
		/// Normalizes the path through the archive and strips trailing separators, so a normalized
		/// 'docs/' gives 'docs'. A path made only of separators trims to empty and is returned as
		/// the single separator that stands for the root.
		/// </summary>
		protected override string GetRemoteFullPath(string path)
		{
			string str = this.archive.NormalizePath(path).TrimEnd(this.RemoteDirectorySeparators);
			if (str.Length == 0)
			{
				return this.ServerDirectorySeparatorChar.ToString();
			}
			return str;
		}

		/// <summary>
		/// Lets the engine stop between steps once the archive operation is aborted; ThrowIfAborted
		/// raises the exception.
		/// </summary>
		protected override void CheckAborted()
		{
			this.archive.ThrowIfAborted();
		}

		/// <summary>
		/// Only an operation-canceled ZipException found as the inner exception counts as an abort,
		/// and it is rewrapped in a new ZipException. A null exception, or any other exception,
		/// yields null.
		/// </summary>
		protected override Exception GetAbortException(Exception ex)
		{
			if (ex == null)
			{
				return null;
			}
			ZipException innerException = ex.InnerException as ZipException;
			if (innerException != null && innerException.ProblemType == ArchiveProblemType.OperationCanceled)
			{
				return new ZipException(innerException.Message, innerException);
			}
			return null;
		}

		protected override string GetExcludeLocalPathExceptionMessage(string path)
		{
			return "Cannot add the file that represents the ZIP archive itself.";
		}

		/// <summary>
		/// Extracts one file entry to localPath and returns the long that ExtractFile reports. The
		/// progress template carries the entry's paths, its length, its last write time
		/// (DateTime.MinValue when unknown) and the batch totals from _info, with zero bytes done
		/// for this file.
		/// </summary>
		protected override long GetFile(TransferItemInfo remoteItem, TransferItemInfo localItem, string remotePath, string localPath, bool overwrite)
		{
			long num1;
			try
			{
				ZipItem item = remoteItem.InnerItem as ZipItem;
				if (item == null || item.IsDirectory)
				{
					throw new ZipException("Invalid item to extract.", ArchiveProblemType.InternalError);
				}
				ZipArchive zipArchive = this.archive;
				ZipItem zipItem = item;
				string str = localPath;
				ArchiveOperation archiveOperation = ArchiveOperation.Extract;
				ArchiveOperationStep archiveOperationStep = ArchiveOperationStep.FileDataBlockProcessed;
				string str1 = remotePath;
				string str2 = localPath;
				long length = item.Length;
				DateTime? lastWriteTime = item.LastWriteTime;
				num1 = zipArchive.ExtractFile(zipItem, str, new ZipProgressChangedEventArgs(archiveOperation, archiveOperationStep, str1, str2, length, (lastWriteTime.HasValue ? lastWriteTime.GetValueOrDefault() : DateTime.MinValue), (long)0, this._info.BytesTotal, this._info.BytesTransferred, this._info.FilesTotal, this._info.FilesProcessed, this._info.FilesSkipped));
			}
			catch (UnauthorizedAccessException unauthorizedAccessException)
			{
				UnauthorizedAccessException unauthorizedAccessException1 = unauthorizedAccessException;
				// Access failures become a TransferException that names the entry, e.g. "Cannot
				// extract file ('docs/a.txt'). " followed by the original message.
				throw new TransferException(string.Format(RemoteTransferBase.Culture, string.Concat("Cannot extract file ('{0}'). ", unauthorizedAccessException1.Message), new object[] { remotePath }), unauthorizedAccessException1);
			}
			catch (IOException oException1)
			{
				IOException oException = oException1;
				// I/O failures are wrapped the same way, with the IOException kept as the inner
				// exception.
				throw new TransferException(string.Format(RemoteTransferBase.Culture, string.Concat("Cannot extract file ('{0}'). ", oException.Message), new object[] { remotePath }), oException);
			}
			catch (ZipException zipException)
			{
				// Only corruption, wrong-password and CRC failures are wrapped as
				// TransferException. Any other ZipException, such as an OperationCanceled one, is
				// rethrown unchanged.
				if (zipException.ProblemType != ArchiveProblemType.CorruptedArchive && zipException.ProblemType != ArchiveProblemType.IncorrectPasswordOrCorruptedData && zipException.ProblemType != ArchiveProblemType.CrcCheckFailed)
				{
					throw;
				}
				ZipException zipException1 = zipException;
				throw new TransferException(string.Format(RemoteTransferBase.Culture, string.Concat("Cannot extract file ('{0}'). ", zipException1.Message), new object[] { remotePath }), zipException1);
			}
			return num1;
		}

		protected override long GetFile(TransferItemInfo remoteItem, TransferItemInfo localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			// Reading from an offset is not possible; this overload always throws, as does the
			// offset overload of PutFile.
			throw new ZipException("Appending data from archive items is not supported.", ArchiveProblemType.InternalError);
		}

		protected override void OnBatchTransferProblemDetected(TransferProblemArgs e, TransferItemInfo remoteInfo, TransferItemInfo localInfo)
		{
			// Runs only when the archive has a problem handler. A missing side is reported as
			// length -1 and DateTime.MinValue. The invalid-name characters are the archive's on
			// adds and the local file system's otherwise.
			if (this.archive.ProblemDetectedHandler != null)
			{
				long num;
				long num1;
				DateTime lastWriteTime;
				DateTime dateTime = DateTime.MinValue;
				// This is null when the problem was not a ZipException.
				ZipException exception = e.Exception as ZipException;
				if (remoteInfo == null)
				{
					num = (long)-1;
					lastWriteTime = DateTime.MinValue;
				}
				else
				{
					num = remoteInfo.Length;
					DateTime? nullable = remoteInfo.LastWriteTime;
					lastWriteTime = (nullable.HasValue ? remoteInfo.LastWriteTime.Value : DateTime.MinValue);
				}
				if (localInfo == null)
				{
					num1 = (long)-1;
					dateTime = DateTime.MinValue;
				}
				else
				{
					num1 = localInfo.Length;
					DateTime? lastWriteTime1 = localInfo.LastWriteTime;
					dateTime = (lastWriteTime1.HasValue ? localInfo.LastWriteTime.Value : DateTime.MinValue);
				}
				ZipProblemDetectedEventArgs zipProblemDetectedEventArg = new ZipProblemDetectedEventArgs(exception, e, ZipArchiveTransferProvider.ToArchiveOperation(this._info.Action), num, lastWriteTime, num1, dateTime, (this.IsPut ? this.InvalidRemoteFileNameChars : RemoteTransferBase.InvalidLocalFileNameChars));
				this.archive.RaiseEvent<ZipProblemDetectedEventArgs>(new EventArgsCallback<ZipProblemDetectedEventArgs>(this.archive.OnProblemDetected), zipProblemDetectedEventArg);
				// The handler's chosen action and new name are copied back so the engine acts on
				// them. The cast relies on the two action enums sharing numeric values.
				e.Action = (Options)zipProblemDetectedEventArg.Action;
				e.NewName = zipProblemDetectedEventArg.NewName;
			}
		}

		/// <summary>
		/// Calls the base first. Then, if the archive has a progress handler, it forwards every
		/// step except SetLocalDataCompleted as an archive progress event.
		/// </summary>
		protected override void OnBatchTransferProgress(Code step)
		{
			base.OnBatchTransferProgress(step);
			if (this.archive.ProgressChangedHandler != null && step != Code.SetLocalDataCompleted)
			{
				// This numeric cast needs Code values to line up with ArchiveOperationStep values.
				ArchiveOperationStep architOoperationStep = (ArchiveOperationStep)step;
				long num = (long)0;
				// Bytes for the current file are read from the archive only on processed, deleted
				// or failed steps; every other step reports 0.
				if (architOoperationStep == ArchiveOperationStep.FileProcessed || architOoperationStep == ArchiveOperationStep.FileDeleted || architOoperationStep == ArchiveOperationStep.FileProcessingFailed)
				{
					num = this.archive.CurrentBytesProcessed;
				}
				ZipProgressChangedEventArgs zipProgressChangedEventArg = new ZipProgressChangedEventArgs(ZipArchiveTransferProvider.ToArchiveOperation(this._info.Action), architOoperationStep, this._info.RemotePath, this._info.LocalPath, this._info.CurrentItem.Length, new DateTime?((this._info.CurrentItem.LastWriteTime.HasValue ? this._info.CurrentItem.LastWriteTime.Value : DateTime.MinValue)), num, this._info.BytesTotal, this._info.BytesTransferred, this._info.FilesTotal, this._info.FilesProcessed, this._info.FilesSkipped);
				this.archive.RaiseProgressEvent<ZipProgressChangedEventArgs>(new EventArgsCallback<ZipProgressChangedEventArgs>(this.archive.OnProgressChanged), zipProgressChangedEventArg);
			}
		}

		protected override void OnDeleteProgressChanged(object info)
		{
			throw new NotSupportedException();
		}

		protected override void OnTraversing(object info)
		{
			throw new NotSupportedException();
		}

		protected override void OnTransferProgressChanged(object info)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The inverse of ToTransferAction; any other action throws an InternalError ZipException.
		/// </summary>
		private static ArchiveOperation ToArchiveOperation(TransferAction action)
		{
			switch (action)
			{
				case TransferAction.Put:
				{
					return ArchiveOperation.Add;
				}
				case TransferAction.Get:
				{
					return ArchiveOperation.Extract;
				}
				case TransferAction.Delete:
				{
					return ArchiveOperation.Delete;
				}
				case TransferAction.List:
				{
					return ArchiveOperation.GetItems;
				}
				default:
				{
					throw new ZipException("Invalid action.", ArchiveProblemType.InternalError);
				}
			}
		}

		/// <summary>
		/// Maps the four archive operations to transfer actions; any other value throws.
		/// </summary>
		private static TransferAction ToTransferAction(ArchiveOperation operation)
		{
			switch (operation)
			{
				case ArchiveOperation.GetItems:
				{
					return TransferAction.List;
				}
				case ArchiveOperation.Add:
				{
					return TransferAction.Put;
				}
				case ArchiveOperation.Extract:
				{
					return TransferAction.Get;
				}
				case ArchiveOperation.Delete:
				{
					return TransferAction.Delete;
				}
			}
			throw new ZipException("Invalid operation ID.", ArchiveProblemType.InternalError);
		}

		/// <summary>
		/// No date kinds are restored on archive entries, and RestoreRemoteFileDates throws if it
		/// is called.
		/// </summary>
		protected override Rebex.IO.ItemDateTimes RestoreDateTime
		{
			get
			{
				return new Rebex.IO.ItemDateTimes();
			}
		}

		protected override void RestoreRemoteFileDates(string targetPath, TransferItemInfo source)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Runs a List batch to fill _transferItems, then filters those items by item type. The
		/// list is walked from last to first, so the collection comes back in reverse traversal
		/// order. Any item that is not a ZipItem is treated as an internal error.
		/// </summary>
		public ZipItemCollection GetItemsOfType(TransferSource source, ArchiveItemTypes itemTypes)
		{
			this.Transfer(TransferAction.List, source, null, TransferMethod.Copy, MoveMode.All, this.archive.Options.MultiFileLinkMode, ActionOnExistingFiles.ThrowException, null);
			ZipItemCollection zipItemCollection = new ZipItemCollection();
			for (int i = this._transferItems.Count - 1; i >= 0; i--)
			{
				ZipItem zipItem = this._transferItems[i].ItemInfo.InnerItem as ZipItem;
				if (zipItem == null)
				{
					throw new ZipException("A ZipItem expected.", ArchiveProblemType.InternalError);
				}
				if (ItemTypeMatcher.Matches(itemTypes, zipItem.ItemType))
				{
					zipItemCollection.Add(zipItem);
				}
			}
			return zipItemCollection;
		}

		/// <summary>
		/// A null item runs the Delete batch with no expected item; otherwise the item is wrapped
		/// as the expected target.
		/// </summary>
		public void DeleteArchiveItem(ZipItem item, TransferSource source)
		{
			TransferAction transferAction = TransferAction.Delete;
			TransferMethod transferMethod = TransferMethod.Copy;
			var multiFileLinkMode = this.archive.Options.MultiFileLinkMode;
			ActionOnExistingFiles fileExistsMode = ActionOnExistingFiles.ThrowException;
			TransferItemInfo obj = (item == null ? null : this.CreateItemInfo(item));
			this.Transfer(transferAction, source, null, transferMethod, MoveMode.All, multiFileLinkMode, fileExistsMode, obj);
		}

		/// <summary>
		/// item must not be null, because its path is read first. A directory path gets '.'
		/// appended, e.g. 'docs' becomes 'docs\.' on Windows. An extract source is then built from
		/// that path with the given traversal mode.
		/// </summary>
		public void ExtractArchiveItem(ZipItem item, string targetPath, TraversalMode mode, ActionOnExistingFiles existingFilesAction)
		{
			string str = (item.IsDirectory ? Path.Combine(item.Path, ".") : item.Path);
			TransferAction transferAction = TransferAction.Get;
			TransferMethod transferMethod = TransferMethod.Copy;
			var multiFileLinkMode = this.archive.Options.MultiFileLinkMode;
			ActionOnExistingFiles fileExistsMode = existingFilesAction;
			TransferItemInfo obj = this.CreateItemInfo(item);
			this.Transfer(transferAction, new TransferSource(new ZipArchiveTransferSource(this.archive.Options, str, mode, ArchiveOperation.Extract, false)), targetPath, transferMethod, MoveMode.All, multiFileLinkMode, fileExistsMode, obj);
		}

		protected override long PutFile(TransferItemInfo localItem, TransferItemInfo remoteItem, string localPath, string remotePath, bool overwrite)
		{
			long value;
			try
			{
				// When overwriting, the existing entry must be a file, and it is deleted before
				// AddFile writes the replacement. ZipExceptions are not caught here, so they pass
				// through unchanged.
				if (overwrite)
				{
					ZipItem item = remoteItem.InnerItem as ZipItem;
					if (item == null || item.IsDirectory)
					{
						throw new ZipException("Invalid item to compress.", ArchiveProblemType.InternalError);
					}
					this.archive.DeleteItem(item, false);
				}
				ZipArchive zipArchive = this.archive;
				string str = localPath;
				string str1 = remotePath;
				ArchiveOperation archiveOperation = ArchiveOperation.Add;
				ArchiveOperationStep archiveOperationStep = ArchiveOperationStep.FileDataBlockProcessed;
				string str2 = remotePath;
				string str3 = localPath;
				long length = localItem.Length;
				DateTime? lastWriteTime = localItem.LastWriteTime;
				value = zipArchive.AddFile(str, str1, new ZipProgressChangedEventArgs(archiveOperation, archiveOperationStep, str2, str3, length, lastWriteTime, (long)0, this._info.BytesTotal, this._info.BytesTransferred, this._info.FilesTotal, this._info.FilesProcessed, this._info.FilesSkipped));
			}
			catch (UnauthorizedAccessException unauthorizedAccessException)
			{
				UnauthorizedAccessException unauthorizedAccessException1 = unauthorizedAccessException;
				// Access and I/O failures become a TransferException that names the entry, as in
				// GetFile.
				throw new TransferException(string.Format(RemoteTransferBase.Culture, string.Concat("Cannot add file ('{0}'). ", unauthorizedAccessException1.Message), new object[] { remotePath }), unauthorizedAccessException1);
			}
			catch (IOException oException1)
			{
				IOException oException = oException1;
				throw new TransferException(string.Format(RemoteTransferBase.Culture, string.Concat("Cannot add file ('{0}'). ", oException.Message), new object[] { remotePath }), oException);
			}
			return value;
		}

		protected override long PutFile(TransferItemInfo localItem, TransferItemInfo remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			throw new ZipException("Appending data to archive items is not supported.", ArchiveProblemType.InternalError);
		}

		/// <summary>
		/// Wraps an entry with its name and its full archive path.
		/// </summary>
		private TransferItemInfo CreateItemInfo(ZipItem item)
		{
			return new TransferItemInfo(item, item.Name, item.Path);
		}

		protected override TransferItemInfo ResolveLink(string remotePath, bool failIfNotFound, TransferItemInfo expectedRemoteItem)
		{
			throw new ZipException("ResolveLink method not supported.", ArchiveProblemType.InternalError);
		}

		/// <summary>
		/// Lists one archive directory; with addNewInfos false, only the count is returned.
		/// Otherwise extractable directories, and files that match the source set, are queued. Each
		/// entry that cannot be extracted is reported as a problem according to
		/// UnsupportedFeatureExtractMode. The returned count covers every listed entry, skipped
		/// ones included.
		/// </summary>
		protected override int ProcessRemoteDirectory(TraversalInfo traversalInfo, bool addNewInfos)
		{
			ZipItemCollection zipItemCollection = this.archive.GetDirectoryItems(traversalInfo.SourcePath);
			if (!addNewInfos)
			{
				return zipItemCollection.Count;
			}
			// SetCurrentItem overwrites _info for problem reports, so a copy is taken here and
			// restored in finally, even if a handler throws.
			TransferState s = this._info.Clone();
			try
			{
				for (int i = 0; i < zipItemCollection.Count; i++)
				{
					if (zipItemCollection[i].CanExtract)
					{
						// Only files are filtered against the source set; directories are always
						// queued.
						if (zipItemCollection[i].IsFile && !traversalInfo.SourceSet.IsMatch(zipItemCollection[i].Path, this._sourceDirectorySeparators, FileSetMatchMode.ExcludeDirectoriesOnly))
						{
							continue;
						}
						this.AddNewTraversalInfo(traversalInfo, this.CreateItemInfo(zipItemCollection[i]));
					}
					else
					{
						string str = this.PathCombine(traversalInfo.SourcePath, zipItemCollection[i].Name, true);
						string str1 = this.PathCombine(traversalInfo.TargetPath, zipItemCollection[i].Name, false);
						// Points _info at the unsupported entry so that the batch exception and
						// the problem event describe it.
						this._info.SetCurrentItem(zipItemCollection[i], str, str1);
						object[] objArray = new object[] { str };
						Exception must_be_processed = this.CreateBatchException(string.Format(RemoteTransferBase.Culture, "Item cannot be extracted ('{0}').", objArray), null, TransferProblemType.UnsupportedTarget);
						Options problemAction;
						// ThrowException maps to Options.Flag32768 and SkipAll to Options.Skip,
						// and the result is passed to HandleException as the problem action; any
						// other mode is an internal error.
						switch (this.archive.Options.UnsupportedFeatureExtractMode)
						{
							case ArchiveUnsupportedFeatureExtractMode.ThrowException:
							{
								problemAction = Options.Flag32768;
								break;
							}
							case ArchiveUnsupportedFeatureExtractMode.SkipAll:
							{
								problemAction = Options.Skip;
								break;
							}
							default:
							{
								throw new ZipException("Invalid ArchiveUnsupportedFeatureExtractMode.", ArchiveProblemType.InternalError);
							}
						}
						System.Exception exception = null;
						this.HandleException(must_be_processed, TransferProblemType.UnsupportedTarget, traversalInfo.ItemInfo, null, problemAction, Options.Skip, out exception);
					}
				}
			}
			finally
			{
				this._info = s;
			}
			return zipItemCollection.Count;
		}
	}
}
