/*
 * Adapts the generic batch engine in BatchBackend to an FTP client so that multi-file copy, move,
 * delete, synchronize and listing run against a remote server. Each Execute overload wraps the
 * caller's file set and hands control to base.Execute, which calls back into the overrides here
 * for path normalization, item lookup, directory listing, transfers, deletion, checksums, events
 * and exception mapping. The server's current directory is fetched once and cached, and most
 * remote paths pass through fixnon_legacy_path to become relative to it before reaching the
 * client. The recursion_started flag, set by begin_recursion, changes how parseaddinfo treats a
 * path equal to the current directory.
 */
using System;
using System.IO;
using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Encapsulates a multiple source to multiple destination copy, move, delete or synchronize operation.
	/// </summary>
	internal class FtpFileSetBatch : BatchBackend
	{
		/// <summary>
		/// Caps link following in get_item_from_remote_path; since the counter is pre-incremented
		/// against this bound, at most 9 links are followed after the initial lookup.
		/// </summary>
		private const int LINK_RETRY_COUNT_MAX = 10;
		private Rebex.Net.Ftp ftp;
		private object userState;
		/// <summary>
		/// Absolute current directory with trailing separators stripped; null until getcurrentdir
		/// first asks the server, then reused for the life of the instance.
		/// </summary>
		private string currentdir;
		private bool legacypaths;
		/// <summary>
		/// Stays false until the base class starts recursing. While it is false, parseaddinfo
		/// answers a path equal to the current directory without querying the server.
		/// </summary>
		private bool recursion_started;
		private char remote_separator;
		/// <summary>
		/// Set only by the listing overload of Execute and reported to the base class through
		/// is_multicopy.
		/// </summary>
		private bool multicopy;
		/// <summary>
		/// Static, so it is shared by every instance; it is filled on first access using the
		/// separators of whichever instance reads it first.
		/// </summary>
		private static char[] _invalid_path_chars;

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpFileSetBatch"/> class.
		/// </summary>
		public FtpFileSetBatch(Rebex.Net.Ftp ftp, object userState)
		{
			this.ftp = ftp;
			this.userState = userState;
			// Settings are read once here, so later changes to ftp.Settings do not affect this
			// batch.
			legacypaths = ftp.Settings.UseLegacyPaths;

			remote_separator = (ftp.Settings.BackslashIsRemoteDirectorySeparator) ? '\\' : '/';
		}

		/// <summary>
		/// Executes the batch operation. 
		/// </summary>
		public void Execute(TransferAction action, IFileSet fileSetSource, string destination, TransferMethod transferMethod,
			MoveMode moveMode, LinkProcessingMode processLinks, ActionOnExistingFiles actionOnExistingFiles
			)
		{
			// The overload without a return value passes no extra argument to the base.
			base.Execute(action, new FileSetWrapper(fileSetSource), destination, transferMethod, moveMode, processLinks, actionOnExistingFiles, null);
		}

		/// <summary>
		/// Executes the batch operation and returns the list of files that were found.
		/// </summary>
		public FtpItemCollection Execute(IFileSet fileSetSource, LinkProcessingMode processLinks)
		{
			// Must be set before base.Execute so the base sees is_multicopy as true during the
			// listing pass.
			multicopy = true;
			base.Execute(TransferAction.Listing, new FileSetWrapper(fileSetSource), null, TransferMethod.Copy, MoveMode.All, processLinks, ActionOnExistingFiles.ThrowException, null);

			FtpItemCollection result = new FtpItemCollection();
			result.UsePath = true;

			// Walks allsources backwards, so the returned collection is in reverse order of
			// allsources. For a link the destination item is taken instead of the link entry; the
			// as-cast adds null for anything that is not an FtpItem.
			for (int i = allsources.Count - 1; i >= 0; i--)
			{
				BatchItem d = allsources[i].Item;
				FtpItem result_item = ((d.IsLink) ? d.DestinationItem : d.Item) as FtpItem;
				result.Add(result_item);
			}

			return result;
		}

		//////////////////////////////////////////////////////////////////////////////

		protected override void begin_recursion()
		{
			base.begin_recursion();
			// Set after the base call, so the single-item shortcut in parseaddinfo still applies
			// while the base is beginning recursion.
			recursion_started = true;
		}

		private string getcurrentdir()
		{
			// Each pass either assigns a non-null value or throws, so the server is queried only
			// until the first success.
			while (currentdir == null)
			{
				currentdir = ftp.GetCurrentDirectoryCore();
				if (string.IsNullOrEmpty(currentdir))
					throw new FtpException("Unable to determine current directory.", FtpExceptionStatus.ServerProtocolViolation);
				// A reply must start with a separator; a relative reply would make every later
				// path join meaningless.
				if (!isabslistroot(currentdir))
					throw new FtpException("Server reports current directory as a relative path. Multi-file operations cannot be used with this server. Changing directory to an absolute path first could help to solve this problem.", FtpExceptionStatus.ServerProtocolViolation);
				currentdir = strip(currentdir);
			}

			return currentdir;
		}

		private bool isabslistroot(string path)
		{
			// Assumes a non-empty path; getcurrentdir checks for empty first and preprocess_path
			// gets a link target already tested for empty.
			return (path[0] == separator_local || path[0] == separator_remote);
		}

		private string strip(string path)
		{
			// Trims both separator kinds, e.g. "/a/b//" becomes "/a/b".
			string newpath = path.TrimEnd(new char[] { separator_local, separator_remote });
			path = newpath;
			// The root trims to empty and is restored as "/", the local separator, even when the
			// remote separator is a backslash.
			if (path.Length == 0)
				path = separator_local.ToString();
			return path;
		}

		//////////////////////////////////////////////////////////////////////////////
		// BatchBackend overrides

		protected override bool is_multicopy
		{
			get { return multicopy; }
		}

		protected override char separator_local
		{
			get { return '/'; }
		}

		protected override char separator_remote
		{
			get { return remote_separator; }
		}

		protected override char[] invalid_path_chars
		{
			get
			{
				if (_invalid_path_chars == null)
				{
					int len = Ftp.invalid_path_chars.Length;
					// Four extra slots for '*', '?', ':' and the local separator, plus one more
					// for the remote separator when it differs.
					_invalid_path_chars = new char[len + ((separator_local == separator_remote) ? 4 : 5)];
					System.Array.Copy(Ftp.invalid_path_chars, 0, _invalid_path_chars, 0, len);
					_invalid_path_chars[len] = '*';
					_invalid_path_chars[len + 1] = '?';
					_invalid_path_chars[len + 2] = ':';
					_invalid_path_chars[len + 3] = separator_local;
					if (separator_local != separator_remote)
						_invalid_path_chars[len + 4] = separator_remote;
				}
				return _invalid_path_chars;
			}
		}

		protected override bool isLegacyBatch
		{
			get { return legacypaths; }
		}

		protected override bool isLegacyDeleteBehavior
		{
			get { return true; }
		}

		protected override TimeComparisonGranularity ComparisonGranularity
		{
			get
			{
				return ftp.Settings.TimeComparisonGranularity;
			}
		}

		protected override ChecksumAlgorithm ChecksumAlgorithm
		{
			get
			{
				// Only algorithms that are both supported by the server and enabled count.
				FtpExtensions fe = ftp.SupportedExtensions & ftp.EnabledExtensions;
				// The preferred type wins if available; otherwise the fallback order is SHA1, MD5,
				// CRC. With Crc preferred but only MD5 and SHA1 present, SHA1 is returned.
				switch (ftp.Settings.PreferredChecksumType)
				{
					case FtpChecksumType.Crc:
						if ((fe & FtpExtensions.CrcChecksum) != 0) return ChecksumAlgorithm.Crc32;
						break;
					case FtpChecksumType.MD5:
						if ((fe & FtpExtensions.MD5Hash) != 0) return ChecksumAlgorithm.MD5;
						break;
					case FtpChecksumType.SHA1:
						if ((fe & FtpExtensions.SHA1Hash) != 0) return ChecksumAlgorithm.SHA1;
						break;
					default:
						// An unknown preference throws even when some algorithm would be
						// available.
						throw new System.InvalidOperationException(String.Format("PreferredChecksumType has an usupported value '{0}'.", ftp.Settings.PreferredChecksumType));
				}

				if ((fe & FtpExtensions.SHA1Hash) != 0) return ChecksumAlgorithm.SHA1;
				if ((fe & FtpExtensions.MD5Hash) != 0) return ChecksumAlgorithm.MD5;
				if ((fe & FtpExtensions.CrcChecksum) != 0) return ChecksumAlgorithm.Crc32;
				return ChecksumAlgorithm.None;
			}
		}

		protected override bool recheckItemExistence
		{
			get { return ftp.Settings.RecheckItemExistence; }
		}

		protected override bool has_undetermined_links()
		{
			return ftp.link_encountered_undefined;
		}

		protected override string AdjustSourcePath(string path)
		{
			// Legacy mode only normalizes and never consults the server's current directory.
			if (isLegacyBatch)
				return PathUtil.NormalizePath(path, separators, true, true);
			// An empty path stands for the current directory.
			if (path.Length == 0)
				return getcurrentdir();
			else
			{
				// Absolute paths are normalized as they are; relative ones are combined with the
				// cached current directory.
				if (Array.IndexOf(separators, path[0]) >= 0) // path[0] is separator
					return PathUtil.NormalizePath(path, separators, true, false);
				else
					return PathUtil.UnifyPaths(path, getcurrentdir(), separators, true, false);
			}
		}

		/// <summary>
		/// Turns a path into the form given to the FTP client: a leading "./" is dropped ("./a"
		/// becomes "a", "./" becomes "."), and an absolute path under the current directory loses
		/// that prefix ("/home/docs" with "/home" becomes "docs"). Paths like ".", ".." or
		/// ".hidden" pass unchanged because the second character is not a separator.
		/// </summary>
		private string fixnon_legacy_path(string path)
		{
			if (path.Length == 0)
				return path;

			if (path[0] == '.')
			{
				if (path.Length > 1 && (path[1] == separator_local || path[1] == separator_remote))
				{
					string tmp = path.Remove(0, 2).TrimStart(new char[] { separator_local, separator_remote });
					if (tmp.Length == 0) path = "."; else path = tmp;
				}
			}
			else
			{
				string dir = getcurrentdir();
				// This is an ordinal prefix test that must end on a segment boundary. With current
				// directory "/home", "/homer" does not match.
				if (path.StartsWith(dir, StringComparison.Ordinal) && (path.Length == dir.Length
					|| dir[dir.Length - 1] == separator_local
					|| dir[dir.Length - 1] == separator_remote
					|| path[dir.Length] == separator_local
					|| path[dir.Length] == separator_remote))
				{
					string tmp = path.Remove(0, dir.Length).TrimStart(new char[] { separator_local, separator_remote });
					// A path equal to the current directory leaves tmp empty and stays absolute
					// rather than becoming empty. With current directory "/", any absolute path
					// matches, so "/x" becomes "x".
					if (tmp.Length > 0)
						path = tmp;
				}
			}
			return strip(path);
		}

		protected override void stabilize_source_directory()
		{
			ftp.StabilizeDirectory();
		}

		/// <summary>
		/// Converts an aborted operation exception of the destination file system to an <see cref="FtpException"/>.
		/// </summary>
		protected override Exception unwrap_destination_exception(Exception ex)
		{
			// Only an inner FtpException with OperationAborted status is converted; everything
			// else yields null.
			if (ex == null)
				return null;

			FtpException inner = ex.InnerException as FtpException;
			if (inner != null && inner.Status == FtpExceptionStatus.OperationAborted)
				return new FtpException(inner);

			return null;
		}

		protected override bool compare_checksum(BatchItem item, BatchItem item_remote)
		{
			ChecksumAlgorithm alg = ChecksumAlgorithm;
			// Fails before any server request when no usable algorithm exists.
			if (alg == ChecksumAlgorithm.None)			
				throw new BatchException(String.Format("Cannot calculate checksum of remote file ('{0}') - The server doesn't support any available checksum method.",
					item_remote.Path), null); // error condition

			alg = ChecksumAlgorithm;
			bool isLocal = false;

			Exception internalException = null;

			try
			{
				// The remote checksum is fetched first; isLocal becomes true only after that
				// succeeds, so a later failure is reported against the local file. Both checksums
				// are compared through their string conversions.
				Checksum crc = ftp.GetRemoteChecksum(alg, item_remote.Path, 0, -1, false);
				isLocal = true;
				return ((string)LocalItem.GetChecksum(item.Path, alg) == (string)crc);
			}
			catch (FileNotFoundException ex) { internalException = ex; }
			catch (FtpException ex) { internalException = ex; }

			// Only FileNotFoundException and FtpException reach here; other exceptions propagate
			// unwrapped.
			throw new BatchException(String.Format("Cannot calculate checksum of {0} file ('{1}').",
				(isLocal) ? "local" : "remote", (isLocal) ? item.Path : item_remote.Path), 
				internalException);
		}

		/// <summary>
		/// Writes the specified message to the log.
		/// </summary>
		protected override void trace(string message, params object[] args)
		{
			ftp.WriteLog(LogLevel.Debug, "Batch", message, args);
		}

		/////////

		private string preprocess_path(string currentpath, string targetpath)
		{
			// An absolute link target is used as is.
			if (isabslistroot(targetpath))
				return targetpath;

			string path = strip(currentpath);
			// A relative target is resolved against the link's own directory, e.g. link
			// "/a/b/link" with target "c" gives "/a/b/c".
			int slash = path.LastIndexOfAny(separators);
			if (slash >= 0)
				return path.Substring(0, slash + 1) + targetpath;
			else
				return targetpath;
		}

		/// <summary>
		/// Retrieves the item with specified (destination) path and name.
		/// </summary>
		protected override BatchItem get_item_from_remote_path(string path, bool itemMustExist, BatchItem parent)
		{
			int retry_counter = 0;

			string currentpath = path;
			BatchItem result = parseaddinfo(currentpath, path, null, parent, itemMustExist);

			// stop after a number of links (probably broken/circular link)
			while ((result != null) && result.IsLink && ++retry_counter < LINK_RETRY_COUNT_MAX)
			{
				FtpItem i = (FtpItem)result.Item;

				if (string.IsNullOrEmpty(i.SymlinkPath))
					break;

				// preprocess the link... it must contain an absolute path if not already
				string targetpath = preprocess_path(currentpath, i.SymlinkPath);

				// Comparison ignores leading and trailing separators, so "/a/b/" and "a/b" count
				// as the same path.
				if (currentpath.Trim(separators).Equals(targetpath.Trim(separators)))
					break; // link points to itself

				currentpath = targetpath;
				// Passing the first item's name keeps the link's name and original path on the
				// resolved target.
				result = parseaddinfo(currentpath, path, result.Name, parent, itemMustExist);
			}

			if (result == null && itemMustExist)
				throw new FtpException("Item not found or cannot parse response.", FtpExceptionStatus.ProtocolError);

			return result;
		}

		protected override BatchItem GetItemFromRemote(string itemPath, BatchItem preservedParent)
		{
			// Never requires existence, so a missing item yields null rather than an exception.
			return parseaddinfo(itemPath, itemPath, null, preservedParent, false);
		}

		private BatchItem parseaddinfo(string currentpath, string originalpath, string name, BatchItem parent, bool itemMustExist)
		{
			try
			{
				// strip an ending slash first
				string ch = strip(currentpath);

				// Before recursion, a path equal to the current directory becomes a path-only item
				// with no server query.
				if (!recursion_started)
				{
					// special-casing for submitting of a single file
					if (ch.Equals(getcurrentdir(), StringComparison.Ordinal))
						return BatchItem.FromPath(originalpath);
				}

				FtpItem item = ftp.GetItemInfo(fixnon_legacy_path(ch), itemMustExist);
				if (item == null)
				{
					if (itemMustExist)
						throw new FtpException("Item not found or cannot parse response.", FtpExceptionStatus.ProtocolError);
					return null;
				}

				string realname = name;
				if (name == null)
					realname = get_item_name(parent, item.Name);
				item.SetParentLocalPathAtInstantiation(originalpath, realname);

				return new BatchItem(item, realname, originalpath);
			}
			catch (FtpException ex)
			{
				// Protocol errors become BatchException so the batch can handle them; other
				// statuses propagate unchanged.
				if (ex.Status == FtpExceptionStatus.ProtocolError)
					throw new BatchException(ex);
				throw;
			}
		}

		/// <summary>
		/// Retrieves items from the remote file system and associates them with specified batch node.
		/// </summary>
		protected override int GetItemsFromRemote(FileSetNode parent, bool addItems)
		{
			// Saved before any directory change so the listing can return to it.
			string fixed_current_directory = getcurrentdir();
			FtpItemCollection list;
			bool changdir = false;
			string curr = null;
			try
			{
				// "." is listed in place without changing directory.
				if (parent.DestinationSourcePath == ".")
				{
					list = ftp.GetListCore(null, synchronous_operation);
				}
				else
				{
					curr = fixnon_legacy_path(parent.DestinationSourcePath);
					// The directory is changed only when the target differs from the saved one,
					// saving a round trip when listing the current directory.
					bool changedir = !curr.Equals(fixed_current_directory, StringComparison.Ordinal);

					if (changedir)
						ftp.ChangeDirectoryCore(curr, true);

					// Marks that a listing is in progress, so the catch block knows to return to
					// the saved directory; a failure while changing into curr leaves it false.
					changdir = true;

					list = ftp.GetListCore(null, synchronous_operation);
					changdir = false;

					// Restores the working directory so later relative paths resolve from the same
					// place.
					if (changedir)
						ftp.ChangeDirectoryCore(fixed_current_directory, true);
				}
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					if (changdir) ftp.ChangeDirectoryCore(fixed_current_directory, true);
					throw new BatchException(String.Format("Error when retrieving items from a remote directory ('{0}'). {1}",
						parent.DestinationSourcePath, ex.Message), ex);
				}

				throw;
			}

			if (addItems)
			{
				for (int i = 0; i < list.Count; i++)
				{
					FtpItem item = list[i];
					string sourcelocalpath;
					string localitempath;

					split_to_path_and_name(parent.DestinationSourcePath, item.Name, out sourcelocalpath, out localitempath);

					// Filterable items that do not match the file set are skipped, but they still
					// count in the returned total.
					if (is_filterable(item, true) && !parent.BatchOperationFileSet.IsMatch(sourcelocalpath, match_settings, FileSetMatchMode.MatchFilesDeep))
						continue;

					item.SetParentLocalPathAtInstantiation(sourcelocalpath, localitempath);
					add_node(parent, new BatchItem(item, localitempath, sourcelocalpath));

					string itype = "Item of an unknown type";
					switch (item.Type)
					{
						case FtpItemType.File:
							itype = "File";
							break;
						case FtpItemType.Directory:
							itype = "Directory";
							break;
						case FtpItemType.Symlink:
							itype = "Link";
							break;
					}
					trace(" - {1} added for processing ('{0}').", sourcelocalpath, itype);
				}
			}

			// Returns the number of listed entries whether or not they were added or filtered.
			return list.Count;
		}

		/// <summary>
		/// Converts an exception of an unspecified file system to a general BatchException.
		/// </summary>
		protected override Exception unspecified_batch_problem(string problemMessage)
		{
			// Always OperationFailure status.
			return new FtpException(problemMessage, FtpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// Converts an exception of an unknown file system to a general BatchException.
		/// </summary>
		protected override Exception unknown_exception(string problemMessage, Exception ex, TransferProblemType transferProblem)
		{
			FtpException ftpex = ex as FtpException;
			FtpException newex;
			if (ftpex != null)
			{
				// Keeps the original FTP status unless the problem is an abort, in which case the
				// status is OperationAborted.
				newex = new FtpException(ftpex, problemMessage,
					transferProblem == TransferProblemType.OperationAborted ? FtpExceptionStatus.OperationAborted : ftpex.Status);
			}
			else
			{
				newex = new FtpException(problemMessage, ex,
					transferProblem == TransferProblemType.OperationAborted ? FtpExceptionStatus.OperationAborted : FtpExceptionStatus.OperationFailure);
			}
			// Attaches the remote and local items currently held by synchronous_operation.
			newex.SetProblemInfo(transferProblem, synchronous_operation.RemoteItem, synchronous_operation.LocalItem);
			return newex;
		}

		/// <summary>
		/// Creates a directory in the remote file system.
		/// </summary>
		protected override void CreateRemoteDirectory(string path)
		{
			try
			{
				// The path is made relative to the current directory first.
				ftp.CreateDirectoryCore(fixnon_legacy_path(path));
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					throw new BatchException(String.Format("Cannot create remote directory ('{0}'). {1}", path, ex.Message), ex);
				}

				throw;
			}
		}

		/// <summary>
		/// Uploads the local item to the remote file system.
		/// </summary>
		protected override long upload_file_preserve(BatchItem localitem, BatchItem remoteitem, string sourcepath, string destinationpath, bool batchingdrives)
		{
			// The preserve variants ignore batchingdrives and transfer the whole file with skip
			// and count set to zero.
			return upload_file(localitem, remoteitem, sourcepath, destinationpath, 0, 0);
		}

		/// <summary>
		/// Uploads the local item to the remote file system.
		/// </summary>
		protected override long upload_file(BatchItem localitem, BatchItem remoteitem, string sourcepath, string destinationpath, long skip, long count)
		{
			try
			{
				// UploadCore takes count before skip, the reverse of DownloadCore. The byte count
				// comes from the result's TransferredBytes.
				return ftp.UploadCore(ftp.NextTransferUserState(), fixnon_legacy_path(destinationpath), sourcepath, count, skip, -1, synchronous_operation).TransferredBytes;
			}
			catch (IOException ex)
			{
				// IOException here comes from reading the local source.
				throw new BatchException(String.Format("Cannot read file ('{0}'). {1}", sourcepath, ex.Message), ex);
			}
			catch (FtpException ex)
			{
				// ProtocolError and OperationFailure become BatchException; other statuses, such
				// as aborts, propagate as they are.
				if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
					throw new BatchException(String.Format("Cannot upload file ('{0}'). {1}", sourcepath, ex.Message), ex);
				throw;
			}
		}

		/// <summary>
		/// Downloads the remote item to the local file system.
		/// </summary>
		protected override long download_file_preserve(BatchItem localitem, BatchItem remoteitem, string sourcepath, string destinationpath, bool batchingdrives)
		{
			return download_file(localitem, remoteitem, sourcepath, destinationpath, 0, 0);
		}

		/// <summary>
		/// Downloads the remote item to the local file system.
		/// </summary>
		protected override long download_file(BatchItem localitem, BatchItem remoteitem, string sourcepath, string destinationpath, long skip, long count)
		{
			try
			{
				// Only the remote source path is rewritten; the local destination path is passed
				// unchanged.
				return ftp.DownloadCore(fixnon_legacy_path(sourcepath), destinationpath, skip, count, synchronous_operation);
			}
			catch (IOException ex)
			{
				throw new BatchException(String.Format("Cannot write file ('{0}'). {1}", destinationpath, ex.Message), ex);
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
					throw new BatchException(String.Format("Cannot download file ('{0}'). {1}", sourcepath, ex.Message), ex);
				throw;
			}
		}

		/// <summary>
		/// Deletes an item in the remote file system.
		/// </summary>
		protected override void delete_remote_item(BatchItem remoteitem, string remoteitempath)
		{
			try
			{
				// Links are removed as files; anything else that is not a file is removed as a
				// directory.
				if (remoteitem.IsFile || remoteitem.IsLink)
					ftp.DeleteFileCore(fixnon_legacy_path(remoteitempath), synchronous_operation);
				else
					ftp.RemoveDirectoryCore(fixnon_legacy_path(remoteitempath), synchronous_operation);
			}
			catch (FtpException ex)
			{
				if (ex.Status == FtpExceptionStatus.ProtocolError)
				{
					// The message names an item "file" only when IsFile is true, so a link is
					// reported as "directory".
					throw new BatchException(String.Format("Cannot delete remote {2} ('{0}'). {1}", remoteitempath, ex.Message, (remoteitem.IsFile) ? "file" : "directory"), ex);
				}

				throw;
			}

		}

		protected override void on_problem_detected(BatchExceptionEventArgs args, BatchItem localFile, BatchItem remoteItem)
		{
			// Without handlers args is left untouched and the base default reaction applies.
			if (ftp.HasProblemDetectedHandlers)
			{
				FtpProblemDetectedEventArgs a = new FtpProblemDetectedEventArgs(ProblemDetectedConverter.ToData(args));
				ftp.OnProblemDetected(a);
				// The handler's reaction and overwrite condition are mapped back into the engine's
				// args before ProcessProblemDetected runs.
				args.Reaction = ProblemDetectedConverter.ToReaction(a.Reaction, a.OverwriteCondition);
				args.NewName = a.NewName;
				ftp.ProcessProblemDetected(args);
			}
		}

		protected override void raise_traversing_event(TraversingEventType eventType)
		{
			base.raise_traversing_event(eventType);

			// The base is notified first; Message events are not forwarded to the client's batch
			// listeners.
			if (ftp.HasBatchListeners && eventType != TraversingEventType.Message)
				ftp.RaiseTraversing(eventType, synchronous_operation);
		}

		protected override object UserState
		{
			// The state passed to the constructor, returned unchanged to the base.
			get { return userState; }
		}		

		// event wrappers
		protected override bool isEventTraversingHandled
		{
			// Event wrappers forward the base's checks and notifications to the matching Ftp
			// events, wrapping userState in FTP-specific event args.
			get { return ftp.IsTraversingHandled; }
		}
		protected override bool isEventUploadDownloadHandled
		{
			get { return ftp.IsTransferProgressHandled; }
		}
		protected override bool isEventDeleteHandled
		{
			get { return ftp.IsDeleteProgressHandled; }
		}
		protected override void notify_event_traversing(object userState)
		{
			ftp.OnTraversing(new FtpTraversingEventArgs(userState));
		}
		protected override void notify_event_upload_download(object userState)
		{
			ftp.OnTransferProgressChanged(new FtpTransferProgressChangedEventArgs(userState));
		}
		protected override void notify_event_delete(object userState)
		{
			ftp.OnDeleteProgressChanged(new FtpDeleteProgressChangedEventArgs(userState));
		}
	}
}
