/*
 * Declares the logging contracts: a writer with a settable level and two Write overloads, one of
 * which also takes a byte range. It also declares the enums for interval bounds, log levels, sort
 * order and time-comparison granularity.
 */
using System;
// ReSharper disable ArrangeThisQualifier


namespace Rebex
{
	public interface ILogWriter
	{
		LogLevel Level { get; set; }
		void Write(LogLevel level, Type objectType, int objectId, string area, string message);
		void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
	}

	public interface ILogWriterProvider
	{
		ILogWriter LogWriter { get; }
	}

	public enum IntervalBoundMode : int
	{
		Include = 0,
		Exclude = 1,
	}

	public enum LogLevel : int
	{
		Verbose = 10,
		Debug = 20,
		Info = 30,
		Error = 40,
		/// <summary>
		/// Levels rise from Verbose 10 to Error 40 in steps of ten. Off is Int32.MaxValue, above
		/// every other level.
		/// </summary>
		Off = Int32.MaxValue,
	}

	public enum SortingOrder : int
	{
		Ascending = 0,
		Descending = 1,
	}

	public enum TimeComparisonGranularity : int
	{
		None = 0,
		Seconds = 1,
		TwoSeconds = 2,
		Days = 5,
	}
}
