/*
 * Writes an hestt extension to a packet stream: qyqqq wraps a sequence of strings with mode 1, the
 * same mode ksziu uses for a protocol list, while alaer wraps a single string with mode 2; both
 * pass the result to jlhcg.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace mwgvd
{
	internal static class ichbg
	{
		public static void qyqqq(fhsym packetStream, ddddk<string> next)
		{
			// The packet stream is checked first, so a null stream fails before any extension is
			// built.
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}
			hestt extension = new hestt(next, (zqpcq)1);
			extension.jlhcg(packetStream);
		}

		public static void alaer(fhsym packetStream, string protocol)
		{
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}
			hestt extension = new hestt(protocol, (zqpcq)2);
			extension.jlhcg(packetStream);
		}
	}
}
