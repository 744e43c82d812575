/*
 * Runs a recursive SCP upload inside the gbprh transfer engine: nwcoz walks the local source set
 * and calls khaay for each directory and qieqk for each file. The remote side is addressed only
 * through nested directory headers. The class therefore keeps the directory it is inside in
 * currentDirectory and the enclosing ones on directoryStack, sending a D header on entry and an E
 * line on exit. Each callback first leaves directories until its target path lies under the
 * current one, and Upload closes any levels still open at the end, so the headers stay balanced.
 */
#pragma warning disable 1591
namespace aymjo
{
	using Rebex;
	using Rebex.IO;
	using Rebex.Net;
	using System;
	using System.Collections.Generic;
	using System.IO;
	internal class ScpUploader : gbprh
	{
        private readonly Scp scp;

        private readonly ScpConnection connection;

        /// <summary>
        /// One entry per directory header sent and not yet closed by an end line; each entry holds
        /// the currentDirectory value to restore on leaving.
        /// </summary>
        private readonly Stack<string> directoryStack;

        private TransferContext context;

        /// <summary>
        /// Remote path of the directory currently open on the server; it starts as "/" and always
        /// ends in "/", which lets StartsWith act as a prefix test for children.
        /// </summary>
        private string currentDirectory;

        private string remotePath;

        private readonly char[] noChars = new char[0];

        public ScpUploader(Scp scp, ScpConnection connection, TransferContext context)
        {
            this.scp = scp;
            this.connection = connection;
            this.context = context;
            directoryStack = new Stack<string>();
            currentDirectory = "/";
        }

        /// <summary>
        /// When tcjov.dzhzo(localPath) holds and the workaround setting is on, an extra directory
        /// named "." is opened first. "/" is pushed but currentDirectory is left unchanged, so only
        /// the final loop sends that level's end line.
        /// </summary>
        public void Upload(string localPath, string remotePath)
        {
            this.remotePath = remotePath;
            if (tcjov.dzhzo(localPath))
            {
                if (scp.Settings.EnablePutFilesRemotePathWorkaround)
                {
                    directoryStack.Push(currentDirectory);
                    EnterDirectory(".");
                }
            }
            base.nwcoz(TransferAction.Transfer, new vmwgb(new ScpUploadSourceSet(localPath)), "/", default(TransferMethod),
                default(MoveMode), default(LinkProcessingMode), default(ActionOnExistingFiles), null);
            // Sends one end line per level still open, including the "." level, after the engine
            // finishes.
            while (directoryStack.Count > 0)
            {
                LeaveDirectory();
            }
        }

        protected override string aarsf(string path)
        {
            return mcfml.saynp(path, base.eexxc, true, true);
        }

        protected override herdb dkuim(string path, herdb parent)
        {
            // No target item is ever looked up; every path yields null.
            return null;
        }

        private void LeaveDirectory()
        {
            SendEndDirectory();
            currentDirectory = directoryStack.Pop();
        }

        /// <summary>
        /// Sends a directory header with mode 0755 and length 0 and requires a default
        /// acknowledgment; callers update currentDirectory and directoryStack themselves.
        /// </summary>
        private void EnterDirectory(string name)
        {
            connection.SendCommand(new ScpMessage(bqvzy.rszwy, "0755", 0L, name));
            if (connection.ReadResponse().Command != default(bqvzy))
            {
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
            }
        }

        private void SendEndDirectory()
        {
            connection.SendCommand(new ScpMessage(bqvzy.zwumk));
            if (connection.ReadResponse().Command != default(bqvzy))
            {
                throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
            }
        }

        /// <summary>
        /// Example: with currentDirectory "/a/b/" and path "/a/c", one LeaveDirectory restores
        /// "/a/". "/a/" is then pushed, currentDirectory becomes "/a/c/" and a header for "c" is
        /// sent.
        /// </summary>
        protected override void khaay(string path)
        {
            string fileName = Path.GetFileName(path);
            while (!path.StartsWith(currentDirectory, StringComparison.Ordinal))
            {
                LeaveDirectory();
            }
            directoryStack.Push(currentDirectory);
            currentDirectory = currentDirectory + fileName + "/";
            EnterDirectory(fileName);
        }

        /// <summary>
        /// Closes directories the same way as khaay, then streams the whole local file with its
        /// current Length as the header size, so UploadFile throws if the file shrinks meanwhile.
        /// The using block disposes the stream even when the upload throws.
        /// </summary>
        protected override long qieqk(herdb source, herdb target, string localPath, string targetPath, bool flag)
        {
            string fileName = Path.GetFileName(targetPath);
            while (!targetPath.StartsWith(currentDirectory, StringComparison.Ordinal))
            {
                LeaveDirectory();
            }
            using (Stream stream = tcjov.ydity(localPath))
            {
                return connection.UploadFile(localPath, base.joilt(remotePath, targetPath, false), fileName, stream, stream.Length);
            }
        }

        /// <summary>
        /// These overrides fix constant behaviour for this uploader: both separator properties
        /// return '/', yxzej is empty, nteup always returns true and the boolean properties return
        /// false.
        /// </summary>
        protected override bool gyxjx
        {
            get
            {
                return false;
            }
        }

        protected override bool xugcr
        {
            get
            {
                return false;
            }
        }

        protected override char usorm
        {
            get
            {
                return '/';
            }
        }

        protected override char jvdjb
        {
            get
            {
                return '/';
            }
        }

        protected override char[] yxzej
        {
            get
            {
                return noChars;
            }
        }

        protected override bool nteup()
        {
            return true;
        }

        protected override object jqnrz
        {
            get
            {
                return null;
            }
        }

        protected override bool mijtq
        {
            get
            {
                return false;
            }
        }

        protected override bool ydsbb
        {
            get
            {
                return false;
            }
        }

        protected override bool hvxep
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This and the other overrides below that throw NotSupportedException cover engine
        /// operations this uploader does not implement.
        /// </summary>
        protected override void hhpey(object state)
        {
            throw new NotSupportedException();
        }

        protected override void yhbgw(object state)
        {
            throw new NotSupportedException();
        }

        protected override void kavbs(object state)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// After the base handling, scp.luzqr is called only when scp.rtnol is set and the
        /// operation code is 4, 5, 6, 9 or 10. Subtracting the range start and comparing as uint
        /// folds each two-sided check into one test, because values below the start wrap to large
        /// numbers. A missing LastWriteTime is passed as DateTime.MinValue.
        /// </summary>
        protected override void xqnnq(nyonl item)
        {
            base.xqnnq(item);
            if (!scp.rtnol)
            {
                return;
            }
            ScpBatchTransferOperation operation = item.Operation;
            int operationCode = (int)operation;
            if ((uint)(operationCode - 4) <= 2u || (uint)(operationCode - 9) <= 1u)
            {
                scp.luzqr(ScpTransferState.Uploading, operation, base.joilt(remotePath, item.pqimf, false), item.vmbij,
                    item.Item.Length, (item.Item.LastWriteTime != null) ? item.Item.LastWriteTime.Value : DateTime.MinValue,
                    item.hcyhl, item.lpblw, item.apysh, context);
            }
        }

        protected override void mnsjd(lguip info, herdb source, herdb target)
        {
        }

        protected override void fsore()
        {
        }

        /// <summary>
        /// Engine errors become ScpException with OperationFailure status, keeping the original as
        /// the inner exception.
        /// </summary>
        protected override Exception unrvw(Exception error)
        {
            return new ScpException(error.Message, error, ScpExceptionStatus.OperationFailure);
        }

        protected override Exception mjcwx(string message)
        {
            return new ScpException(message, ScpExceptionStatus.OperationFailure);
        }

        protected override Exception jmddq(string message, Exception error, TransferProblemType problemType)
        {
            return new ScpException(message, ScpExceptionStatus.OperationFailure);
        }

        protected override long bbfzo(herdb source, herdb target, string sourcePath, string targetPath, long offset, long length)
        {
            throw new NotSupportedException();
        }

        protected override long elwka(herdb source, herdb target, string sourcePath, string targetPath, bool flag)
        {
            throw new NotSupportedException();
        }

        protected override long zvrsl(herdb source, herdb target, string sourcePath, string targetPath, long offset, long length)
        {
            throw new NotSupportedException();
        }

        protected override void czdmw(herdb item, string path)
        {
            throw new NotSupportedException();
        }

        protected override herdb hgqvb(string path, bool flag, herdb parent)
        {
            throw new NotSupportedException();
        }

        protected override int ejfyz(lyero items, bool flag)
        {
            throw new NotSupportedException();
        }
	}
}
