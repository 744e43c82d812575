/*
 * Extension helpers shared by the server code. They map FTP states and small enums to values or
 * text, and walk exception chains to summarise them or to spot timeouts and cancellation. They
 * format file items into listing lines, test task outcomes, and wrap a sgxsb log so that logging
 * calls never throw. AppendFacts reuses ihste's member order and names, so fact lines follow the
 * same order as the names ihste prints. yshbd wraps a log in CategoryLog, which forwards every
 * entry under a fixed category with an optionally lowered level.
 */
using Rebex.Net.Servers.Ftp;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace hrrnr;

using global::Rebex.IO;
using global::Rebex.Net.Servers.Ftp;

static class jtuwi
{
    /// <summary>
    /// Several FTP states collapse to one nbtas value, and WaitingForRNTO counts as running; any
    /// state not listed throws the exception built by xjpii.eqwsq.
    /// </summary>
    public static nbtas qgklu(this wzqsa item)
        => item.uegjo switch
        {
            FtpState.Initializing     => nbtas.fqprb,
            FtpState.Starting         => nbtas.fqprb,
            FtpState.Running          => nbtas.dzkzu,
            FtpState.Closing          => nbtas.ytrgm,
            FtpState.Closed           => nbtas.eonvg,
            FtpState.EndingSession    => nbtas.ytrgm,
            FtpState.NegotiatingTls   => nbtas.arlso,
            FtpState.WaitingForPassword => nbtas.zztvy,
            FtpState.WaitingForAccount  => nbtas.zztvy,
            FtpState.WaitingForRNTO     => nbtas.dzkzu,
            _ => throw xjpii.eqwsq(cf.cu(197), item.uegjo, cf.cu(195)),
        };

    public static string qcgfv(this vmdhh item)
        => item switch
        {
            vmdhh.jwzry => cf.cu(156),
            vmdhh.weote => cf.cu(231),
            vmdhh.hibkq => cf.cu(238),
            vmdhh.mtltt => cf.cu(240),
            _ => zkefx.jjson(cf.cu(145), (int)item),
        };

    public static string ozboy(this xtbbd item)
        => item switch
        {
            xtbbd.gegbm => cf.cu(16814),
            xtbbd.iuyio => cf.cu(182),
            xtbbd.vslnk => cf.cu(189),
            _ => zkefx.jjson(cf.cu(145), (int)item),
        };

    public static string ctdax(this nouhg item)
        => item switch
        {
            nouhg.bfyvs => cf.cu(172),
            nouhg.wcdsb => cf.cu(167),
            nouhg.mpohe => cf.cu(350),
            _ => zkefx.jjson(cf.cu(145), (int)item),
        };

    /// <summary>
    /// The result joins one entry per exception, outermost first, each entry being the type's full
    /// name, a separator and the message. A message equal to one already written is skipped, so a
    /// wrapper that repeats its inner message appears only once.
    /// </summary>
    public static string hazqx(this Exception item)
    {
        StringBuilder sb = new StringBuilder();
        HashSet<string> messages = new HashSet<string>(StringComparer.Ordinal);

        while (item is not null)
        {
            if (!messages.Contains(item.Message))
            {
                if (sb.Length > 0)
                {
                    sb.Append(cf.cu(337));
                }

                sb.Append(item.GetType().FullName);
                sb.Append(cf.cu(17336));
                sb.Append(item.Message);

                messages.Add(item.Message);
            }

            // For an AggregateException, InnerException follows only its first inner exception.
            item = item.InnerException;
        }

        return sb.ToString();
    }

    /// <summary>
    /// Walks the whole InnerException chain and returns true at the first link that vldxi accepts.
    /// </summary>
    public static bool bzenv(this Exception item)
    {
        while (item is not null)
        {
            if (item.vldxi())
                return true;

            item = item.InnerException;
        }

        return false;
    }

    public static bool bqped(this Exception item)
    {
        while (item is not null)
        {
            if (item.yhcrx())
                return true;

            item = item.InnerException;
        }

        return false;
    }

    /// <summary>
    /// Three cases count as a timeout: a TimeoutException, a vdrpk whose hvigk code is
    /// ServicesTemporarilyUnavailable, and a SocketException with error code TimedOut.
    /// </summary>
    public static bool vldxi(this Exception item)
    {
        if (item is TimeoutException)
            return true;

        if (item is vdrpk coded && ((hvigk)coded).szxja == jyrtz.ServicesTemporarilyUnavailable)
            return true;

        if (item is SocketException { SocketErrorCode: global::System.Net.Sockets.SocketError.TimedOut })
            return true;

        return false;
    }

    public static bool yhcrx(this Exception item)
        => item is TaskCanceledException || item is OperationCanceledException;

    /// <summary>
    /// Exceptions that are not FtpSessionException always give false.
    /// </summary>
    public static bool cwfhw(this Exception item)
    {
        FtpSessionException? xx = item as FtpSessionException;

        return xx != null ? xx.Handled : false;
    }

    /// <summary>
    /// Unwraps AggregateExceptions that hold exactly one inner exception, then stops at the first
    /// exception that still has an inner one, or at the innermost. Example: Aggregate(one
    /// IOException wrapping a SocketException) returns the IOException, while an aggregate holding
    /// two exceptions is returned as it is.
    /// </summary>
    public static Exception atljq(this Exception item)
    {
        while (item is not null)
        {
            if (item is AggregateException aggregate
                && aggregate.InnerExceptions.Count == 1)
            {
                item = aggregate.InnerException!;
            }
            else if (item.InnerException is null)
            {
                break;
            }
            else
            {
                return item;
            }
        }

        return item;
    }

    /// <summary>
    /// Returns the first exception in the InnerException chain, starting at item itself, that is a
    /// TException, or null if none is.
    /// </summary>
    public static TException? oelpt<TException>(this Exception item)
        where TException : Exception
    {
        while (item is not null)
        {
            if (item is TException result)
                return result;

            item = item.InnerException!;
        }

        return null;
    }

    /// <summary>
    /// Text that mmbtm.xbcbn accepts is returned unchanged; any other text is rewritten by
    /// mmbtm.ochkh with its flag false.
    /// </summary>
    public static string nzwwl(this string item)
    {
        if (mmbtm.xbcbn(item))
            return item;

        StringBuilder sb = new StringBuilder();
        mmbtm.ochkh(sb, item, false);
        return sb.ToString();
    }

    public static string oiqdl(this string item)
    {
        // Unlike nzwwl, text containing a double quote is also rewritten, and ochkh is called with
        // true.
        if (!mmbtm.xbcbn(item) || item.IndexOf('"') >= 0)
        {
            StringBuilder sb = new StringBuilder();
            mmbtm.ochkh(sb, item, true);
            return sb.ToString();
        }

        return item;
    }

    /// <summary>
    /// The caller's StringBuilder is cleared and reused for each item, so the returned string must
    /// be taken before the next call overwrites the buffer; notFirst adds one leading space.
    /// </summary>
    public static string usrkc(this rzwqc item, bool notFirst, StringBuilder sb)
    {
        sb.Length = 0;

        if (notFirst)
            sb.Append(' ');

        mmbtm.ochkh(sb, item.xluxr, false);

        return sb.ToString();
    }

    public static string zrpgt(this rzwqc item, DateTime now, cbugt tz, bool notFirst, StringBuilder sb)
    {
        sb.Length = 0;

        if (notFirst)
            sb.Append(' ');

        mmbtm.jtylx(sb, item, now, false, tz, 1);

        return sb.ToString();
    }

    public static string ebteq(this rzwqc item, tdadx members, bool notFirst, StringBuilder sb)
    {
        sb.Length = 0;

        if (notFirst)
            sb.Append(' ');

        AppendFacts(item, members, sb);

        return sb.ToString();
    }

    public static string apybg(this rzwqc item, tdadx members)
    {
        StringBuilder sb = new StringBuilder(cf.cu(18435));
        AppendFacts(item, members, sb);
        return sb.ToString();
    }

    /// <summary>
    /// Facts are written in lshwo order whatever order the flags were set in, each one only if
    /// selected in members, and the item's name always comes last after a single space.
    /// </summary>
    private static void AppendFacts(rzwqc item, tdadx members, StringBuilder sb)
    {
        foreach (tdadx member in ihste.lshwo)
        {
            if (!ihste.hnfwk(members, member))
                continue;

            string name = ihste.nfduc(member);

            switch (member)
            {
                case tdadx.elbio:
                    switch (item.tmjtx)
                    {
                        case ItemType.File:
                            sb.Append(cf.cu(335));
                            break;
                        case ItemType.Directory:
                            sb.Append(cf.cu(320));
                            break;
                        // Links share the branch for unknown item types.
                        case ItemType.Link:
                        default:
                            sb.Append(cf.cu(378));
                            break;
                    }
                    break;
                case tdadx.skhic:
                    // Both time facts are converted to UTC before formatting, so the local time
                    // kind of the item does not affect the output.
                    zzpqn.krbnv(sb, cf.cu(356), name, item.cytpb.ToUniversalTime());
                    break;
                case tdadx.ihuht:
                    zzpqn.krbnv(sb, cf.cu(356), name, item.yqzxd.ToUniversalTime());
                    break;
                case tdadx.svfau:
                    // Directories get no fact for svfau even when it is requested.
                    if (item.tmjtx != ItemType.Directory)
                        zzpqn.krbnv(sb, cf.cu(268), name, item.tbyaa);
                    break;
                case tdadx.bvpgm:
                    zzpqn.krbnv(sb, cf.cu(263), name, (int)item.nekjc);
                    break;
            }
        }

        sb.Append(' ');

        if (mmbtm.xbcbn(item.xluxr))
            sb.Append(item.xluxr);
        else
            mmbtm.ochkh(sb, item.xluxr, false);
    }

    /// <summary>
    /// True only for a task that finished without fault or cancellation; a null task throws
    /// ArgumentNullException.
    /// </summary>
    public static bool gkexq(this Task item)
        => item is null ? throw new ArgumentNullException(cf.cu(309)) :  item.IsCompleted && (!item.IsFaulted && !item.IsCanceled);

    /// <summary>
    /// A faulted task counts as cancelled when a cancellation exception lies on the InnerException
    /// chain of its AggregateException.
    /// </summary>
    public static bool qxymf(this Task item)
        => item is null ? throw new ArgumentNullException(cf.cu(309)) : (item.IsCanceled || (item.IsFaulted && item.Exception!.bqped()));

    /// <summary>
    /// True only for a faulted task whose exception chain contains an exception that vldxi treats
    /// as a timeout.
    /// </summary>
    public static bool rtpwq(this Task item)
        => item is null ? throw new ArgumentNullException(cf.cu(309)) : (item.IsFaulted && item.Exception!.bzenv());
    
    /// <summary>
    /// Each of the logging wrappers below swallows any exception thrown by the log, so a failing
    /// log never breaks the caller; those without a category argument log under the cf.cu(296)
    /// category.
    /// </summary>
    public static void tvyoo(this sgxsb log, string message)
    {
        try
        {
            log.fksqr(pmdwr.fqiok, cf.cu(296), message);
        }
        catch (Exception)
        {
        }
    }

    public static void txebt(this sgxsb log, string message, object value)
    {
        try
        {
            log.tznll(pmdwr.fqiok, cf.cu(296), message, value);
        }
        catch (Exception)
        {
        }
    }

    public static void dxzoj(this sgxsb log, string message, wttrw<byte> content)
    {
        try
        {
            log.kshqa(pmdwr.fqiok, cf.cu(296), message, content);
        }
        catch (Exception)
        {
        }
    }

    public static void irxps(this sgxsb log, string message)
    {
        try
        {
            log.fksqr(pmdwr.mclba, cf.cu(296), message);
        }
        catch (Exception)
        {
        }
    }

    public static void sratz(this sgxsb log, string message, object value)
    {
        try
        {
            log.tznll(pmdwr.mclba, cf.cu(296), message, value);
        }
        catch (Exception)
        {
        }
    }

    public static void cswph(this sgxsb log, string message, object value1, object value2)
    {
        try
        {
            log.osfyq(pmdwr.mclba, cf.cu(296), message, value1, value2);
        }
        catch (Exception)
        {
        }
    }

    public static void rmytr(this sgxsb log, string category, string message)
    {
        try
        {
            log.fksqr(pmdwr.mclba, category, message);
        }
        catch (Exception)
        {
        }
    }

    public static void dxink(this sgxsb log, string category, string message, object value)
    {
        try
        {
            log.tznll(pmdwr.mclba, category, message, value);
        }
        catch (Exception)
        {
        }
    }

    public static void yavqt(this sgxsb log, string message)
    {
        try
        {
            log.fksqr(pmdwr.zfahw, cf.cu(296), message);
        }
        catch (Exception)
        {
        }
    }

    public static void ioblx(this sgxsb log, string message, object value)
    {
        try
        {
            log.tznll(pmdwr.zfahw, cf.cu(296), message, value);
        }
        catch (Exception)
        {
        }
    }

    public static void bkqgy(this sgxsb log, string message, object value1, object value2)
    {
        try
        {
            log.osfyq(pmdwr.zfahw, cf.cu(296), message, value1, value2);
        }
        catch (Exception)
        {
        }
    }

    public static void knroz(this sgxsb log, string message)
    {
        try
        {
            log.fksqr(pmdwr.dxkhd, cf.cu(296), message);
        }
        catch (Exception)
        {
        }
    }

    public static void ploby(this sgxsb log, string message, object value)
    {
        try
        {
            log.tznll(pmdwr.dxkhd, cf.cu(296), message, value);
        }
        catch (Exception)
        {
        }
    }

    public static void xltbm(this sgxsb log, pmdwr level, string message)
    {
        try
        {
            log.fksqr(level, cf.cu(296), message);
        }
        catch (Exception)
        {
        }
    }

    public static void vmpty(this sgxsb log, pmdwr level, string message, object value)
    {
        try
        {
            log.tznll(level, cf.cu(296), message, value);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Nothing is formatted unless the log accepts the level. The full ToString of the unwrapped
    /// exception is used when summarize is false or the log accepts the default pmdwr level;
    /// otherwise the shorter hazqx summary is used.
    /// </summary>
    public static void sbxay(this sgxsb log, pmdwr level, string message, Exception ex, bool summarize = true)
    {
        try
        {
            if (log.fnvwd(level))
            {
                string exString = (!summarize || (log.fnvwd(default(pmdwr))) ? ex.atljq().ToString() : ex.atljq().hazqx());
                log.tznll(level, cf.cu(296), message, exString);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns a wrapper around log, so entries keep going to the same log, with this category and
    /// level offset applied.
    /// </summary>
    public static sgxsb yshbd(this sgxsb log, string category, int levelOffset = 0)
        => new CategoryLog(log, category, levelOffset);

    /// <summary>
    /// Both fields reference the same wrapped log, viewed through its two interfaces; the area
    /// argument of each call is replaced by this wrapper's category.
    /// </summary>
    sealed class CategoryLog : sgxsb, fpqog, qfcyp
    {
        private readonly fpqog sourceLog;
        private readonly qfcyp textLog;
        private readonly string category;
        private readonly int levelOffset;

        public CategoryLog(sgxsb log, string category, int levelOffset)
        {
            this.sourceLog = log;
            this.textLog = log;
            this.category = category;
            this.levelOffset = levelOffset;
        }

        pmdwr fpqog.aaysx
        {
            get => this.sourceLog.aaysx;
            // The level can be read through the wrapper but not set, because it belongs to the
            // wrapped log.
            set => throw new InvalidOperationException(cf.cu(295));
        }

        pmdwr qfcyp.aaysx => this.textLog.aaysx;

        /// <summary>
        /// A positive offset lowers the numeric level, for example level 3 with offset 1 becomes 2;
        /// a zero or negative offset leaves it unchanged.
        /// </summary>
        private pmdwr ShiftLevel(pmdwr level) => (pmdwr)(this.levelOffset > 0 ? (int)level - this.levelOffset : (int)level);

        public void fxssw(pmdwr level, Type type, int id, string? message, string? exceptions)
            => this.sourceLog.fxssw(this.ShiftLevel(level), type, id, this.category, exceptions);

        public void csxoj(pmdwr level, Type type, int id, string message, string? exceptions, byte[]? data, int offset, int count)
            => this.sourceLog.csxoj(this.ShiftLevel(level), type, id, this.category, exceptions, data, offset, count);

        public void fksqr(pmdwr level, string area, string? message)
            => this.textLog.fksqr(this.ShiftLevel(level), this.category, message);

        public void cdhzk(pmdwr level, string area, string? message, byte[] data, int offset, int count)
            => this.textLog.cdhzk(this.ShiftLevel(level), this.category, message, data, offset, count);
    }
}
