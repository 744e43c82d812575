/*
 * Converts Graph JSON values into library types: string arrays, mail address collections,
 * timestamps in local time, message ids and attachment lists. Missing input gives null or one of
 * the shared empty arrays instead of a new allocation. A wrong JSON shape raises GraphException
 * with ServerProtocolViolation, and an unknown time zone raises ProtocolViolationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
	static class GraphUtils
	{
		public static readonly string[] EmptyStringArray = new string[0];
		public static readonly byte[] EmptyByteArray = new byte[0];
		public static readonly GraphAttachmentInfo[] EmptyAttachmentInfoArray = new GraphAttachmentInfo[0];

		/// <summary>
		/// Null input gives the shared empty array, and so does an empty array. A non-array value
		/// throws, and each element is cast to string.
		/// </summary>
		public static string[] FromJsonArray(JsonValue value)
		{
			if (value == null)
				return EmptyStringArray;

			var jsonArray = value as JsonArray;
			if (jsonArray == null)
			{
				throw new GraphException("Expected JSON array.", GraphExceptionStatus.ServerProtocolViolation);
			}

			if (jsonArray.Count == 0)
				return EmptyStringArray;

			return jsonArray.Select(x => (string)x).ToArray();
		}

		/// <summary>
		/// ToLocalTime treats a DateTime of Unspecified kind as UTC, so timestamps without an
		/// offset are read as UTC.
		/// </summary>
		public static DateTime? AsApiLocalTimeConverted(JsonValue value)
		{
			if (value == null)
				return null;

			var timestamp = (DateTime?)value;
			if (timestamp == null)
				return null;

			return timestamp.Value.ToLocalTime();
		}

		/// <summary>
		/// With throwOnUnexpectedSyntax false, a single address object instead of an array is
		/// accepted and returned as a one-item collection. A value without emailAddress gives an
		/// empty collection.
		/// </summary>
		public static MailAddressCollection FromJsonMailAddressArray(JsonValue value, bool throwOnUnexpectedSyntax = true)
		{
			var result = new MailAddressCollection();

			if (value == null)
				return result;

			var jsonArray = value as JsonArray;
			if (jsonArray == null)
			{
				if (throwOnUnexpectedSyntax)
					throw new GraphException("Expected JSON array.", GraphExceptionStatus.ServerProtocolViolation);

				var singleItem = FromJsonMailAddress(value);
				if (singleItem != null)
					return (MailAddressCollection)singleItem;

				return result;
			}

			for (int i = 0; i < jsonArray.Count; i++)
			{
				result.Add(FromJsonMailAddress(jsonArray[i]));
			}

			return result;
		}

		/// <summary>
		/// Reads the Graph shape {"emailAddress": {"address": ..., "name": ...}} and returns null
		/// when emailAddress is absent.
		/// </summary>
		public static MailAddress FromJsonMailAddress(JsonValue value)
		{
			if (value == null || value["emailAddress"] == null)
				return null;

			var emailAddress = value["emailAddress"];
			return new MailAddress((string)emailAddress["address"], (string)emailAddress["name"]);
		}

		/// <summary>
		/// Reads a Graph {dateTime, timeZone} pair and returns local time. With ignoreTime set, a
		/// midnight value is returned as a bare date of Unspecified kind. Null, empty and the
		/// listed UTC names are converted straight to local time. Etc/GMT offsets are parsed by
		/// hand, and any other id goes through the system time zone lookup.
		/// </summary>
		public static DateTime? FromJsonLocalTime(JsonValue value, bool ignoreTime = false)
		{
			if (value == null || value["dateTime"] == null)
				return null;

			var datetime = (DateTime?)value["dateTime"];
			var dateKind = datetime.Value;
			var timezone = (string)value["timeZone"];

			if (ignoreTime && (dateKind == dateKind.Date))
			{
				// Return date without time and kill unspecified (dates have no point for time zone conversion).
				var dateRaw = new DateTime(dateKind.Year, dateKind.Month, dateKind.Day, 0, 0, 0, DateTimeKind.Unspecified);
				return dateRaw;
			}

			if (string.IsNullOrEmpty(timezone) ||
				timezone.Equals("UTC", StringComparison.OrdinalIgnoreCase) ||
				timezone.Equals("GMT", StringComparison.OrdinalIgnoreCase) ||
				timezone.Equals("Etc/GMT", StringComparison.OrdinalIgnoreCase) ||
				timezone.Equals("Coordinated Universal Time", StringComparison.OrdinalIgnoreCase))
			{
				// All GMT is the same.
				return dateKind.ToLocalTime();
			}

			// The tz database inverts the sign in these names: Etc/GMT+5 is five hours behind UTC.
			// Adding the parsed number therefore gives UTC; for example, 07:00 in Etc/GMT+5
			// becomes 12:00 UTC.
			if (timezone.Length > 7 && timezone.StartsWith("Etc/GMT", StringComparison.OrdinalIgnoreCase))
			{
				// Convert to universal time.
				if (dateKind.Kind != DateTimeKind.Utc)
				{
					// For the Unspecified kind, ToLocalTime assumes UTC, so this round trip only
					// relabels the value as UTC and keeps its clock time.
					dateKind = dateKind.ToLocalTime().ToUniversalTime();
				}

				if (!timezone.Substring(7).TryParseInt32(out int offset))
				{
					throw new ProtocolViolationException($"Invalid or unsupported time zone '{timezone}'.");
				}

				dateKind = dateKind.AddHours(offset);
			}
			else if (TryFindSystemTimeZoneById(timezone, out TimeZoneInfo timeZone))
			{
				// Convert to universal time.
				dateKind = TimeZoneInfo.ConvertTime(dateKind, timeZone, TimeZoneInfo.Utc);
			}
			else
			{
				throw new ProtocolViolationException($"Unsupported time zone '{timezone}'.");
			}

			// Convert to system time zone.
			return dateKind.ToLocalTime();
		}

		/// <summary>
		/// Deserializes message-id string ignoring invalid Graph API format.
		/// </summary>
		/// <param name="rawMessageId">Raw message-id value.</param>
		/// <returns>
		/// Returns a <see cref="MessageId"/> that represents the Message-ID header value if value is
		/// valid, null otherwise.
		/// </returns>
		internal static MessageId FromJsonMessageId(string rawMessageId)
		{
			// Values that look like base64 are treated as invalid Graph ids and give null;
			// anything else is wrapped in a MessageId.
			if (!HttpUtils.IsBase64EncodedString(rawMessageId))
			{
				return new MessageId(rawMessageId);
			}

			return null;
		}

		/// <summary>
		/// Only not-found and invalid-zone errors are turned into false; any other exception from
		/// the lookup propagates.
		/// </summary>
		static bool TryFindSystemTimeZoneById(string id, out TimeZoneInfo info)
		{
			try
			{
				info = TimeZoneInfo.FindSystemTimeZoneById(id);
				return true;
			}
			catch (TimeZoneNotFoundException)
			{
			}
			catch (InvalidTimeZoneException)
			{
			}
			info = null;
			return false;
		}

		/// <summary>
		/// A null response, or one without attachments, gives the shared empty array. Otherwise
		/// each attachment is wrapped together with the message id it belongs to.
		/// </summary>
		internal static IList<GraphAttachmentInfo> ToArray(GraphMessageId messageId, GraphApiMessageResponse response)
		{
			if (response?.Attachments == null)
			{
				return GraphUtils.EmptyAttachmentInfoArray;
			}

			var result = new List<GraphAttachmentInfo>();
			foreach (var attachment in response.Attachments)
			{
				result.Add(new GraphAttachmentInfo(messageId, attachment));
			}

			return result;
		}
	}
}
