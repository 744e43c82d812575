/*
 * Fills a yemob with calendar event details: ID, Subject and Location as raw strings, and five
 * flags parsed with Convert.ToBoolean. xgnwe supplies the instance, reusing the one nddso.peips
 * returns for the tag name or constructing and registering a new one through nddso.qovip. uyzam
 * steps through the reader and assigns a field whenever a recognised local name is met. bpecw
 * passes it the subtree of a CalendarEventDetails element through vccpr, so the loop sees only
 * that element and its descendants.
 */
using System;
using System.Xml;


namespace alvodor
{
    /// <summary>
    /// Processes the available free/busy time information <see cref="yemob" />
    /// </summary>
    internal class tfyhr : loqhh<yemob>
    {
        #region ...Singleton... //////////////////////////////////////////////////

        /// <summary>
        /// Gets or creates new instance.
        /// </summary>
        public static tfyhr xgnwe(string s)
        {
            tfyhr o = nddso.peips<tfyhr>(s);
            if (o == null)
            {
                o = new tfyhr(s);
                nddso.qovip(o);
            }
            return o;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="tfyhr" /> class.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        public tfyhr(string tagName)
            : base(tagName)
        {
        }
        #endregion

        #region ...Methods... ////////////////////////////////////////////////////
        /// <summary>
        /// Reads calendar event data from XML and stores it into free/busy time details object.
        /// </summary>
        /// <param name="calendarEvent">The XML being read.</param>
        public override void uyzam(XmlReader calendarEvent, yemob timeDetails)
        {
            // dive into enclosing element
            if (qqgqu(calendarEvent))
                uzcoh(calendarEvent);

            // Unlisted element names are passed over without error, so extra children in the
            // details block do not stop reading.
            do
            {
                if (calendarEvent.NodeType == XmlNodeType.Element || calendarEvent.NodeType == XmlNodeType.Attribute)
                {
                    switch (calendarEvent.LocalName)
                    {
                        case "ID":
                        {
                            // A self-closing element such as <ID/> is skipped, leaving the field
                            // unchanged rather than set to an empty string.
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            // Text values are stored exactly as the reader returns them; if ID
                            // appears more than once, the last one wins.
                            timeDetails.dguzd = value;
                            break;
                        }

                        case "Subject":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            timeDetails.iofza = value;
                            break;
                        }

                        case "Location":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            // Location, like Subject, is a plain string with no parsing, so any
                            // text is accepted.
                            timeDetails.wdmwz = value;
                            break;
                        }

                        case "IsMeeting":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            // Convert.ToBoolean matches "true" or "false" ignoring case and
                            // surrounding white space, so "True" gives true, but "1" or "0" throw
                            // FormatException.
                            timeDetails.xipxl = Convert.ToBoolean(value);
                            break;
                        }

                        case "IsRecurring":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            timeDetails.saxlf = Convert.ToBoolean(value);
                            break;
                        }
                       
                        case "IsException":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            timeDetails.lbvhm = Convert.ToBoolean(value);
                            break;
                        }
                       
                        case "IsReminderSet":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            timeDetails.zitpm = Convert.ToBoolean(value);
                            break;
                        }

                        case "IsPrivate":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            // IsPrivate follows the same conversion rule, so a malformed value
                            // throws out of uyzam and leaves any later fields unread.
                            timeDetails.ryzrk = Convert.ToBoolean(value);
                            break;
                        }
                    }
                }

                if (ibdvv)
                    uzcoh(calendarEvent);

            } while (ovvrv(calendarEvent));
        }
        #endregion
    }
}
