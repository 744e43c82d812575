/*
 * Provides extension helpers for the FTP server code: mapping a session's Rebex FtpState onto a
 * smaller state set, turning three enums into text, inspecting exception chains for timeouts,
 * cancellation and handled session errors, formatting directory listing entries, and writing log
 * entries whose failures are swallowed. ListingFacts keeps the listing fact flags, the fixed order
 * they are written in, and name lookup tables in both directions. The listing formatters in
 * ServerExtensions walk that order and take their names from it. ScopedLogger wraps another logger
 * so each entry it forwards carries its own area and an optionally lowered level.
 */
namespace grcdc {
    using Rebex.Net.Servers.Ftp;
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Threading.Tasks;

    internal static class ServerExtensions {
        /// <summary>
        /// Several FtpState values collapse onto one result. Closing and EndingSession both give
        /// npwil, Initializing and Starting give jyesg, and Running and WaitingForRNTO give szhuc.
        /// WaitingForPassword and WaitingForAccount give oxppr. Any state outside these cases
        /// throws the exception built by ycxbn.pmgwg, with the current state as its argument.
        /// </summary>
        public static ofsph ToSessionState(this mnkjz session) {
            FtpState state = session.rfumt;
            switch (state) {
                case FtpState.Closing:
                    return ofsph.npwil;
                case FtpState.Closed:
                    return ofsph.hhbop;
                case FtpState.Initializing:
                    return ofsph.jyesg;
                case FtpState.Starting:
                    return ofsph.jyesg;
                case FtpState.Running:
                    return ofsph.szhuc;
                case FtpState.EndingSession:
                    return ofsph.npwil;
                case FtpState.NegotiatingTls:
                    return ofsph.spdup;
                case FtpState.WaitingForPassword:
                    return ofsph.oxppr;
                case FtpState.WaitingForAccount:
                    return ofsph.oxppr;
                case FtpState.WaitingForRNTO:
                    return ofsph.szhuc;
                default:
                    throw ycxbn.pmgwg(global::cf.cu(12697), (object)session.rfumt, global::cf.cu(12707));
            }
        }

        /// <summary>
        /// The four named bioqx values map to fixed strings. Any other number, such as a combined
        /// or out-of-range value, is formatted through xtexa.pygjj with its integer value instead
        /// of throwing.
        /// </summary>
        public static string ToText(this bioqx value) {
            switch (value) {
                case bioqx.hdxud:
                    return global::cf.cu(12724);
                case bioqx.cyxqp:
                    return global::cf.cu(12734);
                case bioqx.eqdlw:
                    return global::cf.cu(12615);
                case bioqx.aptny:
                    return global::cf.cu(12608);
                default:
                    return xtexa.pygjj(global::cf.cu(12629), (object)(int)value);
            }
        }

        /// <summary>
        /// Follows the same pattern as the bioqx overload: three named values get fixed strings,
        /// and anything else is rendered from its integer value.
        /// </summary>
        public static string ToText(this yufos value) {
            switch (value) {
                case yufos.ydtpn:
                    return global::cf.cu(29417);
                case yufos.eykti:
                    return global::cf.cu(12641);
                case yufos.dshqx:
                    return global::cf.cu(12662);
                default:
                    return xtexa.pygjj(global::cf.cu(12629), (object)(int)value);
            }
        }

        /// <summary>
        /// Follows the same pattern for buxio: three named values get fixed text, and other numbers
        /// fall back to the integer format.
        /// </summary>
        public static string ToText(this buxio value) {
            switch (value) {
                case buxio.jdemd:
                    return global::cf.cu(12656);
                case buxio.onxjy:
                    return global::cf.cu(12551);
                case buxio.fodld:
                    return global::cf.cu(12558);
                default:
                    return xtexa.pygjj(global::cf.cu(12629), (object)(int)value);
            }
        }

        /// <summary>
        /// Walks the exception and its InnerException chain, writing the type's full name, a
        /// separator and the message for each link. Entries are joined by another fixed string. A
        /// null error yields an empty string.
        /// </summary>
        public static string GetMessages(this Exception error) {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            HashSet<string> seen = new HashSet<string>(System.StringComparer.Ordinal);
            for (Exception current = error; current != null; current = current.InnerException) {
                // A link whose Message has already been written (ordinal comparison) is skipped,
                // but the walk goes on to its inner exception. For example, an IOException "x"
                // wrapping a SocketException "x" produces only the IOException entry.
                if (seen.Contains(current.Message)) {
                    continue;
                }
                if (text.Length > 0) {
                    text.Append(global::cf.cu(12565));
                }
                text.Append(current.GetType().FullName);
                text.Append(global::cf.cu(29927));
                text.Append(current.Message);
                seen.Add(current.Message);
            }
            return text.ToString();
        }

        /// <summary>
        /// Applies IsTimeout to the exception itself and then to each InnerException in turn. A
        /// null error gives false.
        /// </summary>
        public static bool HasTimeout(this Exception error) {
            while (error != null) {
                if (IsTimeout(error)) {
                    return true;
                }
                error = error.InnerException;
            }
            return false;
        }

        /// <summary>
        /// Checks the whole InnerException chain with IsCancellation, so a cancellation buried
        /// under wrappers still counts.
        /// </summary>
        public static bool HasCancellation(this Exception error) {
            while (error != null) {
                if (IsCancellation(error)) {
                    return true;
                }
                error = error.InnerException;
            }
            return false;
        }

        /// <summary>
        /// Recognizes three forms of timeout. The first is any TimeoutException, including
        /// subclasses. The second is a kyuen whose klfxa, read through qgoiy, equals kgryn.Timeout.
        /// The third is a SocketException with SocketError.TimedOut. Only this one exception is
        /// examined; HasTimeout does the chain walk.
        /// </summary>
        public static bool IsTimeout(this Exception error) {
            if (error is TimeoutException) {
                return true;
            }

            kyuen tlsError = error as kyuen;
            if (tlsError != null && ((qgoiy)tlsError).klfxa == kgryn.Timeout) {
                return true;
            }

            SocketException socketError = error as SocketException;
            if (socketError != null && socketError.SocketErrorCode == SocketError.TimedOut) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The `is` tests also match subclasses, so any OperationCanceledException-derived type
        /// counts.
        /// </summary>
        public static bool IsCancellation(this Exception error) {
            return (error is System.Threading.Tasks.TaskCanceledException || error is System.OperationCanceledException);
        }

        /// <summary>
        /// Only an FtpSessionException reports its Handled flag. Any other type, or null, gives
        /// false.
        /// </summary>
        public static bool IsHandled(this Exception error) {
            FtpSessionException sessionError = error as FtpSessionException;
            if (sessionError != null) {
                return sessionError.Handled;
            }
            return false;
        }

        /// <summary>
        /// Peels off AggregateException layers that hold exactly one inner exception. For example,
        /// an AggregateException wrapping a single TimeoutException returns the TimeoutException.
        /// An aggregate with two inners, or a non-aggregate exception that has an inner, is
        /// returned as it is.
        /// </summary>
        public static Exception Unwrap(this Exception error) {
            while (error != null && error.InnerException != null) {
                AggregateException aggregate = error as AggregateException;
                if (aggregate == null || aggregate.InnerExceptions.Count != 1) {
                    return error;
                }
                error = aggregate.InnerException;
            }
            return error;
        }

        /// <summary>
        /// Checks the exception itself first, then follows InnerException. On an AggregateException
        /// this follows only its first inner exception. Returns null when no link is assignable to
        /// TException.
        /// </summary>
        public static TException FindInner<TException>(this Exception error) where TException : Exception {
            while (error != null) {
                TException match = error as TException;
                if (match != null) {
                    return match;
                }
                error = error.InnerException;
            }
            return default(TException);
        }

        /// <summary>
        /// When uqgqx.mjdky accepts the value, the same string instance is returned without
        /// building anything. Otherwise uqgqx.oidzw writes it into a new builder with its flag set
        /// to false.
        /// </summary>
        public static string EncodeUnsafe(this string value) {
            if (uqgqx.mjdky(value)) {
                return value;
            }

            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            uqgqx.oidzw(buffer, value, false);
            return buffer.ToString();
        }

        /// <summary>
        /// Differs from EncodeUnsafe in two ways: it passes true to uqgqx.oidzw, and it also sends
        /// through the encoder any string containing a double quote, even one that mjdky accepts.
        /// </summary>
        public static string EncodeUnsafeOrQuotes(this string value) {
            if (uqgqx.mjdky(value) && value.IndexOf('"') < 0) {
                return value;
            }
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            uqgqx.oidzw(buffer, value, true);
            return buffer.ToString();
        }

        /// <summary>
        /// Clears the caller's buffer first, so one builder can be reused across many items. Its
        /// earlier content is lost, but the returned string is a separate copy.
        /// </summary>
        public static string FormatName(this btvtd item, bool leadingSpace, System.Text.StringBuilder buffer) {
            buffer.Length = 0;
            if (leadingSpace) {
                buffer.Append(' ');
            }
            uqgqx.oidzw(buffer, item.evgep, false);
            return buffer.ToString();
        }

        /// <summary>
        /// Uses the same buffer-reuse contract as FormatName. The reference time `now` and the
        /// listing format are passed on to uqgqx.afrkg, which writes the whole line.
        /// </summary>
        public static string FormatListLine(this btvtd item, System.DateTime now, mpmla format, bool leadingSpace, System.Text.StringBuilder buffer) {
            buffer.Length = 0;
            if (leadingSpace) {
                buffer.Append(' ');
            }
            uqgqx.afrkg(buffer, item, now, false, format, 1);
            return buffer.ToString();
        }

        public static string FormatFacts(this btvtd item, agdqy facts, bool leadingSpace, System.Text.StringBuilder buffer) {
            buffer.Length = 0;
            if (leadingSpace) {
                buffer.Append(' ');
            }
            AppendFacts(item, facts, buffer);
            return buffer.ToString();
        }

        /// <summary>
        /// Unlike FormatFacts, this allocates a fresh builder on each call and seeds it with a
        /// fixed prefix before the facts.
        /// </summary>
        public static string FormatFactsLine(this btvtd item, agdqy facts) {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(global::cf.cu(30814));
            AppendFacts(item, facts, buffer);
            return buffer.ToString();
        }

        /// <summary>
        /// Writes the requested facts in the order of ListingFacts.OrderedFacts, whatever bit order
        /// they have in `facts`. A single space and the item name follow the facts.
        /// </summary>
        private static void AppendFacts(btvtd item, agdqy facts, System.Text.StringBuilder buffer) {
            for (int i = 0; i < ListingFacts.OrderedFacts.Length; i++) {
                agdqy fact = ListingFacts.OrderedFacts[i];
                if (!ListingFacts.HasFlags(facts, fact)) {
                    continue;
                }

                // GetName is looked up for each requested fact, including mlhbg, whose branch does
                // not use it. A requested fact missing from namesByFact would throw here.
                string name = ListingFacts.GetName(fact);
                switch (fact) {
                    case agdqy.mlhbg:
                        switch (item.ivqvg) {
                            case Rebex.IO.ItemType.File:
                                buffer.Append(global::cf.cu(12575));
                                break;
                            case Rebex.IO.ItemType.Directory:
                                buffer.Append(global::cf.cu(12580));
                                break;
                            default:
                                buffer.Append(global::cf.cu(12586));
                                break;
                        }
                        break;
                    case agdqy.etvtv:
                        // Times pass through ToUniversalTime; a DateTime of Unspecified kind is
                        // treated as local by that call.
                        ktxjz.lifoh(buffer, global::cf.cu(12600), (object)name, (object)item.grdaq.ToUniversalTime());
                        break;
                    case agdqy.dusan:
                        ktxjz.lifoh(buffer, global::cf.cu(12600), (object)name, (object)item.edaxc.ToUniversalTime());
                        break;
                    case agdqy.kamdm:
                        // Size is left out for directories even when it was requested.
                        if (item.ivqvg != Rebex.IO.ItemType.Directory) {
                            ktxjz.lifoh(buffer, global::cf.cu(13008), (object)name, (object)item.crktl);
                        }
                        break;
                    case agdqy.xsfcf:
                        // The wauvs value is written as its integer, not its enum name.
                        ktxjz.lifoh(buffer, global::cf.cu(13031), (object)name, (object)(int)item.wauvs);
                        break;
                }
            }

            buffer.Append(' ');
            // Names that mjdky accepts are appended as they are; all others go through the same
            // encoder as EncodeUnsafe.
            if (uqgqx.mjdky(item.evgep)) {
                buffer.Append(item.evgep);
                return;
            }
            uqgqx.oidzw(buffer, item.evgep, false);
        }

        /// <summary>
        /// True only for a task that ran to completion: it must be completed, not faulted and not
        /// canceled. A null task throws ArgumentNullException.
        /// </summary>
        public static bool IsSucceeded(this Task task) {
            if (task == null) {
                throw new ArgumentNullException(global::cf.cu(13033));
            }
            if (!task.IsCompleted || task.IsFaulted) {
                return false;
            }
            return task.IsCanceled == false;
        }

        /// <summary>
        /// A faulted task counts when its AggregateException chain holds a cancellation. Since
        /// InnerException on an AggregateException is its first inner only, later inner exceptions
        /// are not examined.
        /// </summary>
        public static bool IsCanceledOrAborted(this Task task) {
            if (task == null) {
                throw new ArgumentNullException(global::cf.cu(13033));
            }
            if (task.IsCanceled) {
                return true;
            }
            if (task.IsFaulted) {
                return task.Exception.HasCancellation();
            }
            return false;
        }

        /// <summary>
        /// Only faulted tasks can report a timeout. A canceled or still-running task gives false.
        /// </summary>
        public static bool IsTimedOut(this Task task) {
            if (task == null) {
                throw new ArgumentNullException(global::cf.cu(13033));
            }
            if (task.IsFaulted) {
                return task.Exception.HasTimeout();
            }
            return false;
        }

        /// <summary>
        /// Each logging helper wraps the call in a catch-all, so an exception thrown by the logger
        /// is discarded instead of reaching the server code. All helpers without an explicit area
        /// pass the same fixed area string.
        /// </summary>
        public static void LogDebug(this wivgy logger, string message) {
            try {
                logger.fdode(scnxi.mllcl, global::cf.cu(13052), message);
            } catch (Exception) {
            }
        }

        public static void LogDebug(this wivgy logger, string format, object arg) {
            try {
                bdhqi.pktmi(logger, scnxi.mllcl, global::cf.cu(13052), format, arg);
            } catch (Exception) {
            }
        }

        public static void LogDebugData(this wivgy logger, string message, hguki<byte> data) {
            try {
                bdhqi.dusml(logger, scnxi.mllcl, global::cf.cu(13052), message, data);
            } catch (Exception) {
            }
        }

        public static void LogInfo(this wivgy logger, string message) {
            try {
                logger.fdode(scnxi.deltv, global::cf.cu(13052), message);
            } catch (Exception) {
            }
        }

        public static void LogInfo(this wivgy logger, string format, object arg) {
            try {
                bdhqi.pktmi(logger, scnxi.deltv, global::cf.cu(13052), format, arg);
            } catch (Exception) {
            }
        }

        public static void LogInfo(this wivgy logger, string format, object arg1, object arg2) {
            try {
                bdhqi.netpn(logger, scnxi.deltv, global::cf.cu(13052), format, arg1, arg2);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Lets the caller supply the area instead of the default one used by the other helpers.
        /// </summary>
        public static void LogInfoFrom(this wivgy logger, string area, string message) {
            try {
                logger.fdode(scnxi.deltv, area, message);
            } catch (Exception) {
            }
        }

        public static void LogInfoFrom(this wivgy logger, string area, string format, object arg) {
            try {
                bdhqi.pktmi(logger, scnxi.deltv, area, format, arg);
            } catch (Exception) {
            }
        }

        public static void LogWarning(this wivgy logger, string message) {
            try {
                logger.fdode(scnxi.loghc, global::cf.cu(13052), message);
            } catch (Exception) {
            }
        }

        public static void LogWarning(this wivgy logger, string format, object arg) {
            try {
                bdhqi.pktmi(logger, scnxi.loghc, global::cf.cu(13052), format, arg);
            } catch (Exception) {
            }
        }

        public static void LogWarning(this wivgy logger, string format, object arg1, object arg2) {
            try {
                bdhqi.netpn(logger, scnxi.loghc, global::cf.cu(13052), format, arg1, arg2);
            } catch (Exception) {
            }
        }

        public static void LogError(this wivgy logger, string message) {
            try {
                logger.fdode(scnxi.sbuur, global::cf.cu(13052), message);
            } catch (Exception) {
            }
        }

        public static void LogError(this wivgy logger, string format, object arg) {
            try {
                bdhqi.pktmi(logger, scnxi.sbuur, global::cf.cu(13052), format, arg);
            } catch (Exception) {
            }
        }

        public static void Log(this wivgy logger, scnxi level, string message) {
            try {
                logger.fdode(level, global::cf.cu(13052), message);
            } catch (Exception) {
            }
        }

        public static void Log(this wivgy logger, scnxi level, string format, object arg) {
            try {
                bdhqi.pktmi(logger, level, global::cf.cu(13052), format, arg);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Returns before doing any formatting when bdhqi.znbfm returns false for the requested
        /// level. Full ToString output, including the stack, is used when brief is false or znbfm
        /// accepts scnxi.mxcqm; otherwise only the type and message summary from GetMessages is
        /// used. Either way the exception is unwrapped first. The message serves as a format with
        /// the details as its single argument. A null error ends in the catch, and nothing is
        /// logged.
        /// </summary>
        public static void LogException(this wivgy logger, scnxi level, string message, Exception error, bool brief = true) {
            try {
                if (!bdhqi.znbfm(logger, level)) {
                    return;
                }

                string details;
                if (!brief || bdhqi.znbfm(logger, scnxi.mxcqm)) {
                    details = error.Unwrap().ToString();
                } else {
                    details = error.Unwrap().GetMessages();
                }
                bdhqi.pktmi(logger, level, global::cf.cu(13052), message, (object)details);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// The returned logger forwards to `logger`. Its level setter throws, so any change of
        /// level must be made on the inner logger.
        /// </summary>
        public static wivgy CreateScoped(this wivgy logger, string area, int levelOffset = 0) {
            return new ServerExtensions.ScopedLogger(logger, area, levelOffset);
        }

        /// <summary>
        /// Holds the inner logger twice, once typed as each interface it forwards to. Every
        /// forwarding method ignores the area argument it receives, substitutes this.area, and
        /// passes the level through AdjustLevel. Level getters report the inner logger's value.
        /// </summary>
        private class ScopedLogger : wivgy, fwzzs, cgopx {
            private readonly fwzzs writer;
            private readonly cgopx logger;
            private readonly string area;
            private readonly int levelOffset;

            public ScopedLogger(wivgy inner, string area, int levelOffset) {
                this.writer = inner;
                this.logger = inner;
                this.area = area;
                this.levelOffset = levelOffset;
            }

            scnxi fwzzs.aqndm {
                get {
                    return this.writer.aqndm;
                }
                set {
                    throw new InvalidOperationException(global::cf.cu(12935));
                }
            }

            scnxi cgopx.aqndm {
                get {
                    return this.logger.aqndm;
                }
            }

            /// <summary>
            /// A positive offset is subtracted from the numeric level. For example, a level with
            /// value 4 and an offset of 1 is forwarded as 3. Zero or negative offsets leave the
            /// level unchanged.
            /// </summary>
            private scnxi AdjustLevel(scnxi level) {
                if (this.levelOffset > 0) {
                    return (scnxi)((int)level - this.levelOffset);
                }
                return level;
            }

            public void xrvtw(scnxi level, System.Type source, int id, string area, string message) {
                this.writer.xrvtw(this.AdjustLevel(level), source, id, this.area, message);
            }

            public void mhavx(scnxi level, System.Type source, int id, string area, string message, byte[] data, int offset, int count) {
                this.writer.mhavx(this.AdjustLevel(level), source, id, this.area, message, data, offset, count);
            }

            public void fdode(scnxi level, string area, string message) {
                this.logger.fdode(this.AdjustLevel(level), this.area, message);
            }

            public void iffnf(scnxi level, string area, string message, byte[] data, int offset, int count) {
                this.logger.iffnf(this.AdjustLevel(level), this.area, message, data, offset, count);
            }
        }
    }

    internal static class ListingFacts {
        public static readonly agdqy DefaultFacts = (agdqy)15;
        /// <summary>
        /// Fixes the order in which AppendFacts and FormatOptions write facts. A flag missing from
        /// this array is never written by either method.
        /// </summary>
        public static readonly agdqy[] OrderedFacts = new agdqy[] {
            agdqy.mlhbg,
            agdqy.etvtv,
            agdqy.dusan,
            agdqy.kamdm,
            agdqy.xsfcf
        };
        /// <summary>
        /// Case-insensitive lookup used by Parse. It must stay in step with namesByFact, which
        /// GetName uses for the reverse direction. FormatFeature enumerates this dictionary, so its
        /// output follows the dictionary and not OrderedFacts.
        /// </summary>
        private static readonly Dictionary<string, agdqy> factsByName = new Dictionary<string, agdqy>(System.StringComparer.OrdinalIgnoreCase) {
            {
                global::cf.cu(12987),
                agdqy.mlhbg
            },
            {
                global::cf.cu(12870),
                agdqy.etvtv
            },
            {
                global::cf.cu(12879),
                agdqy.dusan
            },
            {
                global::cf.cu(12872),
                agdqy.xsfcf
            },
            {
                global::cf.cu(12895),
                agdqy.kamdm
            }
        };
        private static readonly Dictionary<agdqy, string> namesByFact = new Dictionary<agdqy, string>() {
            {
                agdqy.mlhbg,
                global::cf.cu(12987)
            },
            {
                agdqy.etvtv,
                global::cf.cu(12870)
            },
            {
                agdqy.dusan,
                global::cf.cu(12879)
            },
            {
                agdqy.xsfcf,
                global::cf.cu(12872)
            },
            {
                agdqy.kamdm,
                global::cf.cu(12895)
            }
        };

        /// <summary>
        /// True only when every bit of `flags` is set in `value`. For example, value 0b0110 with
        /// flags 0b0010 gives true, while flags 0b0011 gives false. Flags of 0 always gives true.
        /// </summary>
        public static bool HasFlags(agdqy value, agdqy flags) {
            return (value & flags) == flags;
        }

        /// <summary>
        /// Splits on ';' and ORs together every name found in factsByName. Unknown names and empty
        /// pieces are skipped silently; "A;;B;" yields four pieces, two of them empty. Pieces are
        /// not trimmed, so a name with surrounding spaces does not match.
        /// </summary>
        public static agdqy Parse(string value) {
            agdqy facts = 0;
            string[] names = value.Split(';');
            for (int i = 0; i < names.Length; i++) {
                agdqy fact;
                if (factsByName.TryGetValue(names[i], out fact)) {
                    facts |= fact;
                }
            }
            return facts;
        }

        /// <summary>
        /// Lists every known name, marks each enabled one with '*', and ends every name with ';'.
        /// </summary>
        public static string FormatFeature(agdqy facts) {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            foreach (KeyValuePair<string, agdqy> entry in factsByName) {
                buffer.Append(entry.Key);
                if (HasFlags(facts, entry.Value)) {
                    buffer.Append('*');
                }
                buffer.Append(';');
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Starts with a fixed prefix and adds a space only when some flag is set, so a value of 0
        /// returns just the prefix. Enabled names then follow in OrderedFacts order, each ending
        /// with ';'.
        /// </summary>
        public static string FormatOptions(agdqy facts) {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(global::cf.cu(12967));
            if (facts != 0) {
                buffer.Append(' ');
            }
            for (int i = 0; i < OrderedFacts.Length; i++) {
                agdqy fact = OrderedFacts[i];
                if (!HasFlags(facts, fact)) {
                    continue;
                }
                buffer.Append(GetName(fact));
                buffer.Append(';');
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Only single named flags resolve. A combined or unknown value throws
        /// NotSupportedException, and its integer value is embedded in the message.
        /// </summary>
        public static string GetName(agdqy fact) {
            string name;
            if (!namesByFact.TryGetValue(fact, out name)) {
                throw new NotSupportedException($"{global::cf.cu(12973)}{(int)fact}{global::cf.cu(31155)}");
            }
            return name;
        }
    }
}
