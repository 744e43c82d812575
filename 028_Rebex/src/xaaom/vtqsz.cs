/*
 * Serves the SFTP subsystem over an SSH channel, turning a filesystem abstraction into SFTP
 * replies and handles. The constructor reads its settings from the context: the root path, the
 * permission masks, owner and group, and the buffer and queue sizes. rlocx must be called first to
 * store the outgoing channel. etunc then starts two background tasks, which it may do only once.
 * While it runs, open handles live in a shared slot list guarded by its own lock. The helpers
 * convert between filesystem items and SFTP attribute records, map filesystem errors to status
 * codes, and write reply packets whose layout depends on the protocol version held in hupsm.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net.Servers.Core;

namespace xaaom
{
    internal partial class vtqsz : bqowx, IAsyncDisposable
    {
        #region Constants

        private const string rivyw = "IOutgoingChannel is not set. Call InitializeAsync first.";
        private const string hopme = "Invalid Sftp lifecycle. Start method must be called exactly once.";
        private const string bfpnb = "Offsets higher than 2^63-1 are not supported.";
        private const string lflyw = "Lengths higher than 2^63-1 are not supported.";
        private const int aguyo = 1;
        private const int onrtd = 0;
        private const string pxftw = "sftp";
        /// <summary>
        /// 1 &lt;&lt; 16 is 65536; the larger packet pool is created with this plus 13 as its first
        /// argument.
        /// </summary>
        private const int bmpic = 1 << 16;
        /// <summary>
        /// 65536 &lt;&lt; 3 gives 524288, which xjoft uses as the receive buffer size when the
        /// context gives zero or less.
        /// </summary>
        public const int cegrx = bmpic << 3;
        private const int szezt = 266240;
        private const string emyvq = "fsync@openssh.com";
        private const string qddva = "copy-data";
        private const string mttox = "check-file";
        private const string gpvno = "check-file-name";
        private const string ibpcw = "check-file-handle";
        private const uint duvzw = 0x00000001U;
        private const uint wytid = 0x00000004U;
        private const uint cqyjq = 0xFFFFFFFAU;
        private const int opwja = 3;
        private const int wauig = 1;
        private const int plysa = 2;
        private const int pxzup = 4;
        private const int lzebs = 128;
        private const int ciaxu = 256;
        private const int mswtq = 0x7;
        private const int cxwtx = 0x8;
        private const int gxvqn = 0x10;
        private const int qexdz = 0x20;
        private const int pjsht = 0x40;
        private const int nggro = 0x80;
        private const int domwl = 0x100;
        private const int hcyie = 47;
        private const int yqfsz = -1;

        private const string gqajf = "Sftp-ReceivedDataQueue";
        private const string yxshv = "Sftp-SendDataQueue";

        /// <summary>
        /// vnyre backs the general replies written by dikeo, and lltck backs the fixed-size replies
        /// written by tmscw and otnct.
        /// </summary>
        private readonly tbjju
            vnyre,
            lltck;

        private readonly string vwruw;
        private readonly bool qmqex;

        private readonly int fdluo;
        private readonly uint
            htkxa,
            ojmdk,
            zpbcy;

        private readonly string wyniu;
        private readonly string hpiqg;
        private readonly bool lbcej;

        private readonly LogLevel lxnra;
        private readonly dmdwm mkggb;
        private readonly rqhth megjz;
        private readonly xdrhy uqjcv;

        /// <summary>
        /// Outgoing channel set by rlocx; etunc refuses to start while it is null, and zsabr
        /// reports -1 in that case.
        /// </summary>
        private jshik qyuof;
        /// <summary>
        /// Set in rlocx when the channel's rdrii value starts with "WinSCP"; it is passed on to
        /// zlphc.dtlit when long names are built.
        /// </summary>
        private bool qeytc;
        /// <summary>
        /// Protocol version compared against 4 and 5 to pick the attribute flags, long-name use and
        /// status codes.
        /// </summary>
        private int hupsm;
        private Encoding dbpyw;
        /// <summary>
        /// Handle table indexed by slot number; a null entry marks a free slot that ljbod reuses
        /// before it grows the list.
        /// </summary>
        private readonly List<rqlek> xzauh;
        /// <summary>
        /// Completion sources exposed as kifmd and knabd; etunc completes cdvxr on success and
        /// faults both if no channel is set.
        /// </summary>
        private readonly kxyew<actzq> cdvxr;
        private readonly kxyew<actzq> mpwga;
        private int ahxhd;

        /// <summary>
        /// iqufw and secio hold the two tasks started by etunc; until then they hold lkjse.lxwob,
        /// so they are never null.
        /// </summary>
        private Task iqufw;

        private readonly ngxmk<pwmph<byte>> xdkzb;
        private readonly ngxmk<pepks> ckoov;
        private readonly CancellationTokenSource
            wbudl,
            pdezh;

        private readonly int agips;
        private readonly gdotk svbts;
        private int tvhjx;
        private readonly ldnbr mrokq;
        private Task secio;

        #endregion

        #region Constructor

        public vtqsz(xdrhy context, dmdwm fs)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }
            if (fs == null)
            {
                throw new ArgumentNullException(nameof(fs));
            }

            // Receive buffer size is fixed here and later exposed as pfwnx.
            ahxhd = xjoft(context);

            xdkzb = new ngxmk<pwmph<byte>>(mbnqo.xnjgk.dbrqx(default(bool?), gqajf, tjyyv.ueirr));
            ckoov = new ngxmk<pepks>(mbnqo.xnjgk.dbrqx(default(bool?), yxshv, tjyyv.ueirr));
            wbudl = new CancellationTokenSource();
            pdezh = new CancellationTokenSource();

            vnyre = new tbjju(bmpic + 13, gxvqn);
            lltck = new tbjju(ciaxu, gxvqn);
            xzauh = new List<rqlek>();
            cdvxr = new kxyew<actzq>();
            mpwga = new kxyew<actzq>();

            uqjcv = context;
            dbpyw = context.rbqsx();
            vwruw = context.pkgta();
            qmqex = context.rabnc;
            fdluo = context.lbgno;
            htkxa = (uint)context.gmgtt;
            ojmdk = (uint)context.oyibw;
            zpbcy = (uint)context.bgrbl;
            wyniu = context.naifq;
            hpiqg = context.fdtyi;
            lbcej = !string.IsNullOrEmpty(hpiqg);
            lxnra = context.qxwtu;
            agips = context.fcren;

            // Positive sizes from 1 to 7 are raised to 16 before the gdotk is built; zero or
            // negative leaves svbts null.
            if (agips > 0 && agips < 8)
            {
                agips = gxvqn;
            }
            if (agips > 0)
            {
                svbts = new gdotk(agips, agips);
            }

            secio = iqufw = lkjse.lxwob;
            mkggb = fs;
            megjz = fs.kkkhw();

            tvhjx = 0;
            mrokq = new ldnbr();
        }

        #endregion

        #region Debug

        /// <summary>
        /// Marked Conditional, so calls are dropped unless SSH_CHECKED_BUILD is defined; logging
        /// failures are swallowed so diagnostics never disturb the caller.
        /// </summary>
        [Conditional("SSH_CHECKED_BUILD")]
        private void exsbw<TA1>(LogLevel level, string format, TA1 argument)
        {
            try
            {
                if (!uqjcv.qooim(level))
                {
                    return;
                }
                uqjcv.uahtj(level, qugru.pvzkw(format, (object)argument));
            }
            catch (Exception)
            {
            }
        }

        [Conditional("SSH_CHECKED_BUILD")]
        private void pekjq(LogLevel level, string message)
        {
            try
            {
                if (!uqjcv.qooim(level))
                {
                    return;
                }
                uqjcv.uahtj(level, message);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Helpers

        private static int xjoft(xdrhy context)
        {
            // For example, 0 or -5 becomes 524288; a value such as 65536 is kept and logged at
            // Debug because it differs from the default.
            int bufferSize = context.mnisf;
            if (bufferSize <= 0)
            {
                bufferSize = cegrx;
            }
            if (bufferSize != cegrx)
            {
                context.oieke(LogLevel.Debug, "Receive buffer size: {0}", (object)bufferSize);
            }
            return bufferSize;
        }

        /// <summary>
        /// Reports the error to the context together with the current channel; if that report
        /// throws, the failure is only logged.
        /// </summary>
        private void meuhd(Exception error)
        {
            try
            {
                uqjcv.dycqt(qyuof, error);
            }
            catch (Exception ex)
            {
                apvpy("Sftp.OnError failed with exception: {0}", ex);
            }
        }

        /// <summary>
        /// Swallows any exception from logging so error paths cannot throw a second time.
        /// </summary>
        private void apvpy(string message, Exception error)
        {
            try
            {
                uqjcv.oieke(LogLevel.Error, message, error);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty path resolves to the configured root vwruw; any other path is combined with the
        /// root by the filesystem's vbxxp, and an ArgumentException becomes an fsllx.
        /// </summary>
        private string ctbph(string path)
        {
            if (path.Length == 0)
            {
                return vwruw;
            }
            try
            {
                return megjz.vbxxp(vwruw, path);
            }
            catch (ArgumentException)
            {
                throw new fsllx("Invalid path.");
            }
        }

        /// <summary>
        /// Allocates a handle under the table lock, taking the first null slot so indexes stay
        /// small; for example, with slots [h0, null, h2] the new handle gets index 1. It fails once
        /// mrokq.kbyyr reports the subsystem closed.
        /// </summary>
        private rqlek ljbod(string path, ljcep attributes, fccng access, bool option1 = false, bool option2 = false)
        {
            lock (xzauh)
            {
                if (mrokq.kbyyr)
                {
                    throw new fsllx("SFTP subsystem already closed.");
                }
                int
                    index = xzauh.IndexOf(null);
                bool
                    append = false;
                if (index < 0)
                {
                    index = xzauh.Count;
                    append = true;
                }
                rqlek handle = new rqlek(index, path, attributes, access, option1, option2);
                if (append)
                {
                    xzauh.Add(handle);
                }
                else
                {
                    xzauh[index] = handle;
                }
                return handle;
            }
        }

        /// <summary>
        /// Linear search under the same lock, comparing each live entry's agbfp with the given
        /// string; returns null when nothing matches.
        /// </summary>
        private rqlek nuxvo(string handle)
        {
            lock (xzauh)
            {
                if (mrokq.kbyyr)
                {
                    throw new fsllx("SFTP subsystem already closed.");
                }
                for (int index = 0; index < xzauh.Count; index++)
                {
                    rqlek
                        entry = xzauh[index];
                    if (entry != null
                        && entry.agbfp == handle)
                    {
                        return entry;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Builds the SFTP attribute record for an item. Below version 4 only the dmxhq time flag
        /// is set; from 4 on, cwxci and rilno are added and the owner flag changes from oxcmx to
        /// fzkqa.
        /// </summary>
        private mwmdm muesf(omftc item)
        {
            vmwyc
                flags = vmwyc.ppkzx | (vmwyc)4u,
                ownerFlag;
            if (hupsm < 4)
            {
                flags |= vmwyc.dmxhq;
                ownerFlag = vmwyc.oxcmx;
            }
            else
            {
                flags |= vmwyc.cwxci | vmwyc.rilno | vmwyc.dmxhq;
                ownerFlag = vmwyc.fzkqa;
            }

            string
                owner = wyniu,
                group = hpiqg;
            // Owner and group are sent only when both are non-empty; otherwise both are cleared so
            // neither appears alone.
            if (lbcej
                && !string.IsNullOrEmpty(owner)
                && !string.IsNullOrEmpty(group))
            {
                flags |= ownerFlag;
            }
            else
            {
                owner = null;
                group = null;
            }

            uint
                permissions;

            // When bit 0 of lhxyv is clear, the ojmdk mask is the starting permission set;
            // otherwise it starts at 0.
            if (((int)item.lhxyv & 1) == 0)
            {
                permissions = ojmdk;
            }
            else
            {
                permissions = 0;
            }

            hhqtr
                fileType;

            switch (item.peuxm)
            {
                case ItemType.Directory:
                    // 16384, 32768 and 40960 are the POSIX directory, regular-file and symlink
                    // type bits OR-ed into the mode.
                    permissions |= 16384u;
                    permissions |= zpbcy;
                    fileType = hhqtr.ejcqf;
                    break;

                case ItemType.File:
                    permissions |= 32768u;
                    permissions |= htkxa;
                    fileType = hhqtr.mcyoi;
                    break;

                case ItemType.Symlink:
                    // Assigns rather than ORs, so a symlink drops the ojmdk bits and carries only
                    // its type plus htkxa.
                    permissions = 40960u;
                    permissions |= htkxa;
                    fileType = hhqtr.gbhak;
                    break;

                default:
                    permissions = 0;
                    permissions |= htkxa;
                    fileType = hhqtr.kuqdj;
                    break;
            }
            var firstTime = item.gkqze;
            var secondTime = item.uhgax;
            var thirdTime = item.ofcbl;
            // The item's three timestamps are passed in the order ofcbl, gkqze, uhgax, and the two
            // zeros are passed for the positions after the size.
            return new mwmdm(hupsm, flags, item.edeue, 0, 0, owner, group, permissions, fileType, thirdTime, firstTime,
                secondTime);
        }

        private nsetr dpcke(omftc item, DateTime now)
        {
            string
                longName;
            // A long name is produced only below version 4; later versions send null for it.
            if (hupsm < 4)
            {
                longName = zlphc.dtlit(item, now, qeytc, uqjcv, 1);
            }
            else
            {
                longName = null;
            }

            return new nsetr(item.jgykk, longName,
                muesf(item));
        }

        /// <summary>
        /// Reverse of muesf: reads only the fields whose flags are set. Below version 4 the single
        /// dmxhq flag supplies both access and modified time, while from 4 on each time has its own
        /// flag; size comes from ppkzx, and type, second argument and name stay unset.
        /// </summary>
        private static omftc fbmya(mwmdm attributes)
        {
            vmwyc
                flags = attributes.bymcw;
            DateTime?
                accessed = null,
                created = null,
                modified = null;
            long?
                size = null;
            if (attributes.dqxgf < 4)
            {
                if ((flags & vmwyc.dmxhq) != 0)
                {
                    accessed = attributes.aqpka;
                    modified = attributes.vayzv;
                }
            }
            else
            {
                if ((flags & vmwyc.dmxhq) != 0)
                {
                    accessed = attributes.aqpka;
                }
                if ((flags & vmwyc.cwxci) != 0)
                {
                    created = attributes.iwzjw;
                }
                if ((flags & vmwyc.rilno) != 0)
                {
                    modified = attributes.vayzv;
                }
            }
            if ((flags & vmwyc.ppkzx) != 0)
            {
                size = attributes.rogbf;
            }

            return new omftc(default(ItemType?), default(ytwru?), (string)null, size, created, modified, accessed);
        }

        /// <summary>
        /// Maps open flags to an ixgva value. With yuppq set, usorg wins over ddzse, so
        /// yuppq|usorg|ddzse gives dmfhb. Without yuppq, either usorg or ddzse gives the default
        /// value and neither gives kmqzz.
        /// </summary>
        private static ixgva wzcpw(zuand flags)
        {
            if ((flags & zuand.yuppq) != 0)
            {
                if ((flags & zuand.usorg) != 0)
                {
                    return ixgva.dmfhb;
                }
                if ((flags & zuand.ddzse) != 0)
                {
                    return ixgva.edfay;
                }
                return ixgva.yzmar;
            }
            if ((flags & zuand.usorg) != 0)
            {
                return default(ixgva);
            }
            if ((flags & zuand.ddzse) != 0)
            {
                return default(ixgva);
            }
            return ixgva.kmqzz;
        }

        /// <summary>
        /// Sets bit 1 of the share value for mbnqw and bit 2 for nkyti; with neither flag set the
        /// result is 0.
        /// </summary>
        private static uqopn xiztw(zuand flags)
        {
            uqopn
                share = (uqopn)0;
            if ((flags & zuand.mbwnq) != 0)
            {
                share |= (uqopn)1;
            }
            if ((flags & zuand.nkyti) != 0)
            {
                share |= (uqopn)2;
            }

            return share;
        }

        /// <summary>
        /// Writes five fixed 32-bit values and then the check-file and copy-data names into one
        /// byte array.
        /// </summary>
        private static byte[] yzmtz()
        {
            using (pepks writer = new pepks())
            {
                writer.rmehq(445u);
                writer.rmehq(0u);
                writer.rmehq(47u);
                writer.rmehq(3u);
                writer.rmehq(65536u);
                writer.lgwak(mttox);
                writer.lgwak(qddva);
                return writer.skoif();
            }
        }

        /// <summary>
        /// Reads a path string from the request, logs it at Debug, then resolves it through
        /// zlphc.dqkvp using the filesystem and the qmqex setting.
        /// </summary>
        private string hlxcp(pepks packet)
        {
            string
                path = packet.qnrvd();
            uqjcv.oieke(LogLevel.Debug, "Resolving path: {0}", path);
            path = zlphc.dqkvp(path, megjz, qmqex);
            return path;
        }

        /// <summary>
        /// Translates a filesystem error into a status reply carrying its message. Statuses 2 and
        /// 12 get tddzc from version 4 on, status 9 gets fiwig from version 5 on, and any status
        /// not listed falls back to hbotm.
        /// </summary>
        private ValueTask nqajl(int requestId, FilesystemException error)
        {
            bzpcv
                status;
            switch (error.Status)
            {
                case (FilesystemExceptionStatus)1:
                    status = bzpcv.mvbhu;
                    break;

                case (FilesystemExceptionStatus)2:
                case (FilesystemExceptionStatus)12:
                    status = hupsm >= 4 ? bzpcv.tddzc : bzpcv.mvbhu;
                    break;

                case (FilesystemExceptionStatus)3:
                case (FilesystemExceptionStatus)14:
                    status = bzpcv.colfv;
                    break;

                case (FilesystemExceptionStatus)4:
                    status = bzpcv.euktt;
                    break;

                case (FilesystemExceptionStatus)10:
                    status = bzpcv.enugh;
                    break;

                case (FilesystemExceptionStatus)9:
                    status = hupsm < 5 ? bzpcv.hbotm : bzpcv.fiwig;
                    break;

                default:
                    status = bzpcv.hbotm;
                    break;
            }
            return csyib(requestId, status, error.Message);
        }

        private ValueTask csyib(int requestId, bzpcv status, string message)
        {
            // Clients below version 4 only get status codes 0 to 8, so anything from 9 up is
            // reduced to hbotm.
            if (hupsm < 4 && (uint)status >= 9u)
            {
                status = bzpcv.hbotm;
            }
            return dikeo(requestId, new akpsx(status, message));
        }

        /// <summary>
        /// Writes a fixed 17-byte handle reply: length 13, type 102, the request id, a string
        /// length of 4 and the 4-byte handle value.
        /// </summary>
        private ValueTask tmscw(int requestId, int handle)
        {
            pepks
                packet = lltck.bukxc();
            byte[]
                buffer = packet.qlodw();
            mdpdo.clswj(buffer, 0, 13);
            buffer[4] = 102;
            mdpdo.clswj(buffer, 5, requestId);
            mdpdo.clswj(buffer, 9, 4);
            mdpdo.clswj(buffer, 13, handle);
            packet.jnqpw = 4 + 13;

            return szfjj(packet);
        }

        /// <summary>
        /// Writes a fixed 23-byte status reply: length 19, type 101, the request id, code 0, the
        /// two-character message "OK" and an empty language tag.
        /// </summary>
        private ValueTask otnct(int requestId)
        {
            pepks
                packet = lltck.bukxc();
            byte[]
                buffer = packet.qlodw();
            mdpdo.clswj(buffer, 0, 19);
            buffer[4] = 101;
            mdpdo.clswj(buffer, 5, requestId);
            mdpdo.clswj(buffer, 9, 0);
            mdpdo.clswj(buffer, 13, 2);
            buffer[17] = (byte)'O';
            buffer[18] = (byte)'K';
            mdpdo.clswj(buffer, 19, 0);
            packet.jnqpw = 23;

            return szfjj(packet);
        }

        /// <summary>
        /// Writes a general reply. It puts a four-byte length placeholder first, then the type
        /// byte, the optional request id and the message body, and then patches in the length,
        /// which excludes the prefix itself.
        /// </summary>
        private ValueTask dikeo(int? requestId, zmgfm message)
        {
            pepks
                packet = vnyre.bukxc();
            packet.fsdms = dbpyw;
            byte[]
                buffer = packet.qlodw();
            packet.jnqpw = 0;
            packet.breif(0);
            packet.obzwl((byte)message.ymkbu);
            if (requestId.HasValue)
            {
                packet.breif(requestId.Value);
            }
            message.toqoc(packet);

            int
                length = packet.jnqpw - 4;
            // Only the low three length bytes are filled in; byte 0 stays as the placeholder wrote
            // it.
            buffer[1] = (byte)((length >> 16) & 0xFF);
            buffer[2] = (byte)((length >> 8) & 0xFF);
            buffer[3] = (byte)(length & 0xFF);

            return szfjj(packet);
        }

        #endregion

        #region Public PROPERTIES

        /// <summary>
        /// Returns -1 until rlocx has stored a channel.
        /// </summary>
        public int
            zsabr =>
            (object)qyuof == null ?
            -1 : qyuof.xmgfy;

        public Type eqisz { get; } =
            typeof(SftpModule);

        public Task kifmd => cdvxr.ulvvh;

        public Task knabd => mpwga.ulvvh;

        /// <summary>
        /// Gets the name of SFTP subsystem.
        /// </summary>
        public string qbbvl { get; } = pxftw;

        /// <summary>
        /// Gets the size of receive buffer.
        /// </summary>
        public int pfwnx => ahxhd;

        /// <summary>
        /// Gets the outgoing SSH channel.
        /// </summary>
        public jshik bynrt =>
            qyuof;

        #endregion

        #region Public METHODS

        /// <inheritdoc />
        public Task rlocx(
            jshik channel,
            string name)
        {
            if ((object)channel == null)
            {
                throw new ArgumentNullException(nameof(channel));
            }

            uqjcv.uahtj(LogLevel.Info,
                "Sftp.InitializeAsync called.");

            qyuof = channel;
            // Uses an ordinal, case-sensitive prefix check against the channel's rdrii value.
            qeytc = channel.rdrii.StartsWith("WinSCP", StringComparison.Ordinal);
            uqjcv.uahtj(LogLevel.Info,
                "Sftp.InitializeAsync finished.");

            return lkjse.lxwob;
        }

        /// <inheritdoc />
        public Task etunc()
        {
            // With no channel both completion sources are faulted before the throw, so anyone
            // awaiting kifmd or knabd sees the same error.
            if ((object)qyuof == null)
            {
                Exception error = new InvalidOperationException(rivyw);
                cdvxr.bxnya(error);
                mpwga.bxnya(error);
                throw error;
            }
            // Once cdvxr has completed, whether by a successful start or an earlier failure, a
            // further call is rejected with the lifecycle message.
            if (cdvxr.ulvvh.IsCompleted)
            {
                throw new InvalidOperationException(hopme);
            }

            try
            {
                uqjcv.uahtj(LogLevel.Info,
                    "Sftp.StartAsync called.");
                // The two background tasks are started before cdvxr is completed, so kifmd
                // finishes only after both are running.
                iqufw = lkjse.dsmzf(fgpnp);
                secio = lkjse.dsmzf(hfuol);
                cdvxr.fyndn(actzq.tgtmb);
                uqjcv.uahtj(LogLevel.Info,
                    "Sftp.StartAsync completed.");
                return lkjse.lxwob;
            }
            catch (Exception error)
            {
                // A failure while starting faults cdvxr, is logged at Error and is rethrown to the
                // caller.
                cdvxr.bxnya(error);
                apvpy("Sftp.StartAsync method completed with error.{0}", error);
                throw;
            }
        }
        #endregion
    }
}
