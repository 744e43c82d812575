/*
 * Provides two static MIME header helpers: one checks the characters of a header name, the other
 * takes the date from the Received header and rejects implausible values.
 */
using System;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex
{
    internal class MimeHeaderHelper
    {
        public MimeHeaderHelper()
        {
        }

        /// <summary>
        /// Check/Throw if invalid characters in header name.
        /// </summary>
        public static bool ValidateHeaderName(string name, bool throwOnError)
        {
            int index = 0;
            while (index < name.Length)
            {
                // Rejects space, every control character, DEL (127) and any non-ASCII character;
                // an empty name passes.
                if (name[index] <= ' ' || name[index] >= 127)
                {
                    if (throwOnError)
                    {
                        throw new ArgumentException("Header name contains invalid characters.", name);
                    }
                    return false;
                }
                index++;
            }
            return true;
        }

        public static MailDateTime GetReceivedDate(MimeHeaderCollection headers)
        {
            MailDateTime date = null;
            string received = headers.GetRaw("received");
            if (received != null)
            {
                // The date is taken from after the last semicolon; if there is no semicolon, the
                // whole value is parsed.
                int separator = received.LastIndexOf(';');
                if (separator >= 0)
                {
                    received = received.Substring(separator + 1);
                }
                // Any parse exception, or a value that is not a MailDateTime, leaves date null, so
                // the method returns null.
                try
                {
                    MimeHeader mimeHeader = new MimeHeader("date", received);
                    date = mimeHeader.Value as MailDateTime;
                }
                catch
                {
                }
            }
            if (date != null)
            {
                DateTime universalTime = date.UniversalTime;
                // Compares the UTC year with the local current year: for current year Y, year Y+10
                // passes and Y+11 returns null.
                if (universalTime.Year <= DateTime.Now.Year + 10)
                {
                    return date;
                }
            }
            return null;
        }
    }
}
