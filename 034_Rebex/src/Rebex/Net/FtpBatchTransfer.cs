/*
 * Adapts the generic batch engine to an FTP session: the base class drives traversal and transfers
 * and calls the overrides here, which map paths and pass the work to the Ftp instance's
 * synchronous calls. Remote paths are made absolute against the server's working directory, which
 * is fetched once and cached, and are shortened back to relative form before each server call.
 * Protocol errors (and, for file transfers, operation failures) are wrapped as
 * BatchTransferException, while other FtpException statuses are rethrown unchanged. Events,
 * logging, abort checks and the checksum choice all come from or go to the same Ftp instance.
 */
using System;
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	internal class FtpBatchTransfer : BatchTransfer
	{
		#region Fields
		/// <summary>
		/// Session that every override talks to; its settings, extensions and handlers are read
		/// each time they are needed, except UseLegacyPaths.
		/// </summary>
		private Ftp _ftp;
		private object _userState;
		/// <summary>
		/// Absolute working directory, set by GetInitialDirectory on first use and stored without
		/// trailing separators; null until then.
		/// </summary>
		private string _initialDirectory;
		/// <summary>
		/// Copied from the settings in the constructor, so changing the setting later does not
		/// affect this batch.
		/// </summary>
		private bool _useLegacyPaths;
		private bool _started; // indicates that the transfer operation has started

		/// <summary>
		/// Shared by all instances and built lazily by InvalidRemoteFileNameChars.
		/// </summary>
		private static char[] _invalidRemoteFileNameChars;
		#endregion Fields

		#region .Ctor
		public FtpBatchTransfer(Ftp ftp, object userState)
			: base()
		{
			_ftp = ftp;
			_userState = userState;
			_useLegacyPaths = _ftp.Settings.UseLegacyPaths;
		}
		#endregion CTor

		#region Transfer
		public void Transfer(
			TransferAction action,
			BatchFileSet sourceFilter,
			string targetPath,
			TransferMethod transferMethod,
			MoveMode moveMode,
			LinkProcessingMode linkMode,
			ActionOnExistingFiles existingFileMode)
		{
			base.Transfer(action, new BatchFileSetCollection(sourceFilter), targetPath, transferMethod, moveMode, linkMode, existingFileMode, null);
		}

		public FtpItemCollection GetItems(BatchFileSet sourceFilter, LinkProcessingMode linkMode)
		{
			// Runs a traversal-only pass that transfers nothing; the entries it collects in
			// _transferItems become the result.
			base.Transfer(TransferAction.Traverse, new BatchFileSetCollection(sourceFilter), null, TransferMethod.Copy, MoveMode.All, linkMode, ActionOnExistingFiles.ThrowException, null);
			FtpItemCollection remoteItems = new FtpItemCollection();
			remoteItems.UsePath = true;

			// items are added to the list backwards
			for(int i = _transferItems.Count - 1; i >= 0 ; i--)
			{
				TransferItem localItem = _transferItems[i].Item;
				// For a link, the link item itself is returned rather than the item it resolves
				// to.
				FtpItem remoteItem = (localItem.IsLink ? localItem.OriginalLink : localItem.Item) as FtpItem;
				remoteItems.Add(remoteItem);
			}
			return remoteItems;
		}
		#endregion

		#region BatchTransfer Impl
		protected override void OnStarting()
		{
			base.OnStarting();
			// Once this is true, GetRemoteItem stops answering for the initial directory with an
			// artificial item and queries the server instead.
			_started = true;
		}

		private string GetInitialDirectory()
		{
			if(_initialDirectory == null)
			{
				// The server is asked only once; later calls, including the directory restores in
				// ProcessRemoteDirectory, reuse this value.
				_initialDirectory = _ftp.GetCurrentDirectorySmart();

				// Checks if result of GetCurrentDirectorySmart() is OK (batches can't work with relative paths).

				if(String.IsNullOrEmpty(_initialDirectory))
					throw new FtpException(
						"Unable to determine current directory.", FtpExceptionStatus.ServerProtocolViolation);

				// V případě, že server vrací cestu relativní k domácímu adresáři přihlášeého
				// uživatele je třeba změnit současný adresář např. na '/' - viz metoda GetCurrentDirectorySmart.
				if(!this.IsAbsolutePath(_initialDirectory))
					throw new FtpException(
						"Server reports current directory as a relative path. Multi-file operations cannot be used with this server. Changing directory to an absolute path first could help to solve this problem.",
						FtpExceptionStatus.ServerProtocolViolation);

				// Removes trailing slashes (including UNIX root directory).

				_initialDirectory = this.RemoveLastDirSeparators(_initialDirectory);
			}

			return _initialDirectory;
		}

		private bool IsAbsolutePath(string path)
		{
			// Only the first character is checked; GetInitialDirectory calls this after rejecting
			// null or empty strings, so path[0] exists there.
			return (path[0] == this.ServerDirectorySeparatorChar || path[0] == this.ServerAltDirectorySeparatorChar);
		}

		private string RemoveLastDirSeparators(string remotePath)
		{
			// Example: "/a/b//" becomes "/a/b", while "/" trims to empty and is restored below as
			// "/" so the root stays addressable.
			remotePath = remotePath.TrimEnd(new char[] { this.ServerDirectorySeparatorChar, this.ServerAltDirectorySeparatorChar });

			if(remotePath.Length == 0)
			{
				remotePath = this.ServerDirectorySeparatorChar.ToString();
			}

			return remotePath;
		}

		#region Properties
		protected override char ServerDirectorySeparatorChar
		{
			get { return '/'; }
		}

		protected override char ServerAltDirectorySeparatorChar
		{
			get { return '\\'; }
		}
		
		protected override char[] InvalidRemoteFileNameChars
		{
			get
			{
				if(_invalidRemoteFileNameChars == null)
				{
					char[] invalidChars = Ftp.InvalidRemotePathChars;
					int invalidLen = invalidChars.Length;

					// copy file name invalid chars
					_invalidRemoteFileNameChars = new char[invalidLen + 5 /*"*?:/\\"*/];
					// The five extra slots hold the wildcard, drive and both separator characters,
					// which are rejected inside a single file name.
					Array.Copy(Ftp.InvalidRemotePathChars, 0, _invalidRemoteFileNameChars, 0, invalidLen);

					// add remote path & remote dir separator chars into invalid chars...
					_invalidRemoteFileNameChars[invalidLen] = '*';
					_invalidRemoteFileNameChars[invalidLen + 1] = '?';
					_invalidRemoteFileNameChars[invalidLen + 2] = ':';
					_invalidRemoteFileNameChars[invalidLen + 3] = '/';
					_invalidRemoteFileNameChars[invalidLen + 4] = '\\';
				}

				return _invalidRemoteFileNameChars;
			}
		}

		protected override bool UseLegacyPaths
		{
			get { return _useLegacyPaths; }
		}

		protected override bool CanResolveLinks
		{
			get { return true; }
		}

		protected override TimeComparisonGranularity Granularity
		{
			get { return _ftp.Settings.TimeComparisonGranularity; }
		}

		protected override int? RemoteChecksumType
		{
			get
			{
				var supported = _ftp.SupportedExtensions;
				var enabled = _ftp.EnabledExtensions;
				// Only extensions that the server supports and the client has enabled are counted.
				var mutual = supported & enabled;

				// The preferred type wins when it is available; otherwise the fallback below tries
				// SHA1, then MD5, then CRC, and -1 means none is available. Example: a preference
				// of MD5 with only CRC in common falls through and returns 0.
				switch(_ftp.Settings.PreferredChecksumType)
				{
					case FtpChecksumType.Crc:
						if((mutual & FtpExtensions.CrcChecksum) != 0)
							return 0;
						break;
					case FtpChecksumType.MD5:
						if((mutual & FtpExtensions.MD5Hash) != 0)
							return 1;
						break;
					case FtpChecksumType.SHA1:
						if((mutual & FtpExtensions.SHA1Hash) != 0)
							return 2;
						break;
					default:
						throw new InvalidOperationException(
							string.Format("PreferredChecksumType has an usupported value '{0}'.", _ftp.Settings.PreferredChecksumType));
				}

				if((mutual & FtpExtensions.SHA1Hash) != 0)
					return 2;
				else if((mutual & FtpExtensions.MD5Hash) != 0)
					return 1;
				else if((mutual & FtpExtensions.CrcChecksum) != 0)
					return 0;

				return -1;
			}
		}

		protected override bool RecheckItemExistence
		{
			get { return _ftp.Settings.RecheckItemExistence; }
		}
		#endregion properties

		#region Virtual methods
		protected override bool IsInnerObjectUsable()
		{
			return _ftp.IsReady;
		}

		protected override string GetRemoteFullPath(string path)
		{
			// Legacy mode only normalizes the path and never resolves it against the working
			// directory.
			if(UseLegacyPaths)
			{
				return Common.NormalizePath(path, RemoteDirectorySeparators, true, true);
			}

			// return RemoteRootPath for an empty destination path or cast a relative path to an absolute path

			if(path.Length == 0)
				return this.GetInitialDirectory();

			// Example with initial directory "/home/u": "" gives "/home/u", "/x" is normalized as
			// it is, and "a/b" is combined with "/home/u".
			if(Array.IndexOf(RemoteDirectorySeparators, path[0]) >= 0)
				return Common.NormalizePath(path, RemoteDirectorySeparators, true, false);

			return Common.GetAbsolutePath(path, GetInitialDirectory(), RemoteDirectorySeparators, true, false);
		}

		/// <summary>
		/// Turns an absolute path back into the shorter form sent to the server: "./x" becomes "x",
		/// "./" becomes ".", a path under the initial directory loses that prefix, and anything
		/// else is kept; trailing separators are then removed.
		/// </summary>
		private string GetShortPath(string remotePath)
		{
			if(remotePath.Length == 0)
				return remotePath;

			if(remotePath[0] == '.')
			{
				if(remotePath.Length > 1 && (remotePath[1] == this.ServerDirectorySeparatorChar || remotePath[1] == this.ServerAltDirectorySeparatorChar))
				{
					string shortPath = remotePath.Remove(0, 2).TrimStart(new char[] { this.ServerDirectorySeparatorChar, this.ServerAltDirectorySeparatorChar });

					if(shortPath.Length != 0)
					{
						remotePath = shortPath;
					}
					else
					{
						remotePath = ".";
					}
				}
			}
			else
			{
				// Example with initial directory "/home/u": "/home/u/a/b" becomes "a/b". With the
				// root "/", the last character is a separator, so "/a" becomes "a".
				string dir = this.GetInitialDirectory();

				// Ordinal prefix test that needs a separator right after the prefix, so "/ab/c"
				// does not match initial directory "/a".
				if(remotePath.StartsWith(dir, StringComparison.Ordinal)
					&& (remotePath.Length == dir.Length
						|| dir[dir.Length - 1] == this.ServerDirectorySeparatorChar
						|| dir[dir.Length - 1] == this.ServerAltDirectorySeparatorChar
						|| remotePath[dir.Length] == this.ServerDirectorySeparatorChar
						|| remotePath[dir.Length] == this.ServerAltDirectorySeparatorChar))
				{
					string shortPath = remotePath.Remove(0, dir.Length).TrimStart(new char[] { this.ServerDirectorySeparatorChar, this.ServerAltDirectorySeparatorChar });

					// A path equal to the initial directory leaves an empty remainder, so the
					// absolute path is kept.
					if(shortPath.Length != 0)
					{
						remotePath = shortPath;
					}
				}
			}

			return RemoveLastDirSeparators(remotePath);
		}

		protected override void CheckAborted()
		{
			// The abort state lives in the session, so the check is passed on to it.
			_ftp.CheckAborting();
		}

		protected override Exception GetAbortException(Exception ex)
		{
			// Only an OperationAborted FtpException carried as the inner exception is turned into
			// a fresh FtpException; any other exception yields null.
			if(ex == null)
				return null;

			FtpException remoteEx = ex.InnerException as FtpException;
			if(remoteEx != null && remoteEx.Status == FtpExceptionStatus.OperationAborted)
			{
				return new FtpException(remoteEx);
			}

			return null;
		}

		protected override bool ChecksumEquals(TransferItem localItem, TransferItem remoteItem)
		{
			if(!this.RemoteChecksumType.HasValue)
				throw new InvalidOperationException("Checksums are not supported by this component.");

			// A negative value means the server offers none of the three algorithms.
			if(this.RemoteChecksumType.Value < 0)
				throw new BatchTransferException(
					$"Cannot calculate checksum of remote file ('{remoteItem.Path}') - The server doesn't support any available checksum method.", null);

			// The integer chosen by RemoteChecksumType is cast back to the enum for both checksum
			// calls.
			FtpChecksumType checksumType = (FtpChecksumType)this.RemoteChecksumType.Value;

			// Stays true until the local checksum succeeds, so the error message below names the
			// side that failed.
			bool isLocal = true;
			Exception innerException = null;
			try
			{
				// Get checksums and compare the checksums

				string checksumLocal = Ftp.CalculateLocalChecksum(checksumType, localItem.Path);
				isLocal = false;
				string checksumRemote = (string)_ftp.GetChecksumSync(FtpHelper.ToChecksumAlgorithm(checksumType), remoteItem.Path, 0, -1, false);

				// String equality is ordinal, so the two checksum strings must match exactly,
				// including letter case.
				return checksumLocal == checksumRemote;
			}
			catch(FileNotFoundException ex)
			{
				innerException = ex;
			}
			catch(FtpException ex)
			{
				innerException = ex;
			}

			// Only FileNotFoundException and FtpException reach this point; any other exception
			// from the checksum calls propagates unchanged.
			throw new BatchTransferException(
				$"Cannot calculate checksum of {(isLocal ? "local" : "remote")} file ('{(isLocal ? localItem.Path : remoteItem.Path)}').",
				innerException);
		}

		protected override void Log(string format, params object[] args)
		{
			// Every batch message is logged at Info level under the "Batch" area of the session.
			_ftp.Log(LogLevel.Info, "Batch", format, args);
		}

		protected override TransferItem ResolveLink(string remotePath, bool failIfNotFound, TransferItem expectedRemoteItem)
		{
			// Link targets are looked up like any remote item, with failIfNotFound passed through.
			return this.GetRemoteItem(remotePath, expectedRemoteItem, failIfNotFound);
		}

		protected override TransferItem GetRemoteItem(string remotePath, TransferItem expectedRemoteItem)
		{
			// Ordinary lookups never ask the lookup to fail on a missing item.
			return this.GetRemoteItem(remotePath, expectedRemoteItem, false);
		}

		private TransferItem GetRemoteItem(string remotePath, TransferItem expectedRemoteItem, bool failIfNotFound)
		{
			try
			{
				// check if this is root dir

				string remotePathWithoutLastDirSeparators = this.RemoveLastDirSeparators(remotePath);

				// Before the batch starts, the initial directory is answered with an artificial
				// directory item and no server round trip; after that it is queried like any other
				// path.
				if(!this._started && remotePathWithoutLastDirSeparators.Equals(this.GetInitialDirectory(), StringComparison.Ordinal))
				{
					return TransferItem.GetArtificialDirectoryItem(remotePath);
				}

				// get remote item

				FtpItem remoteItem = _ftp.GetInfoInternalSync(GetShortPath(remotePathWithoutLastDirSeparators), failIfNotFound);

				// A null result from the lookup is passed on, so the caller can treat the item as
				// absent.
				if(remoteItem == null)
					return null;

				// The name may come from the expected item rather than from the server; the item
				// then carries the full absolute path.
				string itemName = this.ResolveRemoteName(expectedRemoteItem, remoteItem.Name);
				remoteItem.SetPathAndName(remotePath, itemName);
				return new TransferItem(remoteItem, itemName, remotePath);
			}
			catch(FtpException ex)
			{
				// Protocol errors become BatchTransferException; other statuses are rethrown
				// unchanged.
				if(ex.Status == FtpExceptionStatus.ProtocolError)
				{
					throw new BatchTransferException(ex);
				}
				else
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Traverse remote directory.
		/// </summary>
		protected override int ProcessRemoteDirectory(TraversalPathInfo traversalInfo, bool addNewInfos)
		{
			string initDir = GetInitialDirectory();
			bool cwd = false;
			FtpItemCollection remoteItems;

			try
			{
				// The "." source lists the current directory directly, with no directory change.
				if(traversalInfo.SourcePath == ".")
				{
					remoteItems = _ftp.GetListSync(null, _info);
				}
				else
				{
					string traversedDir = GetShortPath(traversalInfo.SourcePath);
					// The working directory is changed only when the traversed directory differs
					// from the cached initial one, and it is restored right after the listing.
					bool changeWorkingDirectory = !traversedDir.Equals(initDir, StringComparison.Ordinal);

					if(changeWorkingDirectory)
					{
						_ftp.ChangeDirectorySync(traversedDir, true);
					}

					// get list
					cwd = true; // will need to resore CWD on error
					// cwd is true only while the listing runs, so a protocol error there restores
					// the initial directory, while a failed directory change needs no restore.
					remoteItems = _ftp.GetListSync(null, _info);
					cwd = false;


					if(changeWorkingDirectory)
					{
						_ftp.ChangeDirectorySync(initDir, true);
					}
				}
			}
			catch(FtpException ex)
			{
				if(ex.Status == FtpExceptionStatus.ProtocolError)
				{
					if(cwd)	_ftp.ChangeDirectorySync(initDir, true);

					string message = StringUtil.Format("Error when retrieving items from a remote directory ('{0}'). {1}", traversalInfo.SourcePath, ex.Message);
					throw new BatchTransferException(message, ex);
				}

				throw;
			}

			// When this is false, the listing is still fetched and counted, but nothing is queued.
			if(addNewInfos)
			{
				for(int i = 0; i < remoteItems.Count; i++)
				{
					FtpItem remoteItem = remoteItems[i];

					string remotePath;
					string itemName;
					base.ResolveRemotePathAndName(traversalInfo.SourcePath, remoteItem.Name, out remotePath, out itemName);

					// test file mask

					if(remoteItem.IsFile)
					{
						// Only files are tested against the mask; directories and links are always
						// queued.
						if(!traversalInfo.FileSet.IsMatch(remotePath, _sourceDirectorySeparators, FileSetMatchMode.MatchFilterAndFilenameOnly))
						{
							continue;
						}
					}

					// set correct path information

					remoteItem.SetPathAndName(remotePath, itemName);

					// add info - create transferInfo and add it to the list

					base.AddNewTraversalInfo(traversalInfo, new TransferItem(remoteItem, itemName, remotePath));

					string itemTypeName;
					switch(remoteItem.Type)
					{
						case FtpItemType.File:
							itemTypeName = "File";
							break;
						case FtpItemType.Directory:
							itemTypeName = "Directory";
							break;
						case FtpItemType.Symlink:
							itemTypeName = "Link";
							break;
						default:
							itemTypeName = "Item of an unknown type";
							break;
					}
					// The path is passed first and the type second, matching {0} and {1} in the
					// format string.
					this.Log(" - {1} added for processing ('{0}').", remotePath, itemTypeName);
				}
			}

			// Counts every listed item, including files that the mask skipped.
			return remoteItems.Count;
		}

		protected override Exception CreateException(string message)
		{
			return new FtpException(message, FtpExceptionStatus.OperationFailure);
		}

		protected override Exception CreateBatchException(string message, Exception ex, TransferProblemType type)
		{
			FtpException exc;
			FtpException ftpException = ex as FtpException;

			if(ftpException != null)
			{
				// The original status is kept unless the problem is an abort; non-FTP exceptions
				// get OperationFailure instead.
				exc = new FtpException(ftpException, message, (type == TransferProblemType.OperationAborted) ? FtpExceptionStatus.OperationAborted : ftpException.Status);
			}
			else
			{
				exc = new FtpException(message, ex, (type == TransferProblemType.OperationAborted) ? FtpExceptionStatus.OperationAborted : FtpExceptionStatus.OperationFailure);
			}

			// Attaches the problem type and the remote and local paths from _info.
			exc.SetBatchInfo(type, _info.RemotePath, _info.LocalPath);

			return exc;
		}

		protected override void CreateRemoteDirectory(string remotePath)
		{
			try
			{
				_ftp.CreateDirectoryInternal(GetShortPath(remotePath));
			}
			catch(FtpException ex)
			{
				if(ex.Status == FtpExceptionStatus.ProtocolError)
				{
					throw new BatchTransferException(StringUtil.Format("Cannot create remote directory ('{0}'). {1}", remotePath, ex.Message), ex);
				}
				else
					throw;
			}
		}

		protected override long PutFile(TransferItem localItem, TransferItem remoteItem, string localPath, string remotePath, bool overwrite)
		{
			// Delegates with both offsets at zero, so the whole file is sent from its start; the
			// overwrite flag is not passed on.
			return this.PutFile(localItem, remoteItem, localPath, remotePath, 0, 0);
		}

		protected override long PutFile(TransferItem localItem, TransferItem remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset)
		{
			try
			{
				// The Ftp call takes the remote offset before the local one; the Length of its
				// result is returned as the transferred size.
				return _ftp.UploadFileSync(_ftp.GetUploadCommand(), GetShortPath(remotePath), localPath, remoteOffset, localOffset, -1, _info).Length;
			}
			catch(IOException ex)
			{
				throw new BatchTransferException(StringUtil.Format("Cannot read file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch(FtpException ex)
			{
				// An IOException comes from the local file; protocol and operation failures also
				// become BatchTransferException, and other statuses are rethrown.
				if(ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
				{
					throw new BatchTransferException(StringUtil.Format("Cannot upload file ('{0}'). {1}", localPath, ex.Message), ex);
				}
				else
					throw;
			}
		}

		protected override long GetFile(TransferItem remoteItem, TransferItem localItem, string remotePath, string localPath, bool overwrite)
		{
			// Delegates with both offsets at zero, so the download starts at the beginning of both
			// files.
			return this.GetFile(remoteItem, localItem, remotePath, localPath, 0, 0);
		}

		protected override long GetFile(TransferItem remoteItem, TransferItem localItem, string remotePath, string localPath, long remoteOffset, long localOffset)
		{
			try
			{
				// Here the remote offset comes before the local one, and the Ftp call's return
				// value is passed straight back.
				return _ftp.GetFileSync(GetShortPath(remotePath), localPath, remoteOffset, localOffset, _info);
			}
			catch(IOException ex)
			{
				throw new BatchTransferException(StringUtil.Format("Cannot write file ('{0}'). {1}", localPath, ex.Message), ex);
			}
			catch(FtpException ex)
			{
				if(ex.Status == FtpExceptionStatus.ProtocolError || ex.Status == FtpExceptionStatus.OperationFailure)
				{
					throw new BatchTransferException(StringUtil.Format("Cannot download file ('{0}'). {1}", remotePath, ex.Message), ex);
				}
				else
					throw;
			}
		}

		protected override void DeleteRemoteItem(TransferItem remoteItem, string remotePath)
		{
			try
			{
				// Anything that is neither a file nor a link is removed as a directory.
				if(remoteItem.IsFile || remoteItem.IsLink)
				{
					_ftp.DeleteFileSync(GetShortPath(remotePath), _info); // links are removed as files
				}
				else
				{
					_ftp.RemoveDirectorySync(GetShortPath(remotePath), _info);
				}
			}
			catch(FtpException ex)
			{
				if(ex.Status == FtpExceptionStatus.ProtocolError)
				{
					string message = StringUtil.Format("Cannot delete remote {2} ('{0}'). {1}", remotePath, ex.Message, remoteItem.IsFile ? "file" : "directory");
					throw new BatchTransferException(message, ex);
				}
				else
					throw;
			}
		}

		protected override void OnBatchTransferProblemDetected(BatchProblemEventArgs e, TransferItem remoteInfo, TransferItem localInfo)
		{
			// Without a handler, the event args keep whatever reaction the base class set.
			if(_ftp.HasProblemDetectedHandler)
			{
				FtpProblemDetectedEventArgs ee = new FtpProblemDetectedEventArgs(EventHelper.CreateProblemDetectedEventArgsData(e));

				_ftp.CallProblemDetectedEvent(ee);

				// Mapování událostí
				e.Reaction = EventHelper.ToBatchProblemReactions(ee.Reaction, ee.OverwriteCondition);
				// The FTP handler's reaction, overwrite condition and new name are mapped back
				// into the batch args, which then go to the batch-level handler as well.
				e.NewName = ee.NewName;

				_ftp.CallBatchTransferProblemDetectedEvent(e);
			}
		}

		protected override void OnBatchTransferProgress(BatchOperationStep step)
		{
			base.OnBatchTransferProgress(step);

			// Whole-batch progress is handled only by the base call and is not forwarded to the
			// session's event.
			if(_ftp.HasBatchTransferProgressHandler && step != BatchOperationStep.WholeBatch)
				_ftp.RaiseBatchTransferProgressEvent(step, _info);
		}

		#region Batch Events
		protected override object UserState
		{
			get { return _userState; }
		}

		protected override bool HasTraversingHandler
		{
			get { return _ftp.HasTraversingHandler; }
		}

		protected override bool HasTransferProgressChangedHandler
		{
			get { return _ftp.HasTransferProgressChangedHandler; }
		}

		protected override bool HasDeleteProgressChangedHandler
		{
			get { return _ftp.HasDeleteProgressChangedHandler; }
		}

		/// <summary>
		/// Each batch event is rewrapped in an FTP-specific args type and raised through the
		/// session.
		/// </summary>
		protected override void OnTraversing(object info)
		{
			_ftp.RaiseTraversingEvent(new FtpTraversingEventArgs(info));
		}

		protected override void OnTransferProgressChanged(object info)
		{
			_ftp.RaiseTransferProgressChangedEvent(new FtpTransferProgressChangedEventArgs(info));
		}

		protected override void OnDeleteProgressChanged(object info)
		{
			_ftp.RaiseDeleteProgressChangedEvent(new FtpDeleteProgressChangedEventArgs(info));
		}
		#endregion Batch Events

		#endregion Virtual methods

		#endregion BatchTransfer Impl
	}
}
