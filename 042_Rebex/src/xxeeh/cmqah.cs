/*
 * Reads a calendar-style dybqz entity from an XmlReader by walking its nodes and dispatching on
 * each node's local name. Simple values are taken from the text after the start tag and converted
 * with System.Convert. Value-typed results are paired with a bool set to true, while strings are
 * stored alone. Nested structures go to other serializers obtained by element name, each reading a
 * ReadSubtree view, with jkkwj then called on the outer reader. Unknown names go to a puipy
 * serializer with the same entity, and uihnz prefers an instance returned by ishkr over building a
 * new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Rebex;
using Rebex.Text;
using System.Runtime.CompilerServices;

namespace xxeeh
{
	internal class cmqah
		: qcrqy<dybqz>
	{
		/// <summary>
		/// Looks up a serializer for elementName through ishkr.iscur. Only when that gives null
		/// does it construct one and pass it to ishkr.tznpd, then it returns whichever instance it
		/// holds, so callers never receive null.
		/// </summary>
		public static cmqah uihnz(string elementName)
		{
			cmqah serializer = ishkr.iscur<cmqah>(elementName);
			if (serializer == null)
			{
				serializer = new cmqah(elementName);

				ishkr.tznpd(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Besides passing the name to the base, sets up the puipy serializer that the default
		/// branch of mtkvd uses for every name this class does not handle itself.
		/// </summary>
		public cmqah(string elementName)
			: base(elementName)
		{
			itemSerializer = puipy.coclb(null);
		}

		/// <summary>
		/// Created once per instance in the constructor and reused for every unrecognised name.
		/// </summary>
		private puipy itemSerializer;
		/// <summary>
		/// Each of the remaining serializer fields is reassigned from its factory right before use
		/// in mtkvd, so it holds whichever one the latest matching element needed; none is read
		/// there before being set.
		/// </summary>
		private uwiwv organizerSerializer;
		private gfdep attendeeSerializer;
		/// <summary>
		/// Serves both ConflictingMeetings and AdjacentMeetings; the two uses differ only by the
		/// name given to the factory and by the entity field they fill.
		/// </summary>
		private vwknp meetingsSerializer;
		private irvug recurrenceSerializer;
		/// <summary>
		/// Used for FirstOccurrence, LastOccurrence and each Occurrence child of
		/// ModifiedOccurrences.
		/// </summary>
		private cejqd occurrenceSerializer;
		private bfqjt deletedOccurrenceSerializer;
		private ughoh meetingTimeZoneSerializer;
		/// <summary>
		/// Used for both StartTimeZone and EndTimeZone.
		/// </summary>
		private reemo timeZoneSerializer;
		private gzowo enhancedLocationSerializer;
		private igjim onlineMeetingSettingsSerializer;

		/// <summary>
		/// Fills entity in place from the reader's current position. Fields whose name never
		/// appears keep their previous values, and a name that appears twice is overwritten by the
		/// later one. Exceptions from System.Convert, such as FormatException for unparsable text,
		/// propagate and leave entity partly filled.
		/// </summary>
		public override void mtkvd(XmlReader reader, dybqz entity)
		{
			// The optional advance happens before the do-while, whose body always runs at least
			// once, so the first node examined is wherever the reader stands after this step.
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				// Attributes are dispatched through the same switch as elements. Any other node
				// kind, such as text, whitespace or end tags, skips the switch and goes straight
				// to the advance logic at the bottom of the loop.
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string elemName = reader.LocalName;

					switch (elemName)
					{
						case "UID":
						{
							// An empty element such as <UID/> has no content node, so the field is
							// left as it was. Otherwise Read moves onto the content and Value
							// gives its text; for example, <UID>abc</UID> sets vuwfl to abc.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.vuwfl = elemValue;
							}

							break;
						}

						case "RecurrenceId":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								// Convert.ToDateTime parses using the current culture. The
								// companion flag wcyjh records that the value was present, because
								// a DateTime field alone cannot show absence.
								entity.lneac = Convert.ToDateTime(elemValue);
								entity.wcyjh = true;
							}

							break;
						}

						case "DateTimeStamp":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.fcqvv = Convert.ToDateTime(elemValue);
								entity.ovlcb = true;
							}

							break;
						}

						case "Start":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.vfnah = Convert.ToDateTime(elemValue);
								entity.kswij = true;
							}

							break;
						}

						case "End":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.xguog = Convert.ToDateTime(elemValue);
								entity.iqlbg = true;
							}

							break;
						}

						case "OriginalStart":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.wjktv = Convert.ToDateTime(elemValue);
								entity.qdimz = true;
							}

							break;
						}

						case "IsAllDayEvent":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								// Convert.ToBoolean accepts only true or false in any letter case;
								// text such as 1 throws FormatException. For
								// <IsAllDayEvent>true</IsAllDayEvent>, apqvs and nncev both become
								// true.
								entity.apqvs = Convert.ToBoolean(elemValue);
								entity.nncev = true;
							}

							break;
						}

						case "LegacyFreeBusyStatus":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								// The same bxmws.fktxc conversion is used again for
								// IntendedFreeBusyStatus further down.
								entity.kiixe = bxmws.fktxc(elemValue);
								entity.hujti = true;
							}

							break;
						}

						case "Location":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								// String fields like this one have no companion flag, so a missing
								// or empty element leaves the previous value in place.
								entity.wbrov = elemValue;
							}

							break;
						}

						case "When":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.dyuyc = elemValue;
							}

							break;
						}

						case "IsMeeting":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.pfenc = Convert.ToBoolean(elemValue);
								entity.tkcat = true;
							}

							break;
						}

						case "IsCancelled":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.xufwb = Convert.ToBoolean(elemValue);
								entity.zgavn = true;
							}

							break;
						}

						case "IsRecurring":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.ymwie = Convert.ToBoolean(elemValue);
								entity.wxida = true;
							}

							break;
						}

						case "MeetingRequestWasSent":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.svzds = Convert.ToBoolean(elemValue);
								entity.yaisn = true;
							}

							break;
						}

						case "IsResponseRequested":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.ndwim = Convert.ToBoolean(elemValue);
								entity.smbkq = true;
							}

							break;
						}

						case "CalendarItemType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.ohbah = cwkak.apeoh(elemValue);
								entity.niyyn = true;
							}

							break;
						}

						case "MyResponseType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.zdevk = ynoyr.dsqrd(elemValue);
								entity.vwgxl = true;
							}

							break;
						}

						case "Organizer":
						{
							// The organizer serializer reads only the Organizer subtree through
							// ReadSubtree. After that inner reading is done, jkkwj is called on
							// the outer reader with the same name.
							organizerSerializer = uwiwv.xgupm(@"Organizer");
							entity.gulbj = organizerSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"Organizer");
							break;
						}

						case "RequiredAttendees":
						{
							// Each attendee list is built from a fresh subtree reader. qrwkp
							// drives the loop and mpjoc is called once per pass. Children named
							// Attendee are parsed in document order through their own nested
							// subtree, and any other child adds nothing.
							XmlReader subReader = reader.ReadSubtree();
							List<rnkug> subTreeList = new List<rnkug>();
							while (qrwkp(subReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subReader.LocalName == @"Attendee")
									{
										attendeeSerializer = gfdep.eopyk(@"Attendee");
										subTreeList.Add(attendeeSerializer.psqsz(subReader.ReadSubtree()));

										jkkwj(reader, @"Attendee");
									}
								}

								mpjoc(subReader);
							}
							// ToArray of an empty list gives a zero-length array, so an element
							// with no Attendee children sets qkvsz to an empty array, not null.
							// With two Attendee children, the array has length 2 in document
							// order.
							entity.qkvsz = subTreeList.ToArray();

							break;
						}

						case "OptionalAttendees":
						{
							// Same procedure as RequiredAttendees; only the target field rqywq
							// differs.
							XmlReader subReader = reader.ReadSubtree();
							List<rnkug> subTreeList = new List<rnkug>();
							while (qrwkp(subReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subReader.LocalName == @"Attendee")
									{
										attendeeSerializer = gfdep.eopyk(@"Attendee");
										subTreeList.Add(attendeeSerializer.psqsz(subReader.ReadSubtree()));

										jkkwj(reader, @"Attendee");
									}
								}

								mpjoc(subReader);
							}
							entity.rqywq = subTreeList.ToArray();

							break;
						}

						case "Resources":
						{
							// Resources reuses the attendee procedure and stores its result in
							// qvxzg.
							XmlReader subReader = reader.ReadSubtree();
							List<rnkug> subTreeList = new List<rnkug>();
							while (qrwkp(subReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subReader.LocalName == @"Attendee")
									{
										attendeeSerializer = gfdep.eopyk(@"Attendee");
										subTreeList.Add(attendeeSerializer.psqsz(subReader.ReadSubtree()));

										jkkwj(reader, @"Attendee");
									}
								}

								mpjoc(subReader);
							}
							entity.qvxzg = subTreeList.ToArray();

							break;
						}

						case "ConflictingMeetingCount":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								// Convert.ToInt32 throws OverflowException for values beyond Int32
								// range, such as 3000000000, and FormatException for non-numeric
								// text.
								entity.fwtwu = Convert.ToInt32(elemValue);
								entity.eclfl = true;
							}

							break;
						}

						case "AdjacentMeetingCount":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.qerkg = Convert.ToInt32(elemValue);
								entity.mdppv = true;
							}

							break;
						}

						case "ConflictingMeetings":
						{
							// The name passed to the factory decides which element the meetings
							// serializer reads; AdjacentMeetings below uses the same type with its
							// own name.
							meetingsSerializer = vwknp.mvbky(@"ConflictingMeetings");
							entity.iwsjj = meetingsSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"ConflictingMeetings");
							break;
						}

						case "AdjacentMeetings":
						{
							meetingsSerializer = vwknp.mvbky(@"AdjacentMeetings");
							entity.dzpgr = meetingsSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"AdjacentMeetings");
							break;
						}

						case "Duration":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								// Duration is kept as raw text, with no parsing and no flag.
								entity.ndzzb = elemValue;
							}

							break;
						}

						case "TimeZone":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.gqxye = elemValue;
							}

							break;
						}

						case "AppointmentReplyTime":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.ecugw = Convert.ToDateTime(elemValue);
								entity.gfaxm = true;
							}

							break;
						}

						case "AppointmentSequenceNumber":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.qbjiw = Convert.ToInt32(elemValue);
								entity.oozeg = true;
							}

							break;
						}

						case "AppointmentState":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.nxviu = Convert.ToInt32(elemValue);
								entity.vwnvq = true;
							}

							break;
						}

						case "Recurrence":
						{
							recurrenceSerializer = irvug.qapaw(@"Recurrence");
							entity.prhpn = recurrenceSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"Recurrence");
							break;
						}

						case "FirstOccurrence":
						{
							// FirstOccurrence and LastOccurrence go through the same cejqd
							// serializer as the Occurrence children of ModifiedOccurrences, so
							// they yield the same kind of value as the bpwgr items collected
							// there.
							occurrenceSerializer = cejqd.usdmn(@"FirstOccurrence");
							entity.skuxe = occurrenceSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"FirstOccurrence");
							break;
						}

						case "LastOccurrence":
						{
							occurrenceSerializer = cejqd.usdmn(@"LastOccurrence");
							entity.qlrje = occurrenceSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"LastOccurrence");
							break;
						}

						case "ModifiedOccurrences":
						{
							// Occurrence children are parsed the same way as attendees. dsisf
							// receives them in document order, or an empty array when there are
							// none.
							XmlReader subReader = reader.ReadSubtree();
							List<bpwgr> subTreeList = new List<bpwgr>();
							while (qrwkp(subReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subReader.LocalName == @"Occurrence")
									{
										occurrenceSerializer = cejqd.usdmn(@"Occurrence");
										subTreeList.Add(occurrenceSerializer.psqsz(subReader.ReadSubtree()));

										jkkwj(reader, @"Occurrence");
									}
								}

								mpjoc(subReader);
							}
							entity.dsisf = subTreeList.ToArray();

							break;
						}

						case "DeletedOccurrences":
						{
							// DeletedOccurrence children are collected into wsamv items the same
							// way and stored in ywezr.
							XmlReader subReader = reader.ReadSubtree();
							List<wsamv> subTreeList = new List<wsamv>();
							while (qrwkp(subReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subReader.LocalName == @"DeletedOccurrence")
									{
										deletedOccurrenceSerializer = bfqjt.bjxvu(@"DeletedOccurrence");
										subTreeList.Add(deletedOccurrenceSerializer.psqsz(subReader.ReadSubtree()));

										jkkwj(reader, @"DeletedOccurrence");
									}
								}

								mpjoc(subReader);
							}
							entity.ywezr = subTreeList.ToArray();

							break;
						}

						case "MeetingTimeZone":
						{
							meetingTimeZoneSerializer = ughoh.bbbmx(@"MeetingTimeZone");
							entity.lgkym = meetingTimeZoneSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"MeetingTimeZone");
							break;
						}

						case "StartTimeZone":
						{
							// StartTimeZone and EndTimeZone read a structured subtree, unlike
							// StartTimeZoneId and EndTimeZoneId further down, which keep plain
							// text.
							timeZoneSerializer = reemo.iuosu(@"StartTimeZone");
							entity.pbbyx = timeZoneSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"StartTimeZone");
							break;
						}

						case "EndTimeZone":
						{
							timeZoneSerializer = reemo.iuosu(@"EndTimeZone");
							entity.ozxoi = timeZoneSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"EndTimeZone");
							break;
						}

						case "ConferenceType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.izktf = Convert.ToInt32(elemValue);
								entity.ddhac = true;
							}

							break;
						}

						case "AllowNewTimeProposal":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.abtjd = Convert.ToBoolean(elemValue);
								entity.zxhgq = true;
							}

							break;
						}

						case "IsOnlineMeeting":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.vlzyo = Convert.ToBoolean(elemValue);
								entity.ustyn = true;
							}

							break;
						}

						case "MeetingWorkspaceUrl":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.lkuwq = elemValue;
							}

							break;
						}

						case "NetShowUrl":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.rktlt = elemValue;
							}

							break;
						}

						case "EnhancedLocation":
						{
							enhancedLocationSerializer = gzowo.whjxf(@"EnhancedLocation");
							entity.fxxmf = enhancedLocationSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"EnhancedLocation");
							break;
						}

						case "StartWallClock":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.cflnm = Convert.ToDateTime(elemValue);
								entity.ntzqn = true;
							}

							break;
						}

						case "EndWallClock":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.wywsr = Convert.ToDateTime(elemValue);
								entity.slwtj = true;
							}

							break;
						}

						case "StartTimeZoneId":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.bfdtp = elemValue;
							}

							break;
						}

						case "EndTimeZoneId":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.ueozr = elemValue;
							}

							break;
						}

						case "IntendedFreeBusyStatus":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.juaku = bxmws.fktxc(elemValue);
								entity.ynvtl = true;
							}

							break;
						}

						case "JoinOnlineMeetingUrl":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.pebqo = elemValue;
							}

							break;
						}

						case "OnlineMeetingSettings":
						{
							onlineMeetingSettingsSerializer = igjim.phlbb(@"OnlineMeetingSettings");
							entity.jieie = onlineMeetingSettingsSerializer.psqsz(reader.ReadSubtree());

							jkkwj(reader, @"OnlineMeetingSettings");
							break;
						}

						case "IsOrganizer":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string elemValue = reader.Value;

								entity.vjpli = Convert.ToBoolean(elemValue);
								entity.lcmad = true;
							}

							break;
						}

						default:
						{
							// Any name not listed above is passed to the puipy serializer with the
							// same reader and entity, so whatever it reads is stored on this
							// entity too.
							itemSerializer.mtkvd(reader, entity);
							break;
						}
					}
				}

				// The extra advance depends on the inherited nkzhl flag; tlkha then decides
				// whether another pass is made.
				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}
}
