/*
 * Uploads a local file or directory tree over an SCP channel. AM records the remote target, may
 * open a '.' directory record, and then lets the base QN walk an FBM file set. The CZ override
 * sends D records and tracks the remote position on a stack, and the TZ override streams each file
 * through YBM.PE. Once QN returns, AM closes every directory still open. Progress reaches the Scp
 * connection through XG, and most other overrides throw NotSupportedException.
 */
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.Net
{
	internal class KBM : Rebex.IO.ZE
	{
		/// <summary>
		/// Returned by IZ, so every call gets the same empty array instead of a new one.
		/// </summary>
		private readonly char[] emptySeparators = new char[0];

		private readonly Scp connection;

		private readonly YBM channel;

		/// <summary>
		/// Directories entered before the current one; each entry pairs with one D record that has
		/// been sent and not yet closed by an E record.
		/// </summary>
		private readonly Stack<string> directories;

		private JJM state;

		/// <summary>
		/// Remote position of the innermost open directory, always ending in '/', such as "/a/b/";
		/// it starts at root.
		/// </summary>
		private string currentDirectory;

		/// <summary>
		/// Used only to build the remote paths passed to progress reports through NN.
		/// </summary>
		private string remoteTargetDir;

		public KBM(Scp connection, YBM channel, JJM priv)
		{
			this.connection = connection;
			this.channel = channel;
			this.state = priv;
			this.directories = new Stack<string>();
			this.currentDirectory = "/";
		}

		public void AM(string localSource, string remoteTargetDir)
		{
			this.remoteTargetDir = remoteTargetDir;
			// When ZM.O accepts the source, root is pushed and a '.' record is opened, so the
			// closing loop below sends the matching E for it; currentDirectory stays "/".
			if (Rebex.IO.ZM.O(localSource))
			{
				this.directories.Push(this.currentDirectory);
				this.StartDirectory(".");
			}
			base.QN(TransferAction.Uploading, new Rebex.IO.J(new FBM(localSource)), "/", TransferMethod.Copy, MoveMode.FilesAndDirectories, LinkProcessingMode.FollowLinks, ActionOnExistingFiles.ThrowException, null);
			// Closes the remaining open directories from innermost outward, sending one E record
			// and waiting for one reply each.
			while (this.directories.Count > 0)
			{
				this.LeaveDirectory();
			}
		}

		protected override string FZ(string path)
		{
			return Rebex.JL.DE(path, base.KG, true, true);
		}

		protected override Rebex.IO.B SZ(string path, Rebex.IO.B item)
		{
			return null;
		}

		private void LeaveDirectory()
		{
			this.EndDirectory();
			this.currentDirectory = this.directories.Pop();
		}

		private void StartDirectory(string dirname)
		{
			// D records carry mode 0755 and length 0. B itself throws on M and U replies, so this
			// check rejects any other reply whose code byte is non-zero.
			this.channel.J(new XBM(HBM.Q, "0755", 0L, dirname));
			XBM xBM = this.channel.B();
			if ((byte)xBM.B != 0)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
		}

		private void EndDirectory()
		{
			this.channel.J(new XBM(HBM.L));
			XBM xBM = this.channel.B();
			if ((byte)xBM.B != 0)
			{
				throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
			}
		}

		protected override void CZ(string path)
		{
			string fileName = System.IO.Path.GetFileName(path);
			while (true)
			{
				// Ascends until path lies under currentDirectory, sending an E for each level
				// left. Example: at "/a/b/" with path "/c", two E records return to "/", then "/"
				// is pushed and currentDirectory becomes "/c/". Because root is "/", a path
				// starting with '/' stops the ascent at root at the latest.
				if (path.StartsWith(this.currentDirectory, System.StringComparison.Ordinal))
				{
					this.directories.Push(this.currentDirectory);
					this.currentDirectory = this.currentDirectory + fileName + "/";
					break;
				}
				this.LeaveDirectory();
			}
			this.StartDirectory(fileName);
		}

		protected override long TZ(Rebex.IO.B source, Rebex.IO.B target, string sourcePath, string targetPath, bool append)
		{
			// Only the file name goes into the C record, because CZ has already placed the server
			// in the right directory; the full remote path is used only for progress.
			string fileName = System.IO.Path.GetFileName(targetPath);
			Stream stream = Rebex.IO.ZM.J(sourcePath);
			long result;
			try
			{
				// Returns the number of bytes sent; the finally block closes the local stream even
				// when the upload throws.
				result = this.channel.PE(sourcePath, base.NN(this.remoteTargetDir, targetPath, false), fileName, stream, stream.Length);
			}
			finally
			{
				if (stream != null)
				{
					stream.Dispose();
				}
			}
			return result;
		}

		protected override bool EZ
		{
			get
			{
				return false;
			}
		}

		protected override bool MZ
		{
			get
			{
				return false;
			}
		}

		protected override char YZ
		{
			get
			{
				return '/';
			}
		}

		protected override char UZ
		{
			get
			{
				return '/';
			}
		}

		protected override char[] IZ
		{
			get
			{
				return this.emptySeparators;
			}
		}

		protected override bool AZ()
		{
			return true;
		}

		protected override object GG
		{
			get
			{
				return null;
			}
		}

		protected override bool NG
		{
			get
			{
				return false;
			}
		}

		protected override bool MG
		{
			get
			{
				return false;
			}
		}

		protected override bool YG
		{
			get
			{
				return false;
			}
		}

		protected override void UG(object value)
		{
			throw new NotSupportedException();
		}

		protected override void IG(object value)
		{
			throw new NotSupportedException();
		}

		protected override void HG(object value)
		{
			throw new NotSupportedException();
		}

		protected override void XG(Rebex.IO.GE batchProgress)
		{
			base.XG(batchProgress);
			// No connection event is raised while connection.SO is false.
			if (!this.connection.SO)
			{
				return;
			}
			// Only the five listed operations raise a connection event; others still reach base.XG
			// above. A missing LastWriteTime is reported as DateTime.MinValue.
			ScpBatchTransferOperation operation = batchProgress;
			switch (operation)
			{
			case ScpBatchTransferOperation.FileProcessingStarted:
			case ScpBatchTransferOperation.FileTransferStarting:
			case ScpBatchTransferOperation.FileTransferred:
			case ScpBatchTransferOperation.DirectoryProcessingStarted:
			case ScpBatchTransferOperation.DirectoryCreated:
				this.connection.SUE(ScpTransferState.Uploading, operation, base.NN(this.remoteTargetDir, batchProgress.RemotePath, false), batchProgress.LocalPath, batchProgress.Item.Length, batchProgress.Item.LastWriteTime.HasValue ? batchProgress.Item.LastWriteTime.Value : DateTime.MinValue, batchProgress.FilesProcessed, batchProgress.FilesTransferred, batchProgress.BytesProcessed, this.state);
				break;
			}
		}

		protected override void ZG(Rebex.IO.UE flags, Rebex.IO.B from, Rebex.IO.B to)
		{
		}

		protected override void JZ()
		{
		}

		protected override Exception BZ(Exception ex)
		{
			// Every wrapped failure uses OperationFailure, and DZ keeps only the message.
			return new ScpException(ex.Message, ex, ScpExceptionStatus.OperationFailure);
		}

		protected override Exception LZ(string message)
		{
			return new ScpException(message, ScpExceptionStatus.OperationFailure);
		}

		protected override Exception DZ(string message, Exception ex, TransferProblemType problemType)
		{
			return new ScpException(message, ScpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// These ranged, resume and local-side operations are not offered for SCP uploads, so each
		/// one throws.
		/// </summary>
		protected override long TZ(Rebex.IO.B source, Rebex.IO.B target, string sourcePath, string targetPath, long offset, long length)
		{
			throw new NotSupportedException();
		}

		protected override long VZ(Rebex.IO.B source, Rebex.IO.B target, string sourcePath, string targetPath, bool append)
		{
			throw new NotSupportedException();
		}

		protected override long VZ(Rebex.IO.B source, Rebex.IO.B target, string sourcePath, string targetPath, long offset, long length)
		{
			throw new NotSupportedException();
		}

		protected override void RZ(Rebex.IO.B item, string path)
		{
			throw new NotSupportedException();
		}

		protected override Rebex.IO.B KZ(string path, bool flag, Rebex.IO.B parent)
		{
			throw new NotSupportedException();
		}

		protected override int WZ(Rebex.IO.PE item, bool flag)
		{
			throw new NotSupportedException();
		}
	}
}
