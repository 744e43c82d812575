/*
 * Runs archive operations on a ZipArchive through the batch transfer engine inherited from IJB.
 * The public RD, NE, OE and PE map an archive operation to a TransferAction and start the
 * inherited RD. Protected overrides then do each step against the archive: finding items, listing
 * directories, creating directory entries, and adding, extracting or deleting data. I/O and data
 * failures are wrapped as ZipException or HJB. Problems and progress are raised as archive events,
 * and the handler's reply is written back onto the problem. The archive and the inherited C are
 * shared by all steps; RB saves C and restores it after its nested work.
 */
using A;
using Rebex.Threading;
using System;
using System.IO;
namespace Rebex.IO.Compression
{
	internal class VMB : IJB
	{
		private ZipArchive archive;

		public VMB(ZipArchive archive)
		{
			this.archive = archive;
		}

		/// <summary>
		/// Takes the move and link modes from the archive options and passes no item. An unmapped
		/// operation throws before any work starts.
		/// </summary>
		public void RD(ArchiveOperation operation, EJB source, string targetPath, TransferMethod method, ActionOnExistingFiles existingFilesAction)
		{
			this.RD(VMB.ToTransferAction(operation), source, targetPath, method, this.archive.Options.MultiFileMoveMode, this.archive.Options.MultiFileLinkMode, existingFilesAction, null);
		}

		public ZipItemCollection NE(EJB source, ArchiveItemTypes itemTypes)
		{
			this.RD(TransferAction.ListDirectory, source, null, TransferMethod.Copy, MoveMode.Move, this.archive.Options.MultiFileLinkMode, ActionOnExistingFiles.ThrowException, null);
			ZipItemCollection zipItemCollection = new ZipItemCollection();
			// Reads B from its last entry to its first, so items come out in the reverse of B's
			// order.
			for (int i = this.B.Count - 1; i >= 0; i--)
			{
				FJB entry = this.B[i].M;
				// For a link the OriginalLink is reported instead of UB. An entry that yields no
				// ZipItem is treated as an internal error.
				ZipItem zipItem = ((!entry.IsLink) ? entry.UB : entry.OriginalLink) as ZipItem;
				if (zipItem == null)
				{
					throw new ZipException(IOB.B(21853), ArchiveProblemType.InternalError);
				}
				if (SLB.C(itemTypes, zipItem.ItemType))
				{
					zipItemCollection.OB(zipItem);
				}
			}
			return zipItemCollection;
		}

		public void OE(ZipItem item, EJB source)
		{
			// The item is optional; a null item passes null rather than a wrapped entry.
			this.RD(TransferAction.Delete, source, null, TransferMethod.Copy, MoveMode.Move, this.archive.Options.MultiFileLinkMode, ActionOnExistingFiles.ThrowException, (item != null) ? this.CreateItem(item) : null);
		}

		public void PE(ZipItem item, string targetPath, TraversalMode traversalMode, ActionOnExistingFiles existingFilesAction)
		{
			// A directory's path is combined with the IOB.B(373) component before the source is
			// built. A file's path is used as it is.
			string localPath = item.IsDirectory ? Path.Combine(item.Path, IOB.B(373)) : item.Path;
			// Built as Extract so that the source's action, Download, matches the action passed to
			// RD on the next line.
			UMB source = new UMB(this.archive.Options, localPath, traversalMode, ArchiveOperation.Extract, false);
			this.RD(TransferAction.Download, new EJB(source), targetPath, TransferMethod.Copy, MoveMode.Move, this.archive.Options.MultiFileLinkMode, existingFilesAction, this.CreateItem(item));
		}

		private FJB CreateItem(ZipItem item)
		{
			return new FJB(item, item.Name, item.Path);
		}

		/// <summary>
		/// Inverse of ToArchiveOperation. Only the four operations are mapped; any other value
		/// throws an internal ZipException.
		/// </summary>
		private static TransferAction ToTransferAction(ArchiveOperation operation)
		{
			switch (operation)
			{
			case ArchiveOperation.Add:
				return TransferAction.Upload;
			case ArchiveOperation.Extract:
				return TransferAction.Download;
			case ArchiveOperation.Delete:
				return TransferAction.Delete;
			case ArchiveOperation.GetItems:
				return TransferAction.ListDirectory;
			default:
				throw new ZipException(IOB.B(21810), ArchiveProblemType.InternalError);
			}
		}

		/// <summary>
		/// Used by EC and MC on C.Action, so events can only be raised while one of these four
		/// actions is running.
		/// </summary>
		private static ArchiveOperation ToArchiveOperation(TransferAction action)
		{
			switch (action)
			{
			case TransferAction.Upload:
				return ArchiveOperation.Add;
			case TransferAction.Download:
				return ArchiveOperation.Extract;
			case TransferAction.Delete:
				return ArchiveOperation.Delete;
			case TransferAction.ListDirectory:
				return ArchiveOperation.GetItems;
			default:
				throw new ZipException(IOB.B(21892), ArchiveProblemType.InternalError);
			}
		}

		protected override bool DB
		{
			get
			{
				return false;
			}
		}

		protected override bool HB
		{
			get
			{
				return false;
			}
		}

		protected override string FB
		{
			get
			{
				return this.archive.FilePath;
			}
		}

		protected override string GB(string path)
		{
			return IOB.B(19273);
		}

		/// <summary>
		/// Trims the characters in OC from the end of the path returned by DD. If nothing is left,
		/// for example when the path is made only of those characters, the platform separator IB is
		/// returned instead of an empty string.
		/// </summary>
		protected override string NB(string path)
		{
			string text = this.archive.DD(path).TrimEnd(this.OC);
			string result;
			if (text.Length > 0)
			{
				result = text;
			}
			else
			{
				result = this.IB.ToString();
			}
			return result;
		}

		protected override void AC()
		{
			this.archive.UC();
		}

		/// <summary>
		/// Only a cancellation carried as the InnerException is turned into a new ZipException.
		/// Every other error, and null, gives null.
		/// </summary>
		protected override Exception BC(Exception error)
		{
			Exception result;
			if (error == null)
			{
				result = null;
			}
			else
			{
				ZipException ex = error.InnerException as ZipException;
				if (ex != null && ex.ProblemType == ArchiveProblemType.OperationCanceled)
				{
					result = new ZipException(ex.Message, ex);
				}
				else
				{
					result = null;
				}
			}
			return result;
		}

		protected override FJB OB(string path, bool flag, FJB parent)
		{
			throw new ZipException(IOB.B(21923), ArchiveProblemType.InternalError);
		}

		/// <summary>
		/// A path the archive does not contain gives null. With no known item, or when item.VB is
		/// set, a new entry wraps the found ZipItem. Otherwise the existing ZipItem is kept only if
		/// its KB equals the found item's KB; if they differ, null is returned just as for a
		/// missing path.
		/// </summary>
		protected override FJB PB(string path, FJB item)
		{
			ZipItem zipItem = this.archive.OD(path, false);
			FJB result;
			if (zipItem == null)
			{
				result = null;
			}
			else
			{
				if (item == null || item.VB)
				{
					result = new FJB(zipItem, zipItem.Name, path);
				}
				else
				{
					ZipItem zipItem2 = item.UB as ZipItem;
					if (zipItem2 == null)
					{
						throw new ZipException(IOB.B(21990), ArchiveProblemType.InternalError);
					}
					if (zipItem2.KB == zipItem.KB)
					{
						result = new FJB(zipItem2, zipItem2.Name, path);
					}
					else
					{
						result = null;
					}
				}
			}
			return result;
		}

		protected override int RB(GJB directory, bool process)
		{
			// The count returned below is the full listing, whether or not process is set, and it
			// includes items that were skipped.
			ZipItemCollection zipItemCollection = this.archive.AF(directory.O);
			if (process)
			{
				// C is replaced while each item is handled, so the value from C.CB() is kept here
				// and assigned back in finally, even if HE throws.
				LJB savedContext = this.C.CB();
				try
				{
					for (int i = 0; i < zipItemCollection.Count; i++)
					{
						if (!zipItemCollection[i].CanExtract)
						{
							string sourcePath = this.GD(directory.O, zipItemCollection[i].Name, true);
							string targetPath = this.GD(directory.Q, zipItemCollection[i].Name, false);
							// C.DB receives both paths before VB runs, because VB reads
							// C.RemotePath and C.LocalPath into the exception.
							this.C.DB(zipItemCollection[i], sourcePath, targetPath);
							Exception exception = this.VB(string.Format(VMB.PC, IOB.B(22017), new object[]
							{
								sourcePath
							}), null, TransferProblemType.UnsupportedFileType);
							BatchProblemReactions availableReactions;
							// ThrowException allows only Fail and SkipAll allows only Skip. In
							// both cases Skip is offered as the default, and any other mode is an
							// internal error.
							switch (this.archive.Options.UnsupportedFeatureExtractMode)
							{
							case ArchiveUnsupportedFeatureExtractMode.ThrowException:
								availableReactions = BatchProblemReactions.Fail;
								break;
							case ArchiveUnsupportedFeatureExtractMode.SkipAll:
								availableReactions = BatchProblemReactions.Skip;
								break;
							default:
								throw new ZipException(IOB.B(22084), ArchiveProblemType.InternalError);
							}
							BatchProblemReactions batchProblemReactions;
							NJB problem = this.HE(exception, TransferProblemType.UnsupportedFeature, directory.M, null, availableReactions, BatchProblemReactions.Skip, out batchProblemReactions);
						}
						else if (!zipItemCollection[i].IsFile || directory.N.N(zipItemCollection[i].Path, this.D, FileSetMatchMode.StartsWith))
						{
							// Entries that are not files are always queued. Files are queued only
							// when directory.N.N matches their path in StartsWith mode.
							this.KD(directory, this.CreateItem(zipItemCollection[i]));
						}
					}
				}
				finally
				{
					this.C = savedContext;
				}
			}
			return zipItemCollection.Count;
		}

		protected override char IB
		{
			get
			{
				return Path.DirectorySeparatorChar;
			}
		}

		protected override char JB
		{
			get
			{
				return Path.AltDirectorySeparatorChar;
			}
		}

		protected override char[] KB
		{
			get
			{
				return this.archive.Options.InvalidFileNameChars;
			}
		}

		protected override bool SB()
		{
			return true;
		}

		protected override Exception TB(string message, Exception inner)
		{
			ZipException ex = inner as ZipException;
			Exception result;
			if (ex != null)
			{
				result = new ZipException(message, ex);
			}
			else
			{
				result = new ZipException(message, inner);
			}
			return result;
		}

		protected override Exception UB(string message, Exception inner)
		{
			return new ZipException(message, inner, ArchiveProblemType.ItemNotFound, null, null);
		}

		protected override Exception VB(string message, Exception inner, TransferProblemType problemType)
		{
			return new ZipException(message, inner, problemType, this.C.RemotePath, this.C.LocalPath);
		}

		/// <summary>
		/// With CreateDirectoryEntries on, an entry is always created. Otherwise one is created
		/// only when PD() gives no parent or a parent whose M is not a file.
		/// </summary>
		protected override void WB(string path)
		{
			if (this.archive.Options.CreateDirectoryEntries)
			{
				ZipItem zipItem = this.archive.SD(path, this.C.LocalPath, XMB.A);
			}
			else
			{
				GJB parentEntry = this.PD();
				if (parentEntry == null || !parentEntry.M.IsFile)
				{
					ZipItem zipItem2 = this.archive.SD(path, this.C.LocalPath, XMB.A);
				}
			}
		}

		/// <summary>
		/// When overwrite is set, the existing target entry is removed first with YD(item, false);
		/// a target that is missing, not a ZipItem, or a directory is an internal error. The
		/// progress arguments start with 0 bytes processed. Access and I/O failures are rethrown as
		/// HJB, with the message formatted against archivePath.
		/// </summary>
		protected override long XB(FJB source, FJB target, string localPath, string archivePath, bool overwrite)
		{
			long result;
			try
			{
				if (overwrite)
				{
					ZipItem zipItem = target.UB as ZipItem;
					if (zipItem == null || zipItem.IsDirectory)
					{
						throw new ZipException(IOB.B(22175), ArchiveProblemType.InternalError);
					}
					this.archive.YD(zipItem, false);
				}
				result = this.archive.HE(localPath, archivePath, new ZipProgressChangedEventArgs(ArchiveOperation.Add, ArchiveOperationStep.FileDataBlockProcessed, archivePath, localPath, source.Length, source.LastWriteTime ?? DateTime.MinValue, 0L, this.C.FilesTotal, this.C.FilesProcessed, this.C.FilesTransferred, this.C.BytesTotal, this.C.BytesProcessed));
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new HJB(string.Format(VMB.PC, IOB.B(22226) + ex.Message, new object[]
				{
					archivePath
				}), ex);
			}
			catch (IOException ex2)
			{
				throw new HJB(string.Format(VMB.PC, IOB.B(22226) + ex2.Message, new object[]
				{
					archivePath
				}), ex2);
			}
			return result;
		}

		/// <summary>
		/// Ranged adds always throw an internal error.
		/// </summary>
		protected override long XB(FJB source, FJB target, string localPath, string archivePath, long offset, long length)
		{
			throw new ZipException(IOB.B(22277), ArchiveProblemType.InternalError);
		}

		/// <summary>
		/// The source must be a ZipItem that is not a directory. Corrupted data, a wrong password
		/// or a CRC failure is turned into HJB, the same as an I/O failure. Any other ZipException
		/// is rethrown unchanged, keeping its stack trace.
		/// </summary>
		protected override long YB(FJB source, FJB target, string archivePath, string localPath, bool overwrite)
		{
			long result;
			try
			{
				ZipItem zipItem = source.UB as ZipItem;
				if (zipItem == null || zipItem.IsDirectory)
				{
					throw new ZipException(IOB.B(22376), ArchiveProblemType.InternalError);
				}
				result = this.archive.TE(zipItem, localPath, new ZipProgressChangedEventArgs(ArchiveOperation.Extract, ArchiveOperationStep.FileDataBlockProcessed, archivePath, localPath, zipItem.Length, zipItem.LastWriteTime ?? DateTime.MinValue, 0L, this.C.FilesTotal, this.C.FilesProcessed, this.C.FilesTransferred, this.C.BytesTotal, this.C.BytesProcessed));
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new HJB(string.Format(VMB.PC, IOB.B(22425) + ex.Message, new object[]
				{
					archivePath
				}), ex);
			}
			catch (IOException ex2)
			{
				throw new HJB(string.Format(VMB.PC, IOB.B(22425) + ex2.Message, new object[]
				{
					archivePath
				}), ex2);
			}
			catch (ZipException ex3)
			{
				if (ex3.ProblemType == ArchiveProblemType.CorruptedArchive || ex3.ProblemType == ArchiveProblemType.IncorrectPasswordOrCorruptedData || ex3.ProblemType == ArchiveProblemType.CrcCheckFailed)
				{
					throw new HJB(string.Format(VMB.PC, IOB.B(22425) + ex3.Message, new object[]
					{
						archivePath
					}), ex3);
				}
				throw;
			}
			return result;
		}

		/// <summary>
		/// Ranged extraction always throws an internal error.
		/// </summary>
		protected override long YB(FJB source, FJB target, string archivePath, string localPath, long offset, long length)
		{
			throw new ZipException(IOB.B(22484), ArchiveProblemType.InternalError);
		}

		protected override void ZB(FJB item, string path)
		{
			ZipItem zipItem = item.UB as ZipItem;
			if (zipItem == null)
			{
				throw new ZipException(IOB.B(22376), ArchiveProblemType.InternalError);
			}
			// YD gets true only while the current action is Delete. The overwrite path in XB calls
			// YD with false.
			this.archive.YD(zipItem, this.C.Action == TransferAction.Delete);
		}

		/// <summary>
		/// Does nothing unless archive.YB is set.
		/// </summary>
		protected override void EC(NJB problem, FJB source, FJB target)
		{
			if (this.archive.YB != null)
			{
				// Null when the problem's exception is not a ZipException.
				ZipException ex = problem.Exception as ZipException;
				long sourceLength;
				DateTime sourceTime;
				if (source == null)
				{
					// A missing source or target is reported as length -1 with DateTime.MinValue.
					sourceLength = -1L;
					sourceTime = DateTime.MinValue;
				}
				else
				{
					sourceLength = source.Length;
					sourceTime = (source.LastWriteTime ?? DateTime.MinValue);
				}
				long targetLength;
				DateTime targetTime;
				if (target == null)
				{
					targetLength = -1L;
					targetTime = DateTime.MinValue;
				}
				else
				{
					targetLength = target.Length;
					targetTime = (target.LastWriteTime ?? DateTime.MinValue);
				}
				// Passes KB when QC is set and IJB.XC otherwise.
				ZipProblemDetectedEventArgs zipProblemDetectedEventArgs = new ZipProblemDetectedEventArgs(ex, problem, VMB.ToArchiveOperation(this.C.Action), sourceLength, sourceTime, targetLength, targetTime, this.QC ? this.KB : IJB.XC);
				this.archive.HC<ZipProblemDetectedEventArgs>(new ZIB<ZipProblemDetectedEventArgs>(this.archive.JC), zipProblemDetectedEventArgs);
				// The handler's chosen Action is cast straight to BatchProblemReactions, so the
				// numeric values of the two enums must line up.
				problem.Reaction = (BatchProblemReactions)zipProblemDetectedEventArgs.Action;
				problem.NewName = zipProblemDetectedEventArgs.NewName;
			}
		}

		protected override void MC(JJB step)
		{
			// The base step handling runs first. Archive progress is raised only when archive.ZB
			// is set and the step is not JJB.AB.
			base.MC(step);
			if (this.archive.ZB != null)
			{
				if (step != JJB.AB)
				{
					// A direct cast, so each JJB value passed here must have the same number as
					// its ArchiveOperationStep.
					ArchiveOperationStep archiveOperationStep = (ArchiveOperationStep)step;
					long bytesProcessed = 0L;
					// Only the FileProcessed, FileDeleted and FileProcessingFailed steps report
					// archive.XB as bytes processed; every other step reports 0.
					if (archiveOperationStep == ArchiveOperationStep.FileProcessed || archiveOperationStep == ArchiveOperationStep.FileDeleted || archiveOperationStep == ArchiveOperationStep.FileProcessingFailed)
					{
						bytesProcessed = this.archive.XB;
					}
					ZipProgressChangedEventArgs args = new ZipProgressChangedEventArgs(VMB.ToArchiveOperation(this.C.Action), archiveOperationStep, this.C.RemotePath, this.C.LocalPath, this.C.Item.Length, this.C.Item.LastWriteTime ?? DateTime.MinValue, bytesProcessed, this.C.FilesTotal, this.C.FilesProcessed, this.C.FilesTransferred, this.C.BytesTotal, this.C.BytesProcessed);
					this.archive.IC<ZipProgressChangedEventArgs>(new ZIB<ZipProgressChangedEventArgs>(this.archive.KC), args);
				}
			}
		}

		protected override object FC
		{
			get
			{
				return null;
			}
		}

		protected override bool GC
		{
			get
			{
				return false;
			}
		}

		protected override bool HC
		{
			get
			{
				return false;
			}
		}

		protected override bool IC
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// JC, KC and LC always throw NotSupportedException.
		/// </summary>
		protected override void JC(object state)
		{
			throw new NotSupportedException();
		}

		protected override void KC(object state)
		{
			throw new NotSupportedException();
		}

		protected override void LC(object state)
		{
			throw new NotSupportedException();
		}
	}
}
