/*
 * Reads the priority number at the start of a syslog packet, such as "<34>", and splits it into
 * facility (the value shifted right by three) and severity (the low three bits) on the message. On
 * success it advances the slice past the closing bracket; on failure it returns false and leaves
 * the slice unchanged.
 */
using System;
using System.Net.Sockets;
using System.Text;
using Rebex.Net.Servers;

namespace Rebex.Net
{
	internal class PriorityTools
	{
		private const byte RangeStart = 60; // '<' priority range start
		private const byte RangeEnd = 62; // '>' priority range end

		internal static bool TryParse(ref BufferSlice<byte> slice, SyslogMessage message)
		{
			while (true) 
			{
				if (slice.Length < 3)
					return false;

				if (slice.Buffer[slice.Start] != 60)
					return false;

				int from = slice.Start;
				// The search starts after the '<' and is bounded to the slice; "<>" with nothing
				// between is rejected just below.
				int to = Array.IndexOf(slice.Buffer, RangeEnd, slice.Start + 1, slice.Length - 1);

				if (to < 0 || from + 1 == to)
					return false;

				int values;
				if (!TryStringToInt(EncodingTools.ASCII.GetString(slice.Buffer, from + 1, to - from - 1), out values))
					return false;

				if (values < 0)
					return false;

				// Example: "<34>" gives 34 >> 3 = 4 for facility and 34 & 7 = 2 for severity.
				message.SetFacility((SyslogFacility) (values >> 3));
				message.Severity = (SyslogSeverity)(values & 7);
					
				// to is an index into the whole buffer, so subtracting Start turns it into an
				// offset within the slice.
				slice = slice.Slice(to + 1 - slice.Start);
				break;
			}
			return true;
		}

		private static bool TryStringToInt(string value, out int result)
		{
			return int.TryParse(value, out result);
		}
	}
}
