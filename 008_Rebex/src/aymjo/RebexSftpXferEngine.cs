/*
 * Connects a generic batch-transfer base class to an SFTP client. The subclass answers the base's
 * queries, such as path separators, invalid characters, settings and connection state. It also
 * carries out the base's primitive steps (item lookup, directory listing, directory creation,
 * upload, download and delete) by calling the Sftp instance, usually passing the shared operation
 * context. A few SftpException statuses are wrapped in doneq with a descriptive message; every
 * other status is rethrown unchanged. The small classes after it hold per-transfer data: a byte
 * buffer, a stream with flags, a chunk with offset and length, and requests paired with a chunk.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace aymjo
{
    #region class SftpBatchTransfer

    internal class xtcvy : gbprh
    {
        /// <summary>
        /// Enum values are kept as typed constants so the code below compares against them by name;
        /// ListingAction is used only by kzvjg.
        /// </summary>
        private const TransferAction ListingAction = (TransferAction)4;
        private const FileSetMatchMode ItemMatchMode = (FileSetMatchMode)1;
        private const TransferProblemType AbortedProblem = (TransferProblemType)14;
        private const SftpExceptionStatus ReadWriteFailure = (SftpExceptionStatus)4;
        private const SftpExceptionStatus UnclassifiedFailure = (SftpExceptionStatus)7;
        private const nyonl UnreportedNotification = (nyonl)20;

        private Sftp sftp;
        private hvwwc context;
        /// <summary>
        /// Fixed in the constructor from the server type and returned by jvdjb.
        /// </summary>
        private char remoteSeparator;
        /// <summary>
        /// Starts false and is set only by kzvjg; xbxhp reports it to the base.
        /// </summary>
        private bool collectOnly;
        /// <summary>
        /// Built on first use by yxzej and reused on every later call.
        /// </summary>
        private char[] invalidChars;

        public xtcvy(Sftp client, hvwwc operationContext)
        {
            sftp = client;
            context = operationContext;
            // Windows servers get a backslash and every other server type gets a forward slash.
            remoteSeparator = sftp.ServerType == SftpServerType.Windows ? '\\' : '/';
        }

        public void tnvya(TransferAction action, zvfao source, string target, TransferMethod method, MoveMode moveMode, LinkProcessingMode linkMode, ActionOnExistingFiles existingFiles)
        {
            // The source is wrapped in vmwgb before the base runs the batch, with null as the
            // final argument.
            base.nwcoz(action, new vmwgb(source), target, method, moveMode, linkMode, existingFiles, null);
        }

        /// <summary>
        /// Runs the base with ListingAction, no target and default options, then reads mwskm from
        /// last to first. If mwskm holds A, B, C, the returned collection is C, B, A, with UsePath
        /// set.
        /// </summary>
        public SftpItemCollection kzvjg(zvfao source, LinkProcessingMode linkMode)
        {
            collectOnly = true;
            base.nwcoz(ListingAction, new vmwgb(source), null, default(TransferMethod), default(MoveMode), linkMode, default(ActionOnExistingFiles), null);

            SftpItemCollection items = new SftpItemCollection();
            items.UsePath = true;
            for (int index = mwskm.Count - 1; index >= 0; index--)
            {
                herdb entry = mwskm[index].Item;
                // For link entries the opmnr object is taken instead of Item; both are cast to
                // SftpItem with as.
                SftpItem item = entry.IsLink ? entry.opmnr as SftpItem : entry.Item as SftpItem;
                items.Add(item);
            }
            return items;
        }

        protected override bool xbxhp
        {
            get { return collectOnly; }
        }

        protected override char usorm
        {
            get { return '/'; }
        }

        protected override char jvdjb
        {
            get { return remoteSeparator; }
        }

        protected override char[] yxzej
        {
            get
            {
                // The array holds Sftp.kmeya followed by '*', '?', ':' and usorm. jvdjb is added
                // only when it differs from usorm. With 10 kmeya characters, a Windows server
                // gives 15 entries ending in '\\', and other servers give 14.
                if (invalidChars == null)
                {
                    int length = Sftp.kmeya.Length;
                    invalidChars = new char[length + (usorm != jvdjb ? 5 : 4)];
                    Array.Copy(Sftp.kmeya, 0, invalidChars, 0, length);
                    invalidChars[length] = '*';
                    invalidChars[length + 1] = '?';
                    invalidChars[length + 2] = ':';
                    invalidChars[length + 3] = usorm;
                    if (usorm != jvdjb)
                        invalidChars[length + 4] = jvdjb;
                }
                return invalidChars;
            }
        }

        protected override bool xugcr
        {
            get { return true; }
        }

        protected override TimeComparisonGranularity qfawb
        {
            get { return sftp.Settings.TimeComparisonGranularity; }
        }

        protected override bool hpinu
        {
            get { return sftp.Settings.RecheckItemExistence; }
        }

        protected override bool nteup()
        {
            // Only the Ready state counts; any other state makes this false.
            return sftp.State == SftpState.Ready;
        }

        protected override string aarsf(string path)
        {
            return sftp.kfzpa(path, true);
        }

        protected override void fsore()
        {
            // Throws an OperationAborted SftpException when context.mlync is set; otherwise it
            // does nothing.
            if (context.mlync)
                throw new SftpException("The operation was aborted.", (Exception)null, SftpExceptionStatus.OperationAborted);
        }

        protected override Exception unrvw(Exception error)
        {
            if (error == null)
                return null;

            // Only the inner exception is inspected. An aborted status on the error itself, a null
            // error, or any other inner status all yield null.
            SftpException inner = error.InnerException as SftpException;
            if (inner != null && inner.Status == SftpExceptionStatus.OperationAborted)
                return new SftpException(inner);

            return null;
        }

        protected override bool bapvw(herdb first, herdb second)
        {
            // The comparison is delegated to the client with both paths, plus a factory that
            // builds doneq for errors raised inside.
            return sftp.njxxq(first.Path, second.Path, (message, inner) => new doneq(message, inner), context);
        }

        protected override ChecksumAlgorithm tseno
        {
            get { return sftp.zfsvu; }
        }

        protected override void smjvu(string format, params object[] args)
        {
            sftp.bctxa(LogLevel.Debug, "Batch", format, args);
        }

        protected override herdb hgqvb(string path, bool flag, herdb parent)
        {
            // hgqvb forwards its flag and passes true as the option; dkuim passes false for both.
            return GetRemoteItem(path, parent, flag, true);
        }

        protected override herdb dkuim(string path, herdb parent)
        {
            return GetRemoteItem(path, parent, false, false);
        }

        private herdb GetRemoteItem(string path, herdb parent, bool flag, bool option)
        {
            try
            {
                // Trailing eexxc characters are removed, so "dir/" becomes "dir". If trimming
                // leaves nothing, as with "/", the original path is kept so the lookup still has a
                // name.
                string trimmed = path.TrimEnd(base.eexxc);
                if (trimmed.Length == 0)
                    trimmed = path;

                SftpItem item = sftp.fjvkm(trimmed, flag, option, true, false, context);
                if (item == null)
                    return null;

                // The relative path comes from the parent and the item name, while the item and
                // the herdb record the untrimmed path.
                string relativePath = base.tocjc(parent, item.Name);
                item.hnmxj(path, relativePath);
                return new herdb(item, relativePath, path);
            }
            catch (SftpException ex)
            {
                // Only ProtocolError is turned into doneq; other statuses propagate unchanged.
                if (ex.Status == SftpExceptionStatus.ProtocolError)
                    throw new doneq(ex);
                throw;
            }
        }

        protected override int ejfyz(lyero directory, bool addItems)
        {
            SftpItemCollection items;
            try
            {
                // "." is mapped to null before mnesw, which returns the path to list and a name
                // pattern for npqbz.
                string path = directory.dqhhz == "." ? null : directory.dqhhz;
                Regex pattern;
                path = sftp.mnesw(path, out pattern);
                items = sftp.npqbz(path, pattern, context, smuws);
            }
            catch (SftpException ex)
            {
                if (ex.Status == SftpExceptionStatus.ProtocolError)
                    throw new doneq(yvbhm.fpssw("Error when retrieving items from a remote directory ('{0}'). {1}", directory.dqhhz, ex.Message), ex);
                throw;
            }

            // The return value is the server's item count even when addItems is false or items are
            // skipped. For example, 5 listed items with 2 filtered out return 5 and add 3.
            if (addItems)
            {
                for (int index = 0; index < items.Count; index++)
                {
                    SftpItem item = items[index];
                    string fullPath, relativePath;
                    base.vfntn(directory.dqhhz, item.Name, out fullPath, out relativePath);

                    // Items for which nohyi is true must also match the directory's nltyq with
                    // ItemMatchMode; all others are added without that check.
                    if (base.nohyi(item, true))
                    {
                        if (!directory.nltyq.nxkzb(fullPath, sspfn, ItemMatchMode))
                            continue;
                    }

                    item.hnmxj(fullPath, relativePath);
                    base.wgvcx(directory, new herdb(item, relativePath, fullPath));
                }
            }

            return items.Count;
        }

        protected override Exception mjcwx(string message)
        {
            return new SftpException(message, SftpExceptionStatus.OperationFailure);
        }

        /// <summary>
        /// An SftpException keeps its own status, and any other error gets UnclassifiedFailure.
        /// Either becomes OperationAborted when the problem type is AbortedProblem. The problem
        /// type and two values from smuws are then attached through exkfv.
        /// </summary>
        protected override Exception jmddq(string message, Exception error, TransferProblemType problemType)
        {
            SftpException sftpError = error as SftpException;
            SftpException result;
            if (sftpError != null)
                result = new SftpException(sftpError, message, problemType == AbortedProblem ? SftpExceptionStatus.OperationAborted : sftpError.Status);
            else
                result = new SftpException(message, error, problemType == AbortedProblem ? SftpExceptionStatus.OperationAborted : UnclassifiedFailure);

            result.exkfv(problemType, smuws.ssoka, smuws.xoklz);
            return result;
        }

        protected override void khaay(string path)
        {
            try
            {
                sftp.CreateDirectory(path);
            }
            catch (SftpException ex)
            {
                if (ex.Status == SftpExceptionStatus.ProtocolError)
                    throw new doneq(yvbhm.fpssw("Cannot create remote directory ('{0}'). {1}", path, ex.Message), ex);
                throw;
            }
        }

        protected override long qieqk(herdb source, herdb target, string localPath, string remotePath, bool flag)
        {
            // A fresh upload uses mode kxvnk with both offsets at zero; bbfzo uses gzkgq with the
            // offsets it is given.
            return Upload(dwqwe.kxvnk, localPath, remotePath, 0L, 0L);
        }

        protected override long bbfzo(herdb source, herdb target, string localPath, string remotePath, long localOffset, long remoteOffset)
        {
            return Upload(dwqwe.gzkgq, localPath, remotePath, localOffset, remoteOffset);
        }

        private long Upload(dwqwe mode, string localPath, string remotePath, long localOffset, long remoteOffset)
        {
            try
            {
                // The client takes the remote path before the local path and the remote offset
                // before the local offset, the reverse of this method's parameters.
                return sftp.wzfui(mode, context, remotePath, localPath, remoteOffset, localOffset, -1L, smuws);
            }
            catch (IOException ex)
            {
                throw new doneq(yvbhm.fpssw("Cannot read file ('{0}'). {1}", localPath, ex.Message), ex);
            }
            catch (SftpException ex)
            {
                // Only read/write and operation failures are wrapped here; ProtocolError is
                // rethrown as is.
                if (ex.Status == ReadWriteFailure || ex.Status == SftpExceptionStatus.OperationFailure)
                    throw new doneq(yvbhm.fpssw("Cannot upload file ('{0}'). {1}", localPath, ex.Message), ex);
                throw;
            }
        }

        protected override long elwka(herdb source, herdb target, string remotePath, string localPath, bool flag)
        {
            // FileMode.Create starts at zero and truncates any existing local file. zvrsl uses
            // FileMode.Open with offsets, so the local file must already exist.
            return Download(FileMode.Create, remotePath, localPath, 0L, 0L);
        }

        protected override long zvrsl(herdb source, herdb target, string remotePath, string localPath, long remoteOffset, long localOffset)
        {
            return Download(FileMode.Open, remotePath, localPath, remoteOffset, localOffset);
        }

        private long Download(FileMode mode, string remotePath, string localPath, long remoteOffset, long localOffset)
        {
            try
            {
                return sftp.fygmq(mode, context, remotePath, localPath, remoteOffset, localOffset, -1L, smuws);
            }
            catch (IOException ex)
            {
                throw new doneq(yvbhm.fpssw("Cannot write file ('{0}'). {1}", localPath, ex.Message), ex);
            }
            catch (SftpException ex)
            {
                if (ex.Status == ReadWriteFailure || ex.Status == SftpExceptionStatus.OperationFailure)
                    throw new doneq(yvbhm.fpssw("Cannot download file ('{0}'). {1}", remotePath, ex.Message), ex);
                throw;
            }
        }

        protected override void czdmw(herdb item, string path)
        {
            try
            {
                // Files and links are removed through ddgnz; anything else is treated as a
                // directory and removed through enjjk.
                if (item.IsFile || item.IsLink)
                    sftp.ddgnz(context, path, smuws);
                else
                    sftp.enjjk(context, path, smuws);
            }
            catch (SftpException ex)
            {
                if (ex.Status == SftpExceptionStatus.ProtocolError)
                    throw new doneq(yvbhm.ezcuh("Cannot delete remote {2} ('{0}'). {1}", path, ex.Message, item.IsFile ? "file" : "directory"), ex);
                throw;
            }
        }

        protected override void mnsjd(lguip problem, herdb source, herdb target)
        {
            // Nothing happens unless sftp.gcspk is true, and the problem is then left unchanged.
            if (!sftp.gcspk)
                return;

            SftpProblemDetectedEventArgs args = new SftpProblemDetectedEventArgs(eptox.okqio(problem));
            sftp.xjdka(args, context);
            // The reaction, overwrite condition and new name are copied back into the problem
            // before edjtb receives it, so edjtb sees the handler's decisions.
            problem.vegqi = eptox.jnrvy(args.Reaction, args.OverwriteCondition);
            problem.gcuqr = args.NewName;
            sftp.edjtb(problem, context);
        }

        protected override void xqnnq(nyonl notification)
        {
            // The base handling always runs first; forwarding to the client happens only when
            // bscfb is true and the notification is not UnreportedNotification.
            base.xqnnq(notification);

            if (sftp.bscfb && notification != UnreportedNotification)
                sftp.znlaj(notification, smuws, context);
        }

        protected override object jqnrz
        {
            get { return context.epjmb; }
        }

        protected override bool mijtq
        {
            get { return sftp.zwimp; }
        }

        protected override bool ydsbb
        {
            get { return sftp.lzqwu; }
        }

        protected override bool hvxep
        {
            get { return sftp.fkhmg; }
        }

        /// <summary>
        /// These three callbacks pass their state object straight to the client together with the
        /// operation context.
        /// </summary>
        protected override void hhpey(object state)
        {
            sftp.kodgy(state, context);
        }

        protected override void yhbgw(object state)
        {
            sftp.zjmlz(state, context);
        }

        protected override void kavbs(object state)
        {
            sftp.hddsn(state, context);
        }
    }

    #endregion

    #region class SftpDataBuffer

    /// <summary>
    /// Holds the array reference it is given; wpugl returns that same array.
    /// </summary>
    internal class eswas
    {
        private byte[] data;

        public byte[] wpugl
        {
            get { return data; }
        }

        public eswas(byte[] buffer)
        {
            data = buffer;
        }
    }

    #endregion

    #region class RebexSftpXferContext

    /// <summary>
    /// Pairs a stream with a read-only flag. ypszp starts at -1 and oypdn at false; both can be
    /// changed later.
    /// </summary>
    internal class ultfe
    {
        public readonly Stream jcxrw;
        public readonly bool yowdj;
        public int ypszp;
        public bool oypdn;

        public ultfe(Stream stream, bool flag)
        {
            jcxrw = stream;
            yowdj = flag;
            ypszp = -1;
        }
    }

    #endregion

    #region class SftpAsyncChunkState

    /// <summary>
    /// Describes one chunk: its context, offset and length are fixed at construction, while jnbzd
    /// and buxqp are filled in afterwards.
    /// </summary>
    internal class uigca
    {
        #region Properties

        public readonly ultfe aevpe;
        public readonly long mpytj;
        public readonly int utifa;
        public uint jnbzd;
        public Exception buxqp;

        #endregion

        public uigca(ultfe transferContext, long offset, int length)
        {
            aevpe = transferContext;
            mpytj = offset;
            utifa = length;
        }
    }

    #endregion
    
    #region class SftpAsyncState

    /// <summary>
    /// Links a fixed request and a chunk; pdbfc starts null and can be assigned a second request
    /// later.
    /// </summary>
    internal class owujl
    {
        #region Properties

        public readonly jxecc vofmb;
        public jxecc pdbfc;
        public readonly uigca edehm;

        #endregion

        public owujl(jxecc request, uigca chunk)
        {
            vofmb = request;
            edehm = chunk;
        }
    }

    #endregion
}
