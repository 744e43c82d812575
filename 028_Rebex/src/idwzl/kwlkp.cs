/*
 * Serves an SFTP subsystem over one channel. The constructor copies per-user settings (root
 * directory, attribute masks, owner and group, cache size) from the context. xevjp attaches the
 * channel, and xjqps then starts cwxhm and irqmm as separate tasks, so xevjp must come first and
 * xjqps may run only once. Open files are tracked as vqeaq handles in a shared, locked list whose
 * indexes serve as handle ids. Replies are written into pooled buffers and passed to spatm, and
 * attribute, status and long-name output depend on the negotiated protocol version, with 4 as the
 * main dividing line.
 */
using uauzs = System.Threading.CancellationTokenSource;
using bcxzt = Rebex.Unit;
namespace idwzl
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Rebex;
    using Rebex.IO;

    internal partial class kwlkp : rkysm, dfofa
    {
        const string ERROR_UNINITIALIZED = "IOutgoingChannel is not set. Call InitializeAsync first.";
        const string INVALID_SFTP_LIFECYCLE = "Invalid Sftp lifecycle. Start method must be called exactly once.";
        const string INVALID_OFFSET = "Offsets higher than 2^63-1 are not supported.";
        const string INVALID_LENGTH = "Lengths higher than 2^63-1 are not supported.";
        const int CONNECTION_INFO_SET = 1;

        const int CONNECTION_STATUS_NONE = 0;
        const string SFTP = "sftp";
        /// <summary>
        /// 64 KiB (65536 bytes); the main buffer pool allocates 13 bytes more than this per buffer.
        /// </summary>
        const int SFTP_READ_TRESHOLD = 1024 * 64;
        /// <summary>
        /// Default receive buffer size of 131072 bytes, used whenever the context supplies zero or
        /// a negative size.
        /// </summary>
        public const int olepi = 128 * 1024;
        const int LAST_SEND_PACKET_OFFSET = 68 * 1024;

        const string FSYNC = "fsync@openssh.com";

        const string COPY_DATA = "copy-data";

        const string CHECK_FILE = "check-file";

        const string CHECK_FILE_NAME = "check-file-name";

        const string CHECK_FILE_HANLDE = "check-file-handle";

        const uint SSH_FXF_READ = 0x00000001;
        const uint SSH_FXF_ACCESS_READ = 0x00000004;
        /// <summary>
        /// Every bit except the two read bits, so ANDing a requested mask with this gives nonzero
        /// exactly when anything other than read access is asked for; 0x5 gives zero, 0x2 does not.
        /// </summary>
        const uint UNSUPPORTED_ACCESS_FLAGS = ~(SSH_FXF_READ | SSH_FXF_ACCESS_READ);

        #region Protocol Identification

        const int SSH_FX_HELLO = 0x1;

        const int SSH_FX_VERSION = 0x2;
        #endregion
        #region File Open And Close

        const int SSH_FXP_OPEN = 3;

        const int SSH_FXP_CLOSE = 4;
        #endregion

        const int SSH_FXF_APPEND_DATA = 1 << 7;
        const int SSH_FXF_APPEND_DATA_ATOMIC = 1 << 8;
        const int SSH_FXF_BLOCK_ACCESS_MASK = 0x07;
        const int SSH_FXF_BLOCK_READ = 1 << 3;
        const int SSH_FXF_BLOCK_WRITE = 1 << 4;
        const int SSH_FXF_BLOCK_DELETE = 1 << 5;

        const int SSH_FXF_BLOCK_ADVISORY = 1 << 6;

        const int SSH_FXF_NOFOLLOW = 1 << 7;

        const int SSH_FXF_DELETE_ON_CLOSE = 1 << 8;

        const int SUPPORTED_OPEN_FLAGS = 47;

        const int INVALID_EXTENDED_REQUEST_SEND_STATUS_CODE = -1;

        const string SFTP_QUEUE_NAME_READ = "Sftp-ReceivedDataQueue";
        const string SFTP_QUEUE_NAME_WRITE = "Sftp-SendDataQueue";

        /// <summary>
        /// Large pooled buffers used by SendResponse for general replies.
        /// </summary>
        private readonly uhybf _bufferPool;
        /// <summary>
        /// Small pooled buffers for the fixed-size handle and OK replies built by hand.
        /// </summary>
        private readonly uhybf _payloadBufferPool;

        private readonly string _userRootDirectory;
        private readonly bool _caseInsensitivePaths;
        private readonly int _userPurgedIdleTimeout;
        private readonly uint _userFileAttributes;
        private readonly uint _userWritableAttributes;
        private readonly uint _userDirectoryAttributes;
        private readonly string _userChownUser;
        private readonly string _userChownGroup;
        private readonly bool _isChownSpecified;
        private readonly LogLevel _userTransferLogLevel;
        private readonly gpjnw _fileSystem;
        private readonly fwlfx _pathHelper;
        private readonly ppmwp _context;
        private hapfl _channel;
        private bool _isWinSCP;

        /// <summary>
        /// Version of the protocol negotiated with the remote client
        /// </summary>
        private int _negotiatedVersion;

        /// <summary>
        /// Encoding of paths and text in the protocol
        /// </summary>
        private System.Text.Encoding _encoding;

        /// <summary>
        /// Open handles, indexed by handle id; closed slots hold null so later handles can reuse
        /// them. Guarded by locking the list itself.
        /// </summary>
        private readonly List<vqeaq> _handles;
        /// <summary>
        /// Completed by xjqps once both tasks are started, or faulted when starting fails.
        /// </summary>
        private readonly clydx<bcxzt> _startCompletion;
        /// <summary>
        /// Faulted by xjqps when the channel is missing; otherwise not completed by anything in
        /// this file.
        /// </summary>
        private readonly clydx<bcxzt> _completion;
        private int _receiveBufferSize;
        private uasit _receiveTask;

        private readonly saogn<supgy<byte>> _receivedDataQueue;
        private readonly saogn<hhquf> _sendDataQueue;
        private readonly uauzs _receiveLock;
        private readonly uauzs _sendLock;
        private readonly int _userReadWriteCacheSize;
        private readonly peoqn _readWriteCache;
        private int _counter;
        private readonly qnulh _shutdown;
        private uasit _sendTask;

        public kwlkp(ppmwp context, gpjnw fs)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (fs == null)
                throw new ArgumentNullException("fs");

            _receiveBufferSize = GetReceiveBufferSize(context);
            _receivedDataQueue = new saogn<supgy<byte>>(bsnlu.ewkyi.drwno(default(bool?), SFTP_QUEUE_NAME_READ, jmqns.nkxti));
            _sendDataQueue = new saogn<hhquf>(bsnlu.ewkyi.drwno(default(bool?), SFTP_QUEUE_NAME_WRITE, jmqns.nkxti));
            _receiveLock = new uauzs();
            _sendLock = new uauzs();
            _bufferPool = new uhybf(SFTP_READ_TRESHOLD + 13, 16);
            _payloadBufferPool = new uhybf(256, 16);
            _handles = new List<vqeaq>();
            _startCompletion = new clydx<bcxzt>();
            _completion = new clydx<bcxzt>();
            _context = context;
            _encoding = context.utsxy();
            _userRootDirectory = context.mrpzj();
            _caseInsensitivePaths = context.dowmp;
            _userPurgedIdleTimeout = context.gkkai;
            _userFileAttributes = (uint)context.wmyuf;
            _userWritableAttributes = (uint)context.sknjp;
            _userDirectoryAttributes = (uint)context.tpdmq;
            _userChownUser = context.ulrii;
            _userChownGroup = context.ltdwz;
            // Only the group decides this flag, but CreateAttributes also requires a non-empty
            // owner before it emits either value.
            _isChownSpecified = !string.IsNullOrEmpty(_userChownGroup);
            _userTransferLogLevel = context.nntwi;
            _userReadWriteCacheSize = context.mhjhd;
            // A positive cache size below 8 is raised to 16, so 5 becomes 16 while 8 stays 8. Zero
            // or a negative value leaves _readWriteCache null, meaning no cache.
            if (_userReadWriteCacheSize > 0 && _userReadWriteCacheSize < 8)
            {
                _userReadWriteCacheSize = 16;
            }
            if (_userReadWriteCacheSize > 0)
            {
                _readWriteCache = new peoqn(_userReadWriteCacheSize, _userReadWriteCacheSize);
            }
            // Both task fields hold dwxsl.jtzzd until xjqps replaces them with the running tasks.
            _sendTask = _receiveTask = dwxsl.jtzzd;
            _fileSystem = fs;
            _pathHelper = fs.jkkrf();
            _counter = 0;
            _shutdown = new qnulh();
        }

        /// <summary>
        /// With the Conditional attribute, calls are removed unless SSH_CHECKED_BUILD is defined.
        /// Logging failures are swallowed so diagnostics cannot break request handling.
        /// </summary>
        [Conditional("SSH_CHECKED_BUILD")]
        private void LogChecked<TA1>(LogLevel level, string format, TA1 arg)
        {
            try
            {
                if (!_context.wbsiu(level))
                {
                    return;
                }
                _context.ohjyy(level, buqhy.hzwmp(format, (object)arg));
            }
            catch (Exception)
            {
            }
        }

        [Conditional("SSH_CHECKED_BUILD")]
        private void LogChecked(LogLevel level, string message)
        {
            try
            {
                if (!_context.wbsiu(level))
                {
                    return;
                }
                _context.ohjyy(level, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Zero or a negative configured size falls back to olepi. Only a size different from that
        /// default is logged, so -1 and 131072 log nothing, while 65536 is logged.
        /// </summary>
        private static int GetReceiveBufferSize(ppmwp context)
        {
            int size = context.mriew;
            if (size <= 0)
            {
                size = olepi;
            }
            if (size != olepi)
            {
                context.wnrlr(LogLevel.Verbose, "Receive buffer size: {0}", size);
            }
            return size;
        }

        /// <summary>
        /// Passes the error and current channel to the context. If that handler throws, the failure
        /// is logged and not rethrown.
        /// </summary>
        private void ReportError(Exception error)
        {
            try
            {
                _context.hcoob(_channel, error);
            }
            catch (Exception ex)
            {
                LogError("Sftp.OnError failed with exception: {0}", ex);
            }
        }

        /// <summary>
        /// Swallows any exception raised while logging, so callers such as ReportError never fail
        /// because of it.
        /// </summary>
        private void LogError(string message, Exception error)
        {
            try
            {
                _context.wnrlr(LogLevel.Error, message, error);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty path maps to the user root. An ArgumentException from combining paths becomes a
        /// tnxnv carrying "Invalid path.".
        /// </summary>
        private string GetFullPath(string path)
        {
            if (path.Length == 0)
                return _userRootDirectory;
            try
            {
                return _pathHelper.qwmkl(_userRootDirectory, path);
            }
            catch (ArgumentException)
            {
                throw new tnxnv("Invalid path.");
            }
        }

        /// <summary>
        /// Runs under the list lock and refuses new handles once _shutdown.rafix is set. The first
        /// null slot is reused, so with slots [h0, null, h2] the new handle gets index 1; with [h0,
        /// h1] it is appended as index 2. The index is passed into vqeaq as its id.
        /// </summary>
        private vqeaq AddHandle(string path, klxfn info, yxezf stream, bool flag1 = false, bool flag2 = false)
        {
            lock (_handles)
            {
                if (_shutdown.rafix)
                {
                    throw new tnxnv("SFTP subsystem already closed.");
                }
                int idx = _handles.IndexOf(null);
                var isNewEntry = false;
                if (idx < 0)
                {
                    idx = _handles.Count;
                    isNewEntry = true;
                }
                var handle = new vqeaq(idx, path, info, stream, flag1, flag2);
                if (isNewEntry)
                {
                    _handles.Add(handle);
                }
                else
                {
                    _handles[idx] = handle;
                }
                return handle;
            }
        }

        /// <summary>
        /// Linear search, under the lock, for the first live handle whose yermn equals path by
        /// ordinal string comparison. Returns null when there is no match, and throws if the
        /// subsystem is already shut down.
        /// </summary>
        private vqeaq FindHandle(string path)
        {
            lock (_handles)
            {
                if (_shutdown.rafix)
                {
                    throw new tnxnv("SFTP subsystem already closed.");
                }
                for (int i = 0; i < _handles.Count; i++)
                {
                    vqeaq handle = _handles[i];
                    if (handle != null && handle.yermn == path)
                    {
                        return handle;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Version 3 and below send a single time flag and the jzpga owner form. Version 4 and
        /// above add npujy and nzhmt and use sjbxn. Owner and group are sent only when both are
        /// configured; otherwise both are nulled and the owner flag stays clear.
        /// </summary>
        private khdbk CreateAttributes(cscfr item)
        {
            xtmak flags = xtmak.tarok | xtmak.Permissions;
            xtmak ownerFlag;
            if (_negotiatedVersion < 4)
            {
                flags |= xtmak.obvmw;
                ownerFlag = xtmak.jzpga;
            }
            else
            {
                flags |= xtmak.obvmw | xtmak.npujy | xtmak.nzhmt;
                ownerFlag = xtmak.sjbxn;
            }
            string owner = _userChownUser;
            string group = _userChownGroup;
            if (_isChownSpecified && !string.IsNullOrEmpty(owner) && !string.IsNullOrEmpty(group))
            {
                flags |= ownerFlag;
            }
            else
            {
                owner = null;
                group = null;
            }
            // Writable permission bits are granted only while bit 1 of item.qjhpv is clear; when
            // it is set, the item starts with no writable bits.
            uint permissions = ((int)item.qjhpv & 1) == 0 ? _userWritableAttributes : 0u;
            avkbp type;
            switch (item.dxjes)
            {
                case ItemType.Directory:
                    permissions |= 16384u;
                    permissions |= _userDirectoryAttributes;
                    type = avkbp.rewnx;
                    break;
                case ItemType.File:
                    permissions |= 32768u;
                    permissions |= _userFileAttributes;
                    type = avkbp.pcxis;
                    break;
                // For symlinks and unknown kinds, permissions is assigned instead of OR-ed, so any
                // writable bits picked up above are discarded.
                case ItemType.Symlink:
                    permissions = 40960u;
                    permissions |= _userFileAttributes;
                    type = avkbp.zhzyy;
                    break;
                default:
                    permissions = _userFileAttributes;
                    type = avkbp.pamdh;
                    break;
            }
            DateTime accessed = item.gnwnd;
            DateTime created = item.deokl;
            DateTime modified = item.giefi;
            // Size comes from item.eraqw, and the two zero arguments are passed as fixed values.
            return new khdbk(_negotiatedVersion, flags, item.eraqw, 0, 0, owner, group, permissions, type, modified, accessed, created);
        }

        /// <summary>
        /// The long name is built only for versions below 4; later versions send null, because the
        /// structured attributes carry that information.
        /// </summary>
        private oyolf CreateNameEntry(cscfr item, DateTime now)
        {
            string longName;
            if (_negotiatedVersion < 4)
            {
                longName = pmgoi.bmfgy(item, now, _isWinSCP, _context, 1);
            }
            else
            {
                longName = null;
            }
            return new oyolf(item.ulikr, longName, CreateAttributes(item));
        }

        /// <summary>
        /// Converts received attributes back into a cscfr carrying only size and times; type,
        /// attributes and name are left null. Below version 4, one flag (obvmw) covers both access
        /// and modification times. From version 4 each of the three times has its own flag.
        /// </summary>
        private static cscfr ToItemInfo(khdbk attributes)
        {
            xtmak flags = attributes.kavio;
            DateTime? accessed = null;
            DateTime? created = null;
            DateTime? modified = null;
            long? length = null;
            if (attributes.aauvk < 4)
            {
                if ((flags & xtmak.obvmw) != 0)
                {
                    accessed = attributes.lysvh;
                    modified = attributes.gdipy;
                }
            }
            else
            {
                if ((flags & xtmak.obvmw) != 0)
                {
                    accessed = attributes.lysvh;
                }
                if ((flags & xtmak.npujy) != 0)
                {
                    created = attributes.ksceo;
                }
                if ((flags & xtmak.nzhmt) != 0)
                {
                    modified = attributes.gdipy;
                }
            }
            if ((flags & xtmak.tarok) != 0)
            {
                length = attributes.fomjt;
            }
            return new cscfr((ItemType?)null, (cwydw?)null, (string)null, length, created, modified, accessed);
        }

        /// <summary>
        /// When gswye is set, vmifk gives CreateNew, bybjl gives CreateTruncate, and neither gives
        /// OpenOrCreate; vmifk is checked first and wins if both are set. Without gswye, bybjl
        /// gives TruncateExisting and anything else gives OpenExisting.
        /// </summary>
        private static eeazz GetFileMode(sqoxa flags)
        {
            if ((flags & sqoxa.gswye) != 0)
            {
                if ((flags & sqoxa.vmifk) != 0)
                {
                    return eeazz.CreateNew;
                }
                if ((flags & sqoxa.bybjl) != 0)
                {
                    return eeazz.CreateTruncate;
                }
                return eeazz.OpenOrCreate;
            }
            if ((flags & sqoxa.bybjl) != 0)
            {
                return eeazz.TruncateExisting;
            }
            return eeazz.OpenExisting;
        }

        /// <summary>
        /// eyldr adds Append and paukk adds Text; with neither set the default (empty) options are
        /// returned.
        /// </summary>
        private static rtchs GetOpenOptions(sqoxa flags)
        {
            rtchs options = default(rtchs);
            if ((flags & sqoxa.eyldr) != 0)
            {
                options |= rtchs.Append;
            }
            if ((flags & sqoxa.paukk) != 0)
            {
                options |= rtchs.Text;
            }
            return options;
        }

        /// <summary>
        /// Builds a new byte array on every call: five integer fields in a fixed order, followed by
        /// the check-file and copy-data extension names.
        /// </summary>
        private static byte[] CreateSupportedData()
        {
            using (var writer = new hhquf())
            {
                writer.mxqyc(445u);
                writer.mxqyc(0u);
                writer.mxqyc(47u);
                writer.mxqyc(3u);
                writer.mxqyc(65536u);
                writer.lpcqv(CHECK_FILE);
                writer.lpcqv(COPY_DATA);
                return writer.dwtxh();
            }
        }

        /// <summary>
        /// Reads a string from the packet and logs it before normalizing it through pmgoi.ngsog,
        /// applying the configured case sensitivity.
        /// </summary>
        private string ResolvePath(hhquf packet)
        {
            string path = packet.xbnde();
            _context.wnrlr(LogLevel.Verbose, "Resolving path: {0}", path);
            path = pmgoi.ngsog(path, _pathHelper, _caseInsensitivePaths);
            return path;
        }

        /// <summary>
        /// Maps filesystem failures to protocol status codes, some of them version dependent.
        /// DirectoryNotEmpty gives wffkz from version 4 but njncz below it, and NotSupported gives
        /// ouato only from version 5. Unlisted statuses fall back to tscgu.
        /// </summary>
        private uasit CreateErrorResponse(int requestId, FilesystemException error)
        {
            undhu status;
            switch (error.Status)
            {
                case FilesystemExceptionStatus.DirectoryInTheWay:
                case FilesystemExceptionStatus.DirectoryNotEmpty:
                    status = _negotiatedVersion >= 4 ? undhu.wffkz : undhu.njncz;
                    break;
                case FilesystemExceptionStatus.FileInTheWay:
                    status = undhu.njncz;
                    break;
                case FilesystemExceptionStatus.PathNotFound:
                case FilesystemExceptionStatus.ItemNotFound:
                    status = undhu.jzqod;
                    break;
                case FilesystemExceptionStatus.AccessDenied:
                    status = undhu.lroxz;
                    break;
                case FilesystemExceptionStatus.ReadOnly:
                    status = undhu.ksifi;
                    break;
                case FilesystemExceptionStatus.NotSupported:
                    status = _negotiatedVersion >= 5 ? undhu.ouato : undhu.tscgu;
                    break;
                case FilesystemExceptionStatus.PathCannotBeEmpty:
                default:
                    status = undhu.tscgu;
                    break;
            }
            return CreateStatusResponse(requestId, status, error.Message);
        }

        private uasit CreateStatusResponse(int requestId, undhu status, string message)
        {
            // Below version 4, any status code of 9 or above is replaced with tscgu, so a code
            // only later versions define is never sent to an older client.
            if (_negotiatedVersion < 4 && (uint)status >= 9u)
            {
                status = undhu.tscgu;
            }
            return SendResponse(requestId, new mrzxq(status, message));
        }

        /// <summary>
        /// Writes a fixed 17-byte reply directly: the length field 13 (17 minus the 4-byte length
        /// itself), a type byte at offset 4, the request id at 5, a 4 as the handle string's length
        /// at 9, and the handle id at 13.
        /// </summary>
        private uasit SendHandle(int requestId, int handle)
        {
            hhquf packet = _payloadBufferPool.xxroj();
            byte[] buffer = packet.ufneh();
            qhuzd.rphia(buffer, 0, 13);
            buffer[4] = 102;
            qhuzd.rphia(buffer, 5, requestId);
            qhuzd.rphia(buffer, 9, 4);
            qhuzd.rphia(buffer, 13, handle);
            // rtcxf marks how many buffer bytes spatm should send.
            packet.rtcxf = 17;
            return spatm(packet);
        }

        /// <summary>
        /// Fixed 23-byte reply: length 19 at offset 0, type byte at 4, request id at 5, a zero
        /// status code at 9, a 2 as the message length at 13, the two message bytes, and a
        /// zero-length trailing string at 19.
        /// </summary>
        private uasit SendOk(int requestId)
        {
            hhquf packet = _payloadBufferPool.xxroj();
            byte[] buffer = packet.ufneh();
            qhuzd.rphia(buffer, 0, 19);
            buffer[4] = 101;
            qhuzd.rphia(buffer, 5, requestId);
            qhuzd.rphia(buffer, 9, 0);
            qhuzd.rphia(buffer, 13, 2);
            buffer[17] = 79/*O*/;
            buffer[18] = 75/*K*/;
            qhuzd.rphia(buffer, 19, 0);
            packet.rtcxf = 23;
            return spatm(packet);
        }

        /// <summary>
        /// Writes a 4-byte zero placeholder, the response type, the optional request id and the
        /// response body, then patches the length. A 29-byte packet gets length 25, written into
        /// bytes 1 to 3.
        /// </summary>
        private uasit SendResponse(int? requestId, cnhgl response)
        {
            hhquf packet = _bufferPool.xxroj();
            packet.zdrcm = _encoding;
            byte[] buffer = packet.ufneh();
            packet.rtcxf = 0;
            packet.wppfx(0);
            packet.yqvca((byte)response.vtdmk);
            if (requestId.HasValue)
            {
                packet.wppfx(requestId.Value);
            }
            response.pqexg(packet);
            var packetLength = packet.rtcxf;
            packetLength -= 4;
            // buffer[0] keeps the zero from the placeholder, so only the low 24 bits of the length
            // are stored; the body must stay below 16 MiB.
            buffer[1] = (byte)(packetLength >> 16 & 255);
            buffer[2] = (byte)((packetLength >> 8) & 255);
            buffer[3] = (byte)(packetLength & 255);
            return spatm(packet);
        }

        /// <summary>
        /// Returns -1 until xevjp has attached a channel, and the channel's zbrfb afterwards.
        /// </summary>
        public int udbui
        {
            get
            {
                if (_channel == null)
                {
                    return -1;
                }
                return _channel.zbrfb;
            }
        }

        public Type tahbz => typeof(Rebex.Net.Servers.Core.SftpModule);

        public uasit bscij => _startCompletion.rwslw;

        public uasit bwgsh => _completion.rwslw;

        public string mavaq => SFTP;

        public int odkdn => _receiveBufferSize;

        public hapfl mcyfr => _channel;

        /// <summary>
        /// Only stores the channel and checks the client's identification prefix; it starts no
        /// work. xjqps throws unless this ran first.
        /// </summary>
        public uasit xevjp(hapfl channel, string argument)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("channel");
            }

            _context.ohjyy(LogLevel.Debug, "Sftp.InitializeAsync called.");

            _channel = channel;
            // The check is ordinal and case-sensitive. The resulting flag is later passed to
            // pmgoi.bmfgy when long names are built for versions below 4.
            _isWinSCP = channel.mpsut.StartsWith("WinSCP", StringComparison.Ordinal);

            _context.ohjyy(LogLevel.Debug, "Sftp.InitializeAsync finished.");

            return dwxsl.jtzzd;
        }

        /// <summary>
        /// Without a channel, both completion sources are faulted with the same exception before it
        /// is thrown, so anyone awaiting bscij or bwgsh sees the failure too.
        /// </summary>
        public uasit xjqps()
        {
            if (_channel == null)
            {
                var ex = new InvalidOperationException(ERROR_UNINITIALIZED);
                _startCompletion.tmcpx(ex);
                _completion.tmcpx(ex);
                throw ex;
            }
            // A second call, after start has already completed, is rejected without touching any
            // state.
            if (_startCompletion.rwslw.IsCompleted)
            {
                throw new InvalidOperationException(INVALID_SFTP_LIFECYCLE);
            }

            try
            {
                _context.ohjyy(LogLevel.Debug, "Sftp.StartAsync called.");
                // The receive task is created before the send task. _startCompletion completes
                // only after both tasks exist.
                _receiveTask = dwxsl.kabov(cwxhm);
                _sendTask = dwxsl.kabov(irqmm);
                _startCompletion.nitcy(bcxzt.Value);
                _context.ohjyy(LogLevel.Debug, "Sftp.StartAsync completed.");
                return dwxsl.jtzzd;
            }
            catch (Exception ex)
            {
                _startCompletion.tmcpx(ex);
                LogError("Sftp.StartAsync method completed with error.{0}", ex);
                throw;
            }
        }
    }
}
