/*
 * Reads the leading "<n>" priority of a syslog message into its facility and severity, and on
 * success passes qimnt the position just past the '>'.
 */
using System;
using Rebex.Net;

namespace kjkwg {
	internal class SyslogPriorityParser {
		private const byte LessThan = 60;

		private const byte GreaterThan = 62;

		internal static bool TryParsePriority(ref flxig<byte> data, SyslogMessage message) {
			if (data.mrvog < 3) {
				return false;
			}
			if (data.guxop[data.rowoj] != 60) {
				return false;
			}
			int start = data.rowoj;
			// Searches for the '>' after the '<'. At least one character must lie between them, so
			// "<>" is rejected.
			int end = Array.IndexOf<byte>(data.guxop, 62, data.rowoj + 1, data.mrvog - 1);
			bool notFound = end < 0;
			bool empty = start + 1 == end;
			if (notFound || empty) {
				return false;
			}
			if (!SyslogPriorityParser.TryParseNumber(Rebex.EncodingTools.ASCII.GetString(data.guxop, start + 1, end - start - 1), out var priority) || priority < 0) {
				return false;
			}
			// Priority 34 gives facility 34 >> 3 = 4 and severity 34 & 7 = 2.
			message.snflh((SyslogFacility)(priority >> 3));
			message.Severity = (SyslogSeverity)(priority & 7);
			// The position is made relative to rowoj. For "<34>" at rowoj 0, end is 3 and 4 is
			// passed.
			data = data.qimnt(end + 1 - data.rowoj);
			return true;
		}

		private static bool TryParseNumber(string text, out int value) {
			return int.TryParse(text, out value);
		}
	}
}
