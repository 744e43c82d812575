/*
 * Converts parts of parsed Graph JSON into library types: string arrays, mail addresses and
 * address collections, nullable dates, and message IDs. A missing value becomes an empty array, an
 * empty collection or null. A value of the wrong JSON shape is reported as a GraphException with
 * the status ServerProtocolViolation.
 */
using System.Linq;
using Rebex.Mime.Headers;
using Rebex.Net;

namespace olruh {
    internal static class GraphModelMapping {
        /// <summary>
        /// A shared empty result, so a null or empty array allocates nothing.
        /// </summary>
        public static readonly string[] EmptyStrings = new string[0];

        public static string[] ToStringArray(vkvrm value) {
            if (value == null) {
                return EmptyStrings;
            }

            var array = value as vzigm;
            if (array == null) {
                throw new GraphException("Expected JSON array.", GraphExceptionStatus.ServerProtocolViolation);
            }

            if (array.gsvqi == 0) {
                return EmptyStrings;
            }

            return array.Select(item => (string)item).ToArray();
        }

        /// <summary>
        /// When requireArray is false, a lone address object is also accepted and returned as a
        /// collection of one.
        /// </summary>
        public static MailAddressCollection ToAddressCollection(vkvrm value, bool requireArray = true) {
            var addresses = new MailAddressCollection();
            if (value == null) {
                return addresses;
            }

            var array = value as vzigm;
            if (array == null) {
                if (requireArray) {
                    throw new GraphException("Expected JSON array.", GraphExceptionStatus.ServerProtocolViolation);
                }

                var single = ToMailAddress(value);
                if (single != null) {
                    return (MailAddressCollection)single;
                }
                return addresses;
            }

            for (var i = 0; i < array.gsvqi; i++) {
                addresses.Add(ToMailAddress(array[i]));
            }
            return addresses;
        }

        public static MailAddress ToMailAddress(vkvrm value) {
            if (value?["emailAddress"] == null) {
                return null;
            }
            var emailAddress = value["emailAddress"];
            return new MailAddress((string)emailAddress["address"], (string)emailAddress["name"]);
        }

        /// <summary>
        /// Reads an object with dateTime and timeZone members and returns the moment as UTC, or
        /// null when dateTime is absent.
        /// </summary>
        public static System.DateTime? ToDateTime(vkvrm value) {
            if (value?["dateTime"] == null) {
                return null;
            }

            var dateTime = ((System.DateTime?)value["dateTime"]).Value;
            dateTime = dateTime.ToLocalTime().ToUniversalTime();

            var timeZone = (string)value["timeZone"];
            if (!string.IsNullOrEmpty(timeZone)
                && !timeZone.Equals("UTC", System.StringComparison.OrdinalIgnoreCase)
                && !timeZone.Equals("GMT", System.StringComparison.OrdinalIgnoreCase)
            ) {
                var first = timeZone[0];
                // Only numeric offsets such as +02:00 or -05:30 are applied. Named zones other
                // than UTC or GMT leave the time as it is. The '+' is trimmed before
                // TimeSpan.Parse. Subtracting the offset turns clock time into UTC: 10:00 with
                // +02:00 gives 08:00, and with -05:30 it gives 15:30.
                if (first == '+' || first == '-' || (first >= '0' && first <= '9')) {
                    var offset = System.TimeSpan.Parse(timeZone.TrimStart('+'));
                    dateTime = dateTime.Subtract(offset);
                }
            }

            return dateTime;
        }

        internal static MessageId ToMessageId(string value) {
            if (!ohysf.htyri(value)) {
                return new MessageId(value);
            }
            return null;
        }
    }

}
