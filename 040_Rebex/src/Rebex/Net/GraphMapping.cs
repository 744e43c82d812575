/*
 * Translates Graph API strings for importance, follow-up flag and body type into this library's
 * enums and back. The Map methods that read strings compare case-insensitively and fall back to a
 * default for null or unknown text. The Try methods only check that an enum value is one of the
 * known members, so callers can validate input before mapping it back to a string.
 */
using System;
using Rebex.Mime;

namespace Rebex.Net
{
	static class GraphMapping
	{
		/// <summary>
		/// Unset passes this check, but MapBodyContentType throws for Unset, so callers must handle
		/// Unset before they ask for a preference string.
		/// </summary>
		public static bool TryMapBodyContentType(GraphBodyContentType contentType)
		{
			switch (contentType)
			{
				case GraphBodyContentType.Unset:
				case GraphBodyContentType.Text:
				case GraphBodyContentType.Html:
					return true;

				default:
					return false;
			}
		}

		public static string MapBodyContentType(GraphBodyContentType contentType)
		{
			switch (contentType)
			{
				case GraphBodyContentType.Text:
					// The result is a whole preference token, including the quoted value, ready to
					// be sent to the server as-is.
					return "outlook.body-content-type=\"text\"";
				case GraphBodyContentType.Html:
					return "outlook.body-content-type=\"html\"";

				default:
					throw new InvalidOperationException("Invalid Body Type");
			}
		}

		/// <summary>
		/// Null and any unrecognised text both give Normal; for example "HIGH" gives High and
		/// "urgent" gives Normal.
		/// </summary>
		public static GraphImportance MapImportance(string importance)
		{
			if (importance == null)
				return GraphImportance.Normal;

			if (importance.Equals("low", StringComparison.OrdinalIgnoreCase))
				return GraphImportance.Low;
			if (importance.Equals("high", StringComparison.OrdinalIgnoreCase))
				return GraphImportance.High;

			return GraphImportance.Normal;
		}

		public static string MapMailPriority(GraphImportance priority)
		{
			switch (priority)
			{
				case GraphImportance.Low:
					return "low";
				case GraphImportance.High:
					return "high";

				// Values outside the enum also fall through to "normal", so this method never
				// throws.
				case GraphImportance.Normal:
				default:
					// accept also values other than low/normal/high
					return "normal";
			}
		}

		public static bool TryMapImportance(GraphImportance priority)
		{
			switch (priority)
			{
				case GraphImportance.Low:
				case GraphImportance.Normal:
				case GraphImportance.High:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// The server text is "complete", not "completed"; null, "notFlagged" and any other text
		/// all give None.
		/// </summary>
		public static GraphFlagStatus MapFlagStatus(string followUpFlag)
		{
			if (followUpFlag == null)
				return GraphFlagStatus.None;

			if (followUpFlag.Equals("complete", StringComparison.OrdinalIgnoreCase))
				return GraphFlagStatus.Completed;
			if (followUpFlag.Equals("flagged", StringComparison.OrdinalIgnoreCase))
				return GraphFlagStatus.Flagged;

			return GraphFlagStatus.None;
		}

		public static string MapFollowUpFlag(GraphFlagStatus status)
		{
			switch (status)
			{
				case GraphFlagStatus.Completed:
					return "complete";
				case GraphFlagStatus.Flagged:
					return "flagged";

				// None and values outside the enum give "notFlagged", the reverse of
				// MapFlagStatus.
				case GraphFlagStatus.None:
				default:
					return "notFlagged";
			}
		}

		public static bool TryMapFlagStatus(GraphFlagStatus status)
		{
			switch (status)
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
