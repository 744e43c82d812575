/*
 * Performs an SCP upload by filling in SSF's transfer hooks. ProcessFile stores the remote root,
 * optionally enters a "." directory, runs FJ, then leaves every directory still open. Directory
 * nesting is tracked with stack and currentDirectory: ProcessingStart leaves directories until the
 * incoming path lies under currentDirectory, then enters the new one. ProcessFileImpl opens the
 * local file and hands it to protocol.U, and progress is passed to the Scp service when its IW
 * flag is set. Download, delete, enumeration and state hooks throw NotSupportedException.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Rebex.IO;

namespace Rebex.Net
{
    // This class contains logic for scp upload operation.
    internal class RJF : SSF
    {
        private readonly Scp service;
        private readonly OHF protocol;
        /// <summary>
        /// Holds the previous currentDirectory for each directory entered, so each Pop pairs with
        /// one LeaveDirectory command.
        /// </summary>
        private readonly Stack<string> stack;
        private QHF context;
        /// <summary>
        /// Starts at "/" and always ends with '/', so the ordinal prefix test in ProcessingStart
        /// compares whole segments: "/docs/" is not a prefix of "/docsx".
        /// </summary>
        private string currentDirectory;
        private string remoteRootDir;
        /// <summary>
        /// Empty, so InvalidFileNameChars lists no character as invalid.
        /// </summary>
        private readonly char[] chars = new char[0];

        public RJF(Scp service, OHF protocol, QHF context)
        {
            this.service = service;
            this.protocol = protocol;
            this.context = context;
            stack = new Stack<string>();
            currentDirectory = "/";
        }

        public void ProcessFile(string localPath, string remotePath)
        {
            // Kept for later calls: ProcessFileImpl and OnBatchTransferProgress both combine it
            // with item paths through OH.
            remoteRootDir = remotePath;

            if (YSF.A(localPath))
            {
                // When YSF.A is true for the local path, a "." directory is entered first; pushing
                // here lets the closing loop send its matching leave.
                stack.Push(currentDirectory);
                SendStartOfDirCommand(".");
            }

            MRF source = new TJF(localPath);
            NRF args = new NRF(source);

            FJ(TransferAction.Uploading, args, "/", TransferMethod.Copy, MoveMode.All, LinkProcessingMode.FollowLinks, ActionOnExistingFiles.ThrowException, null);

            // if we have unsaved directories on stack, send end of directory for all of them
            while (stack.Count > 0)
            {
                // Each call pops one entry, so the loop ends after one LeaveDirectory per open
                // directory.
                SendEndOfDirectory();
            }
        }

        protected override string NormalizePath(string path)
        {
            return ASF.XR(path, SH, true, true);
        }

        protected override ZRF GetRemoteItem(string path, ZRF localItem)
        {
	        return null;
        }

        private void SendEndOfDirectory()
        {
            SendEndOfDirCommand();

            // Popped only after an Okay reply; any other reply throws first and leaves stack and
            // currentDirectory unchanged.
            currentDirectory = stack.Pop();
        }

        private void SendStartOfDirCommand(string name)
        {
            // Every directory is sent with mode "0755" and length 0.
            protocol.L(new ZHF(NHF.EnterDirectory, "0755", 0L, name));

            ZHF reply = protocol.W();

            if (reply.W != DHF.Okay)
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
        }

        private void SendEndOfDirCommand()
        {
            protocol.L(new ZHF(NHF.LeaveDirectory));

            ZHF reply = protocol.W();

            if (reply.W != DHF.Okay)
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
        }

        protected override void ProcessingStart(string path)
        {
            string name = System.IO.Path.GetFileName(path);

            // Example: currentDirectory "/docs/img/", path "/src". Neither "/docs/img/" nor
            // "/docs/" is a prefix, so two leaves are sent, popping to "/". "/src" starts with
            // "/", so "/" is pushed and currentDirectory becomes "/src/".
            while (true)
            {
                if (path.StartsWith(currentDirectory, StringComparison.Ordinal))
                {
                    stack.Push(currentDirectory);
                    currentDirectory = currentDirectory + name + '/';
                    break;
                }
                SendEndOfDirectory();
            }

            // The directory is announced by its last segment only; its nesting comes from the
            // enters and leaves before it.
            SendStartOfDirCommand(name);
        }

        protected override long ProcessFileImpl(ZRF itemWarning, ZRF localItem, string localPath, string remotePath, bool exists)
        {
            string name = System.IO.Path.GetFileName(remotePath);

            // The using block disposes the local stream once protocol.U returns or throws; the
            // stream's Length is passed as the size.
            using (Stream localFile = YSF.L(localPath))
            {
                return protocol.U(localPath, OH(remoteRootDir, remotePath, false), name, localFile, localFile.Length);
            }
        }

        /// <summary>
        /// Renaming, link processing, partial indexing, generic enumeration and delete-all are all
        /// reported as unsupported by the flags below.
        /// </summary>
        protected override bool RenameSupported
        {
	        get
	        {
		        return false;
	        }
        }

        protected override bool ProcessLinksSupported
        {
            get
            {
                return false;
            }
        }

        protected override char RemoteSeparatorChar
        {
            get
            {
                return '/';
            }
        }

        protected override char LeadingSeparatorChar
        {
            get
            {
                return '/';
            }
        }

        protected override char[] InvalidFileNameChars
        {
            get
            {
                return chars;
            }
        }

        protected override bool GetCaseSensitive()
        {
            return true;
        }

        /// <summary>
        /// No session state is kept, and the three Dispose*State overrides throw
        /// NotSupportedException.
        /// </summary>
        protected override object SessionState
        {
            get
            {
                return null;
            }
        }

        protected override bool PartialIndexingSupported
        {
	        get
	        {
		        return false;
	        }
        }

        protected override bool GenericEnumerationSupported
        {
	        get
	        {
		        return false;
	        }
        }

        protected override bool DeleteAllContentSupported
        {
            get
            {
                return false;
            }
        }

        protected override void DisposeVolumeState(object state)
        {
            throw new NotSupportedException();
        }

        protected override void DisposeFileState(object state)
        {
            throw new NotSupportedException();
        }

        protected override void DisposeSessionState(object state)
        {
            throw new NotSupportedException();
        }

        protected override void OnBatchTransferProgress(HSF p)
        {
            base.OnBatchTransferProgress(p);

            // The base handler always runs; forwarding to the service happens only when its IW
            // flag is set.
            if (service.IW)
            {
                ScpBatchTransferOperation op = (ScpBatchTransferOperation)p.Operation;

                // Only the five listed operations are forwarded; any other operation is ignored
                // here.
                switch (op)
                {
                    // uploading
                    case ScpBatchTransferOperation.FileProcessingStarted:
                    case ScpBatchTransferOperation.FileTransferStarting:
                    case ScpBatchTransferOperation.FileTransferred:
                    case ScpBatchTransferOperation.DirectoryProcessingStarted:
                    case ScpBatchTransferOperation.DirectoryCreated:
                        // A missing LastWriteTime is reported as DateTime.MinValue, and the remote
                        // path is rebuilt through OH with remoteRootDir, as in ProcessFileImpl.
                        service.UFR(ScpTransferState.Uploading, op, OH(remoteRootDir, p.RemotePath, false), p.LocalPath, p.Item.Length, p.Item.LastWriteTime.HasValue ? p.Item.LastWriteTime.Value : DateTime.MinValue, p.FilesProcessed, p.FilesTransferred, p.BytesProcessed, context);
                        break;
                }
            }
        }

        /// <summary>
        /// A no-op rather than a throw, unlike the unsupported members further down.
        /// </summary>
        protected override void MoveRemoteItem(CSF value, ZRF remoteSource, ZRF remoteTarget)
        {
            // Not possible
        }

        protected override void CommitSftpChanges()
        {
          // Not possible
        }

        protected override Exception BuildInvalidOperationException(Exception ex)
        {
          return new ScpException(ex.Message, ex, ScpExceptionStatus.OperationFailure);
        }

        protected override Exception BuildInvalidOperationException(string message)
        {
          return new ScpException(message, ScpExceptionStatus.OperationFailure);
        }

        /// <summary>
        /// Only message is used: ex and d are not passed on, and the status is OperationFailure.
        /// </summary>
        protected override Exception BuildOperationCanceledException(string message, Exception ex, Rebex.IO.TransferProblemType d)
        {
          return new ScpException(message, ScpExceptionStatus.OperationFailure);
        }

        // System.IO.Stream-based members
        protected override long ProcessFileImpl(ZRF warning, ZRF remoteItem, string sourcePath, string destPath, long length, long target)
        {
            // Not possible
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both ReceiveFileImpl overloads and DeleteRemoteFile throw NotSupportedException if
        /// called.
        /// </summary>
        protected override long ReceiveFileImpl(ZRF warning, ZRF remoteItem, string source, string dest, bool isExists)
        {
            // Not possible
            throw new NotSupportedException();
        }

        protected override long ReceiveFileImpl(ZRF warning, ZRF remoteItem, string sourcePath, string destPath, long length, long target)
        {
            // Not possible
            throw new NotSupportedException();
        }

        protected override void DeleteRemoteFile(ZRF localWarning, string path)
        {
            // Not possible
            throw new NotSupportedException();
        }

        /// <summary>
        /// Remote enumeration is unsupported in both overloads.
        /// </summary>
        protected override ZRF EnumEntryDirectory(string name, bool generic, ZRF parent)
        {
            throw new NotSupportedException();
        }

        protected override int EnumEntryDirectory(TSF table, bool generic)
        {
            throw new NotSupportedException();
        }
    }
}
