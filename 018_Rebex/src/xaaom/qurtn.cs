/*
 * Reads a syslog priority such as "<34>" from the front of a byte segment. It stores the facility
 * and severity on the message and advances the segment past the '>'.
 */
using Rebex.Net;
using System;

namespace xaaom
{
	/// <summary>
	/// Parses the priority part of the message.
	/// </summary>
	internal class qurtn
	{
		private const byte LessThan = 60;

		private const byte GreaterThan = 62;

		internal static bool pzsqc(ref pwmph<byte> data, SyslogMessage message)
		{
			if (data.hfiem < 3)
			{
				return false;
			}
			if (data.cmhcv[data.ypqnz] != 60)
			{
				return false;
			}
			int start = data.ypqnz;
			int closeIndex = Array.IndexOf(data.cmhcv, (byte)62, data.ypqnz + 1, data.hfiem - 1);
			// Rejects a missing '>' and an empty "<>". On any failure the segment is left unmoved.
			if (closeIndex < 0 | (start + 1 == closeIndex))
			{
				return false;
			}
			if (!TryParseNumber(Rebex.EncodingTools.ASCII.GetString(data.cmhcv, start + 1, closeIndex - start - 1), out int priority) || priority < 0)
			{
				return false;
			}
			// For example, 34 splits into facility 34 >> 3 = 4 and severity 34 & 7 = 2.
			message.hwqqh((SyslogFacility)(priority >> 3));
			message.Severity = (SyslogSeverity)(priority & 7);
			data = data.hhzir(closeIndex + 1 - data.ypqnz);
			return true;
		}

		private static bool TryParseNumber(string text, out int value)
		{
			return int.TryParse(text, out value);
		}
	}
}
