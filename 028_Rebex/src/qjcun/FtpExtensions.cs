/*
 * Maps session states and item enums to idrad values or strings. Inspects exception chains to
 * classify network, timeout and cancellation failures. Builds list and MLST-style item
 * descriptors, attaches exception or completion callbacks to tasks, slices byte array segments and
 * writes log messages. Every logging helper first asks lprsv.utrva whether the level is enabled,
 * and swallows any exception thrown while writing. WithArea wraps a logger in AreaLogger, which
 * puts its own area on each message and caps each level at a limit fixed when it is built.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Net.Servers.Ftp;


namespace qjcun
{
    internal static class FtpExtensions
    {
        /// <summary>
        /// Maps the session's FtpState in bupkg to an idrad value. Running and WaitingForRNTO give
        /// the same result, and so do Initializing and Starting.
        /// </summary>
        public static idrad GetStatus(this xbaiy p)
        {
            switch (p.bupkg)
            {
                case FtpState.Initializing:
                case FtpState.Starting:
                    return idrad.ysede;
                case FtpState.Running:
                    return idrad.tjzfo;
                case FtpState.NegotiatingTls:
                    return idrad.ahpil;
                case FtpState.WaitingForPassword:
                    return idrad.tjstc;
                case FtpState.WaitingForRNTO:
                    return idrad.tjzfo;
                case FtpState.Closing:
                    return idrad.vlobp;
                case FtpState.Closed:
                    return idrad.nqvak;
            }
            // Any FtpState value without a case above reaches this throw, which passes the session
            // p to ufczq.ghzox.
            throw ufczq.ghzox(bt.cj(23750), p, bt.cj(23756));
        }

        /// <summary>
        /// Gets a string representing the access permission of an item.
        /// </summary>
        public static string AsString(this mhcdr a)
        {
            switch (a)
            {
                case mhcdr.zrane: return bt.cj(23773);
                case mhcdr.ryajs: return bt.cj(23771);
                case mhcdr.jovbk: return bt.cj(23713);
                case mhcdr.vkdpv: return bt.cj(23726);
            }
            // Values outside the four named cases are not rejected. Their integer value is passed
            // to mygms.norfg with a format string, so a cast value still yields text.
            return mygms.norfg(bt.cj(23731), (int)a);
        }

        /// <summary>
        /// Gets a string representing the status of an item in the MLST feature.
        /// </summary>
        public static string AsString(this jttfa s)
        {
            switch (s)
            {
                case jttfa.nrlpg: return bt.cj(23695);
                case jttfa.dpptz: return bt.cj(23701);
                case jttfa.bhlta: return bt.cj(23708);
            }
            // As in the mhcdr overload, an unnamed jttfa value is formatted from its integer value
            // instead of throwing.
            return mygms.norfg(bt.cj(23731), (int)s);
        }
        /// <summary>
        /// The comparison is ordinal and ignores case, so culture rules never affect the result. A
        /// null o simply gives false, but self must not be null.
        /// </summary>
        public static bool EqualsIgnoreCase(this string self, string o)
        {
            return self.Equals(o, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Walks e and then each InnerException, writing the full type name and message of each,
        /// with a separator between entries. An exception whose message text already appeared is
        /// skipped even if its type differs, so an IOException wrapping a SocketException with the
        /// same message yields only the IOException entry. A null e gives an empty string.
        /// </summary>
        public static string GetExceptionMessages(this Exception e)
        {
            StringBuilder s = new StringBuilder();
            HashSet<string> uniqueMessages = new HashSet<string>();
            while (e != null)
            {
                if (!uniqueMessages.Contains(e.Message))
                {
                    if (s.Length > 0) s.Append(bt.cj(23652));
                    s.Append(e.GetType().FullName);
                    s.Append(bt.cj(6034));
                    s.Append(e.Message);

                    uniqueMessages.Add(e.Message);
                }

                e = e.InnerException;
            }

            return s.ToString();
        }

        /// <summary>
        /// Returns true when e or any exception in its inner chain is an eftji, a SocketException,
        /// a TimeoutException or a cancellation as judged by IsForeignError. A null e gives false.
        /// </summary>
        public static bool IsSocketError(this Exception e)
        {
            while (e != null)
            {
                if (e is eftji) return true;
                if (e is SocketException) return true;
                if (e is TimeoutException) return true;
                if (IsForeignError(e)) return true;

                e = e.InnerException;
            }
            return false;
        }

        /// <summary>
        /// Applies IsStreamErrorNoChildren to e and then to each inner exception, stopping at the
        /// first match.
        /// </summary>
        public static bool IsStreamError(this Exception e)
        {
            while (e != null)
            {
                if (IsStreamErrorNoChildren(e)) return true;
                e = e.InnerException;
            }
            return false;
        }

        /// <summary>
        /// Uses the same inner-chain walk as IsStreamError, but looks for cancellation through
        /// IsForeignError.
        /// </summary>
        public static bool ContainsForeignError(this Exception e)
        {
            while (e != null)
            {
                if (IsForeignError(e)) return true;
                e = e.InnerException;
            }
            return false;
        }

        /// <summary>
        /// Checks only e itself, never its inner exceptions. It matches a TimeoutException, an
        /// eftji whose veubc.uwsik is juiew.Timeout, or a SocketException with
        /// SocketError.TimedOut. A SocketException with any other code does not count here,
        /// although IsSocketError accepts it.
        /// </summary>
        public static bool IsStreamErrorNoChildren(this Exception e)
        {
            TimeoutException te = e as TimeoutException;
            if (te != null) return true;

            if (e is eftji ee && ((veubc)ee).uwsik == juiew.Timeout)
                return true;

            SocketException se = e as SocketException;
            if (se != null && se.SocketErrorCode == SocketError.TimedOut)
                return true;

            return false;
        }

        /// <summary>
        /// TaskCanceledException derives from OperationCanceledException, so any
        /// OperationCanceledException, including its subclasses, returns true.
        /// </summary>
        public static bool IsForeignError(this Exception e)
        {
            return e is TaskCanceledException || e is OperationCanceledException;
        }

        /// <summary>
        /// Looks only at e itself. It returns true when e is a yypnk with caoim set. A null e or
        /// any other exception type gives false, even if a yypnk is wrapped inside.
        /// </summary>
        public static bool GetIsExternalDataConnection(this Exception e)
        {
            var de = e as yypnk;
            return de != null && de.caoim;
        }

        /// <summary>
        /// Repeatedly unwraps AggregateExceptions that hold exactly one inner exception, so an
        /// aggregate inside an aggregate around an IOException returns the IOException. It stops at
        /// the first exception that is not an aggregate or that holds zero or several inner
        /// exceptions. A null p returns null.
        /// </summary>
        public static Exception GetActualException(this Exception p)
        {
            while (p != null && p is AggregateException ae && ae.InnerExceptions.Count == 1 && p.InnerException != null)
                p = p.InnerException;

            return p;
        }

        /// <summary>
        /// Replaces every occurrence of one bt.cj string with another across the whole string.
        /// AsMlstFileName and AsMlDescriptor build on it.
        /// </summary>
        public static string AsUnixSeparators(this string s)
        {
            return s.Replace(bt.cj(4864), bt.cj(9032));
        }

        public static string AsMlstFileName(this string s)
        {
            // AsUnixSeparators runs first, so the second replacement also sees any text the first
            // one produced.
            return s.AsUnixSeparators().Replace(bt.cj(23650), bt.cj(23660));
        }

        /// <summary>
        /// Gets a list descriptor representing the file system item.
        /// </summary>
        /// <param name="i">File system item.</param>
        public static string AsListDescriptor(this ojtvf i, DateTime now, ycbio how)
        {
            // Delegates to wysbo.tmcka, always passing false and 1 as its third and fifth
            // arguments.
            return wysbo.tmcka(i, now, false, how, 1);
        }

        /// <summary>
        /// Gets an MLST-style descriptor representing the file system item.
        /// </summary>
        /// <param name="i">File system item.</param>
        /// <param name="how">Desired information.</param>
        public static string AsMlDescriptorWithName(this ojtvf i, vrvcr[] how)
        {
            return AsMlDescriptor(i, how, true);
        }
        public static string AsMlDescriptor(this ojtvf i, vrvcr[] how)
        {
            return AsMlDescriptor(i, how, false);
        }
        /// <summary>
        /// Appends one entry per element of how, in the order given. Repeated elements produce
        /// repeated entries, and vrvcr values without a case add nothing. With addName the builder
        /// starts from a fixed bt.cj string instead of being empty. The result always ends with a
        /// space followed by exhui after AsUnixSeparators, so an empty array yields just the
        /// optional prefix, the space and the name.
        /// </summary>
        private static string AsMlDescriptor(ojtvf i, vrvcr[] how, bool addName)
        {
            StringBuilder sb = addName ? new StringBuilder(bt.cj(7308)) : new StringBuilder();
            for (int j = 0; j < how.Length; j++)
            {
                switch (how[j])
                {
                    case vrvcr.jrwxb:
                        // Items whose jxbkk is not File, Directory or Link get the default text.
                        switch (i.jxbkk)
                        {
                            case ItemType.File:
                                sb.Append(bt.cj(23657));
                                break;
                            case ItemType.Directory:
                                sb.Append(bt.cj(23666));
                                break;
                            case ItemType.Link:
                                sb.Append(bt.cj(23620));
                                break;
                            default:
                                sb.Append(bt.cj(23638));
                                break;
                        }
                        break;
                    case vrvcr.igmek:
                        // Both timestamps are converted to UTC before formatting, whatever kind
                        // they were stored with.
                        sb.Append(mygms.norfg(bt.cj(23599), i.zvesr.ToUniversalTime()));
                        break;
                    case vrvcr.dtdip:
                        sb.Append(mygms.norfg(bt.cj(23552), i.ffdqk.ToUniversalTime()));
                        break;
                    case vrvcr.cifet:
                        // Size is left out for directories and written for files, links and other
                        // types.
                        if (i.jxbkk != ItemType.Directory)
                            sb.Append(mygms.norfg(bt.cj(24037), i.hdxbn));
                        break;
                    case vrvcr.haaym:
                        sb.Append(mygms.norfg(bt.cj(24047), (int)i.ysswe));
                        break;
                }
            }
            sb.Append(' ');
            sb.Append(i.exhui.AsUnixSeparators());
            return sb.ToString();
        }

        /// <summary>
        /// The argument checks sit outside the async method, so a null argument throws
        /// ArgumentNullException at the call instead of being stored in the returned task.
        /// </summary>
        public static Task WhenSucceeded(this Task task, Action<Exception> exh)
        {
            if (task == null)
                throw new ArgumentNullException(bt.cj(24056));
            if (exh == null)
                throw new ArgumentNullException(bt.cj(24015));

            return WhenSucceededCore(task, exh);
        }
        /// <summary>
        /// Hands any exception from awaiting task to exh instead of rethrowing it. The returned
        /// task therefore completes normally when task fails or is canceled, and faults only if exh
        /// itself throws. Awaiting a faulted task rethrows only its first inner exception. With
        /// ConfigureAwait(false), exh may run on a thread-pool thread with no captured context.
        /// </summary>
        private static async Task WhenSucceededCore(Task task, Action<Exception> exh)
		{
			try
			{
				await task.ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				exh(ex);
			}
		}

        /// <summary>
        /// Like WhenSucceeded, this validates its arguments at the call and then calls fin after
        /// task finishes, whether it succeeded or not.
        /// </summary>
        public static Task WhenCompleted(this Task task, Action<Task, Exception> fin)
        {
            if (task == null)
                throw new ArgumentNullException(bt.cj(24056));
            if (fin == null)
                throw new ArgumentNullException(bt.cj(24015));

            return WhenCompletedCore(task, fin);
        }
        /// <summary>
        /// fin runs once the task completes: with the exception when awaiting it throws, else with
        /// null. A caught exception is not rethrown.
        /// </summary>
        private static async Task WhenCompletedCore(Task task, Action<Task, Exception> fin)
		{
			try
			{
				await task.ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				fin(task, ex);
				// Returning here stops the success call below from running a second time after fin
				// has already received the exception.
				return;
			}
			fin(task, null);
		}

        /// <summary>
        /// Keeps the start offset and sets a new length. The ArraySegment constructor checks count
        /// only against the underlying array, not against segment.Count. For offset 10 and count 5,
        /// Take(3) gives offset 10 and count 3.
        /// </summary>
        public static ArraySegment<byte> Take(this ArraySegment<byte> segment, int count)
        {
            return new ArraySegment<byte>(segment.Array, segment.Offset, count);
        }

        /// <summary>
        /// Moves the start forward by count and shortens the length by the same amount. For offset
        /// 10 and count 5, Skip(2) gives offset 12 and count 3.
        /// </summary>
        public static ArraySegment<byte> Skip(this ArraySegment<byte> segment, int count)
        {
            return new ArraySegment<byte>(segment.Array, segment.Offset + count, segment.Count - count);
        }

        /// <summary>
        /// offset is relative to the segment's own start, so offset 10 with SubSegment(1, 2) gives
        /// offset 11 and count 2.
        /// </summary>
        public static ArraySegment<byte> SubSegment(this ArraySegment<byte> segment, int offset, int count)
        {
            return new ArraySegment<byte>(segment.Array, segment.Offset + offset, count);
        }

        /// <summary>
        /// Each Log helper checks lprsv.utrva before writing, so nothing reaches the logger when
        /// the level is off. The helpers use the area from bt.cj(24025), except LogDebugInArea,
        /// which takes it from the caller.
        /// </summary>
        public static void LogVerbose(this sdskw logger, string message)
		{
			if (lprsv.utrva(logger, amfpc.Verbose))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					logger.lrmdk(amfpc.Verbose, bt.cj(24025), message);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogVerbose(this sdskw logger, string format, params object[] args)
		{
			if (lprsv.utrva(logger, amfpc.Verbose))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					lprsv.xammh(logger, amfpc.Verbose, bt.cj(24025), format, args);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogVerbose(this sdskw logger, string format, exaqe<byte> data)
		{
			if (lprsv.utrva(logger, amfpc.Verbose))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					lprsv.zhjsc(logger, amfpc.Verbose, bt.cj(24025), format, data);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogDebug(this sdskw logger, string message)
		{
			if (lprsv.utrva(logger, amfpc.Debug))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					logger.lrmdk(amfpc.Debug, bt.cj(24025), message);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The single argument is wrapped in an object array for lprsv.xammh.
		/// </summary>
		public static void LogDebug(this sdskw logger, string format, string arg1)
		{
			if (lprsv.utrva(logger, amfpc.Debug))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					lprsv.xammh(logger, amfpc.Debug, bt.cj(24025), format, new object[] { arg1 });
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The long is boxed into a one-element object array before formatting.
		/// </summary>
		public static void LogDebug(this sdskw logger, string format, long arg1)
		{
			if (lprsv.utrva(logger, amfpc.Debug))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					lprsv.xammh(logger, amfpc.Debug, bt.cj(24025), format, new object[] { arg1 });
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogDebug(this sdskw logger, string format, params object[] args)
		{
			if (lprsv.utrva(logger, amfpc.Debug))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					lprsv.xammh(logger, amfpc.Debug, bt.cj(24025), format, args);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogDebugInArea(this sdskw logger, string area, string message)
		{
			if (lprsv.utrva(logger, amfpc.Debug))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					logger.lrmdk(amfpc.Debug, area, message);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogInfo(this sdskw logger, string message)
		{
			if (lprsv.utrva(logger, amfpc.Info))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					logger.lrmdk(amfpc.Info, bt.cj(24025), message);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogInfo(this sdskw logger, string format, string arg1)
		{
			if (lprsv.utrva(logger, amfpc.Info))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					lprsv.xammh(logger, amfpc.Info, bt.cj(24025), format, new object[] { arg1 });
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogInfo(this sdskw logger, string format, params object[] args)
		{
			if (lprsv.utrva(logger, amfpc.Info))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					lprsv.xammh(logger, amfpc.Info, bt.cj(24025), format, args);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogError(this sdskw logger, string message)
		{
			if (lprsv.utrva(logger, amfpc.Error))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					logger.lrmdk(amfpc.Error, bt.cj(24025), message);
				}
				catch (Exception)
				{
				}
			}
		}

		public static void LogError(this sdskw logger, string format, params object[] args)
		{
			if (lprsv.utrva(logger, amfpc.Error))
			{
				// don't let logging crash the program, we don't really care
				try
				{
					lprsv.xammh(logger, amfpc.Error, bt.cj(24025), format, args);
				}
				catch (Exception)
				{
				}
			}
		}

        /// <summary>
        /// The returned logger writes to logger under area. Any level whose enum value exceeds
        /// suppressToLevel is replaced by suppressToLevel, and null leaves levels unchanged.
        /// </summary>
        public static sdskw WithArea(this sdskw logger, string area, amfpc? suppressToLevel)
        {
            return new AreaLogger(logger, area, suppressToLevel);
        }

        /// <summary>
        /// Forwards every write to the inner logger. It replaces the caller's area with logArea and
        /// passes the level through LimitLevel.
        /// </summary>
        private class AreaLogger : sdskw, opdug, iodsm
        {
            private readonly sdskw innerLogger;
            private readonly amfpc logLevel;
            private readonly string logArea;
            private readonly amfpc maxLevel;

            public AreaLogger(sdskw inner, string area, amfpc? suppressToLevel)
            {
                innerLogger = inner;
                // The level is read once here, so a later change to the inner logger's level is
                // not seen by this wrapper. inner must implement opdug, or the cast throws
                // InvalidCastException.
                logLevel = ((opdug)inner).wbjwd;
                logArea = area;
                // With no limit given, int.MaxValue cast to amfpc is at least as large as any
                // level, so LimitLevel returns each level unchanged.
                maxLevel = suppressToLevel.HasValue ? suppressToLevel.Value : (amfpc)int.MaxValue;
            }

            public amfpc wbjwd
            {
                get { return logLevel; }
                // The level is fixed at construction, so setting it always throws.
                set { throw new InvalidOperationException(bt.cj(23972)); }
            }

            amfpc iodsm.wbjwd
            {
                get { return logLevel; }
            }

            /// <summary>
            /// Returns whichever of level and maxLevel has the smaller enum value.
            /// </summary>
            private amfpc LimitLevel(amfpc level)
            {
                if (maxLevel >= level)
                {
                    return level;
                }
                return maxLevel;
            }

            public void dkwzz(amfpc level, Type source, int id, string area, string message)
            {
                // The area argument is ignored here and in the other forwarding methods, which
                // always use logArea.
                innerLogger.dkwzz(LimitLevel(level), source, id, logArea, message);
            }

            public void qjnnh(amfpc level, Type source, int id, string area, string message, byte[] buffer, int offset, int count)
            {
                innerLogger.qjnnh(LimitLevel(level), source, id, logArea, message, buffer, offset, count);
            }

            public void lrmdk(amfpc level, string area, string message)
            {
                innerLogger.lrmdk(LimitLevel(level), logArea, message);
            }

            public void liepo(amfpc level, string area, string message, byte[] buffer, int offset, int count)
            {
                innerLogger.liepo(LimitLevel(level), logArea, message, buffer, offset, count);
            }
        }
    }
}
