/*
 * Reads one calendar-event element into an hwjsv, taking start and end times, a busy type and an
 * optional CalendarEventDetails block. Instances come from rgart, which asks nddso.peips for one
 * by tag name and only constructs and registers a new one through nddso.qovip when that returns
 * null. uyzam walks the reader node by node and matches element names by local name only. It hands
 * the nested details element to a tfyhr reader through ReadSubtree, so that reader sees only that
 * element and its descendants.
 */
using System;
using System.Xml;


namespace alvodor
{
    /// <summary>
    /// Processes the available free/busy time information <see cref="hwjsv" />
    /// </summary>
    internal class bpecw : loqhh<hwjsv>
    {
        #region Local Instances //////////////////////////////////////////////////
        /// <summary>
        /// Holds the tfyhr obtained for the most recent CalendarEventDetails element; it is
        /// reassigned each time one is met rather than set once.
        /// </summary>
        tfyhr eventDetailsReader;
        #endregion

        #region ...Singleton... //////////////////////////////////////////////////

        /// <summary>
        /// Gets or creates new instance.
        /// </summary>
        public static bpecw rgart(string s)
        {
            bpecw o = nddso.peips<bpecw>(s);
            // A new reader is created and passed to nddso.qovip only when the lookup returns null;
            // otherwise the object found is returned.
            if (o == null)
            {
                o = new bpecw(s);
                nddso.qovip(o);
            }
            return o;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="bpecw" /> class.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        public bpecw(string tagName)
            : base(tagName)
        {
        }
        #endregion

        #region ...Methods... ////////////////////////////////////////////////////

        /// <summary>
        /// Reads calendar event data from XML and stores it into free/busy time details object.
        /// </summary>
        /// <param name="calendarEvent">The XML being read.</param>
        public override void uyzam(XmlReader calendarEvent, hwjsv timeDetails)
        {
            // dive into enclosing element
            if (qqgqu(calendarEvent))
                uzcoh(calendarEvent);

            do
            {
                if (calendarEvent.NodeType == XmlNodeType.Element || calendarEvent.NodeType == XmlNodeType.Attribute)
                {
                    switch (calendarEvent.LocalName)
                    {
                        case "StartTime":
                        {
                            // A self-closing element such as <StartTime/> has no text node to
                            // read, so the property keeps its previous value.
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            // Convert.ToDateTime parses with the current culture and throws
                            // FormatException on text it cannot parse; if StartTime occurs again,
                            // the later value overwrites this one.
                            timeDetails.fjnga = Convert.ToDateTime(value);
                            break;
                        }

                        case "EndTime":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            timeDetails.fudnw = Convert.ToDateTime(value);
                            break;
                        }

                        case "BusyType":
                        {
                            if (calendarEvent.IsEmptyElement) break;
                            calendarEvent.Read();
                            string value = calendarEvent.Value;
                            timeDetails.fxfdl = aquba.ydkax(value);
                            break;
                        }

                        case "CalendarEventDetails":
                            {
                                eventDetailsReader = tfyhr.xgnwe("CalendarEventDetails");
                                timeDetails.vomro = eventDetailsReader.vccpr(calendarEvent.ReadSubtree());
                                uugem(calendarEvent, "CalendarEventDetails");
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
