/*
 * Uploads a local file or directory tree over SCP. IQL enumerates everything under the local path
 * recursively. ZQL, a batch processor over the KQL channel, turns directory steps into D and E
 * records and files into KQL.PerformUpload calls. A stack of remote directory paths mirrors the D
 * records sent, and Upload pops whatever remains at the end, sending an E record for each.
 * Operations other than uploading throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	internal class IQL : Rebex.IO.L
	{
		/// <summary>
		/// A recursive uploading rule rooted at localPath, with "/" as its only separator.
		/// </summary>
		public IQL( string localPath )
			: base( true )
		{
			CH( localPath, TraversalMode.Recursive, TransferAction.Uploading );
		}

		protected override char[] I
		{
			get { return new char[] { '/' }; }
		}

		protected override string Q
		{
			get { return "/"; }
		}
	}

	/// <summary>
	/// Batch processor that uploads local files and directories through an SCP channel.
	/// </summary>
	internal class ZQL : Rebex.IO.J
	{
		private readonly Scp owner;
		private readonly KQL channel;
		private readonly System.Collections.Generic.Stack<string> directories;
		private WQL transfer;

		/// <summary>
		/// Remote directory, relative to the upload root, that the last D record entered; it ends
		/// with "/" from the start and after every change.
		/// </summary>
		private string currentDirectory;
		private string targetPath;
		private readonly char[] emptySeparators = new char[0];

		public ZQL( Scp owner, KQL channel, WQL transfer )
		{
			this.owner = owner;
			this.channel = channel;
			this.transfer = transfer;

			directories = new System.Collections.Generic.Stack<string>();
			currentDirectory = "/";
		}

		/// <summary>
		/// When the check on localPath succeeds, a "." directory record is sent first and the
		/// current directory is pushed, so the final pop loop emits its matching E record. After
		/// the batch, every directory still on the stack is closed with an E record.
		/// </summary>
		public void Upload( string localPath, string remotePath )
		{
			this.targetPath = remotePath;

			if ( Rebex.IO.SG.J( localPath ) ) // pushd
			{
				directories.Push( currentDirectory ); // save the current directory

				SendCreateDirectory( "." );
			}

            OV(TransferAction.Uploading, new Rebex.IO.U(new IQL(localPath)), "/", TransferMethod.Copy, MoveMode.All, LinkProcessingMode.FollowLinks, ActionOnExistingFiles.ThrowException, null);

			while ( directories.Count > 0 ) PopDirectory(); // popd (previous)
		}

        protected override string NC(string path)
        {
            return Rebex.TB.IH(path, XG, true, true);
        }

        protected override Rebex.IO.M KC(string relativeFile, Rebex.IO.M existingTarget)
        {
			return null;
		}

		private void PopDirectory()
		{
			SendFinishDirectory();
			currentDirectory = directories.Pop();
		}

		private void SendCreateDirectory( string directory )
		{
			channel.SendRequest( new SQL( BQL.CreateDirectory, "0755", 0, directory ) );
			SQL finish = channel.ReceiveResponse();
			if ( finish.Command != BQL.ConfirmProcessing ) throw new ScpException( "Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError );
		}

		private void SendFinishDirectory()
		{
			channel.SendRequest( new SQL( BQL.FinishDirectory ) );
			SQL finish = channel.ReceiveResponse();
			if ( finish.Command != BQL.ConfirmProcessing ) throw new ScpException( "Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError );
		}

		/// <summary>
		/// Pops directories, sending an E record for each, until the new directory's path starts
		/// with the current one, then descends and sends its D record. Example: with current "/a/"
		/// and relativePath "/b", it pops back to "/", pushes it, sets current to "/b/" and sends
		/// "D0755 0 b".
		/// </summary>
		protected override void TC( string relativePath )
		{
			string dirName = Path.GetFileName( relativePath );

			while ( true )
			{
				if ( relativePath.StartsWith( currentDirectory, StringComparison.Ordinal ) ) // we are there!
				{
					directories.Push( currentDirectory ); // save the current directory
					currentDirectory = currentDirectory + dirName + "/"; // cd
					break;
				}

				PopDirectory(); // popd
			}

			SendCreateDirectory( dirName );
		}

		/// <summary>
		/// Opens the local file, announces its current Length as the record size and uploads it;
		/// the stream is disposed even when the upload throws. The remote path given to
		/// PerformUpload is only passed on to owner.DS there.
		/// </summary>
		protected override long EC( Rebex.IO.M item, Rebex.IO.M existingItem, string localFile, string relativeFile, bool isAscii )
		{
            string fileName = Path.GetFileName(relativeFile);

            Stream file = Rebex.IO.SG.Q(localFile);

            try
            {
			    return channel.PerformUpload( localFile, LV( targetPath, relativeFile, false ), fileName, file, file.Length );
            }
            finally
            {
                if (file != null) file.Dispose();
            }
		}

		protected override bool HC
		{
			get { return false; }
		}

		protected override bool WC
		{
			get { return false; }
		}

		protected override char UC
		{
			get { return '/'; }
		}

		protected override char RC
		{
			get { return '/'; }
		}

		protected override char[] MC
		{
			get { return emptySeparators; }
		}

		protected override bool BC()
		{
			return true;
		}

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

		protected override void RG( object item )
		{
			throw new NotSupportedException();
		}

		protected override void MG( object item )
		{
			throw new NotSupportedException();
		}

		protected override void FG( object item )
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Forwards only the five listed operations to owner.NUH, and only when owner.JS is true; a
		/// missing LastWriteTime is sent as DateTime.MinValue.
		/// </summary>
		protected override void AG( Rebex.IO.B e )
		{
			base.AG( e );
			if ( !owner.JS ) return;

			ScpBatchTransferOperation operation = (ScpBatchTransferOperation)e.Operation;
			switch ( operation )
			{
				case ScpBatchTransferOperation.FileProcessingStarted:
				case ScpBatchTransferOperation.FileTransferStarting:
				case ScpBatchTransferOperation.FileTransferred:
				case ScpBatchTransferOperation.DirectoryProcessingStarted:
				case ScpBatchTransferOperation.DirectoryCreated:
					break;
				default:
					return;
			}

			owner.NUH( ScpTransferState.Uploading, operation, LV( targetPath, e.RemotePath, false ), e.LocalPath, e.Item.Length, e.Item.LastWriteTime.HasValue ? e.Item.LastWriteTime.Value : DateTime.MinValue, e.FilesProcessed, e.FilesTransferred, e.BytesProcessed, transfer );
		}

		protected override void GG( Rebex.IO.PH counters, Rebex.IO.M source, Rebex.IO.M target )
		{
		}

		protected override void DC()
		{
		}

		/// <summary>
		/// These factories wrap failures as OperationFailure ScpExceptions; ZC keeps only the text,
		/// not the cause.
		/// </summary>
		protected override Exception PG( Exception anotherException )
		{
			return new ScpException( anotherException.Message, anotherException, ScpExceptionStatus.OperationFailure );
		}

		protected override Exception SC( string text )
		{
			return new ScpException( text, ScpExceptionStatus.OperationFailure );
		}

		protected override Exception ZC( string text, Exception cause, TransferProblemType relationship )
		{
			return new ScpException( text, ScpExceptionStatus.OperationFailure );
		}

		/// <summary>
		/// This override and the others that follow it throw NotSupportedException.
		/// </summary>
		protected override long EC( Rebex.IO.M item, Rebex.IO.M existingItem, string localFile, string relativeFile, long offset, long length )
		{
			throw new NotSupportedException();
		}

		protected override long YC( Rebex.IO.M item, Rebex.IO.M existingItem, string localFile, string relativeFile, bool isAscii )
		{
			throw new NotSupportedException();
		}

		protected override long YC( Rebex.IO.M item, Rebex.IO.M existingItem, string localFile, string relativeFile, long offset, long length )
		{
			throw new NotSupportedException();
		}

		protected override void QC( Rebex.IO.M item, string localFile )
		{
			throw new NotSupportedException();
		}

		protected override Rebex.IO.M XC( string path, bool isDirectoryName, Rebex.IO.M item )
		{
			throw new NotSupportedException();
		}

		protected override int JC( Rebex.IO.N node, bool useVirtualName )
		{
			throw new NotSupportedException();
		}
	}
}
