/*
 * Extension and factory helpers that turn mail addresses, flags, message IDs, bodies and
 * importance values into qgrpp JSON trees for request bodies. AddString and AddValue set a named
 * member only when there is something to write. Because of that, each From* helper can return null
 * for missing input, and callers can pass the result straight to AddValue with no null check.
 * Dates are written as a small object holding a formatted dateTime string and an optional
 * timeZone.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;

namespace rpolm
{
    internal static class JsonBuilder
    {
        /// <summary>
        /// A null string is skipped, so the member is left out rather than written as a JSON null;
        /// the same node is returned so calls can be chained.
        /// </summary>
        public static qgrpp AddString(this qgrpp json, string name, string value)
        {
            if (value == null)
                return json;

            json[name] = (qgrpp)value;
            return json;
        }

        public static qgrpp AddValue(this qgrpp json, string name, qgrpp value)
        {
            if (value is null)
                return json;

            // A primitive node whose kind is gborr.Null is dropped the same way as a C# null, so
            // an explicit null node also leaves the member unset.
            if (value.oxoft == vlpqu.Primitive && ((ogzcb)value).jumkt == gborr.Null)
                return json;

            json[name] = value;
            return json;
        }

        /// <summary>
        /// Returns null when there is no value, which AddValue then leaves out of the parent.
        /// </summary>
        private static qgrpp CreateDateTime(DateTime? dateTime, string timeZone = "UTC", bool useDateOnly = false)
        {
            if (!dateTime.HasValue)
                return null;

            DateTime date = dateTime.Value;
            // With useDateOnly the time is cut to midnight and the value is not shifted to UTC, so
            // the calendar day stays as stored. Otherwise the instant is converted to UTC before
            // formatting.
            if (useDateOnly)
            {
                date = new DateTime(date.Year, date.Month, date.Day);
            }
            else
            {
                date = date.ToUniversalTime();
            }

            qtfir json = new qtfir();
            // The format has no offset and no fractional seconds, so the zone is carried only by
            // timeZone, which still defaults to "UTC" on the date-only path.
            json.AddString("dateTime", date.ToString("yyyy-MM-dd'T'HH:mm:ss"));
            if (timeZone != null)
            {
                json.AddString("timeZone", timeZone);
            }

            return json;
        }

        public static qgrpp FromAddress(MailAddress mailAddress)
        {
            if (mailAddress is null)
                return null;

            // The result nests one level, as emailAddress holding address and name; a null
            // DisplayName leaves name out.
            qtfir json1 = new qtfir();
            json1.AddString("address", mailAddress.Address);
            json1.AddString("name", mailAddress.DisplayName);

            qtfir json2 = new qtfir();
            json2.AddValue("emailAddress", json1);
            return json2;
        }

        public static qgrpp FromAddressList(MailAddressCollection mailAddressCollection)
        {
            // An empty collection returns null rather than an empty array, so the member is
            // omitted.
            if (mailAddressCollection is null || mailAddressCollection.Count == 0)
                return null;

            nhzab json = new nhzab();
            json.qfydy(mailAddressCollection.Select(FromAddress));
            return json;
        }

        public static qgrpp FromFirstAddress(MailAddressCollection mailAddressCollection)
        {
            if (mailAddressCollection is null || mailAddressCollection.Count == 0)
                return null;

            // Only the first address is used and any others are ignored.
            return FromAddress(mailAddressCollection[0]);
        }

        internal static qgrpp FromImportance(Rebex.Net.GraphImportance? importance)
        {
            if (!importance.HasValue)
                return null;

            // The enum value is passed through xjmte.defdl and wrapped as a primitive node.
            return new ogzcb(xjmte.defdl(importance.Value));
        }

        internal static qgrpp FromFlag(Rebex.Net.GraphFlag flag)
        {
            if (flag == null)
                return null;

            qtfir json = new qtfir();
            json.AddString("flagStatus", flag.jsvpg);
            json.AddValue("startDateTime", CreateDateTime(flag.StartDateTime));
            json.AddValue("dueDateTime", CreateDateTime(flag.DueDateTime));
            // completedDateTime takes the date-only path, while start and due keep their time and
            // are converted to UTC.
            json.AddValue("completedDateTime", CreateDateTime(flag.CompletedDate, useDateOnly: true));

            return json;
        }

        internal static qgrpp FromMessageId(MessageId reference)
        {
            // An empty Id counts as absent, so no empty value is sent.
            if (reference is null || string.IsNullOrEmpty(reference.Id))
                return null;

            return new ogzcb(reference.Id);
        }

        internal static qgrpp FromBody(MessageBody body)
        {
            if (body == null)
                return null;

            qtfir json = new qtfir();
            json.AddString("contentType", body.ContentType);
            json.AddString("content", body.Content);
            return json;
        }
    }
}
