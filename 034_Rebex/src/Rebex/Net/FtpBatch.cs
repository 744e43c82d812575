/*
 * Adapts the generic Batch engine to an FTP session by supplying path rules, checksum choice,
 * remote listing, transfers, directory creation, deletion and event forwarding through the Ftp
 * object. Remote paths are made absolute against the server's current directory, which is fetched
 * once and cached, then turned back into names relative to that directory before each server call.
 * Server protocol errors are mostly wrapped in BatchException so the base class can handle them
 * per item, while other FtpException statuses propagate. Listing a directory overrides the
 * component's current directory value instead of sending a real directory change, and restores it
 * afterwards.
 */
using System;
using System.IO;
using Rebex.IO;

namespace Rebex.Net
{
	// class used by Batch processing to batch methods 
	// contains implementation of all abstract methods from BatchProcessor
	internal class FtpBatch : Batch
	{
		/// <summary> Ftp component.  </summary>
		private Ftp FTP;
		/// <summary> Object describing the batch in raised events.  </summary>
		private object DelegateObject;

		/// <summary> Current remote directory of component.  </summary>
		private string CurrentDirectory;
		/// <summary> True; if batch was aborted.  </summary>
		private bool IsAborted;

		/// <summary>
		/// Copied from the settings once in the constructor, so changing the setting later does not
		/// affect a batch already created.
		/// </summary>
		private bool UseLegacyPaths;

		public FtpBatch(Ftp ftp, object delegateObject)
		{
			this.FTP = ftp;
			this.DelegateObject = delegateObject;
			UseLegacyPaths = FTP.Settings.UseLegacyPaths;
		}

		public void Transfer(TransferAction action, TransferTraversingFileSystemIterator fileSet, string pth, TransferMethod options, MoveMode m,
			LinkProcessingMode link, ActionOnExistingFiles onExistingFiles)
		{
			base.Transfer(action, new FtpFileSet(fileSet), pth, options, m, link, onExistingFiles, null);
		}

		public FtpItemCollection TransferToVariable(TransferTraversingFileSystemIterator fileSet, LinkProcessingMode linkMode)
		{
			// Runs a listing-only pass with no target path and zero options, then reads the items
			// the base class left in subResult.
			base.Transfer(TransferAction.ListRemote, new FtpFileSet(fileSet), null, 0, 0, linkMode, 0, null);
			FtpItemCollection files = new FtpItemCollection();
			files.UsePath = true;
			// Walks subResult from the end, so the returned collection holds the items in reverse
			// order; for links the original link item is added, not the object it was resolved to.
			for (int i = subResult.Count - 1; i >= 0; i--)
			{
				BatchItem item = subResult[i].Source;

				FtpItem loc;
				
				if (item.IsLink)
					loc = item.OriginalLink as FtpItem;
				else
					loc = item.FixedObject as FtpItem;

				files.Add(loc);
			}
			return files;
		}

		protected override void OnAbortRequested()
		{
			base.OnAbortRequested();
			IsAborted = true;
		}

		private string GetCurrentDirectory()
		{
			// Cached on first use: later calls return the same value even if the server's
			// directory changes during the batch.
			if (CurrentDirectory == null)
			{
				CurrentDirectory = FTP.GetCurrentDirectoryInternal();

				// check for correct path
				if (string.IsNullOrEmpty(CurrentDirectory))
					throw new FtpException("Unable to determine current directory.", FtpExceptionStatus.ServerProtocolViolation);
				// The empty check above must come first, because IsAbsolutePath indexes the first
				// character.
				if (!IsAbsolutePath(CurrentDirectory))
					throw new FtpException(
						"Server reports current directory as a relative path. Multi-file operations cannot be used with this server. Changing directory to an absolute path first could help to solve this problem.",
						FtpExceptionStatus.ServerProtocolViolation);

				// Drops trailing separators, e.g. "/home/user/" becomes "/home/user", and "/"
				// stays "/".
				CurrentDirectory = TrimPath(CurrentDirectory);
			}

			return CurrentDirectory;
		}

		private bool IsAbsolutePath(string path)
		{
			// Looks only at the first character; the caller must pass a non-empty string.
			return path[0] == UnixPathSeparator || path[0] == WindowsPathSeparator;
		}
		
		private string TrimPath(string path)
		{
			// TrimEnd removes every trailing separator of either kind, so a root made only of
			// separators is restored to "/" below.
			path = path.TrimEnd(UnixPathSeparator, WindowsPathSeparator); // "//" -> "" and "d:\" -> "d:"
			if (path.Length == 0)
				path = UnixPathSeparator.ToString();
			return path;
		}


		protected override char UnixPathSeparator { get { return '/'; } }
		protected override char WindowsPathSeparator { get { return '\\'; } }
		
		private static char[] RealIllegalChars;
		/// <summary>
		/// Built once and shared by all instances: the component's own illegal name characters
		/// followed by the wildcards, the colon and both separators.
		/// </summary>
		protected override char[] IllegalChars
		{
			get
			{
				if (RealIllegalChars == null)
				{
					int len = Ftp.IllegalNameChars.Length;
					RealIllegalChars = new char[len + 5];
					Array.Copy(Ftp.IllegalNameChars, 0, RealIllegalChars, 0, len);
					RealIllegalChars[len] = '*';
					RealIllegalChars[len + 1] = '?';
					RealIllegalChars[len + 2] = ':';
					RealIllegalChars[len + 3] = '/';
					RealIllegalChars[len + 4] = '\\';

				}

				return RealIllegalChars;
			}
		}

		/// <summary>
		/// Paths are treated in the legacy way only when the legacy paths setting was on at
		/// construction.
		/// </summary>
		protected override bool UseIllegalChars { get { return UseLegacyPaths; } }
		protected override bool SupportsLinks { get { return true; } }
		protected override TimeComparisonGranularity TimeGranularity { get { return FTP.Settings.TimeComparisonGranularity; } }

		protected override int? DefaultChecksum
		{
			get
			{
				// A checksum type counts only if the server supports it and it is enabled on the
				// component.
				FtpExtensions loadedExts = (this.FTP.SupportedExtensions & this.FTP.EnabledExtensions);

				switch (this.FTP.Settings.PreferredChecksumType)
				{
					case FtpChecksumType.Crc:
						if ((loadedExts & FtpExtensions.CrcChecksum) != 0)
							return (int)FtpChecksumType.Crc;
						break;
					case FtpChecksumType.MD5:
						if ((loadedExts & FtpExtensions.MD5Hash) != 0)
							return (int)FtpChecksumType.MD5;
						break;
					case FtpChecksumType.SHA1:
						if ((loadedExts & FtpExtensions.SHA1Hash) != 0)
							return (int)FtpChecksumType.SHA1;
						break;
					default:
						// Any preferred value other than the three listed throws here, even if the
						// server supports some checksum.
						throw new InvalidOperationException(string.Format("PreferredChecksumType has an usupported value '{0}'.", this.FTP.Settings.PreferredChecksumType));
				}

				// Reached when the preferred type is not available; falls back in the order SHA1,
				// MD5, CRC. For example, preferred MD5 with only CRC loaded yields Crc, and
				// nothing loaded yields -1.
				if ((loadedExts & FtpExtensions.SHA1Hash) != 0)
					return (int)FtpChecksumType.SHA1;
				if ((loadedExts & FtpExtensions.MD5Hash) != 0)
					return (int)FtpChecksumType.MD5;
				if ((loadedExts & FtpExtensions.CrcChecksum) != 0)
					return (int)FtpChecksumType.Crc;

				return -1;
			}
		}


		protected override bool SupportsRecheck { get { return FTP.Settings.RecheckItemExistence; } } 

		protected override bool InsertDetectedItemFirst()
		{
			return FTP.DepthFirstBatchItemHandling;
		}

		/// <summary>
		/// In legacy mode the path is made absolute without the current directory. Otherwise an
		/// empty path means the cached current directory, a path starting with one of
		/// ActiveIllegalChars is taken as absolute, and any other path is combined with the current
		/// directory.
		/// </summary>
		protected override string NormalizeName(string path)
		{
			if (UseIllegalChars)
			{
				return FsUtils.MakeAbsolute(path, ActiveIllegalChars, true, true);
			}
			if (path.Length == 0)
			{
				return GetCurrentDirectory();
			}
			if (Array.IndexOf(ActiveIllegalChars, path[0]) >= 0)
			{
				// path is absolute
				return FsUtils.MakeAbsolute(path, ActiveIllegalChars, true, false);
			}
			else
			{
				// path is relative; it is considered to be relative to the initial current directory
				return FsUtils.CombinePath(path, GetCurrentDirectory(), ActiveIllegalChars, true, false);
			}
		}

		/// <summary>
		/// Normalizes path of the item to use paths acceptable by the component.
		/// </summary>
		/// <param name="path">Path to normalize.</param>
		/// <returns>Normalized item path.</returns>
		private string ToInternalName(string path)
		{
			// An empty path is returned as it is, without trimming.
			if(path.Length == 0)
				return path;

			// .\xxx -> xxx
			// ./xxx -> xxx
			// /home/user/xxx -> xxx
			// D:\usr\user\xxx -> xxx

			if (path[0] == '.')
			{
				// the path starts with dot
				if (path.Length > 1)
				{
					// Strips a leading "./" or ".\" and any separators after it, so "./docs"
					// becomes "docs" and "./" alone becomes "."; a path such as ".." is left
					// unchanged.
					if (path[1] == UnixPathSeparator || path[1] == WindowsPathSeparator)
					{
						string tmp = path.Remove(0, 2).TrimStart(UnixPathSeparator, WindowsPathSeparator);
						if (tmp.Length != 0)
							path = tmp;
						else
							path = ".";
					}
				}
			}
			else
			{
				// remove the initial directory
				string currDir = GetCurrentDirectory();
				// This is an ordinal prefix test that must end at a separator, so "/home/user2"
				// keeps the "/home/user" prefix. If nothing remains, the full path is kept.
				if (path.StartsWith(currDir, StringComparison.Ordinal)
					&& (path.Length == currDir.Length
						|| currDir[currDir.Length - 1] == UnixPathSeparator
						|| currDir[currDir.Length - 1] == WindowsPathSeparator
						|| path[currDir.Length] == UnixPathSeparator
						|| path[currDir.Length] == WindowsPathSeparator))
				{
					// Example: with current directory "/home/user", "/home/user/docs/a" becomes
					// "docs/a". With current directory "/", "/etc" becomes "etc".
					string tmp = path.Remove(0, currDir.Length).TrimStart(UnixPathSeparator, WindowsPathSeparator);
					if (tmp.Length != 0)
						path = tmp;
				}
			}

			// Also trims trailing separators, so "docs/" is sent to the server as "docs".
			return TrimPath(path);
		}

		protected override void LogSessionReset()
		{
			FTP.ResetLogFile();
		}

		// Gets Exception from current exception.
		protected override Exception GetBatchException(Exception ex)
		{
			// Only an FtpException carried as the inner exception with OperationAborted status
			// produces a result; every other case returns null.
			if (ex == null)
				return null;
			FtpException fex = ex.InnerException as FtpException;
			if (fex != null && fex.Status == FtpExceptionStatus.OperationAborted)
				return new FtpException(fex);
			return null;
		}
		
		
		protected override bool AreEqualItems(BatchItem x, BatchItem y)
		{
			// x is taken as the local item and y as the remote one.
			int? checksumType = DefaultChecksum;

			if (checksumType == null)
				throw new InvalidOperationException("Checksums are not supported by this component.");

			if (DefaultChecksum.Value < 0)
				throw new BatchException(string.Format("Cannot calculate checksum of remote file ('{0}') - The server doesn't support any available checksum method.", y.Path), null);

			FtpChecksumType type = (FtpChecksumType)DefaultChecksum;

			// Stays true until the local checksum is computed, so the error below names the side
			// that failed.
			bool local = true;

			Exception e = null;
			try
			{
				string localChecksum = Ftp.CalculateLocalChecksum(type, x.Path);
				local = false;

				string remoteChecksum = (string)FTP.ExecuteSimpleCommandSynchrnously(
					FtpCommand.Create(type), y.Path, 0, -1, false);
				// Compares the two strings with ordinal, case-sensitive equality.
				return localChecksum == remoteChecksum;
			}
			catch (FileNotFoundException fnfe)
			{
				e = fnfe;
			}
			catch (FtpException fe)
			{
				e = fe;
			}


			// Only FileNotFoundException and FtpException are wrapped here; other exceptions
			// propagate unchanged.
			throw new BatchException(string.Format("Cannot calculate checksum of {0} file ('{1}').",
				local ? "local" : "remote",
				local ? x.Path : y.Path), e);
		}

		protected override void GenerateMessageToLog(string format, params object[] args)
		{
			FTP.LogWriteLine(LogLevel.Debug, "Batch", format, args);
		}

		protected override BatchItem FindExistingItem(string path, bool tolerateRelativePath, BatchItem referenceItem)
		{
			// Both overrides forward to the private overload, which takes its last two arguments
			// in the opposite order.
			return FindExistingItem(path, referenceItem, tolerateRelativePath);
		}

		protected override BatchItem FindExistingItem(string path, BatchItem referenceItem)
		{
			return FindExistingItem(path, referenceItem, false);
		}

		private BatchItem FindExistingItem(string path, BatchItem referenceItem, bool tolerateRelativePath)
		{
			try
			{
				path = TrimPath(path);
				// When the path equals the current directory and that option is off, no server
				// query is made and the item is built from the path alone.
				if (OperationsOnCurrentDirectoryWithRelativePaths || !path.Equals(GetCurrentDirectory(), StringComparison.Ordinal))
				{
					FtpItem it = FTP.GetFileInfoSynchrnously(ToInternalName(path), tolerateRelativePath);
					// A null result from the server lookup means the item does not exist.
					if (it == null)
						return null;
					// referenceItem is dereferenced here, so it must not be null on this branch.
					string fullPath = Combine(referenceItem.GetNameForOneItem(), it.Name);
					it.SetName(path, fullPath);
					return new BatchItem(it, fullPath, path);
				}
				else
					return BatchItem.CreateFromLocalPath(path);
			}
			catch (FtpException ex)
			{
				// Protocol errors become per-item batch problems; any other FtpException
				// propagates as it is.
				if (ex.Status == FtpExceptionStatus.ProtocolError)
					throw new BatchException(ex);
				throw;
			}
		}

		// Processes one remote directory, making its items a batch item list.
		protected override int TransferFromRemoteDirectory(BatchDirectory source, bool isRecursiveCall)
		{
			string oldCurrDir = GetCurrentDirectory();
			bool changedCurrDir = false;
			FtpItemCollection items;
			try
			{
				// "." lists the current directory without touching the current directory value.
				if (source.Path == ".")
					items = FTP.ListDirectoryOnCurrentDirectorySynchrnously(null);
				else
				{
					string nxt = ToInternalName(source.Path);
					// nxt is a relative name, so it matches the absolute oldCurrDir only when
					// ToInternalName kept the full path, i.e. when the source path is the current
					// directory itself.
					bool changeDir = !nxt.Equals(oldCurrDir, StringComparison.Ordinal);
					if (changeDir)
					{
						// We cheat the FTP.CurrentDirectory property.  We do not change to the requested directory,
						// because we would have to then change back to the original directory after enumerating all
						// its items.  Instead, we keep the current directory constant and use the initial working
						// directory when interacting with the server.
						FTP.CurrentDirectoryInternal = nxt;
					}
					// Set only for the duration of the listing call, so the handler below restores
					// the directory value only if the listing itself threw.
					changedCurrDir = true;
					items = FTP.ListDirectoryOnCurrentDirectorySynchrnously(null);
					changedCurrDir = false;
					if (changeDir)
						FTP.CurrentDirectoryInternal = oldCurrDir;
				}
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					if (changedCurrDir)
						FTP.CurrentDirectoryInternal = oldCurrDir;
					string msg = string.Format(FsUtils.Culture, "Error when retrieving items from a remote directory ('{0}'). {1}",
						source.Path, ex.Message);
					throw new BatchException(msg, ex);
				}
				throw;
			}

			// Only a recursive call turns the listed items into batch items; otherwise only their
			// count is used.
			if (isRecursiveCall)
			{
				for (int i = 0; i < items.Count; i++)
				{
					FtpItem item = items[i];
					string fullname;
					string currentdir;
					GetPaths(source.Path, item.Name, out fullname, out currentdir);
					// Directories and links are always added; files only when their full name
					// matches the source filter.
					if (!item.IsFile || source.Filter.Match(fullname, IllegalChars, MatchMode.Recommended))
					{
						item.SetName(fullname, currentdir);
						DetectedItems(source, new BatchItem(item, currentdir, fullname));
						string str = "Item of an unknown type";
						switch (item.Type)
						{
							case FtpItemType.File: str = "File"; break;
							case FtpItemType.Directory: str = "Directory"; break;
							case FtpItemType.Symlink: str = "Link"; break;
						}
						// The format takes the item name as {0} and its type as {1}, so the
						// arguments are passed in that order.
						GenerateMessageToLog(" - {1} added for processing ('{0}').", fullname, str);
					}
				}
			}

			// Counts every listed item, including files rejected by the filter.
			return items.Count;
		}


		// Creates information about error that will cause program to abort batch execution.
		protected override Exception GetInvalidOperationException(string message)
		{
			return new FtpException(message, FtpExceptionStatus.OperationFailure);
		}

		// Creates information about error that will cause program to enter handling online.
		protected override Exception GetHandledLocalException(string errMessage, Exception innerException, TransferProblemType errType)
		{
			// An inner FtpException keeps its status and any other inner exception gets
			// OperationFailure, unless the problem is TaskAbort, which always yields
			// OperationAborted.
			FtpException retEx;
			FtpException finnerException = innerException as FtpException;
			if (finnerException != null)
				retEx = new FtpException(finnerException,
					errMessage, errType == TransferProblemType.TaskAbort ? FtpExceptionStatus.OperationAborted : finnerException.Status);
			else
				retEx = new FtpException(errMessage, innerException,
					errType == TransferProblemType.TaskAbort ? FtpExceptionStatus.OperationAborted : FtpExceptionStatus.OperationFailure);
			// The returned exception carries the problem type and the paths of the current default
			// pair.
			retEx.SetProblem(errType, DefaultPair.RemotePath, DefaultPair.LocalPath);
			return retEx;
		}

		protected override void ExecuteRemoteMakeDirectory(string path)
		{
			try
			{
				// The server receives the name relative to the cached current directory.
				FTP.CreateDirectoryInternal(ToInternalName(path));
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					string message = string.Format(FsUtils.Culture, "Cannot create remote directory ('{0}'). {1}",
						path, ex.Message);
					throw new BatchException(message, ex);
				}
				throw;
			}
		}

		// Performs transfer from a local source to a remote destination.
		protected override long ExecuteLocalToRemoteTransfer(BatchItem from, BatchItem to, string pathFrom, string pathTo, bool append)
		{
			// Forwards with start and end positions of zero; the append argument is not passed on.
			return this.ExecuteLocalToRemoteTransfer(from, to, pathFrom, pathTo, 0, 0);
		}

		protected override long ExecuteLocalToRemoteTransfer(BatchItem from, BatchItem to, string pathFrom, string pathTo, long startPositionInput, long endPositonInput)
		{
			try
			{
				// Local read failures surface as IOException and are reported against the local
				// path; protocol and operation failures are reported as upload errors.
				Ftp.DataStreamProperties props = FTP.ExecuteUploadTransferSynchronously(FTP.CreateDedicatedExecutionContext(), ToInternalName(pathTo), pathFrom, endPositonInput, startPositionInput, -1, this.DefaultPair);
				return props.TotalDataBytes;
			}
			catch (IOException ex)
			{
				string msg = string.Format(FsUtils.Culture, "Cannot read file ('{0}'). {1}",
					pathFrom, ex.Message);
				throw new BatchException(msg, ex);
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
				{
					string msg = string.Format(FsUtils.Culture, "Cannot upload file ('{0}'). {1}",
						pathFrom, ex.Message);
					throw new BatchException(msg, ex);
				}
				throw;
			}
		}


		// Performs transfer from a remote source to a local destination.
		protected override long ExecuteRemoteToLocalTransfer(BatchItem from, BatchItem to, string pathFrom, string pathTo, bool append)
		{
			return this.ExecuteRemoteToLocalTransfer(from, to, pathFrom, pathTo, 0, 0);
		}

		protected override long ExecuteRemoteToLocalTransfer(BatchItem from, BatchItem to, string pathFrom, string pathTo, long startPositionInput, long endPositonInput)
		{
			try
			{
				// Returns the byte count from the download; write failures on the local file are
				// reported against the local path.
				return FTP.ExecuteDownloadTransferSynchronously(ToInternalName(pathFrom), pathTo, startPositionInput, endPositonInput, this.DefaultPair);
			}
			catch (IOException ex)
			{
				string msg = string.Format(FsUtils.Culture, "Cannot write file ('{0}'). {1}",
					pathTo, ex.Message);
				throw new BatchException(msg, ex);
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
				{
					string msg = string.Format(FsUtils.Culture, "Cannot download file ('{0}'). {1}",
						pathFrom, ex.Message);
					throw new BatchException(msg, ex);
				}
				throw;
			}
		}

		protected override void ExecuteRemoteDelete(BatchItem element, string path)
		{
			try
			{
				// Links are removed with the file delete command; anything that is neither a file
				// nor a link is removed as a directory.
				if (element.IsFile || element.IsLink)
					FTP.DeleteFileInternal(ToInternalName(path), DefaultPair);
				else
					FTP.RemoveDirectoryInternal(ToInternalName(path), DefaultPair);
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					string msg = string.Format(FsUtils.Culture, "Cannot delete remote {2} ('{0}'). {1}",
						path, ex.Message, element.IsFile ? "file" : "directory");
					throw new BatchException(msg, ex);
				}
				throw;
			}
		}


		// Notifies user about problem.
		protected override void IssueActionRequest(ProblemEventArgs e, BatchItem source, BatchItem dest)
		{
			// When the component is not handling problems, e is left unchanged and the base class
			// keeps its own reaction.
			if (FTP.HandlingProblem)
			{
				// call event DecideAboutProblem
				FtpProblemDetectedEventArgs ev = new FtpProblemDetectedEventArgs(BatchProblemHelper.ToDictionary(e));
				FTP.TriggerDecideAboutProblem(ev);

				// copy values from ev to e
				e.Reaction = BatchProblemHelper.ToReaction(ev.Reaction, ev.OverwriteCondition);
				e.NewName = ev.NewName;

				FTP.TriggerContinueProcessing(e);
			}
		}

		protected override void TriggerTaskStarting(BatchAction batchAction)
		{
			base.TriggerTaskStarting(batchAction);
			bool silentChanging = this.FTP.SilentBatchChanging;

			// The base call always runs, but the ChangeStart notification is not forwarded while
			// silent batch changing is on.
			if (!silentChanging || batchAction != BatchAction.ChangeStart)
				FTP.TriggerTaskStarting(batchAction, DelegateObject);
		}

		protected override object Descriptor => DelegateObject;

		protected override bool ProceedModifyingEvents => FTP.CantelModifyingEvents;

		protected override bool ProceedDeletingEvents => FTP.CantelDeletingEvents;

		protected override bool ProceedDecideAboutProblem => FTP.ProblemDetectedSubscribed;


		/// <summary>
		/// Each hook wraps the base context in the matching FTP event arguments and raises the
		/// event on the component.
		/// </summary>
		protected override void TriggerItemTraversing(object context) =>
			FTP.TriggerTraversing(new FtpTraversingEventArgs(context));

		protected override void TriggerProgressChanged(object context) =>
			FTP.TriggerTransferProgressChanged(new FtpTransferProgressChangedEventArgs(context));

		protected override void TriggerDeleteProgressChanged(object context) =>
			FTP.TriggerDeleteProgressChanged(new FtpDeleteProgressChangedEventArgs(context));

	}
}
