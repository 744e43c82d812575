using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Servers.Ftp;

namespace xaaom
{
    static class ExceptionExtensions
    {
		/// <summary>
		/// Builds "Type: message --&gt; Type: message" along the inner chain; a message seen before
		/// is skipped, even if the exception type differs.
		/// </summary>
		public static string GetMessageChain(this Exception that)
		{
			var exceptionMessages = new System.Text.StringBuilder();
			var touchedMessages = new HashSet<string>(StringComparer.Ordinal);
			for (Exception e = that; e != null; e = e.InnerException)
			{
				if (touchedMessages.Contains(e.Message))
					continue;

				if (exceptionMessages.Length > 0)
					exceptionMessages.Append(" --> ");
				exceptionMessages.Append(e.GetType().FullName);
				exceptionMessages.Append(": ");
				exceptionMessages.Append(e.Message);

				touchedMessages.Add(e.Message);
			}
			return exceptionMessages.ToString();
		}

		/// <summary>
		/// Indicates whether the exception chain contains a timeout.
		/// </summary>
		/// <param name="that">Exception.</param>
		/// <returns>Value indicating whether the exception chain contains a timeout.</returns>
		public static bool ContainsTimeout(this Exception that)
		{
			// Checks every exception in the chain, not only the outermost one.
			for (var e = that; e != null; e = e.InnerException)
			{
				if (e.IsTimeout())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Indicates whether the exception chain contains <see cref="Type"/><see cref="OperationCanceledException"/>.
		/// </summary>
		/// <param name="that">Exception.</param>
		/// <returns>Value indicating whether the exception chain contains <see cref="Type"/><see cref="OperationCanceledException"/>.</returns>
		public static bool ContainsCancellation(this Exception that)
		{
			for (var e = that; e != null; e = e.InnerException)
			{
				if (e.IsCancellation())
					return true;
			}
			return false;
		}

		// Indicates whether the exception is a timeout.
		public static bool IsTimeout(this Exception that)
		{
			// timeout
			if (that is TimeoutException || that is TlsException tlsException && tlsException.Status == NetworkSessionExceptionStatus.Timeout)
				return true;

			var sex = that as SocketException;
			if (sex != null && sex.SocketErrorCode == SocketError.TimedOut)
				return true;

			return false;
		}

		// Indicates whether the exception is OperationCanceledException.
		public static bool IsCancellation(this Exception that)
		{
			// cancellation of Task
			return that is TaskCanceledException || that is OperationCanceledException;
		}

		/// <summary>
		/// Indicates whether the exception was handled by user.
		/// </summary>
		/// <param name="that">Exception</param>
		/// <returns>Value indicating whether the exception was handled by user.</returns>
		public static bool IsHandled(this Exception that)
		{
			var fsex = that as FtpSessionException;
			return fsex != null && fsex.Handled;
		}

		/// <summary>
		/// Unwraps aggregate exceptions that hold a single inner exception.
		/// </summary>
		/// <param name="that">Exception.</param>
		/// <returns>Unwrapped exception.</returns>
		[return: NotNullIfNotNull("that")]
		public static Exception GetInnermost(this Exception that)
		{
			// Unwraps only aggregates with exactly one inner exception; other exceptions are
			// returned as they are.
			while (that != null && that.InnerException != null)
			{
				var aex = that as AggregateException;
				if (aex == null || aex.InnerExceptions.Count != 1)
					return that;
				that = aex.InnerException;
			}
			return that;
		}


		/// <summary>
		/// Gets the first exception of the given type in the exception chain.
		/// </summary>
		/// <typeparam name="TException">Type of the exception.</typeparam>
		/// <param name="that">Exception.</param>
		/// <returns>First exception of the given type.</returns>
		public static TException FindException<TException>(this Exception that)
			where TException : Exception
		{
			for (Exception e = that; e != null; e = e.InnerException)
			{
				TException result = e as TException;
				if (result != null)
					return result;
			}
			// Returns null when no exception of the type is in the chain.
			return default(TException);
		}
	}
}
