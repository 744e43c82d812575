/*
 * Extension helpers for the FTP server that turn Rebex session states and enum values into display
 * text and walk exception chains to detect timeouts and cancellations or build short messages.
 * They also format listing lines and MLST/MLSD fact strings, classify finished tasks, and wrap
 * IServerLog calls so that logging never throws. Fact formatting takes its order, membership test
 * and names from MlstFacts.AllFacts, Contains and GetName. LogException builds on Unwrap and
 * GetMessageChain, and WasCanceled and HasTimedOut delegate to HasCancellation and HasTimeout. Log
 * calls use the category "Unhandled exception" unless a category is passed or the log is wrapped
 * by WithCategory.
 */
namespace FileServer {
    using Rebex.IO;
    using Rebex.Net.Servers.Ftp;
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;

    internal static class ServerExtensions {
        /// <summary>
        /// Maps the detailed FtpState onto a coarser SessionPhase; for example, WaitingForRNTO
        /// (between the two halves of a rename) still counts as Running. Every case returns or
        /// throws, so the loop body runs once. A state not listed here throws through ErrorHelper
        /// instead of falling back to a default, so each new FtpState value must be added to a
        /// case.
        /// </summary>
        public static SessionPhase GetPhase(this FtpSessionInfo s) {
            while ( true ) {
                switch( s.State ) {
                    case FtpState.Initializing:
                    case FtpState.Starting:
                        return SessionPhase.Starting;
                    case FtpState.Running:
                    case FtpState.WaitingForRNTO:
                        return SessionPhase.Running;
                    case FtpState.NegotiatingTls:
                        return SessionPhase.Securing;
                    case FtpState.WaitingForPassword:
                    case FtpState.WaitingForAccount:
                        return SessionPhase.Authenticating;
                    case FtpState.EndingSession:
                    case FtpState.Closing:
                        return SessionPhase.Closing;
                    case FtpState.Closed:
                        return SessionPhase.Closed;
                    default:
                        throw ErrorHelper.CreateUnsupportedValue( "Unsupported state", s.State, "FtpState" );
                }
            }
        }

        /// <summary>
        /// Values outside the known cases are not rejected; they render as "Unknown value N" with
        /// the numeric value, formatted with the invariant culture.
        /// </summary>
        public static string ToDisplayName(this ClientCertificateType c) {
            switch( c ) {
                case ClientCertificateType.X509Certificate:
                    return "X.509 Certificate";
                case ClientCertificateType.RsaPublicKey:
                    return "RSA Public Key";
                case ClientCertificateType.DsaPublicKey:
                    return "DSA Public Key";
                case ClientCertificateType.EcdsaPublicKey:
                    return "ECDSA Public Key";
                default:
                    return TextHelper.FormatInvariant( "Unknown value {0}", ( int )c );
            }
        }

        public static string ToDisplayName(this HfsItemType t) {
            switch( t ) {
                case HfsItemType.File:
                    return "File";
                case HfsItemType.Directory:
                    return "Directory";
                case HfsItemType.Link:
                    return "Link";
                default:
                    return TextHelper.FormatInvariant( "Unknown value {0}", ( int )t );
            }
        }

        public static string ToDisplayName(this HfsPrincipalType t) {
            switch( t ) {
                case HfsPrincipalType.User:
                    return "User";
                case HfsPrincipalType.Group:
                    return "Group";
                case HfsPrincipalType.Other:
                    return "Other";
                default:
                    return TextHelper.FormatInvariant( "Unknown value {0}", ( int )t );
            }
        }

        /// <summary>
        /// Walks from the outer exception down the InnerException chain and appends "FullTypeName:
        /// Message" for each, separated by single spaces. A message already seen (ordinal
        /// comparison) is skipped, so a wrapper that repeats its inner message appears once, under
        /// the outer type's name. A null argument yields an empty string.
        /// </summary>
        public static string GetMessageChain(this Exception x) {
            var details = new StringBuilder();
            var messages = new HashSet<string>( StringComparer.Ordinal );

            while( x != null ) {
                if( !messages.Contains( x.Message ) ) {
                    if( details.Length > 0 )
                        details.Append( " " );

                    details.Append( x.GetType().FullName );
                    details.Append( ": " );
                    details.Append( x.Message );

                    messages.Add( x.Message );
                }

                x = x.InnerException;
            }

            return details.ToString();
        }

        /// <summary>
        /// Return true if the exception or any of its inner exceptions is a timeout.
        /// </summary>
        public static bool HasTimeout(this Exception x) {
            // Follows InnerException only; for an AggregateException that property is its first
            // inner exception, so any other inner exceptions are not visited.
            while( x != null ) {
                if( IsTimeoutException( x ) )
                    return true;

                x = x.InnerException;
            }

            return false;
        }

        /// <summary>
        /// Return true if the exception is considered "canceled" - i.e., the call was canceled for any reason.
        /// </summary>
        public static bool HasCancellation(this Exception x) {
            while( x != null ) {
                if( IsCancellation( x ) )
                    return true;

                x = x.InnerException;
            }

            return false;
        }

        /// <summary>
        /// Return true if the exception is a timeout.
        /// </summary>
        /// <remarks>
        /// Only call on "primary" exceptions (<see cref="Exception.InnerException"/> already extracted).
        /// </remarks>
        public static bool IsTimeoutException(this Exception x) {
            // Three forms count as a timeout: a TimeoutException, a Rebex FileAccessException with
            // status TimedOut, or a SocketException with error code TimedOut. For any other type
            // the null-conditional yields null, which compares unequal, so the check falls through
            // to false.
            if( x is TimeoutException )
                return true;

            if( ( x as FileAccessException )?.Status == FileAccessStatus.TimedOut )
                return true;

            if( ( x as SocketException )?.SocketErrorCode == SocketError.TimedOut )
                return true;

            return false;
        }

        /// <summary>
        /// Return true if <paramref name="x"/> is <see cref="TaskCanceledException"/> or
        /// <see cref="OperationCanceledException"/>, i.e., the call was canceled.
        /// </summary>
        public static bool IsCancellation(this Exception x) {
            // TaskCanceledException derives from OperationCanceledException, so the second test on
            // its own also matches task cancellations.
            return x is TaskCanceledException || x is OperationCanceledException;
        }

        /// <summary>
        /// A null argument or any exception that is not an FtpSessionException gives false;
        /// otherwise the result is the exception's Handled flag.
        /// </summary>
        public static bool IsHandledSessionException(this Exception x) {
            var e = x as FtpSessionException;
            return e is null ? false : e.Handled;
        }

        /// <summary>
        /// If the exception is an AggregateException with just one InnerException, return
        /// the InnerException instead of the AggregateException. Repeat until the exception
        /// is not AggregateException with just one inner exception.
        /// </summary>
        public static Exception Unwrap(this Exception x) {
            // Peels nested single-item aggregates; for example, Aggregate(Aggregate(IOException))
            // becomes the IOException. An AggregateException with zero or several inner exceptions
            // is returned unchanged, as is any other type. For a single-item aggregate,
            // InnerException is that one item.
            while( x != null && x is AggregateException AGGREG && AGGREG.InnerExceptions.Count == 1 )
                x = x.InnerException;

            return x;
        }

        /// <summary>
        /// Checks x itself first, then each InnerException in turn, and returns the first match
        /// cast to TException, or null when none matches or x is null.
        /// </summary>
        public static TException FindInner<TException>(this Exception x) where TException : Exception {
            for( var y = x; y != null; y = y.InnerException )
                if( y is TException e )
                    return e;

            return null;
        }

        /// <summary>
        /// A name that ListingFormat.IsPlain accepts is returned as is, with no allocation; any
        /// other name is escaped in unquoted mode (third argument false).
        /// </summary>
        public static string EscapeName(this string s) {
            if( ListingFormat.IsPlain( s ) )
                return s;

            var sb = new StringBuilder();
            ListingFormat.AppendEscaped( sb, s, false );

            return sb.ToString();
        }

        /// <summary>
        /// A plain name is returned directly only if it also contains no double quote; a name with
        /// a quote still goes through the quoted escaping mode (third argument true).
        /// </summary>
        public static string EscapeQuoted(this string s) {
            if( ListingFormat.IsPlain( s ) ) {
                // fast path: no special chars
                if( s.IndexOf( '\"' ) < 0 )
                    return s;
            }

            var sb = new StringBuilder();
            ListingFormat.AppendEscaped( sb, s, true );

            return sb.ToString();
        }

        /// <summary>
        /// Clears and reuses the caller's StringBuilder, so the same builder must not be shared by
        /// concurrent calls. When z is true the line starts with a space.
        /// </summary>
        public static string FormatName(this FileListingItem p, bool z, StringBuilder s) {
            s.Length = 0;
            if( z ) s.Append( ' ' );
            ListingFormat.AppendEscaped( s, p.Name, false );
            return s.ToString();
        }

        /// <summary>
        /// Same buffer reuse and leading-space rule as FormatName; the listing line itself comes
        /// from ListingFormat.AppendListLine with the given time u and locale l.
        /// </summary>
        public static string FormatListLine(this FileListingItem p, DateTime u, ListingLocale l, bool z, StringBuilder s) {
            s.Length = 0;
            if( z ) s.Append( ' ' );
            ListingFormat.AppendListLine( s, p, u, false, l, 1 );
            return s.ToString();
        }

        /// <summary>
        /// Reuses the caller's buffer like FormatName; the space is prepended only when z is true.
        /// </summary>
        public static string FormatFacts(this FileListingItem p, MlstFact fm, bool z, StringBuilder s) {
            s.Length = 0;
            if( z ) s.Append( ' ' );
            ServerExtensions.AppendFacts( p, fm, s );
            return s.ToString();
        }

        /// <summary>
        /// Allocates a fresh builder and always starts with a space, unlike the overload above that
        /// takes a buffer.
        /// </summary>
        public static string FormatFacts(this FileListingItem p, MlstFact fm) {
            var s = new StringBuilder( " " );
            ServerExtensions.AppendFacts( p, fm, s );
            return s.ToString();
        }

        /// <summary>
        /// Writes "name=value;" for each fact in fm, in AllFacts order, then a space and the item
        /// name, giving the MLST line form "facts name". Facts not set in fm are skipped. A name
        /// that IsPlain rejects is escaped in unquoted mode.
        /// </summary>
        private static void AppendFacts(FileListingItem p, MlstFact fm, StringBuilder s) {
            foreach( var f in MlstFacts.AllFacts ) {
                if( MlstFacts.Contains( fm, f ) ) {
                    var fn = MlstFacts.GetName( f );

                    switch( f ) {
                        case MlstFact.Type:
                            // Only File and Directory have their own type values; every other item
                            // type is reported with the symbolic-link form.
                            switch( p.ItemType ) {
                                case ItemType.File:
                                    s.Append( "type=file;" );
                                    break;
                                case ItemType.Directory:
                                    s.Append( "type=dir;" );
                                    break;
                                default:
                                    s.Append( "type=OS.unix=slink:/;" );
                                    break;
                            }
                            break;
                        case MlstFact.Modify:
                            // Times are converted to UTC and printed as fourteen digits, year
                            // through second, with no separators.
                            StringBuilderHelper.AppendFormatInvariant( s, "{0}={1:yyyyMMddHHmmss};", fn, p.LastWriteTime.ToUniversalTime() );
                            break;
                        case MlstFact.Create:
                            StringBuilderHelper.AppendFormatInvariant( s, "{0}={1:yyyyMMddHHmmss};", fn, p.CreationTime.ToUniversalTime() );
                            break;
                        case MlstFact.Size:
                            // Directories get no Size fact at all, so the output has no "Size="
                            // entry for them.
                            if( p.ItemType != ItemType.Directory )
                                StringBuilderHelper.AppendFormatInvariant( s, "{0}={1};", fn, p.Length );
                            break;
                        case MlstFact.Win32Attributes:
                            // The attributes are printed as eight uppercase hex digits with
                            // leading zeros; for example, a value of 0x20 gives
                            // "Win32.Attributes=00000020;".
                            StringBuilderHelper.AppendFormatInvariant( s, "{0}={1:X8};", fn, ( int )p.Attributes );
                            break;
                    }
                }
            }

            s.Append( ' ' );

            if( ListingFormat.IsPlain( p.Name ) )
                s.Append( p.Name );
            else
                ListingFormat.AppendEscaped( s, p.Name, false );
        }

        /// <summary>
        /// True only for a task that has completed without faulting and without being canceled; a
        /// task that is still running gives false.
        /// </summary>
        public static bool HasSucceeded(this Task t) {
            if( t == null )
                throw new ArgumentNullException( nameof( t ) );

            if( !t.IsCompleted )
                return false;

            if( t.IsFaulted )
                return false;

            return !t.IsCanceled;
        }

        /// <summary>
        /// A faulted task also counts as canceled when its AggregateException chain holds a
        /// cancellation. HasCancellation follows InnerException, so only the first inner
        /// exception's chain is checked.
        /// </summary>
        public static bool WasCanceled(this Task t) {
            if( t == null )
                throw new ArgumentNullException( nameof( t ) );

            if( t.IsCanceled )
                return true;

            if( t.IsFaulted )
                return t.Exception.HasCancellation();

            return false;
        }

        /// <summary>
        /// Only a faulted task can report a timeout; a canceled or unfinished task gives false,
        /// even if cancellation was caused by a timer.
        /// </summary>
        public static bool HasTimedOut(this Task t) {
            if( t == null )
                throw new ArgumentNullException( nameof( t ) );

            if( t.IsFaulted )
                return t.Exception.HasTimeout();

            return false;
        }

        /// <summary>
        /// Each of these wrappers swallows any exception thrown by the log, so a failing log cannot
        /// break the caller. Without an explicit category, the category "Unhandled exception" is
        /// used.
        /// </summary>
        public static void Debug(this IServerLog z, string m) {
            try {
                z.Log( LogLevel.Debug, "Unhandled exception", m );
            } catch( Exception ) {
            }
        }

        public static void Debug(this IServerLog z, string f, object v) {
            try {
                LogHelpers.LogFormat( z, LogLevel.Debug, "Unhandled exception", f, v );
            } catch( Exception ) {
            }
        }

        public static void Debug(this IServerLog z, string m, DataSegment<byte> d) {
            try {
                LogHelpers.LogData( z, LogLevel.Debug, "Unhandled exception", m, d );
            } catch( Exception ) {
            }
        }

        public static void Info(this IServerLog z, string m) {
            try {
                z.Log( LogLevel.Info, "Unhandled exception", m );
            } catch( Exception ) {
            }
        }

        public static void Info(this IServerLog z, string f, object v) {
            try {
                LogHelpers.LogFormat( z, LogLevel.Info, "Unhandled exception", f, v );
            } catch( Exception ) {
            }
        }

        public static void Info(this IServerLog z, string f, object v1, object v2) {
            try {
                LogHelpers.LogFormat( z, LogLevel.Info, "Unhandled exception", f, v1, v2 );
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// These two overloads pass the caller's category c through in place of the fixed default.
        /// </summary>
        public static void InfoWithCategory(this IServerLog z, string c, string m) {
            try {
                z.Log( LogLevel.Info, c, m );
            } catch( Exception ) {
            }
        }

        public static void InfoWithCategory(this IServerLog z, string c, string f, object v) {
            try {
                LogHelpers.LogFormat( z, LogLevel.Info, c, f, v );
            } catch( Exception ) {
            }
        }

        public static void Warning(this IServerLog z, string m) {
            try {
                z.Log( LogLevel.Warning, "Unhandled exception", m );
            } catch( Exception ) {
            }
        }

        public static void Warning(this IServerLog z, string f, object v) {
            try {
                LogHelpers.LogFormat( z, LogLevel.Warning, "Unhandled exception", f, v );
            } catch( Exception ) {
            }
        }

        public static void Warning(this IServerLog z, string f, object v1, object v2) {
            try {
                LogHelpers.LogFormat( z, LogLevel.Warning, "Unhandled exception", f, v1, v2 );
            } catch( Exception ) {
            }
        }

        public static void Error(this IServerLog z, string m) {
            try {
                z.Log( LogLevel.Error, "Unhandled exception", m );
            } catch( Exception ) {
            }
        }

        public static void Error(this IServerLog z, string f, object v) {
            try {
                LogHelpers.LogFormat( z, LogLevel.Error, "Unhandled exception", f, v );
            } catch( Exception ) {
            }
        }

        public static void LogMessage(this IServerLog z, LogLevel l, string m) {
            try {
                z.Log( l, "Unhandled exception", m );
            } catch( Exception ) {
            }
        }

        public static void LogFormat(this IServerLog z, LogLevel l, string f, object v) {
            try {
                LogHelpers.LogFormat( z, l, "Unhandled exception", f, v );
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// Returns early when level l is disabled, so no details string is built. When i is false
        /// or Verbose is enabled, the full ToString text of the unwrapped exception (with stack
        /// traces) is logged; otherwise only the compact message chain. The details are the single
        /// format argument for m, so they appear where m has its {0}.
        /// </summary>
        public static void LogException(this IServerLog z, LogLevel l, string m, Exception x, bool i = true) {
            try {
                if( !LogHelpers.IsEnabled( z, l ) )
                    return;

                string details;
                if( !i || LogHelpers.IsEnabled( z, LogLevel.Verbose ) )
                    details = x.Unwrap().ToString();
                else
                    details = x.Unwrap().GetMessageChain();

                LogHelpers.LogFormat( z, l, "Unhandled exception", m, details );
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// z is the level shift passed to CategoryLog; 0, the default, leaves levels unchanged.
        /// </summary>
        public static IServerLog WithCategory(this IServerLog p, string c, int z = 0) { return new CategoryLog( p, c, z ); }

        /// <summary>
        /// A log wrapper that writes each message of another log under a fixed category.
        /// Use <see cref="WithCategory"/> to wrap a log.
        /// </summary>
        private class CategoryLog : IServerLog, ILogSink, ICategoryLog {
            private readonly ILogSink sink;
            private readonly ICategoryLog log;
            private readonly string category;
            private readonly int levelShift;
            /// <summary>
            /// One wrapped object serves as both sink and category log, which compiles because
            /// IServerLog is assignable to ILogSink and ICategoryLog.
            /// </summary>
            public CategoryLog(IServerLog v, string k, int gk) { this.sink = v; this.log = v; this.category = k; this.levelShift = gk; }
            /// <summary>
            /// The level is read from the wrapped sink; setting it here throws, so level changes
            /// must be made on the underlying log.
            /// </summary>
            LogLevel ILogSink.Level { get => this.sink.Level; set => throw new InvalidOperationException(); }
            LogLevel ICategoryLog.Level { get => this.log.Level; }
            /// <summary>
            /// A positive levelShift lowers the numeric level by that amount; for example, a shift
            /// of 1 sends each message one enum step lower. A shift of zero or below leaves the
            /// level unchanged.
            /// </summary>
            private LogLevel Shift(LogLevel z) {
                if( this.levelShift > 0 )
                    return ( LogLevel )( ( int )z - this.levelShift );
                else
                    return z;
            }

            /// <summary>
            /// In each Write and Log method the caller's category argument (m in Write, c in Log
            /// and LogData) is replaced by the fixed category. The shifted level and all other
            /// arguments are passed through unchanged.
            /// </summary>
            public void Write(LogLevel z, Type f, int ic, string m, string d) { this.sink.Write( this.Shift( z ), f, ic, this.category, d ); }
            public void Write(LogLevel z, Type f, int ic, string m, string d, byte[] b, int o, int l) { this.sink.Write( this.Shift( z ), f, ic, this.category, d, b, o, l ); }
            public void Log(LogLevel z, string c, string m) { this.log.Log( this.Shift( z ), this.category, m ); }
            public void LogData(LogLevel z, string c, string m, byte[] b, int o, int l) { this.log.LogData( this.Shift( z ), this.category, m, b, o, l ); }
        }
    }
}
