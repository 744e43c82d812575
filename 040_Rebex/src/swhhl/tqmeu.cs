/*
 * Maps Graph enum values to and from their JSON and header strings, and checks whether a value is
 * one of the named members. Parsing ignores case and falls back to Normal importance or None flag
 * status for null or unknown text. Formatting maps any unrecognised value to "normal" or
 * "notFlagged". ypdke builds a header value for Text or Html only.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Mime;

namespace swhhl
{
	/* enum helpers */

	internal static class tqmeu
	{
		/// <summary>
		/// Unknown passes this check, but ypdke throws for it.
		/// </summary>
		public static Boolean kztsy(GraphBodyContentType self)
		{
			switch (self)
			{
				case GraphBodyContentType.Text:
				case GraphBodyContentType.Html:
				case GraphBodyContentType.Unknown:
					return true;
				default:
					return false;
			}
		}

		public static String ypdke(GraphBodyContentType self)
		{
			switch (self)
			{
				// Produces outlook.body-content-type="text" or ="html"; Unknown and any other
				// value throw InvalidOperationException.
				case GraphBodyContentType.Text: return uaoox.srcms("{0}=\"text\"", "outlook.body-content-type");
				case GraphBodyContentType.Html: return uaoox.srcms("{0}=\"html\"", "outlook.body-content-type");
				default:
					throw new InvalidOperationException("Invalid Body Type");
			}
		}

		public static GraphImportance regal(String value)
		{
			if (value == null)
				return GraphImportance.Normal;

			if (value.Equals("low", StringComparison.OrdinalIgnoreCase))
				return GraphImportance.Low;
			if (value.Equals("high", StringComparison.OrdinalIgnoreCase))
				return GraphImportance.High;
			else
				return GraphImportance.Normal;
		}

		public static String cdfos(GraphImportance self)
		{
			switch (self)
			{
				case GraphImportance.Low: return "low";
				case GraphImportance.High: return "high";
				case GraphImportance.Normal:
				default:
					return "normal";
			}
		}

		/// <summary>
		/// Returns false for integer values cast to GraphImportance that are not one of the three
		/// named members.
		/// </summary>
		public static Boolean uhrki(GraphImportance self)
		{
			switch (self)
			{
				case GraphImportance.Normal:
				case GraphImportance.Low:
				case GraphImportance.High:
					return true;
				default:
					return false;
			}
		}

		public static GraphFlagStatus mzlbw(String value)
		{
			if (value == null)
				return GraphFlagStatus.None;

			// kbdjn writes "complete" for Completed and "notFlagged" for None; "notFlagged" parses
			// back to None only through the fallback.
			if (value.Equals("complete", StringComparison.OrdinalIgnoreCase))
				return GraphFlagStatus.Completed;
			if (value.Equals("flagged", StringComparison.OrdinalIgnoreCase))
				return GraphFlagStatus.Flagged;
			else
				return GraphFlagStatus.None;
		}

		public static String kbdjn(GraphFlagStatus self)
		{
			switch (self)
			{
				case GraphFlagStatus.Completed: return "complete";
				case GraphFlagStatus.Flagged: return "flagged";
				case GraphFlagStatus.None:
				default:
					return "notFlagged";
			}
		}

		public static Boolean qetzv(GraphFlagStatus self)
		{
			switch (self)
			{
				case GraphFlagStatus.None:
				case GraphFlagStatus.Completed:
				case GraphFlagStatus.Flagged:
					return true;
				default:
					return false;
			}
		}
	}
}
