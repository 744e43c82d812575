/*
 * Accepts leveled log messages tagged with an area, optionally with attached bytes.
 */
using System;

namespace Rebex
{
	internal interface ILogger
	{
		LogLevel Level { get; }
		void Write(LogLevel level, string area, string message);
		void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length);
	}
}
