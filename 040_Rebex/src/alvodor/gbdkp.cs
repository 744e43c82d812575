/*
 * Converts JSON nodes from Graph responses into .NET values: string arrays, dates, mail addresses,
 * message ids and attachment info lists. Absent input gives null or a shared empty result instead
 * of an exception. A node of the wrong shape raises GraphException with ServerProtocolViolation,
 * and an unsupported time zone raises miney.
 */
namespace alvodor
{
    using Rebex.Net;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Rebex.Mime.Headers;

    /// <summary>
    /// Graph data conversions.
    /// </summary>
    internal static class gbdkp
    {
        /// <summary>
        /// Shared zero-length results for missing data, so callers receive the same instance each
        /// time.
        /// </summary>
        public static readonly byte[] nnhjb = new byte[0];

        public static readonly string[] eaqwc = new string[0];
        public static readonly GraphAttachmentInfo[] zdfzh = new GraphAttachmentInfo[0];

        public static string[] mlxoc(aiojf json)
        {
            // Null input and an empty array both yield the shared eaqwc; a non-array node is a
            // protocol violation.
            if (json == null)
                return eaqwc;

            pbmas jArray = json as pbmas;
            if (jArray == null)
                throw new GraphException("Expected JSON array.", GraphExceptionStatus.ServerProtocolViolation);

            if (jArray.blcjm == 0)
                return eaqwc;

            return
                (from node in jArray
                 select (string)node).ToArray();
        }

        public static DateTime? jeonf(aiojf json)
        {
            if (json == null)
                return null;

            DateTime? date = (DateTime?)json;
            if (!date.HasValue)
                return null;

            // Dates are returned in local time; a null node or a null value gives null.
            return date.Value.ToLocalTime();
        }

        public static MailAddressCollection vypin(aiojf json, bool isStrict = true)
        {
            MailAddressCollection collection = new MailAddressCollection();
            if (json == null)
                return collection;

            pbmas jArray = json as pbmas;
            if (jArray == null)
            {
                // In lenient mode a single address object is accepted and returned through
                // conversion from MailAddress; a node without emailAddress gives an empty
                // collection.
                if (isStrict)
                    throw new GraphException("Expected JSON array.", GraphExceptionStatus.ServerProtocolViolation);

                MailAddress adr = bnvgg(json);
                if (adr != null)
                    return adr;

                return collection;
            }

            for (int i = 0; i < jArray.blcjm; i++)
            {
                collection.Add(bnvgg(jArray[i]));
            }

            return collection;
        }

        public static MailAddress bnvgg(aiojf json)
        {
            // Expects an object with an emailAddress child holding address and name; anything else
            // gives null.
            if (json == null || json["emailAddress"] == null)
                return null;

            aiojf jEmail = json["emailAddress"];

            return new MailAddress((string)jEmail["address"], (string)jEmail["name"]);
        }

        public static DateTime? gcxmf(aiojf json, bool isStrict = false)
        {
            if (json == null || json["dateTime"] == null)
                return null;

            DateTime dt = ((DateTime?)json["dateTime"]).Value;
            string timeZone = (string)json["timeZone"];

            // With isStrict, a value at exactly midnight is treated as date-only and returned with
            // Unspecified kind, skipping time zone conversion.
            if (isStrict && dt == dt.Date)
                return new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, DateTimeKind.Unspecified);

            if (string.IsNullOrEmpty(timeZone) ||
                timeZone.Equals("UTC", StringComparison.OrdinalIgnoreCase) ||
                timeZone.Equals("GMT", StringComparison.OrdinalIgnoreCase) ||
                timeZone.Equals("Etc/GMT", StringComparison.OrdinalIgnoreCase) ||
                timeZone.Equals("Coordinated Universal Time", StringComparison.OrdinalIgnoreCase))
            {
                return dt.ToLocalTime();
            }

            // Zones like "Etc/GMT+2" are parsed after the 7-character prefix: "+2" becomes 2, and
            // the UTC moment moves forward 2 hours before conversion to local time.
            if (timeZone.Length > 7 && timeZone.StartsWith("Etc/GMT", StringComparison.OrdinalIgnoreCase))
            {
                // ensure the value is expressed in UTC
                if (dt.Kind != DateTimeKind.Utc)
                    dt = dt.ToLocalTime().ToUniversalTime();

                if (!int.TryParse(timeZone.Substring(7), out int offsetHour))
                {
                    throw new miney(string.Format("Invalid or unsupported time zone '{0}'.", timeZone));
                }

                dt = dt.AddHours(offsetHour);   // change time moment by '+n'
            }
            else
            {
                // Any other named zone is rejected rather than guessed.
                throw new miney(string.Format("Unsupported time zone '{0}'.", timeZone));
            }

            return dt.ToLocalTime();
        }


        internal static MessageId kbkow(string str)
        {
            // Empty or null text gives null instead of a MessageId.
            if (!string.IsNullOrEmpty(str))
                return new MessageId(str);

            return null;
        }

        internal static IList<GraphAttachmentInfo> ahsqk(GraphMessageId owner, peqxj resource)
        {
            // Without resource data the shared empty zdfzh is returned; otherwise each item
            // becomes a GraphAttachmentInfo tied to owner.
            if (resource == null || resource.fgncz == null)
                return zdfzh;

            List<GraphAttachmentInfo> infos = new List<GraphAttachmentInfo>();
            foreach (iorow item in resource.fgncz)
            {
                infos.Add(new GraphAttachmentInfo(owner, item));
            }
            return infos;
        }
    }
}
