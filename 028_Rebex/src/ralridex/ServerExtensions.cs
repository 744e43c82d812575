/*
 * Extension helpers for an FTP server: they map session states and small enums to values or text,
 * inspect exception chains and task outcomes, format directory entries as name, listing or fact
 * lines, and log while swallowing any failure of the logger itself. The exception helpers all walk
 * InnerException links, and WasCanceled and TimedOut build on HasCancellation and HasTimeout. The
 * fact formatters reuse FactSet's order and names. WithArea wraps a logger in AreaLogger to
 * replace the source area and lower the levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net.Servers.Ftp;
namespace ralridex
{
    internal static class ServerExtensions
    {
        /// <summary>
        /// Several FTP states fold into one session value: both start-up states share one value,
        /// the two credential-wait states share another, and the rename wait counts the same as
        /// Running. Any state without a case here throws.
        /// </summary>
        public static bqssx ToSessionState(this ycnai session)
        {
            switch (session.gjmob)
            {
                case FtpState.Initializing:
                    return bqssx.awjlb;

                case FtpState.Starting:
                    return bqssx.awjlb;

                case FtpState.Running:
                    return bqssx.zwdnu;

                case FtpState.EndingSession:
                    return bqssx.aecrr;

                case FtpState.NegotiatingTls:
                    return bqssx.kvzzv;

                case FtpState.WaitingForPassword:
                    return bqssx.zsmpu;

                case FtpState.WaitingForAccount:
                    return bqssx.zsmpu;

                case FtpState.WaitingForRNTO:
                    return bqssx.zwdnu;

                case FtpState.Closing:
                    return bqssx.aecrr;

                case FtpState.Closed:
                    return bqssx.bdzao;

                default:
                    throw wcuxa.untgb(cf.cu(453), (object)session.gjmob, cf.cu(507));
            }
        }

        /// <summary>
        /// Known values map to fixed strings; any other value is formatted with its integer value,
        /// so an unexpected value still yields text instead of throwing.
        /// </summary>
        public static string ToText(this xrsfn value)
        {
            switch (value)
            {
                case xrsfn.fqtoi:
                    return cf.cu(488);

                case xrsfn.qannk:
                    return cf.cu(494);

                case xrsfn.jvkse:
                    return cf.cu(487);

                case xrsfn.ddnbe:
                    return cf.cu(412);
                default:
                    return vnsra.slhzt(cf.cu(393), (object)(int)value);
            }
        }

        public static string ToText(this rnjbt value)
        {
            switch (value)
            {
                case rnjbt.ilram:
                    return cf.cu(17362);

                case rnjbt.pmopz:
                    return cf.cu(445);

                case rnjbt.iexwb:
                    return cf.cu(438);
                default:
                    return vnsra.slhzt(cf.cu(393), (object)(int)value);
            }
        }

        public static string ToText(this cdywo value)
        {
            switch (value)
            {
                case cdywo.caoss:
                    return cf.cu(428);

                case cdywo.zsuhf:
                    return cf.cu(423);

                case cdywo.njbkh:
                    return cf.cu(350);
                default:
                    return vnsra.slhzt(cf.cu(393), (object)(int)value);
            }
        }

        /// <summary>
        /// Follows only the InnerException links, so for an AggregateException only its first inner
        /// exception is visited. Each entry is the type's full name, a separator and the message. A
        /// message already seen (compared ordinally) is skipped. Example: an outer exception with
        /// message "A" wrapping an inner one also reading "A" produces a single entry for the
        /// outer.
        /// </summary>
        public static string GetMessages(this System.Exception error)
        {
            var sb = new StringBuilder();
            var seen = new HashSet<string>(StringComparer.Ordinal);

            while (error is object)
            {
                if (!seen.Contains(error.Message))
                {
                    if (sb.Length > 0)
                        sb.Append(cf.cu(329));
                    sb.Append(error.GetType().FullName);
                    sb.Append(cf.cu(16909));
                    sb.Append(error.Message);
                    seen.Add(error.Message);
                }
                error = error.InnerException;
            }

            return sb.ToString();
        }

        public static bool HasTimeout(this System.Exception error)
        {
            while (error is object)
            {
                if (IsTimeout(error))
                    return true;
                error = error.InnerException;
            }

            return false;
        }

        public static bool HasCancellation(this System.Exception error)
        {
            while (error is object)
            {
                if (IsCancellation(error))
                    return true;
                error = error.InnerException;
            }

            return false;
        }

        /// <summary>
        /// Counts as a timeout a TimeoutException, a pfell whose cntbf is cwrex.Timeout, or a
        /// SocketException with SocketError.TimedOut. Anything else is false, even when one of its
        /// inner exceptions is a timeout; HasTimeout covers that case.
        /// </summary>
        public static bool IsTimeout(this System.Exception error)
        {
            if (error is System.TimeoutException)
                return true;
            if (error is pfell p && ((sktja)p).cntbf == cwrex.Timeout)
                return true;
            if (error is System.Net.Sockets.SocketException se && se.SocketErrorCode == SocketError.TimedOut)
                return true;
            return false;
        }

        public static bool IsCancellation(this System.Exception error)
        {
            return error is TaskCanceledException || error is System.OperationCanceledException;
        }

        /// <summary>
        /// Only FtpSessionException carries the Handled flag, so every other exception type reports
        /// false.
        /// </summary>
        public static bool IsHandled(this System.Exception error)
        {
            return error is FtpSessionException fse ? fse.Handled : false;
        }

        /// <summary>
        /// Peels AggregateException layers that each wrap exactly one inner exception. It stops at
        /// the first exception that is not an aggregate, or has no inner. Example:
        /// Aggregate(Aggregate(IOException)) returns the IOException. An aggregate holding two
        /// exceptions is returned as it is, so none of them is lost.
        /// </summary>
        public static System.Exception Unwrap(this System.Exception error)
        {
            while (error is object && error.InnerException is object)
            {
                var ae = error as System.AggregateException;
                if (ae == null)
                    break;
                if (ae.InnerExceptions.Count != 1)
                    return error;
                error = ae.InnerException;
            }

            return error;
        }

        /// <summary>
        /// Returns the first exception in the InnerException chain, starting with error itself,
        /// that can be cast to TException; it returns null when none matches.
        /// </summary>
        public static TException FindInner<TException>(this System.Exception error) where TException : System.Exception
        {
            while (error is object)
            {
                var te = error as TException;
                if (te is object)
                    return te;
                error = error.InnerException;
            }

            return null;
        }

        public static string Quote(this string text)
        {
            // Text that rmvpn.mpgxe accepts is returned unchanged; other text is written through
            // rmvpn.rimam with false.
            if (rmvpn.mpgxe(text))
                return text;

            var sb = new StringBuilder();
            rmvpn.rimam(sb, text, false);
            return sb.ToString();
        }

        public static string QuoteIfNeeded(this string text)
        {
            // Unlike Quote, this also sends text containing '"' through rimam, and it passes true.
            if (rmvpn.mpgxe(text) && text.IndexOf('"') < 0)
                return text;

            var sb = new StringBuilder();
            rmvpn.rimam(sb, text, true);
            return sb.ToString();
        }

        public static string FormatName(this jrbom item, bool leadingSpace, StringBuilder buffer)
        {
            // The caller's buffer is cleared and reused. The returned string is a separate copy,
            // so the same buffer can serve the next item straight away.
            buffer.Length = 0;

            if (leadingSpace)
                buffer.Append(' ');

            rmvpn.rimam(buffer, item.ivahi, false);
            return buffer.ToString();
        }

        public static string FormatListLine(this jrbom item, System.DateTime now, vvtql format, bool leadingSpace, StringBuilder buffer)
        {
            buffer.Length = 0;

            if (leadingSpace)
                buffer.Append(' ');

            // Passes false and a fixed 1 to szezp, along with the reference time now and the
            // chosen listing format.
            rmvpn.szezp(buffer, item, now, false, format, 1);
            return buffer.ToString();
        }

        public static string FormatFacts(this jrbom item, xnkgv facts, bool leadingSpace, StringBuilder buffer)
        {
            buffer.Length = 0;

            if (leadingSpace)
                buffer.Append(' ');

            AppendFacts(item, facts, buffer);
            return buffer.ToString();
        }

        public static string FormatFactLine(this jrbom item, xnkgv facts)
        {
            // Starts from a fixed prefix and uses a fresh builder, unlike FormatFacts, which
            // writes into the caller's buffer.
            var sb = new StringBuilder(cf.cu(18863));
            AppendFacts(item, facts, sb);
            return sb.ToString();
        }

        private static void AppendFacts(jrbom item, xnkgv facts, StringBuilder buffer)
        {
            // Walks FactSet.All rather than the mask, so facts always appear in All's order
            // whatever order the caller parsed them in.
            for (int i = 0; i < FactSet.All.Length; i++)
            {
                xnkgv useMask = FactSet.All[i];
                if (!FactSet.Includes(facts, useMask))
                    continue;

                string cmd = useMask.GetName();
                switch (useMask)
                {
                    case xnkgv.hlzyr:
                        // The type fact writes one of three fixed values: one for files, one for
                        // directories and one for every other item type.
                        switch (item.jirli)
                        {
                            case Rebex.IO.ItemType.File:
                                buffer.Append(cf.cu(335));
                                break;
                            case Rebex.IO.ItemType.Directory:
                                buffer.Append(cf.cu(376));
                                break;
                            default:
                                buffer.Append(cf.cu(370));
                                break;
                        }

                        break;

                    case xnkgv.foztt:
                        // Both time facts are converted to UTC before formatting, so local-time
                        // values do not leak into the output.
                        abltm.bpvpm(buffer, cf.cu(356), cmd, item.ctcau.ToUniversalTime());
                        break;

                    case xnkgv.trbnb:
                        abltm.bpvpm(buffer, cf.cu(356), cmd, item.kaoax.ToUniversalTime());
                        break;

                    case xnkgv.usejr:
                        // The size fact is left out for directories even when the mask requests
                        // it.
                        if (item.jirli != Rebex.IO.ItemType.Directory)
                        {
                            abltm.bpvpm(buffer, cf.cu(268), cmd, item.iumhk);
                        }
                        break;

                    case xnkgv.ccwdr:
                        abltm.bpvpm(buffer, cf.cu(263), cmd, (int)item.wrlqt);
                        break;
                }
            }

            // One space separates the fact list from the name; it is written even when the mask
            // selects no facts.
            buffer.Append(' ');

            // A name that rmvpn.mpgxe rejects goes through rimam; an accepted name is appended as
            // it is.
            if (!rmvpn.mpgxe(item.ivahi))
            {
                rmvpn.rimam(buffer, item.ivahi, false);
                return;
            }
            buffer.Append(item.ivahi);
        }

        public static bool IsSuccessful(this System.Threading.Tasks.Task task)
        {
            // A task counts as successful only when it has completed without faulting or being
            // canceled, which means it ran to completion. A null task throws
            // ArgumentNullException.
            if (task == null)
                throw new ArgumentNullException(cf.cu(309));
            if (!task.IsCompleted || task.IsFaulted || task.IsCanceled)
                return false;
            return true;
        }

        public static bool WasCanceled(this System.Threading.Tasks.Task task)
        {
            if (task == null)
                throw new System.ArgumentNullException(cf.cu(309));
            // A canceled task is true. A faulted task is true when a cancellation exception
            // appears along the InnerException chain of its AggregateException, which is the first
            // inner exception at each level.
            if (task.IsCanceled)
                return true;
            if (task.IsFaulted)
                return task.Exception.HasCancellation();
            return false;
        }

        public static bool TimedOut(this System.Threading.Tasks.Task task)
        {
            if (task == null)
                throw new System.ArgumentNullException(cf.cu(309));
            // Only faulted tasks are checked; a canceled task or one still running reports false.
            if (task.IsFaulted)
                return task.Exception.HasTimeout();
            return false;
        }

        public static void LogDebug(this undyu logger, string message)
        {
            // Every logging helper catches and drops any exception from the logger, so a failing
            // logger never disturbs the calling code. Helpers without an area argument use the
            // same fixed source string.
            try { logger.gjoxq(dxiwn.jxhhp, cf.cu(288), message); } catch (Exception) { }
        }

        public static void LogDebug(this undyu logger, string format, object arg)
        {
            try { logger.hhika(dxiwn.jxhhp, cf.cu(288), format, arg); } catch (Exception) { }
        }

        public static void LogDebugData(this undyu logger, string message, kmmjp<byte> data)
        {
            try { logger.xprah(dxiwn.jxhhp, cf.cu(288), message, data); } catch (Exception) { }
        }

        public static void LogInfo(this undyu logger, string message)
        {
            try { logger.gjoxq(dxiwn.ptksb, cf.cu(288), message); } catch (Exception) { }
        }

        public static void LogInfo(this undyu logger, string format, object arg)
        {
            try { logger.hhika(dxiwn.ptksb, cf.cu(288), format, arg); } catch (Exception) { }
        }

        public static void LogInfo(this undyu logger, string format, object arg1, object arg2)
        {
            try { logger.gdlaq(dxiwn.ptksb, cf.cu(288), format, arg1, arg2); } catch (Exception) { }
        }

        public static void LogInfoFrom(this undyu logger, string area, string message)
        {
            try { logger.gjoxq(dxiwn.ptksb, area, message); } catch (Exception) { }
        }

        public static void LogInfoFrom(this undyu logger, string area, string format, object arg)
        {
            try { logger.hhika(dxiwn.ptksb, area, format, arg); } catch (Exception) { }
        }

        public static void LogError(this undyu logger, string message)
        {
            try { logger.gjoxq(dxiwn.christ, cf.cu(288), message); } catch (Exception) { }
        }

        public static void LogError(this undyu logger, string format, object arg)
        {
            try { logger.hhika(dxiwn.christ, cf.cu(288), format, arg); } catch (Exception) { }
        }

        public static void LogError(this undyu logger, string format, object arg1, object arg2)
        {
            try { logger.gdlaq(dxiwn.christ, cf.cu(288), format, arg1, arg2); } catch (Exception) { }
        }

        public static void LogSevere(this undyu logger, string message)
        {
            try { logger.gjoxq(dxiwn.jewsr, cf.cu(288), message); } catch (Exception) { }
        }

        public static void LogSevere(this undyu logger, string format, object arg)
        {
            try { logger.hhika(dxiwn.jewsr, cf.cu(288), format, arg); } catch (Exception) { }
        }

        public static void Log(this undyu logger, dxiwn level, string message)
        {
            try { logger.gjoxq(level, cf.cu(288), message); } catch (Exception) { }
        }

        public static void Log(this undyu logger, dxiwn level, string format, object arg)
        {
            try { logger.hhika(level, cf.cu(288), format, arg); } catch (Exception) { }
        }

        public static void LogException(this undyu logger, dxiwn level, string format, System.Exception error, bool concise = true)
        {
            try
            {
                // Does nothing unless zemxz.ynvwc reports the logger enabled for this level, so
                // the unwrap and the string formatting are skipped when the message would not be
                // written.
                if (!zemxz.ynvwc(logger, level))
                    return;
                // Writes the full ToString of the unwrapped exception when concise is false or
                // when ynvwc holds for the default level. Otherwise it writes only the joined type
                // names and messages from GetMessages. The result fills the format's single
                // argument.
                string msg = !concise || zemxz.ynvwc(logger, default(dxiwn)) ? error.Unwrap().ToString() : error.Unwrap().GetMessages();
                logger.hhika(level, cf.cu(288), format, msg);
            }
            catch (Exception) { }
        }

        public static undyu WithArea(this undyu logger, string area, int levelShift = 0)
        {
            return new AreaLogger(logger, area, levelShift);
        }

        /// <summary>
        /// Forwards every call to the wrapped logger with the source replaced by area and the level
        /// lowered by levelShift. Both interface fields hold the same inner object.
        /// </summary>
        class AreaLogger : undyu, tmaeh, jrgmw
        {
            private readonly tmaeh writer;
            private readonly jrgmw logger;
            private readonly string area;
            private readonly int levelShift;

            public AreaLogger(undyu inner, string area, int levelShift)
            {
                writer = inner;
                logger = inner;
                this.area = area;
                this.levelShift = levelShift;
            }

            /// <summary>
            /// Reads pass through to the inner writer, but setting the level through this wrapper
            /// always throws.
            /// </summary>
            dxiwn tmaeh.sxnjm { get { return writer.sxnjm; } set => throw new InvalidOperationException(cf.cu(295)); }
            dxiwn jrgmw.sxnjm { get { return logger.sxnjm; } }

            /// <summary>
            /// A positive shift subtracts from the level's numeric value; a zero or negative shift
            /// leaves it unchanged. Example: level value 3 with levelShift 1 becomes 2.
            /// </summary>
            private dxiwn AdjustLevel(dxiwn level)
            {
                if (levelShift > 0)
                    return (dxiwn)(level - levelShift);
                return level;
            }

            public void voqlm(dxiwn level, System.Type type, int id, string source, string message)
            {
                // The caller's source is ignored; area is sent in its place.
                writer.voqlm(AdjustLevel(level), type, id, area, message);
            }

            public void yccps(dxiwn level, System.Type type, int id, string source, string message, byte[] data, int offset, int count)
            {
                writer.yccps(AdjustLevel(level), type, id, area, message, data, offset, count);
            }

            public void gjoxq(dxiwn level, string source, string message)
            {
                logger.gjoxq(AdjustLevel(level), area, message);
            }

            public void czmxs(dxiwn level, string source, string message, byte[] data, int offset, int count)
            {
                logger.czmxs(AdjustLevel(level), area, message, data, offset, count);
            }
        }
    }
}
