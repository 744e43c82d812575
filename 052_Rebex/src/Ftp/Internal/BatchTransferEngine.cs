// Written from its callers (052's Ftp/Internal/FtpBatchTransfer.cs; the same base is 055's BatchTransferBase and wWGvS
// crxgKKZ; the class stands in no file): the batch transfer of a folder tree between the local file system and a
// client's remote side. The derived class lists, transfers and raises the events; this engine walks the tree, keeps
// the counters and decides, through the problem event, what is done with each problem.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Ftp.Internal
{
	/// <summary>
	/// Batch upload (putFile) or download of a file, a folder tree or the files of a folder that match a mask.
	/// </summary>
	internal abstract class BatchTransferEngine
	{
		/// <summary>
		/// Characters that no local file name holds.
		/// </summary>
		protected static readonly char[] InvalidLocalFileNameChars = Path.GetInvalidFileNameChars();

		private static readonly char[] _localDirectorySeparators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

		protected bool _putFile;
		protected int _filesTotal;
		protected int _filesProcessed;
		protected int _filesTransferred;
		protected long _bytesTotal;
		protected long _bytesProcessed;
		protected char[] _sourceDirectorySeparators;
		protected char[] _targetDirectorySeparators;

		/// <summary>
		/// The target folder of each source folder walked (by source path).
		/// </summary>
		private Dictionary<string, string> _targetDirectories;

		/// <summary>
		/// The source folder whose listing held each folder or link walked (by source path).
		/// </summary>
		private Dictionary<string, string> _parentDirectories;

		#region what the derived class does

		protected abstract FileSystemEntry GetRemoteFileItemInfo(string remotePath, object expectedRemoteItem);
		// the FTP side's form (052) and the SFTP side's (055: CanResolveLinks, ResolveLink, GetRemoteFullPath, typed lists
		// and the byte total returned); each side overrides its own
		protected virtual bool HasExtendedRemoteFileItemInfo { get { return false; } }
		protected virtual FileSystemEntry GetRemoteFileItemInfo(string remotePath, bool followSymlinks, bool failIfNotFound, object expectedRemoteItem) { throw new NotSupportedException(); }
		protected virtual bool CanResolveLinks { get { return HasExtendedRemoteFileItemInfo; } }
		protected virtual FileSystemEntry ResolveLink(string remotePath, bool failIfNotFound, object expectedRemoteItem) { return GetRemoteFileItemInfo(remotePath, true, failIfNotFound, expectedRemoteItem); }
		protected virtual string GetRemoteFullPath(string path) { return null; }
		protected virtual long AppendRemoteFileList(List<LinkPathInfo> dirs, List<FileEntryInfo> items, LinkPathInfo remotePathInfo, Regex nameFilter, bool appendDirs, bool isXCopy, string remotePath, string localPath) { throw new NotSupportedException(); }
		protected virtual void AppendRemoteFileList(ArrayList dirs, ArrayList files, LinkPathInfo remotePathDesc, Regex nameFilter, bool appendDirs, bool isXCopy, string remotePath, string localPath)
		{
			// the folder itself first, then its files, as a local folder is listed
			List<LinkPathInfo> subDirs = new List<LinkPathInfo>();
			List<FileEntryInfo> items = new List<FileEntryInfo>();
			_bytesTotal += AppendRemoteFileList(subDirs, items, remotePathDesc, nameFilter, appendDirs, isXCopy, remotePath, localPath);
			_filesTotal += items.Count;
			files.Add(new FileEntryInfo(null, remotePathDesc.Name, remotePathDesc.Path, 0, true));
			files.AddRange(items);
			dirs.AddRange(subDirs);
		}
		protected abstract char ServerDirectorySeparatorChar { get; }
		protected abstract char ServerAltDirectorySeparatorChar { get; }
		protected abstract char[] InvalidRemoteFileNameChars { get; }
		protected abstract bool IsInnerObjectUsable();
		protected abstract Exception CreateException(string message, Exception ex);
		protected abstract Exception CreateBatchException(string message, Exception ex, TransferError type, string remotePath, string localPath);
		protected abstract void CreateRemoteDirectory(string remotePath, string localPath);
		protected abstract long PutFile(object localItem, object remoteItem, string localPath, string remotePath, bool overwrite);
		protected abstract long PutFile(object localItem, object remoteItem, string localPath, string remotePath, long localOffset, long remoteOffset);
		protected abstract long GetFile(object remoteItem, object localItem, string remotePath, string localPath, bool overwrite);
		protected abstract long GetFile(object remoteItem, object localItem, string remotePath, string localPath, long remoteOffset, long localOffset);
		protected abstract void OnBatchTransferProblemDetected(FileErrorEventArgs e, FileSystemEntry remoteInfo, FileSystemEntry localInfo);
		protected abstract void OnBatchTransferProgress(TransferEvent operation, string remotePath, string localPath);
		protected abstract void OnBatchTransferProgress(TransferEvent operation, FileSystemEntry transferringFileInfo, string remotePath, string localPath);
		protected abstract void CheckAborted();
		protected abstract Exception GetAbortException(Exception ex);

		#endregion

		#region paths

		/// <summary>
		/// Joins a folder path and a name with the remote side's separator (remote) or the local one.
		/// </summary>
		protected string PathCombine(string path, string name, bool remote)
		{
			if (string.IsNullOrEmpty(path))
				return name;
			char[] separators = remote ? RemoteSeparators : _localDirectorySeparators;
			if (Array.IndexOf(separators, path[path.Length - 1]) >= 0)
				return path + name;
			return path + (remote ? ServerDirectorySeparatorChar : Path.DirectorySeparatorChar) + name;
		}

		/// <summary>
		/// The last name of a path (trailing separators aside).
		/// </summary>
		protected static string GetFileName(string path, char[] directorySeparators)
		{
			string trimmed = path.TrimEnd(directorySeparators);
			return trimmed.Substring(trimmed.LastIndexOfAny(directorySeparators) + 1);
		}

		private char[] RemoteSeparators
		{
			get { return new char[] { ServerDirectorySeparatorChar, ServerAltDirectorySeparatorChar }; }
		}

		#endregion

		#region problems and progress

		/// <summary>
		/// Offers a problem to the problem event: the action chosen (the default when nobody chooses) comes back;
		/// ThrowException throws the problem's exception.
		/// </summary>
		protected void HandleException(Exception ex, TransferError type, string remotePath, string localPath, ConflictAction defaultAction, ConflictAction possibleActions, out ConflictAction action)
		{
			action = HandleException(ex, defaultAction, possibleActions, null, null).Action;
		}

		protected void HandleException(Exception ex, TransferError type, ConflictAction defaultAction, ConflictAction possibleActions, out ConflictAction action)
		{
			action = HandleException(ex, defaultAction, possibleActions, null, null).Action;
		}

		private FileErrorEventArgs HandleException(Exception ex, ConflictAction defaultAction, ConflictAction possibleActions, FileSystemEntry sourceInfo, FileSystemEntry targetInfo)
		{
			FileErrorEventArgs e = new FileErrorEventArgs(ex, defaultAction, possibleActions);
			if (_putFile)
				OnBatchTransferProblemDetected(e, targetInfo, sourceInfo);
			else
				OnBatchTransferProblemDetected(e, sourceInfo, targetInfo);
			if (e.Action == ConflictAction.ThrowException)
				throw ex;
			return e;
		}

		/// <summary>
		/// A problem with a source and a target path: its exception made by the derived class, then offered.
		/// </summary>
		private FileErrorEventArgs Problem(string message, Exception inner, TransferError type, string sourcePath, string targetPath, ConflictAction defaultAction, ConflictAction possibleActions, FileSystemEntry sourceInfo, FileSystemEntry targetInfo)
		{
			Exception ex = _putFile
				? CreateBatchException(message, inner, type, targetPath, sourcePath)
				: CreateBatchException(message, inner, type, sourcePath, targetPath);
			Exception abort = GetAbortException(ex);
			if (abort != null)
				throw abort;
			// a client that lost its connection can neither retry nor go on with the next item
			if (inner != null && !IsInnerObjectUsable())
				throw ex;
			return HandleException(ex, defaultAction, possibleActions, sourceInfo, targetInfo);
		}

		private void Progress(TransferEvent operation, FileSystemEntry info, string sourcePath, string targetPath)
		{
			if (_putFile)
				OnBatchTransferProgress(operation, info, targetPath, sourcePath);
			else
				OnBatchTransferProgress(operation, info, sourcePath, targetPath);
		}

		#endregion

		#region the source and the target side

		private FileSystemEntry GetSourceInfo(string path, object expectedItem)
		{
			return _putFile ? GetLocalFileItemInfo(path) : GetRemoteFileItemInfo(path, expectedItem);
		}

		private FileSystemEntry GetTargetInfo(string path)
		{
			return _putFile ? GetRemoteFileItemInfo(path, null) : GetLocalFileItemInfo(path);
		}

		private static FileSystemEntry GetLocalFileItemInfo(string path)
		{
			FileSystemInfo info = Directory.Exists(path) ? new DirectoryInfo(path) : (FileSystemInfo)new FileInfo(path);
			if (!info.Exists)
				return null;
			FileInfo file = info as FileInfo;
			return new FileSystemEntry(info, info.Name, path, info.LinkTarget != null, file != null, file == null, file == null ? 0 : file.Length, info.LastWriteTime);
		}

		/// <summary>
		/// The local counterpart of AppendRemoteFileList: the folder itself, then its files that match; its folders
		/// (and links) go to dirs.
		/// </summary>
		private void AppendLocalFileList(ArrayList dirs, ArrayList files, LinkPathInfo localPathDesc, Regex nameFilter, bool appendDirs, bool isXCopy)
		{
			files.Add(new FileEntryInfo(null, localPathDesc.Name, localPathDesc.Path, 0, true));
			foreach (FileSystemInfo entry in new DirectoryInfo(localPathDesc.Path.Length == 0 ? "." : localPathDesc.Path).GetFileSystemInfos())
			{
				bool isLink = entry.LinkTarget != null;
				FileInfo file = entry as FileInfo;
				if (file != null && !isLink)
				{
					if (nameFilter == null || nameFilter.IsMatch(entry.Name))
					{
						files.Add(new FileEntryInfo(entry, entry.Name, file.Length));
						_bytesTotal += file.Length;
						_filesTotal++;
					}
				}
				else if ((appendDirs || isLink) && (nameFilter == null || isXCopy || nameFilter.IsMatch(entry.Name)))
				{
					string markedPath = localPathDesc.MarkedPath == null ? null : PathCombine(localPathDesc.MarkedPath, entry.Name, false);
					dirs.Add(new LinkPathInfo(entry.Name, PathCombine(localPathDesc.Path, entry.Name, false), markedPath, isLink));
				}
			}
		}

		private void CreateTargetDirectory(string sourcePath, string targetPath)
		{
			if (_putFile)
				CreateRemoteDirectory(targetPath, sourcePath);
			else
				Directory.CreateDirectory(targetPath);
		}

		#endregion

		/// <summary>
		/// Transfers the source (a file, a folder, or a folder's files matching a mask such as "dir/*.txt") to the
		/// target folder: a file or folder keeps its name there, the files of a mask go into it. Folders are
		/// walked when the options say Recursive; existing files are handled as the policy says, or as the
		/// problem event chooses.
		/// </summary>
		public void TransferFiles(bool putFile, object sourceItem, string sourcePath, string targetPath, TransferOptions options, ConflictPolicy policy)
		{
			_putFile = putFile;
			_filesTotal = _filesProcessed = _filesTransferred = 0;
			_bytesTotal = _bytesProcessed = 0;
			_sourceDirectorySeparators = putFile ? _localDirectorySeparators : RemoteSeparators;
			_targetDirectorySeparators = putFile ? RemoteSeparators : _localDirectorySeparators;
			_targetDirectories = new Dictionary<string, string>();
			_parentDirectories = new Dictionary<string, string>();
			CheckAborted();

			ArrayList files = new ArrayList();
			Progress(TransferEvent.HierarchyRetrievalStarted, null, sourcePath, targetPath);
			try
			{
				RetrieveHierarchy(files, sourceItem, sourcePath, targetPath, options);
			}
			catch (Exception ex)
			{
				Progress(TransferEvent.HierarchyRetrievalFailed, null, sourcePath, targetPath);
				Exception abort = GetAbortException(CreateException(ex.Message, ex));
				if (abort != null)
					throw abort;
				throw;
			}
			Progress(TransferEvent.HierarchyRetrieved, null, sourcePath, targetPath);

			string sourceDirectory = null;
			string targetDirectory = null;
			bool skipDirectory = false;
			foreach (FileEntryInfo entry in files)
			{
				CheckAborted();
				if (entry.IsDirectory)
				{
					sourceDirectory = entry.FilePath;
					targetDirectory = _targetDirectories[entry.FilePath];
					skipDirectory = !ProcessDirectory(sourceDirectory, ref targetDirectory, entry.FileName.Length == 0);
					_targetDirectories[entry.FilePath] = targetDirectory;
				}
				else if (skipDirectory)
				{
					_filesProcessed++;
					Progress(TransferEvent.FileSkipped, null, PathCombine(sourceDirectory, entry.FileName, !putFile), PathCombine(targetDirectory, entry.FileName, putFile));
				}
				else
				{
					ProcessFile(entry, PathCombine(sourceDirectory, entry.FileName, !putFile), targetDirectory, policy);
				}
			}
		}

		/// <summary>
		/// Lists the source into files: for each folder, the folder itself and then its files.
		/// </summary>
		private void RetrieveHierarchy(ArrayList files, object sourceItem, string sourcePath, string targetPath, TransferOptions options)
		{
			string name = GetFileName(sourcePath, _sourceDirectorySeparators);
			Regex nameFilter = null;
			LinkPathInfo root;
			if (name.IndexOfAny(new char[] { '*', '?' }) >= 0)
			{
				// a mask: the folder's files that match go into the target folder itself
				nameFilter = new Regex("^" + Regex.Escape(name).Replace("\\*", ".*").Replace("\\?", ".") + "$");
				root = new LinkPathInfo("", sourcePath.Substring(0, sourcePath.Length - name.Length), null, false);
			}
			else
			{
				FileSystemEntry info = GetSourceInfo(sourcePath, sourceItem);
				if (info == null)
					throw CreateBatchException(string.Format("File or directory '{0}' not found.", sourcePath), null, TransferError.CannotFindFile,
						putFileRemote(sourcePath, targetPath), putFileLocal(sourcePath, targetPath));
				if (info.IsFile)
				{
					// a file alone: it goes into the target folder
					string parent = sourcePath.Substring(0, sourcePath.Length - name.Length);
					files.Add(new FileEntryInfo(null, "", parent, 0, true));
					files.Add(new FileEntryInfo(info.Item, name, info.Length));
					_targetDirectories[parent] = targetPath;
					_filesTotal = 1;
					_bytesTotal = info.Length;
					return;
				}
				root = new LinkPathInfo(name, sourcePath, null, info.IsReparsePoint);
			}
			_targetDirectories[root.Path] = root.Name.Length == 0 ? targetPath : PathCombine(targetPath, root.Name, _putFile);

			bool recursive = (options & TransferOptions.Recursive) != 0;
			bool isXCopy = (options & TransferOptions.XCopy) == TransferOptions.XCopy;
			ArrayList dirs = new ArrayList();
			dirs.Add(root);
			for (int i = 0; i < dirs.Count; i++)
			{
				CheckAborted();
				LinkPathInfo dir = (LinkPathInfo)dirs[i];
				string target = _targetDirectories[dir.Path];
				if (dir.IsLink && i > 0 && !FollowLink(dir, files, options, target))
					continue;
				int known = dirs.Count;
				try
				{
					if (_putFile)
						AppendLocalFileList(dirs, files, dir, nameFilter, recursive, isXCopy);
					else
						AppendRemoteFileList(dirs, files, dir, nameFilter, recursive, isXCopy, dir.Path, target);
				}
				catch (Exception ex)
				{
					if (Problem(string.Format("Cannot read from directory '{0}'. {1}", dir.Path, ex.Message), ex, TransferError.CannotReadFromDirectory,
						dir.Path, target, ConflictAction.ThrowException, ConflictAction.Skip, null, null).Action == ConflictAction.Skip)
						continue;
				}
				for (int j = known; j < dirs.Count; j++)
				{
					LinkPathInfo child = (LinkPathInfo)dirs[j];
					_targetDirectories[child.Path] = PathCombine(target, child.Name, _putFile);
					_parentDirectories[child.Path] = dir.Path;
				}
			}
		}

		private string putFileRemote(string sourcePath, string targetPath)
		{
			return _putFile ? targetPath : sourcePath;
		}

		private string putFileLocal(string sourcePath, string targetPath)
		{
			return _putFile ? sourcePath : targetPath;
		}

		/// <summary>
		/// A link met in the tree: skipped, offered as a problem, or followed (a link to a file is transferred as
		/// that file; one to a folder is walked unless it leads back into itself).
		/// </summary>
		private bool FollowLink(LinkPathInfo link, ArrayList files, TransferOptions options, string target)
		{
			if ((options & TransferOptions.SkipLinks) != 0)
				return false;
			if ((options & TransferOptions.ThrowExceptionOnLinks) != 0
				&& Problem(string.Format("Link '{0}' detected.", link.Path), null, TransferError.LinkDetected, link.Path, target,
					ConflictAction.ThrowException, ConflictAction.Skip | ConflictAction.FollowLink, null, null).Action != ConflictAction.FollowLink)
				return false;

			FileSystemEntry info = null;
			if (_putFile)
				info = GetLocalFileItemInfo(link.Path);
			else if (CanResolveLinks)
				info = ResolveLink(GetRemoteFullPath(link.Path) ?? link.Path, false, null);
			else
				// no way to ask where a remote link leads: it is listed as a folder (LIST follows it)
				info = new FileSystemEntry(null, link.Name, link.Path, true, false, true, 0, DateTime.MinValue);
			if (info == null)
			{
				Problem(string.Format("Cannot resolve link '{0}'.", link.Path), null, TransferError.CannotResolveLink, link.Path, target,
					ConflictAction.ThrowException, ConflictAction.Skip, null, null);
				return false;
			}
			if (info.IsFile)
			{
				string parent = _parentDirectories[link.Path];
				files.Add(new FileEntryInfo(null, GetFileName(parent, _sourceDirectorySeparators), parent, 0, true));
				files.Add(new FileEntryInfo(info.Item, link.Name, info.Length));
				_filesTotal++;
				_bytesTotal += info.Length;
				return false;
			}
			link.TrimMarkedPath(_sourceDirectorySeparators);
			if (link.HasRepeatedSuffix(_sourceDirectorySeparators))
			{
				Problem(string.Format("Infinite loop detected at link '{0}'.", link.Path), null, TransferError.InfiniteLoopDetected, link.Path, target,
					ConflictAction.ThrowException, ConflictAction.Skip, null, null);
				return false;
			}
			return true;
		}

		/// <summary>
		/// A folder of the tree: created in the target when it is not there. False when it is skipped (with its
		/// files).
		/// </summary>
		private bool ProcessDirectory(string sourcePath, ref string targetPath, bool isTargetItself)
		{
			Progress(TransferEvent.DirectoryProcessingStarted, null, sourcePath, targetPath);
			char[] invalid = _putFile ? InvalidRemoteFileNameChars : InvalidLocalFileNameChars;
			while (true)
			{
				string name = GetFileName(targetPath, _targetDirectorySeparators);
				if (!isTargetItself && name.IndexOfAny(invalid) >= 0)
				{
					FileErrorEventArgs e = Problem(string.Format("Directory name '{0}' is invalid on the target file system.", name), null,
						TransferError.DirectoryNameIsInvalidOnTargetFileSystem, sourcePath, targetPath, ConflictAction.ThrowException, ConflictAction.SkipRename, null, null);
					if (e.Action != ConflictAction.Rename)
						return Skipped(TransferEvent.DirectorySkipped, sourcePath, targetPath);
					targetPath = targetPath.Substring(0, targetPath.Length - name.Length) + e.NewName;
					continue;
				}
				try
				{
					FileSystemEntry target = GetTargetInfo(targetPath);
					if (target != null && target.IsDirectory)
						return true;
					if (target != null)
						throw CreateException(string.Format("A file of the name '{0}' exists.", targetPath), null);
					CreateTargetDirectory(sourcePath, targetPath);
					Progress(TransferEvent.DirectoryCreated, null, sourcePath, targetPath);
					return true;
				}
				catch (Exception ex)
				{
					Progress(TransferEvent.DirectoryProcessingFailed, null, sourcePath, targetPath);
					FileErrorEventArgs e = Problem(string.Format("Cannot create directory '{0}'. {1}", targetPath, ex.Message), ex,
						TransferError.CannotCreateDirectory, sourcePath, targetPath, ConflictAction.ThrowException, ConflictAction.SkipRetry, null, null);
					if (e.Action != ConflictAction.Retry)
						return Skipped(TransferEvent.DirectorySkipped, sourcePath, targetPath);
				}
			}
		}

		private bool Skipped(TransferEvent operation, string sourcePath, string targetPath)
		{
			Progress(operation, null, sourcePath, targetPath);
			return false;
		}

		/// <summary>
		/// A file of the tree: transferred, or, when the target exists, overwritten, appended to (resumed), skipped
		/// or renamed as the policy or the problem event says.
		/// </summary>
		private void ProcessFile(FileEntryInfo entry, string sourcePath, string targetDirectory, ConflictPolicy policy)
		{
			FileSystemEntry source = new FileSystemEntry(entry.Item, entry.FileName, sourcePath, false, true, false, entry.Length, DateTime.MinValue);
			string targetPath = PathCombine(targetDirectory, entry.FileName, _putFile);
			Progress(TransferEvent.FileProcessingStarted, source, sourcePath, targetPath);
			char[] invalid = _putFile ? InvalidRemoteFileNameChars : InvalidLocalFileNameChars;
			ConflictAction action = ConflictAction.Overwrite;
			long resumeOffset = 0;
			while (true)
			{
				string name = GetFileName(targetPath, _targetDirectorySeparators);
				FileErrorEventArgs e;
				if (name.IndexOfAny(invalid) >= 0)
				{
					e = Problem(string.Format("File name '{0}' is invalid on the target file system.", name), null, TransferError.FileNameIsInvalidOnTargetFileSystem,
						sourcePath, targetPath, ConflictAction.ThrowException, ConflictAction.SkipRename, source, null);
				}
				else
				{
					FileSystemEntry target = GetTargetInfo(targetPath);
					if (target == null)
						break;
					source = GetSourceInfo(sourcePath, entry.Item) ?? source;
					e = Problem(string.Format("File '{0}' already exists.", targetPath), null, TransferError.FileExists, sourcePath, targetPath,
						DefaultAction(policy), ConflictAction.Skip | ConflictAction.Append | ConflictAction.AllOverwrites | ConflictAction.Rename, source, target);
					action = e.Action;
					if (action == ConflictAction.OverwriteOlder)
						action = target.LastModified < source.LastModified ? ConflictAction.Overwrite : ConflictAction.Skip;
					else if (action == ConflictAction.OverwriteDifferentSize)
						action = target.Length != source.Length ? ConflictAction.Overwrite : ConflictAction.Skip;
					else if (action == ConflictAction.Append)
					{
						// resumed from the target's end; a target longer than the source is left alone
						if (target.Length > source.Length)
							action = ConflictAction.Skip;
						resumeOffset = target.Length;
					}
					if (action != ConflictAction.Rename)
						break;
				}
				if (e.Action != ConflictAction.Rename)
				{
					action = ConflictAction.Skip;
					break;
				}
				targetPath = PathCombine(targetDirectory, e.NewName, _putFile);
			}

			if (action == ConflictAction.Skip)
			{
				_filesProcessed++;
				_bytesProcessed += entry.Length;
				Progress(TransferEvent.FileSkipped, source, sourcePath, targetPath);
				return;
			}

			while (true)
			{
				try
				{
					Progress(TransferEvent.FileTransferStarting, source, sourcePath, targetPath);
					long transferred;
					if (action == ConflictAction.Append)
					{
						transferred = _putFile
							? PutFile(entry.Item, null, sourcePath, targetPath, resumeOffset, resumeOffset)
							: GetFile(entry.Item, null, sourcePath, targetPath, resumeOffset, resumeOffset);
						_bytesProcessed += resumeOffset;
					}
					else
					{
						transferred = _putFile
							? PutFile(entry.Item, null, sourcePath, targetPath, true)
							: GetFile(entry.Item, null, sourcePath, targetPath, true);
					}
					_bytesProcessed += transferred;
					_filesTransferred++;
					_filesProcessed++;
					Progress(TransferEvent.FileTransferred, source, sourcePath, targetPath);
					return;
				}
				catch (Exception ex)
				{
					Progress(TransferEvent.FileProcessingFailed, source, sourcePath, targetPath);
					FileErrorEventArgs e = Problem(string.Format("Cannot transfer file '{0}'. {1}", sourcePath, ex.Message), ex, TransferError.CannotTransferFile,
						sourcePath, targetPath, ConflictAction.ThrowException, ConflictAction.SkipRetry, source, null);
					if (e.Action != ConflictAction.Retry)
					{
						_filesProcessed++;
						Progress(TransferEvent.FileSkipped, source, sourcePath, targetPath);
						return;
					}
				}
			}
		}

		/// <summary>
		/// What the policy does with an existing file before the problem event may choose otherwise.
		/// </summary>
		private static ConflictAction DefaultAction(ConflictPolicy policy)
		{
			switch (policy)
			{
				case ConflictPolicy.SkipAll: return ConflictAction.Skip;
				case ConflictPolicy.OverwriteAll: return ConflictAction.Overwrite;
				case ConflictPolicy.OverwriteOlder: return ConflictAction.OverwriteOlder;
				case ConflictPolicy.OverwriteDifferentSize: return ConflictAction.OverwriteDifferentSize;
				default: return ConflictAction.ThrowException;
			}
		}
	}
}
