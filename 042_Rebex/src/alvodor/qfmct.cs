/*
 * Reads a free/busy view element into an xbvge: the view type converted by xrvql.pgjnv, the merged
 * free/busy text kept raw, a list of calendar events and the working hours. Each CalendarEvent
 * inside CalendarEventArray is parsed by a bpecw reader over its own subtree and collected into an
 * array. WorkingHours is handed as a subtree to a utiay reader. vbhkm supplies the instance,
 * constructing and registering a new one with nddso.qovip only when nddso.peips returns null for
 * the tag name.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace alvodor
{
    /// <summary>
    /// Processes the available free/busy time XML information and stores it in <see cref="xbvge" />
    /// </summary>
    internal class qfmct : loqhh<xbvge>
    {
        #region Local Instances //////////////////////////////////////////////////
        /// <summary>
        /// Readers for nested elements, replaced each time a matching element is met; both are used
        /// only inside uyzam.
        /// </summary>
        bpecw calendarEventReader;
        utiay workingHoursReader;
        #endregion

        #region ...Singleton... //////////////////////////////////////////////////

        /// <summary>
        /// Gets or creates new instance.
        /// </summary>
        public static qfmct vbhkm(string s)
        {
            qfmct o = nddso.peips<qfmct>(s);
            if (o == null)
            {
                o = new qfmct(s);
                nddso.qovip(o);
            }
            return o;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="qfmct" /> class.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        public qfmct(string tagName)
            : base(tagName)
        {
        }
        #endregion

        #region ...Members... ////////////////////////////////////////////////////

        /// <summary>
        /// Reads free/busy data from XML and stores it into free/busy object.
        /// </summary>
        /// <param name="freeBusy">The XML being read.</param>
        public override void uyzam(XmlReader freeBusy, xbvge freeBusyView)
        {
            // dive into enclosing element, if necessary
            if (qqgqu(freeBusy))
                uzcoh(freeBusy);

            // Names are matched on LocalName, so prefixed elements match too, and any node name
            // not listed in the switch is passed over.
            do
            {
                if (freeBusy.NodeType == XmlNodeType.Element || freeBusy.NodeType == XmlNodeType.Attribute)
                {
                    switch (freeBusy.LocalName)
                    {
                        case "FreeBusyViewType":
                        {
                            if (freeBusy.IsEmptyElement) break;
                            freeBusy.Read();
                            string value = freeBusy.Value;
                            freeBusyView.kvccr = xrvql.pgjnv(value);
                            break;
                        }

                        case "MergedFreeBusy":
                        {
                            if (freeBusy.IsEmptyElement) break;
                            freeBusy.Read();
                            string value = freeBusy.Value;
                            // MergedFreeBusy text is stored unparsed; an empty element leaves
                            // pmrta as it was.
                            freeBusyView.pmrta = value;
                            break;
                        }

                        case "CalendarEventArray":
                        {
                            // The events reader is limited to CalendarEventArray and its
                            // descendants, which bounds the inner while loop to that array.
                            XmlReader events = freeBusy.ReadSubtree();
                            
                            List<hwjsv> calEvents = new List<hwjsv>();
                            while (stmtu(events))
                            {
                                if (freeBusy.NodeType == XmlNodeType.Element)
                                {
                                    switch (events.LocalName)
                                    {
                                        case "CalendarEvent":
                                            calendarEventReader = bpecw.rgart("CalendarEvent");
                                            calEvents.Add(calendarEventReader.vccpr(events.ReadSubtree()));
                                            uugem(freeBusy, "CalendarEvent");
                                            break;
                                    }
                                }
                                uzcoh(events);
                            }
                            // Assigned once the array has been walked, so an array with no
                            // CalendarEvent children gives an empty array, and a second
                            // CalendarEventArray would replace the first.
                            freeBusyView.wewzv = calEvents.ToArray();
                            break;
                        }

                        case "WorkingHours":
                        {                            
                            // The utiay reader gets only the WorkingHours subtree, and its result
                            // overwrites yrppq.
                            workingHoursReader = utiay.ryrae("WorkingHours");
                            freeBusyView.yrppq = workingHoursReader.vccpr(freeBusy.ReadSubtree());
                            uugem(freeBusy, "WorkingHours");
                            break;
                        }
                    }
                }

                if (ibdvv)
                    uzcoh(freeBusy);

            } while (ovvrv(freeBusy));
        }
        #endregion
    }
}
