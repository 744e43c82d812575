/*
 * Reads a calendar item element into a dhbei item. Simple children are read as text: strings are
 * stored as they are, while each date, boolean, integer or enumerated value is converted and
 * paired with a flag set to true. Nested children are read by other readers over a ReadSubtree
 * bounded to the child; for example, dunhn reads Recurrence and in turn uses the recurrence
 * readers. Attendee and occurrence lists are gathered child by child into arrays. Any element not
 * named here goes to the uzjzb reader's uyzam with the same reader and item.
 */
using System;
using System.Collections.Generic;

namespace alvodor
{
    internal class rcxwz : loqhh<dhbei>
    {
		/// <summary>
		/// itemReader is the only helper built in the constructor. The others stay null until their
		/// element is met and are then fetched again by name on every match.
		/// </summary>
		private uzjzb itemReader;
		private osfdr organizerReader;
		private olymv attendeeReader;
		/// <summary>
		/// meetingsReader, occurrenceReader and timeZoneReader each serve several element names, so
		/// after a read each holds the reader fetched under the last of those names.
		/// </summary>
		private kxlgc meetingsReader;
		private dunhn recurrenceReader;
		private cctza occurrenceReader;
		private jikuf deletedOccurrenceReader;
		private ifdfp meetingTimeZoneReader;
		private veazq timeZoneReader;
		private dvmtx enhancedLocationReader;
		private ymtys onlineMeetingSettingsReader;

		public static rcxwz fjojk(string name)
        {
            rcxwz instance = nddso.peips<rcxwz>(name);
            if (instance == null) {
                instance = new rcxwz(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public rcxwz(string name) : base(name)
        {
			// Looked up with a null name. This instance receives every element this class does not
			// handle itself.
			itemReader = uzjzb.vqxdz(null);
		}
        public override void uyzam(System.Xml.XmlReader reader, dhbei item)
        {
            if (qqgqu(reader))
            {
				uzcoh(reader);
			}
            do
            {
                // Attributes are matched by LocalName the same way as elements, so an attribute
                // and an element with the same local name take the same case.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
						// UID text is stored as it is. A self-closing UID leaves mtagq unchanged
						// and sets nothing else.
						case "UID": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.mtagq = value;
                            }

							break;
						}
						case "RecurrenceId": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Convert.ToDateTime parses with the current culture, and text
							    // ending in Z or an offset is converted to local time with a Local
							    // kind. qhcwb records that wsnqs now holds a value that was read.
							    item.wsnqs = Convert.ToDateTime(value);
								 	item.qhcwb = true;
						
                            }

							break;
						}
						case "DateTimeStamp": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.tawer = Convert.ToDateTime(value);
								 	item.shbld = true;
						
                            }

							break;
						}
						case "Start": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Start and End use the same culture-based parse as the other
							    // dates in this class, not the XmlConvert round-trip parse that
							    // olymv uses for proposed times.
							    item.akjju = Convert.ToDateTime(value);
								 	item.grdla = true;
						
                            }

							break;
						}
						case "End": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.xugvm = Convert.ToDateTime(value);
								 	item.svpgo = true;
						
                            }

							break;
						}
						case "OriginalStart": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.xomob = Convert.ToDateTime(value);
								 	item.zbgbv = true;
						
                            }

							break;
						}
						case "IsAllDayEvent": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Convert.ToBoolean accepts only the words True or False, in any
							    // case and with surrounding white space. XML's 1 or 0 makes it
							    // throw FormatException.
							    item.nsfpp = Convert.ToBoolean(value);
								 	item.cjatg = true;
						
                            }

							break;
						}
						case "LegacyFreeBusyStatus": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // aquba.ydkax converts the free/busy text. IntendedFreeBusyStatus
							    // further down uses the same conversion for uatxw.
							    item.psxtb = aquba.ydkax(value);
								 	item.nudev = true;
						
                            }

							break;
						}
						case "Location": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Location and When are plain strings with no presence flag, so an
							    // absent or self-closing element leaves them as they were.
							    item.dfslb = value;
                            }

							break;
						}
						case "When": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.mungs = value;
                            }

							break;
						}
						case "IsMeeting": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.zqicw = Convert.ToBoolean(value);
								 	item.cemin = true;
						
                            }

							break;
						}
						case "IsCancelled": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.uxswl = Convert.ToBoolean(value);
								 	item.ufmsp = true;
						
                            }

							break;
						}
						case "IsRecurring": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.uxoen = Convert.ToBoolean(value);
								 	item.rctii = true;
						
                            }

							break;
						}
						case "MeetingRequestWasSent": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.lrmpu = Convert.ToBoolean(value);
								 	item.pfjan = true;
						
                            }

							break;
						}
						case "IsResponseRequested": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.zatub = Convert.ToBoolean(value);
								 	item.jxrxq = true;
						
                            }

							break;
						}
						case "CalendarItemType": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // cergw.iestp converts the item-type text, and cgsle marks that
							    // qssri was read.
							    item.qssri = cergw.iestp(value);
								 	item.cgsle = true;
						
                            }

							break;
						}
						case "MyResponseType": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // The item's own response uses the same xapge.smvbn conversion
							    // that olymv applies to an attendee's ResponseType.
							    item.saelp = xapge.smvbn(value);
								 	item.bgnhi = true;
						
                            }

							break;
						}
						case "Organizer": {

							// Organizer is a single nested element, so the result of its subtree
							// is stored directly in vbwce; a second Organizer would replace the
							// first.
							organizerReader = osfdr.mfque("Organizer");
                            var subtree = reader.ReadSubtree();
                            item.vbwce = organizerReader.vccpr(subtree);
                            uugem(reader, "Organizer");

							break;
						}
						case "RequiredAttendees": {

							// This case reads a list. The subtree is bounded to RequiredAttendees,
							// and on each pass of the stmtu loop an Attendee child has its own
							// nested subtree read by the olymv reader, with the result appended in
							// document order.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
                            var entries = new List<hrlhy>();
                            while (stmtu(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
										case "Attendee": {

											attendeeReader = olymv.tvjgd("Attendee");
                                            var entryReader = subtree.ReadSubtree();
                                            entries.Add(attendeeReader.vccpr(entryReader));
                                            uugem(reader, "Attendee");

											break;
										}
                                    }

                                }
                                // Children with any other name hit no case and add nothing. uzcoh
                                // then runs on the subtree after every node, whether it matched or
                                // not.
                                uzcoh(subtree);
                            }
                            // ToArray runs even when no Attendee was found, so kzhxz becomes an
                            // empty array rather than keeping its old value. Repeated attendees
                            // are all kept.
                            item.kzhxz = entries.ToArray();

							break;
						}
						case "OptionalAttendees": {

							// OptionalAttendees repeats the RequiredAttendees loop step for step,
							// filling njzxd instead.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
                            var entries = new List<hrlhy>();
                            while (stmtu(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
										case "Attendee": {

											attendeeReader = olymv.tvjgd("Attendee");
                                            var entryReader = subtree.ReadSubtree();
                                            entries.Add(attendeeReader.vccpr(entryReader));
                                            uugem(reader, "Attendee");

											break;
										}
                                    }

                                }
                                uzcoh(subtree);
                            }
                            item.njzxd = entries.ToArray();

							break;
						}
						case "Resources": {

							// Resources also holds Attendee children, which the same olymv reader
							// gathers into ayfpz, again as an empty array when none are present.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
                            var entries = new List<hrlhy>();
                            while (stmtu(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
										case "Attendee": {

											attendeeReader = olymv.tvjgd("Attendee");
                                            var entryReader = subtree.ReadSubtree();
                                            entries.Add(attendeeReader.vccpr(entryReader));
                                            uugem(reader, "Attendee");

											break;
										}
                                    }

                                }
                                uzcoh(subtree);
                            }
                            item.ayfpz = entries.ToArray();

							break;
						}
						case "ConflictingMeetingCount": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Both counts need decimal Int32 text, and each sets its own flag:
							    // fkvli for gdaxb, imyzg for lxhfa.
							    item.gdaxb = Convert.ToInt32(value);
								 	item.fkvli = true;
						
                            }

							break;
						}
						case "AdjacentMeetingCount": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.lxhfa = Convert.ToInt32(value);
								 	item.imyzg = true;
						
                            }

							break;
						}
						case "ConflictingMeetings": {

							// Both meeting lists are read by kxlgc readers fetched under their own
							// names. The vccpr result is stored as one value, not gathered entry
							// by entry like the attendee lists.
							meetingsReader = kxlgc.blfuk("ConflictingMeetings");
                            var subtree = reader.ReadSubtree();
                            item.ysnqt = meetingsReader.vccpr(subtree);
                            uugem(reader, "ConflictingMeetings");

							break;
						}
						case "AdjacentMeetings": {

							meetingsReader = kxlgc.blfuk("AdjacentMeetings");
                            var subtree = reader.ReadSubtree();
                            item.oulwo = meetingsReader.vccpr(subtree);
                            uugem(reader, "AdjacentMeetings");

							break;
						}
						case "Duration": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Duration and TimeZone are stored as raw text, with no conversion
							    // and no presence flag.
							    item.rfhvr = value;
                            }

							break;
						}
						case "TimeZone": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.lseta = value;
                            }

							break;
						}
						case "AppointmentReplyTime": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.zkclz = Convert.ToDateTime(value);
								 	item.pydbd = true;
						
                            }

							break;
						}
						case "AppointmentSequenceNumber": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // The sequence number and the state both need decimal Int32 text;
							    // otherwise Convert.ToInt32 throws.
							    item.emsyk = Convert.ToInt32(value);
								 	item.vhmbp = true;
						
                            }

							break;
						}
						case "AppointmentState": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.kijry = Convert.ToInt32(value);
								 	item.zbpwt = true;
						
                            }

							break;
						}
						case "Recurrence": {

							// The Recurrence child goes to dunhn, which reads its pattern and
							// range children with the recurrence readers; the value it returns is
							// stored in alvjg.
							recurrenceReader = dunhn.fhcyp("Recurrence");
                            var subtree = reader.ReadSubtree();
                            item.alvjg = recurrenceReader.vccpr(subtree);
                            uugem(reader, "Recurrence");

							break;
						}
						case "FirstOccurrence": {

							// The first and last occurrences use cctza, the same reader class as
							// the ModifiedOccurrences list below, each fetched under its own
							// element name.
							occurrenceReader = cctza.ktbge("FirstOccurrence");
                            var subtree = reader.ReadSubtree();
                            item.dcupt = occurrenceReader.vccpr(subtree);
                            uugem(reader, "FirstOccurrence");

							break;
						}
						case "LastOccurrence": {

							occurrenceReader = cctza.ktbge("LastOccurrence");
                            var subtree = reader.ReadSubtree();
                            item.ecxub = occurrenceReader.vccpr(subtree);
                            uugem(reader, "LastOccurrence");

							break;
						}
						case "ModifiedOccurrences": {

							// Occurrence children are gathered into kmuha the same way as the
							// attendee lists, giving an empty array when none appear.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
                            var entries = new List<pjbsw>();
                            while (stmtu(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
										case "Occurrence": {

											occurrenceReader = cctza.ktbge("Occurrence");
                                            var entryReader = subtree.ReadSubtree();
                                            entries.Add(occurrenceReader.vccpr(entryReader));
                                            uugem(reader, "Occurrence");

											break;
										}
                                    }

                                }
                                uzcoh(subtree);
                            }
                            item.kmuha = entries.ToArray();

							break;
						}
						case "DeletedOccurrences": {

							// DeletedOccurrence children are read by the jikuf reader into eooan,
							// which is always replaced with a fresh array.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
                            var entries = new List<sblrb>();
                            while (stmtu(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
										case "DeletedOccurrence": {

											deletedOccurrenceReader = jikuf.qxyel("DeletedOccurrence");
                                            var entryReader = subtree.ReadSubtree();
                                            entries.Add(deletedOccurrenceReader.vccpr(entryReader));
                                            uugem(reader, "DeletedOccurrence");

											break;
										}
                                    }

                                }
                                uzcoh(subtree);
                            }
                            item.eooan = entries.ToArray();

							break;
						}
						case "MeetingTimeZone": {

							// MeetingTimeZone has its own ifdfp reader, while StartTimeZone and
							// EndTimeZone share veazq, fetched under each element's name.
							meetingTimeZoneReader = ifdfp.yuciz("MeetingTimeZone");
                            var subtree = reader.ReadSubtree();
                            item.vjivv = meetingTimeZoneReader.vccpr(subtree);
                            uugem(reader, "MeetingTimeZone");

							break;
						}
						case "StartTimeZone": {

							timeZoneReader = veazq.daqbh("StartTimeZone");
                            var subtree = reader.ReadSubtree();
                            item.eowct = timeZoneReader.vccpr(subtree);
                            uugem(reader, "StartTimeZone");

							break;
						}
						case "EndTimeZone": {

							timeZoneReader = veazq.daqbh("EndTimeZone");
                            var subtree = reader.ReadSubtree();
                            item.kqkbg = timeZoneReader.vccpr(subtree);
                            uugem(reader, "EndTimeZone");

							break;
						}
						case "ConferenceType": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // ConferenceType is read as a plain integer, not through an enum
							    // conversion like the free/busy and response fields.
							    item.ajgvz = Convert.ToInt32(value);
								 	item.xqalr = true;
						
                            }

							break;
						}
						case "AllowNewTimeProposal": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.zuicz = Convert.ToBoolean(value);
								 	item.izome = true;
						
                            }

							break;
						}
						case "IsOnlineMeeting": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.vwlyf = Convert.ToBoolean(value);
								 	item.mnkdl = true;
						
                            }

							break;
						}
						case "MeetingWorkspaceUrl": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // The meeting workspace and NetShow URLs are kept as text, with no
							    // check on their form and no presence flag.
							    item.iboov = value;
                            }

							break;
						}
						case "NetShowUrl": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.rfbuz = value;
                            }

							break;
						}
						case "EnhancedLocation": {

							enhancedLocationReader = dvmtx.tfpov("EnhancedLocation");
                            var subtree = reader.ReadSubtree();
                            // EnhancedLocation is read by the dvmtx reader over its own subtree,
                            // and the result is stored in qucpu.
                            item.qucpu = enhancedLocationReader.vccpr(subtree);
                            uugem(reader, "EnhancedLocation");

							break;
						}
						case "StartWallClock": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // The wall-clock times use the same culture-based
							    // Convert.ToDateTime as Start and End, with flags nfqca and wdjfu.
							    item.nkygt = Convert.ToDateTime(value);
								 	item.nfqca = true;
						
                            }

							break;
						}
						case "EndWallClock": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.whaxn = Convert.ToDateTime(value);
								 	item.wdjfu = true;
						
                            }

							break;
						}
						case "StartTimeZoneId": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // The time-zone identifiers are raw strings, separate from the
							    // StartTimeZone and EndTimeZone subtrees read above.
							    item.tgjhx = value;
                            }

							break;
						}
						case "EndTimeZoneId": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.brblm = value;
                            }

							break;
						}
						case "IntendedFreeBusyStatus": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.uatxw = aquba.ydkax(value);
								 	item.pvcal = true;
						
                            }

							break;
						}
						case "JoinOnlineMeetingUrl": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.dfcpc = value;
                            }

							break;
						}
						case "OnlineMeetingSettings": {

							onlineMeetingSettingsReader = ymtys.xrlqw("OnlineMeetingSettings");
                            var subtree = reader.ReadSubtree();
                            // OnlineMeetingSettings is read by the ymtys reader and stored in
                            // fxvvq.
                            item.fxvvq = onlineMeetingSettingsReader.vccpr(subtree);
                            uugem(reader, "OnlineMeetingSettings");

							break;
						}
						case "IsOrganizer": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.btovj = Convert.ToBoolean(value);
								 	item.ohzdy = true;
						
                            }

							break;
						}
                        default:
                        {
							// Every element or attribute name without a case here goes to uzjzb's
							// uyzam with this same reader and dhbei item. That call runs its own
							// loop, so the reader has moved on by the time it returns.
							itemReader.uyzam(reader, item);
							break;
						}
                    }

                }
                if (ibdvv)
                {
					uzcoh(reader);
				}
            }
            while (ovvrv(reader));
        }
    }
}
