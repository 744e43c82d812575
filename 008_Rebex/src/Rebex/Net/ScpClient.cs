/*
 * Uploads a local file or directory tree through an ScpChannel by acting as a TransferOperation.
 * The base class traverses an ScpRemoteFileSystem built from the local path and calls back PushDir
 * for each directory and SetItemData for each file. The class mirrors that traversal as SCP D and
 * E commands. curdir holds the open remote directory path, and a stack holds the enclosing paths,
 * so leaving a directory sends E. PushData drives the whole upload and closes any directories
 * still open at the end. The download, resume, checksum, link and delete hooks throw
 * NotSupportedException.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Rebex;
using Rebex.Net;
using Rebex.IO;

namespace Rebex.Net
{
	// embedded SCP client
	internal class ScpClient : TransferOperation
	{
		private readonly Scp scp;
		private readonly ScpChannel channel;
		/// <summary>
		/// Path of the innermost open remote directory in traversal form, always ending in "/"; it
		/// starts at "/".
		/// </summary>
		private string curdir;
		private WorkItemState state;
		/// <summary>
		/// Parent values of curdir; each entry matches one D command not yet closed by an E.
		/// </summary>
		private readonly Stack<string> dirs;
		/// <summary>
		/// Remote target from PushData; it is used only to build the remote paths shown in progress
		/// events.
		/// </summary>
		private string basedir;

		public ScpClient(Scp scp, ScpChannel channel, WorkItemState state)
		{
			this.scp = scp;
			this.channel = channel;
			this.state = state;
			this.dirs = new Stack<string>();
			this.curdir = "/";
		}

		private readonly char[] EmptyChars = new char[0];

		/// <summary>
		/// When localPath is a directory, a D command for "." opens the root first, and its stack
		/// entry makes the final loop send the matching E. Process then runs an upload copy from
		/// "/" with no move, links off, and an exception on existing files. Afterwards, each
		/// remaining stack entry is popped, and each pop sends an E.
		/// </summary>
		public void PushData(string localPath, string remotePath)
		{
			this.basedir = remotePath;

			if (FileSystemHelper.DirectoryExists(localPath))
			{
				// first create the root directory
				this.dirs.Push(this.curdir);
				InternalCreateDirectory(".");
			}

			Process(TransferAction.Upload, new FileSystemAdapter(new ScpRemoteFileSystem(localPath)), "/", TransferMethod.Copy, MoveMode.None, LinkProcessingMode.Off, ActionOnExistingFiles.ThrowException, null);

			// restore original dir
			while (this.dirs.Count > 0)
				PopDir();
		}

		protected override string TransformRemotePath(string remotePath)
		{
			return GlobbingPatterns.TransformToRemotePath(remotePath, RemoteFileSystem, true, true);
		}

		protected override LocalFileSystem TransformLocalItem(string path, LocalFileSystem remoteTarget)
		{
			return null;
		}

		private void PopDir()
		{
			// E is sent and confirmed before curdir moves back to the parent, which keeps the
			// server's directory level in step with the stack.
			InternalFinishDirectory();
			this.curdir = this.dirs.Pop();
		}

		private void InternalCreateDirectory(string subdir)
		{
			ScpCommandInfo cmdResponse;
			// Directories are announced with mode 0755 and size 0. Warnings and fatal errors
			// already throw inside ReceiveCommand, so this check catches any other non-OK reply.
			this.channel.SendCommand(new ScpCommandInfo(ScpCommand.CreateDirectory, "0755", 0L, subdir));
			cmdResponse = this.channel.ReceiveCommand();
			if (cmdResponse.Command != ScpCommand.OK)
				throw new ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
		}

		private void InternalFinishDirectory()
		{
			ScpCommandInfo cmdResponse;
			this.channel.SendCommand(new ScpCommandInfo(ScpCommand.FinishDirectory));
			cmdResponse = this.channel.ReceiveCommand();
			if (cmdResponse.Command != ScpCommand.OK)
				throw new ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
		}

		// called before processing directory
		protected override void PushDir(string dir)
		{
			// Directories are closed with E until dir lies under curdir; then curdir is pushed and
			// the new name is appended. For example, with curdir "/a/b/" and dir "/c", it pops to
			// "/a/" and then to "/", where "/c" matches, so curdir becomes "/c/" and D "c" is
			// sent.
			string basename = System.IO.Path.GetFileName(dir);

			// pop the directory
			while (true)
			{
				if (dir.StartsWith(this.curdir, StringComparison.Ordinal))
				{
					this.dirs.Push(this.curdir);
					this.curdir = this.curdir + basename + "/";
					break;
				}
				else
				{
					PopDir();
				}
			}

			InternalCreateDirectory(basename);
		}

		// called for processing file
		protected override long SetItemData(LocalFileSystem source, LocalFileSystem target, string sourcePath, string targetPath, bool allowPartial)
		{
			string basename = System.IO.Path.GetFileName(targetPath);
			// The file's current length is sent as the announced size, so SendFileData throws if
			// the file shrinks while it is being read.
			Stream stream = FileSystemHelper.OpenRead(sourcePath);
			try
			{
				return this.channel.SendFileData(sourcePath, TransformTargetPath(this.basedir, targetPath, false), basename, stream, stream.Length);
			}
			finally
			{
				// Disposal runs in finally so the local file is closed even when the transfer
				// throws.
				if (stream != null)
					((IDisposable)stream).Dispose();
			}
		}

		protected override bool SupportsRemoteTargets { get { return false; } }

		protected override bool SupportsRetrospectiveMove { get { return false; } }

		protected override char MapSet { get { return '/'; } }

		protected override char MapOverwrite { get { return '/'; } }

		protected override char[] MapIgnore { get { return this.EmptyChars; } }

		protected override bool SupportsMove() { return true; }

		protected override object ProcessingContext { get { return null; } }

		protected override bool SupportsResume { get { return false; } }

		protected override bool SupportsChecksums { get { return false; } }

		protected override bool SupportsLinks { get { return false; } }

		protected override void ResumeItem(object item)
		{ throw new NotSupportedException(); }

		protected override void VerifyChecksum(object item)
		{ throw new NotSupportedException(); }

		protected override void ResolveLink(object item)
		{ throw new NotSupportedException(); }

		/// <summary>
		/// Nothing is reported when no progress handler is attached. Only the five listed
		/// operations are forwarded, always as upload events, and a missing last write time is
		/// reported as DateTime.MinValue.
		/// </summary>
		protected override void BeforeProcessingStarted(BatchTransferState item)
		{
			base.BeforeProcessingStarted(item);

			// callback
			if (!scp.HasTransferProgressHandler)
				return;

			ScpBatchTransferOperation operation = item.Operation;
			switch (operation)
			{
				case ScpBatchTransferOperation.FileProcessingStarted:
				case ScpBatchTransferOperation.FileTransferStarting:
				case ScpBatchTransferOperation.FileTransferred:
				case ScpBatchTransferOperation.DirectoryProcessingStarted:
				case ScpBatchTransferOperation.DirectoryCreated:
					scp.InvokeTransferProgress(ScpTransferState.Uploading, operation, TransformTargetPath(this.basedir, item.RemotePath, false), item.LocalPath, item.Item.Length, item.Item.LastWriteTime.HasValue ? item.Item.LastWriteTime.Value : DateTime.MinValue, item.FilesProcessed, item.FilesTransferred, item.BytesProcessed, this.state);
					break;
			}
		}

		/// <summary>
		/// Batch operation notifications are ignored.
		/// </summary>
		protected override void OnBatchOperation(BatchOperationArgs args, LocalFileSystem source, LocalFileSystem target)
		{
		}

		protected override void OnError()
		{
		}

		/// <summary>
		/// Every quota and transfer failure is reported as an ScpException with OperationFailure
		/// status.
		/// </summary>
		protected override Exception CreateQuotaException(Exception innerException)
		{
			return new ScpException(innerException.Message, innerException, Rebex.Net.ScpExceptionStatus.OperationFailure);
		}

		protected override Exception CreateQuotaException(string message)
		{
			return new ScpException(message, Rebex.Net.ScpExceptionStatus.OperationFailure);
		}

		protected override Exception CreateTransferException(string message, Exception innerException, TransferProblemType conditionType)
		{
			// Only the message is kept; the inner exception and the problem type are not passed
			// on.
			return new ScpException(message, Rebex.Net.ScpExceptionStatus.OperationFailure);
		}

		protected override long SetItemData(LocalFileSystem source, LocalFileSystem target, string sourcePath, string targetPath, long sourcePosition, long length)
		{ throw new NotSupportedException(); }

		protected override long GetItemData(LocalFileSystem source, LocalFileSystem target, string sourcePath, string targetPath, bool allowPartial)
		{ throw new NotSupportedException(); }

		protected override long GetItemData(LocalFileSystem source, LocalFileSystem target, string sourcePath, string targetPath, long sourcePosition, long length)
		{ throw new NotSupportedException(); }

		protected override void DeleteItem(LocalFileSystem target, string targetPath)
		{ throw new NotSupportedException(); }

		protected override LocalFileSystem EnsureTargetExists(string targetPath, bool directory, LocalFileSystem relativeTo)
		{ throw new NotSupportedException(); }

		protected override int EnsureTargetRequirements(TransferOperationRequirements requirements, bool targetExists)
		{ throw new NotSupportedException(); }
	}
}
