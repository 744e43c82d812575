/*
 * Exception helpers: zkawa rethrows an existing exception through ExceptionDispatchInfo so its
 * original stack trace is kept, wwlan reads HResult, and jhwhj always throws
 * ArgumentOutOfRangeException with a message formatted from the value.
 */
using System;
using System.Diagnostics;
using System.Runtime.ExceptionServices;

namespace tzguv
{
	[DebuggerStepThrough]
	internal static class sokcc
	{
		public static void zkawa(this Exception exception)
		{
			Rethrow(exception);
		}

		public static int wwlan(this Exception exception)
		{
			return exception.HResult;
		}

		private static void Rethrow(Exception exception)
		{
			ExceptionDispatchInfo.Capture(exception).Throw();
		}

		public static void jhwhj(string paramName, object actualValue, string messageFormat)
		{
			throw new ArgumentOutOfRangeException(paramName, actualValue, ilden.mviln(messageFormat, actualValue));
		}
	}
}
