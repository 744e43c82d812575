/*
 * Converts parsed JSON values (lyzuv) into library types: string arrays, local DateTime values,
 * mail addresses and address collections, message ids and attachment info lists. Null input yields
 * a shared empty array, an empty collection or null. A value of the wrong shape throws
 * GraphException with ServerProtocolViolation, and an unsupported time zone throws nakdt. qwgji
 * builds each address through cgiie, and upckr turns a dateTime/timeZone pair into local time,
 * accepting only UTC-like zone names and names that start with Etc/GMT.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Mime.Headers;

namespace swhhl
{
	internal static class ihckk
	{
		#region Public Fields

		/// <summary>
		/// Shared zero-length results returned for null or empty input, so those calls allocate
		/// nothing.
		/// </summary>
		public static readonly String[] iziws = new String[] { };

		public static readonly Byte[] xsbad = new Byte[] { };

		public static readonly GraphAttachmentInfo[] wxibl = new GraphAttachmentInfo[] { };

		#endregion Public Fields

		#region Public Methods

		public static String[] zevbc(lyzuv json)
		{
            if ((Object)json == null)
                return iziws;

            afxgh array = (Object)json as afxgh;
            if ((Object)array == null)
                throw new GraphException("Expected JSON array.", GraphExceptionStatus.ServerProtocolViolation);

            if (array.kwkva == 0)
                return iziws;

            // Each element is cast to String through yzjwh.hrwps, and yzjwh.rldjs collects the
            // results into the returned array in element order.
            return yzjwh.rldjs<String>(yzjwh.hrwps<lyzuv, String>((IEnumerable<lyzuv>)array, (lyzuv value) =>
                (String)value));
		}

        public static DateTime? narwt(lyzuv json)
		{
			if ((Object)json == null) return null;
			DateTime? dateTime = (DateTime?)json;
			if (!dateTime.HasValue) return null;
			// ToLocalTime treats a value of Unspecified kind as UTC, so a zone-less timestamp is
			// read as UTC here.
			return dateTime.Value.ToLocalTime();
		}

		public static MailAddressCollection qwgji(lyzuv json, Boolean strict = true)
		{
			var col = new MailAddressCollection();
            if ((Object)json == null) return col;
            afxgh array = (Object)json as afxgh;
            // With strict off, a single object that has an emailAddress member is accepted in
            // place of an array.
            if ((Object)array == null)
            {
                if (strict)        // recipients array
                    throw new GraphException("Expected JSON array.", GraphExceptionStatus.ServerProtocolViolation);

                var ma = cgiie(json);
                if ((Object)ma != null)
                    return (MailAddressCollection)ma;

                return col;
            }
            for (var i = 0; i < array.kwkva; i++)
            {
                col.Add(cgiie(array[i]));
            }

			return col;
		}

		public static MailAddress cgiie(lyzuv json)
		{
			// Returns null when there is no emailAddress member; the address and the display name
			// are both read from that nested object.
			if ((Object)json == null || (Object)json["emailAddress"] == null) return null;

			lyzuv email = json["emailAddress"];
			return new MailAddress((String)email["address"], (String)email["name"]);
		}

		public static DateTime? upckr(lyzuv json, Boolean isDate = false)
		{
            DateTime dt;
            String tz;

            // A present dateTime is read with .Value and no check, so it must convert to a
            // DateTime.
            if ((Object)json == null || (Object)json["dateTime"] == null)
                return null;

            var dateTimeValue = (DateTime?)json["dateTime"];
            dt = dateTimeValue.Value;
            tz = (String)json["timeZone"];

            // For a date-only value at midnight, returns the same calendar date with Unspecified
            // kind and no zone conversion, so the day does not shift in any local zone.
            if (isDate && dt == dt.Date)
                return new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, DateTimeKind.Unspecified);

            // A missing zone or a UTC-equivalent name means dt is converted from UTC straight to
            // local time.
            if (String.IsNullOrEmpty(tz)
                || tz.Equals("UTC", StringComparison.OrdinalIgnoreCase)
                || tz.Equals("GMT", StringComparison.OrdinalIgnoreCase)
                || tz.Equals("Etc/GMT", StringComparison.OrdinalIgnoreCase)
                || tz.Equals("Coordinated Universal Time", StringComparison.OrdinalIgnoreCase)
                )
            {
                // Time is in UTC, no time zone conversion needed
                return dt.ToLocalTime();
            }
            else if (tz.Length > 7 && tz.StartsWith("Etc/GMT", StringComparison.OrdinalIgnoreCase))
            {
                // An Unspecified value keeps its clock reading but gets Utc kind, because
                // ToLocalTime treats it as UTC; a Local value is converted to UTC.
                if (dt.Kind != DateTimeKind.Utc)
                    dt = dt.ToLocalTime().ToUniversalTime();

                Int32 offset;
                // The text after the seven-character Etc/GMT prefix goes to uaoox.spyqj, and the
                // resulting whole number of hours is added to dt; if spyqj yields 2, two hours are
                // added.
                if (!uaoox.spyqj(tz.Substring(7), out offset))
                    throw new nakdt(uaoox.srcms("Invalid or unsupported time zone '{0}'.", tz));
                dt = dt.AddHours(offset);
            }
            else
            {
                // Any zone name not matched above is rejected.
                throw new nakdt(uaoox.srcms("Unsupported time zone '{0}'.", tz));
            }

            return dt.ToLocalTime();
		}
		#endregion

		internal static MessageId wbcod(String id)
		{
			// A MessageId is built only when uaoox.xqbbr(id) is false; otherwise the result is
			// null.
			if (!uaoox.xqbbr(id))
				return new MessageId(id);
			return null;
		}

		internal static IList<GraphAttachmentInfo> txnqk(GraphMessageId messageId, ccqlb graph)
		{
			// A missing graph or attachment list yields the shared wxibl; otherwise each ziero in
			// gycaa becomes one GraphAttachmentInfo tied to messageId, in list order.
			if (graph == null || graph.gycaa == null)
				return wxibl;

			var list = new List<GraphAttachmentInfo>();
			foreach (ziero gatt in graph.gycaa)
			{
				list.Add(new GraphAttachmentInfo(messageId, gatt));
			}

			return list;
		}
	}
}
