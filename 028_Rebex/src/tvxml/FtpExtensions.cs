namespace tvxml
{
	using System;
	using System.Collections.Generic;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading.Tasks;
	using Rebex.IO;
	using Rebex.Net.Servers.Ftp;

	/// <summary>
	/// Extension methods used by the FTP server.
	/// </summary>
	internal static class FtpExtensions
	{
		/// <summary>
		/// Gets server state appropriate to the <see cref="FtpState"/> value of a connection.
		/// </summary>
		/// <param name="connection">Connection whose state is converted.</param>
		/// <returns>Corresponding FTP server state.</returns>
		public static FtpServerState GetServerState(this FtpControlConnection connection)
		{
			// Transitional states are folded into the coarser server state, and a pending rename
			// still counts as running.
			return connection.State switch
			{
				FtpState.Initializing => FtpServerState.Starting,
				FtpState.Starting => FtpServerState.Starting,
				FtpState.Running => FtpServerState.Running,
				FtpState.EndingSession => FtpServerState.Stopping,
				FtpState.Closing => FtpServerState.Stopping,
				FtpState.Closed => FtpServerState.Stopped,
				FtpState.NegotiatingTls => FtpServerState.Securing,
				FtpState.WaitingForPassword => FtpServerState.WaitingForCredentials,
				FtpState.WaitingForAccount => FtpServerState.WaitingForCredentials,
				FtpState.WaitingForRNTO => FtpServerState.Running,
				_ => throw ExceptionService.CreateArgumentOutOfRange("state", connection.State, "Unknown state."),
			};
		}

		/// <summary>
		/// Convert value of <see cref="FtpDataType"/> enumeration into a descriptive string value.
		/// </summary>
		/// <param name="type">Data type (TYPE).</param>
		/// <returns>Data type as readable string.</returns>
		/// <remarks>Return value is not supposed to be parsable, it is for displaying only!</remarks>
		public static string DataType_ToString(this FtpDataType type)
		{
			return type switch
			{
				FtpDataType.Ascii => "ASCII",
				FtpDataType.Ebcdic => "EBCDIC",
				FtpDataType.Binary => "BINARY",
				FtpDataType.LocalByte => "Local Byte",
				_ => StringService.Format("Unknown (0x{0:X4}).", (int)type),
			};
		}

		/// <summary>
		/// Convert value of <see cref="StorageType"/> enumeration into a descriptive string value.
		/// </summary>
		/// <param name="type">Data storage type (ST).</param>
		/// <returns>Storage type as readable string.</returns>
		/// <example>StorageType.Stream => "Stream".</example>
		/// <remarks>Return value is not supposed to be parsable, it is for displaying only!</remarks>
		public static string StorageType_ToString(this StorageType type)
		{
			return type switch
			{
				StorageType.Stream => "Stream",
				StorageType.Compressed => "Compressed",
				StorageType.Block => "Block",
				_ => StringService.Format("Unknown (0x{0:X4}).", (int)type),
			};
		}

		/// <summary>
		/// Convert value of <see cref="StructureType"/> enumeration into a descriptive string value.
		/// </summary>
		/// <param name="structure">Available structures (STRU).</param>
		/// <returns>Structure as readable string.</returns>
		/// <example>StructureType.Required => "Required".</example>
		/// <remarks>Return value is not supposed to be parsable, it is for displaying only!</remarks>
		public static string StructureType_Tostring(this StructureType structure)
		{
			return structure switch
			{
				StructureType.Optional => "Optional",
				StructureType.Disabled => "Disabled",
				StructureType.Required => "Required",
				_ => StringService.Format("Unknown (0x{0:X4}).", (int)structure),
			};
		}

		/// <summary>
		/// Converts an exception chain to a single-line description.
		/// </summary>
		/// <param name="ex">Exception to convert.</param>
		/// <returns>Type names and distinct messages of the exception chain.</returns>
		public static string CxExceptionDetails(this Exception ex)
		{
			var result = new StringBuilder();
			HashSet<string> messages = new HashSet<string>(StringComparer.Ordinal);

			// Messages already seen are skipped, so a wrapper that repeats its inner message is
			// listed once, even under a different type.
			for (Exception currentException = ex; currentException != null; currentException = currentException.InnerException)
			{
				if (!messages.Contains(currentException.Message))
				{
					if (result.Length > 0)
						result.Append(" --> ");
					result.Append(currentException.GetType().FullName);
					result.Append(": ");
					result.Append(currentException.Message);

					messages.Add(currentException.Message);
				}
			}

			return result.ToString();
		}

		public static bool IsTimeoutException(this Exception ex)
		{
			for (; ex is not null; ex = ex.InnerException)
			{
				if (ex.IsSingleTimeoutException())
				{
					return true;
				}
			}
			return false;
		}

		public static bool IsConnectionClosedException(this Exception ex)
		{
			for (; ex is not null; ex = ex.InnerException)
			{
				if (ex.IsSingleCanceledException())
				{
					return true;
				}
			}
			return false;
		}

		public static bool IsSingleTimeoutException(this Exception ex)
		{
			if (ex is System.TimeoutException)
				return true;

			// Only a session error whose status is Timeout counts; other session errors do not.
			if (ex is SessionException sessionException && ((ISessionError)sessionException).Status == SessionErrorStatus.Timeout)
				return true;

			return ex is SocketException socketException && socketException.SocketErrorCode == SocketError.TimedOut;
		}

		public static bool IsSingleCanceledException(this Exception ex)
		{
			// TaskCanceledException derives from OperationCanceledException, so the first test is
			// implied by the second.
			return ex is TaskCanceledException || ex is OperationCanceledException;
		}

		public static bool Handled(this Exception ex)
		{
			if (ex is FtpSessionException wexEx)
			{
				return wexEx.Handled;
			}

			return false;
		}

		/// <summary>
		/// Strips aggregate exceptions that wrap a single exception only.
		/// </summary>
		/// <param name="e">Exception to strip.</param>
		/// <returns>Exception content without wrappers (like aggregate exception indicating a single error only).</returns>
		public static Exception GetInnerMostException(this Exception e)
		{
			// The unwrapping stops at the first exception that is not an aggregate of exactly one
			// exception. An aggregate of several exceptions is returned as it is.
			while (e is not null && e.InnerException is not null)
			{
				AggregateException? aggregateException = e as AggregateException;
				if (aggregateException == null || aggregateException.InnerExceptions.Count != 1)
				{
					break;
				}
				e = aggregateException.InnerException;
			}
			return e;
		}

		/// <summary>
		/// Looks into the exception and checks, if it contains instance of an exception of a specific type.
		/// </summary>
		/// <typeparam name="TException">Type of an exception to look for.</typeparam>
		/// <param name="exception">Exception to examine.</param>
		/// <returns>The first exception of a given type in the exception chain, or null.</returns>
		public static TException OfTypeExceptionFound<TException>(this Exception exception) where TException : Exception
		{
			for (; exception is not null; exception = exception.InnerException)
			{
				TException? targetException = exception as TException;
				if (targetException is not null)
					return targetException;
			}

			return default;
		}

		/// <summary>
		/// Escapes a name for use in a response.
		/// </summary>
		/// <param name="name">Name to escape.</param>
		/// <returns>Escaped name.</returns>
		public static string EscapeName(this string name)
		{
			// Names that need no escaping are returned without building a new string.
			if (FtpPathEncoder.IsPlain(name))
			{
				return name;
			}

			var sb = new StringBuilder();
			FtpPathEncoder.AppendEscaped(sb, name, false);
			return sb.ToString();
		}

		/// <summary>
		/// Escapes a name for use inside double quotes in a response.
		/// </summary>
		/// <param name="name">Name to escape.</param>
		/// <returns>Escaped name.</returns>
		public static string EscapeQuotedName(this string name)
		{
			// The quoted form must also escape '"', so a plain name that contains a quote still
			// goes through the escaper.
			if (FtpPathEncoder.IsPlain(name) && name.IndexOf('"') < 0)
			{
				return name;
			}

			var sb = new StringBuilder();
			FtpPathEncoder.AppendEscaped(sb, name, true);
			return sb.ToString();
		}

		/// <summary>
		/// Formats the name of an item for a name listing.
		/// </summary>
		/// <param name="item">Item to format.</param>
		/// <param name="leadingSpace">True to start the output with a space.</param>
		/// <param name="responseBuffer">Buffer to use to avoid allocations.</param>
		/// <returns>Formatted name.</returns>
		public static string FormatName(this FtpListItem item, bool leadingSpace, StringBuilder responseBuffer)
		{
			// The shared builder is cleared before every use. Its contents are only valid until
			// the next call.
			responseBuffer.Length = 0;
			if (leadingSpace)
			{
				responseBuffer.Append(' ');
			}
			FtpPathEncoder.AppendEscaped(responseBuffer, item.Name, false);
			return responseBuffer.ToString();
		}

		/// <summary>
		/// Formats an item for a directory listing.
		/// </summary>
		/// <param name="item">Item to format.</param>
		/// <param name="now">Current time.</param>
		/// <param name="format">Listing format.</param>
		/// <param name="leadingSpace">True to start the output with a space.</param>
		/// <param name="responseBuffer">Buffer to use to avoid allocations.</param>
		/// <returns>Formatted listing line.</returns>
		public static string FormatListLine(this FtpListItem item, DateTime now, FtpListFormat format, bool leadingSpace, StringBuilder responseBuffer)
		{
			responseBuffer.Length = 0;
			if (leadingSpace)
			{
				responseBuffer.Append(' ');
			}
			FtpPathEncoder.AppendListLine(responseBuffer, item, now, false, format, 1);
			return responseBuffer.ToString();
		}

		/// <summary>
		/// Formats the facts of an item in the RFC 3659 compliant form.
		/// </summary>
		/// <param name="item">Item to format.</param>
		/// <param name="availableFacts">Facts to write.</param>
		/// <param name="leadingSpace">True to start the output with a space.</param>
		/// <param name="responseBuffer">Buffer to use to avoid allocations.</param>
		/// <returns>Formatted facts followed by the item name.</returns>
		public static string FormatFacts(this FtpListItem item, FtpFacts availableFacts, bool leadingSpace, StringBuilder responseBuffer)
		{
			responseBuffer.Length = 0;
			if (leadingSpace)
			{
				responseBuffer.Append(' ');
			}
			WriteFact(responseBuffer, item, availableFacts);
			return responseBuffer.ToString();
		}

		/// <summary>
		/// Formats the facts of an item in the RFC 3659 compliant form, starting with a space.
		/// </summary>
		/// <param name="item">Item to format.</param>
		/// <param name="availableFacts">Facts to write.</param>
		/// <returns>Formatted facts followed by the item name.</returns>
		public static string FormatFacts(this FtpListItem item, FtpFacts availableFacts)
		{
			var responseBuffer = new StringBuilder(" ");
			WriteFact(responseBuffer, item, availableFacts);
			return responseBuffer.ToString();
		}

		private static void WriteFact(StringBuilder responseBuffer, FtpListItem item, FtpFacts availableFacts)
		{
			// Facts are always written in AvailableFacts order, whatever order the client asked
			// for.
			for (int i = 0; i < FtpItemFormatter.AvailableFacts.Length; i++)
			{
				FtpFacts fact = FtpItemFormatter.AvailableFacts[i];
				if (FtpItemFormatter.HasFact(availableFacts, fact))
				{
					string factCanonicalName = FtpItemFormatter.GetCanonicalFactName(fact);
					switch (fact)
					{
						case FtpFacts.TypeFact:
							switch (item.ItemType)
							{
								case ItemType.File:
									responseBuffer.Append("Type=file;");
									break;

								case ItemType.Directory:
									responseBuffer.Append("Type=dir;");
									break;

								default:
									// Anything that is neither a file nor a directory is reported
									// as a Unix block device.
									responseBuffer.Append("Type=OS.unix=blk;");
									break;
							}
							break;

						case FtpFacts.DateModifiedFact:
							// Times are converted to UTC, as the yyyyMMddHHmmss fact value is read
							// as UTC by TryParseCompactUtcTime.
							StringBuilderHelper.AppendFormatInvariant(responseBuffer, "{0}={1:yyyyMMddHHmmss};", factCanonicalName, item.LastWriteTime.ToUniversalTime());
							break;

						case FtpFacts.DateCreatedFact:
							StringBuilderHelper.AppendFormatInvariant(responseBuffer, "{0}={1:yyyyMMddHHmmss};", factCanonicalName, item.CreationTime.ToUniversalTime());
							break;

						case FtpFacts.SizeFact:
							// Directories never get a Size fact, even when it is enabled.
							if (item.ItemType == ItemType.Directory)
								break;

							StringBuilderHelper.AppendFormatInvariant(responseBuffer, "{0}={1};", factCanonicalName, item.Length);
							break;

						case FtpFacts.Win32AttributesFact:
							StringBuilderHelper.AppendFormatInvariant(responseBuffer, "{0}=0x{1:X8};", factCanonicalName, (int)item.Attributes);
							break;
					}
				}
			}

			// A single space separates the facts from the name, and the name is the last field of
			// the line.
			responseBuffer.Append(' ');

			if (FtpPathEncoder.IsPlain(item.Name))
			{
				responseBuffer.Append(item.Name);
				return;
			}

			FtpPathEncoder.AppendEscaped(responseBuffer, item.Name, false);
		}

		/// <summary>
		/// True if the task completed without a fault and was not canceled.
		/// </summary>
		public static bool HasSucceeded(this Task originalTask)
		{
			if (originalTask == null)
				throw new ArgumentNullException(nameof(originalTask));

			return originalTask.IsCompleted && !originalTask.IsFaulted && !originalTask.IsCanceled;
		}

		/// <summary>
		/// True if the task was canceled or failed because of a cancellation.
		/// </summary>
		public static bool WasCanceled(this Task originalTask)
		{
			if (originalTask == null)
				throw new ArgumentNullException(nameof(originalTask));

			// A faulted task's exception is an AggregateException. Its inner chain is searched for
			// cancellation, so a fault caused by cancellation counts as canceled.
			return originalTask.IsCanceled || originalTask.IsFaulted && IsConnectionClosedException(originalTask.Exception);
		}

		/// <summary>
		/// True if the task failed because of a timeout.
		/// </summary>
		public static bool HasTimedOut(this Task originalTask)
		{
			if (originalTask == null)
				throw new ArgumentNullException(nameof(originalTask));

			return originalTask.IsFaulted && IsTimeoutException(originalTask.Exception);
		}

		static internal void TraceDebug(this IServerTracer tracer, string message)
		{
			// Tracing failures are swallowed so that logging can never break a session.
			try
			{
				tracer.Write(ServerTraceLevel.Debug, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceDebug(this IServerTracer tracer, string message, object p1)
		{
			try
			{
				TraceWriterHelper.Write(tracer, ServerTraceLevel.Debug, "Info", message, p1);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceDebug(this IServerTracer tracer, string message, DataSegment<byte> data)
		{
			try
			{
				TraceWriterHelper.WriteData(tracer, ServerTraceLevel.Debug, "Info", message, data);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceInfo(this IServerTracer tracer, string message)
		{
			try
			{
				tracer.Write(ServerTraceLevel.Info, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceInfo(this IServerTracer tracer, string message, object p1)
		{
			try
			{
				TraceWriterHelper.Write(tracer, ServerTraceLevel.Info, "Info", message, p1);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceInfo(this IServerTracer tracer, string message, object p1, object p2)
		{
			try
			{
				TraceWriterHelper.Write(tracer, ServerTraceLevel.Info, "Info", message, p1, p2);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceInfoScoped(this IServerTracer tracer, string scope, string message)
		{
			try
			{
				tracer.Write(ServerTraceLevel.Info, scope, message);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceInfoScoped(this IServerTracer tracer, string scope, string message, object p1)
		{
			try
			{
				TraceWriterHelper.Write(tracer, ServerTraceLevel.Info, scope, message, p1);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceWarning(this IServerTracer tracer, string message)
		{
			try
			{
				tracer.Write(ServerTraceLevel.Warning, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceWarning(this IServerTracer tracer, string message, object p1)
		{
			try
			{
				TraceWriterHelper.Write(tracer, ServerTraceLevel.Warning, "Info", message, p1);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceWarning(this IServerTracer tracer, string message, object p1, object p2)
		{
			try
			{
				TraceWriterHelper.Write(tracer, ServerTraceLevel.Warning, "Info", message, p1, p2);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceError(this IServerTracer tracer, string message)
		{
			try
			{
				tracer.Write(ServerTraceLevel.Error, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceError(this IServerTracer tracer, string message, object p1)
		{
			try
			{
				TraceWriterHelper.Write(tracer, ServerTraceLevel.Error, "Info", message, p1);
			}
			catch (Exception)
			{
			}
		}

		static internal void Trace(this IServerTracer tracer, ServerTraceLevel level, string message)
		{
			try
			{
				tracer.Write(level, "Info", message);
			}
			catch (Exception)
			{
			}
		}

		static internal void Trace(this IServerTracer tracer, ServerTraceLevel level, string message, object p1)
		{
			try
			{
				TraceWriterHelper.Write(tracer, level, "Info", message, p1);
			}
			catch (Exception)
			{
			}
		}

		static internal void TraceException(this IServerTracer tracer, ServerTraceLevel level, string message,
			Exception ex, bool shortException = true)
		{
			try
			{
				if (TraceWriterHelper.IsEnabled(tracer, level))
				{
					// The short one-line form is used unless Verbose tracing is enabled; otherwise
					// the full ToString output with stack traces is written.
					string exString = shortException && !TraceWriterHelper.IsEnabled(tracer, ServerTraceLevel.Verbose)
						? ex.GetInnerMostException().CxExceptionDetails()
						: ex.GetInnerMostException().ToString();

					TraceWriterHelper.Write(tracer, level, "Info", message, exString);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Creates a tracer that writes all messages under the given scope.
		/// </summary>
		/// <param name="_trace">Tracer to write to.</param>
		/// <param name="namespace">Scope of all messages.</param>
		/// <param name="trimLevel">Amount by which the level of each message is lowered.</param>
		static internal IServerTracer Extens(this IServerTracer _trace, string @namespace, int trimLevel = 0)
		{
			return new Ext(_trace, @namespace, trimLevel);
		}

		//
		// Tracer that replaces the scope of all messages with its own one
		// and optionally lowers their level.
		private class Ext : IServerTracer, ITraceSource, ITraceWriter
		{
			private readonly ITraceSource rootEx;
			private readonly ITraceWriter rootWriter;
			private readonly string extRoot;
			private readonly int trimExLevel;

			public Ext(IServerTracer tr, string extNamespace, int trimLevel)
			{
				rootEx = tr;
				rootWriter = tr;
				extRoot = extNamespace;
				trimExLevel = trimLevel;
			}

			ServerTraceLevel ITraceSource.Level
			{
				get
				{
					return rootEx.Level;
				}
				set
				{
					// The wrapper shares its level with the root tracer and cannot set it on its
					// own.
					throw new InvalidOperationException("Setting level is not supported.");
				}
			}

			ServerTraceLevel ITraceWriter.Level
			{
				get
				{
					return rootWriter.Level;
				}
			}

			private ServerTraceLevel TraceExt(ServerTraceLevel level)
			{
				// Levels are lowered by subtracting from the enum value, so trimLevel 1 moves each
				// message one enum step down. The result is not clamped to a defined value.
				return trimExLevel > 0 ? (ServerTraceLevel)((int)level - trimExLevel) : level;
			}

			public void Log(ServerTraceLevel level, Type thrower, int code, string scope, string msg)
			{
				// The scope passed in is always replaced by the wrapper's own scope.
				rootEx.Log(TraceExt(level), thrower, code, extRoot, msg);
			}

			public void Log(ServerTraceLevel level, Type thrower, int code, string scope, string msg,
				byte[] buffer, int offset, int count)
			{
				rootEx.Log(TraceExt(level), thrower, code, extRoot, msg, buffer, offset, count);
			}

			public void Write(ServerTraceLevel level, string scope, string message)
			{
				rootWriter.Write(TraceExt(level), extRoot, message);
			}

			public void Write(ServerTraceLevel level, string scope, string message, byte[] buffer, int offset, int count)
			{
				rootWriter.Write(TraceExt(level), extRoot, message, buffer, offset, count);
			}
		}
	}
}
