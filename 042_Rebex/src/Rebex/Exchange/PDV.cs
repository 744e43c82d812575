/*
 * Fills a DMT object from the XML of an item that carries meeting, attendee, recurrence and
 * time-zone elements. JB walks the reader node by node and switches on each local name. Scalar
 * elements are read from their text node and converted with Convert or a type-specific D call, and
 * every non-string scalar also sets a companion flag to true. Attendee and occurrence lists are
 * built by looping over a subtree reader and passing each matching child to a per-item parser.
 * Single nested elements such as Organizer, Recurrence, the time zones and EnhancedLocation go to
 * their own parser over a subtree reader, and unmatched names go to the BDV parser in L.
 */
using System; 
using System.Xml; 
using System.Collections.Generic; 
using Rebex.Exchange.Contracts;

namespace Rebex.Exchange
{
	/// <summary>
	/// Parser for the DMT target, built on RO&lt;DMT&gt;. Each helper field below holds the last
	/// parser fetched for a nested element and is overwritten on every use.
	/// </summary>
	internal class PDV : RO<DMT> 
	{
		/// <summary>
		/// Fallback for unmatched element names, set once in the constructor from BDV.SB(null).
		/// </summary>
		private BDV L;
		/// <summary>
		/// Holds the STV fetched under the name Organizer each time that element appears.
		/// </summary>
		private STV RT;
		/// <summary>
		/// One VWV field serves all three attendee lists. Each Attendee child fetches it again
		/// under the name Attendee.
		/// </summary>
		private VWV ZT;
		/// <summary>
		/// Shared by ConflictingMeetings and AdjacentMeetings. Each case fetches the LTV under its
		/// own element name before parsing.
		/// </summary>
		private LTV LE;
		/// <summary>
		/// EWV fetched for Recurrence. IDV parses its Recurrence with UDV instead, so the two
		/// target types do not share a recurrence parser.
		/// </summary>
		private EWV AT;
		/// <summary>
		/// XWV shared by FirstOccurrence, LastOccurrence and each Occurrence inside
		/// ModifiedOccurrences, fetched under the matching name every time.
		/// </summary>
		private XWV OT;
		/// <summary>
		/// IWV fetched again for each DeletedOccurrence child.
		/// </summary>
		private IWV KW;
		/// <summary>
		/// UWV fetched for MeetingTimeZone.
		/// </summary>
		private UWV VW;
		/// <summary>
		/// AWV shared by StartTimeZone and EndTimeZone, fetched under the element's own name.
		/// </summary>
		private AWV EW;
		/// <summary>
		/// YDV fetched for EnhancedLocation.
		/// </summary>
		private YDV TW;
		/// <summary>
		/// NDV fetched under the name ChangeHighlights, with its result stored in JO.WC.
		/// </summary>
		private NDV VD;

		#region Constructor
		/// <summary>
		/// Passes XName to the RO base and resolves the BDV fallback once. The other helper fields
		/// stay null until their elements are met in JB.
		/// </summary>
		public PDV(string XName) : base(XName)
		{ 
			this.L = BDV.SB(null); 
		}
		
		/// <summary>
		/// Returns the PDV that FO.B yields for XName. When FO.B gives null, it builds a new PDV,
		/// passes it to FO.N and returns it.
		/// </summary>
		public static PDV SB(string XName)
		{ 
			PDV returnValue = (PDV)FO.B<PDV>(XName); 
			if (returnValue == null) 
			{ 
				returnValue = new PDV(XName); 
				FO.N(returnValue); 
			} 
			return returnValue; 
		} 
		#endregion

		/// <summary>
		/// Fills JO in place, and members whose elements are absent or empty keep their existing
		/// values. A conversion failure propagates out of JB, with members from earlier elements
		/// already written.
		/// </summary>
		public override void JB(XmlReader XR, DMT JO) 
		{ 
            if (LB(XR)) GB(XR);
            do
            {
                if (XR.NodeType == XmlNodeType.Element || XR.NodeType == XmlNodeType.Attribute)
                {
                    switch (XR.LocalName)
                    {
                        case "MeetingRequestType":
                            // Empty elements have no text to convert and are skipped, leaving the
                            // member and its flag unchanged. Every scalar case below guards the
                            // same way.
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string MeetingRequestType = XR.Value;
                                // LKE.D converts the text, and EC is set only after it returns, so
                                // a throw leaves both members as they were.
                                JO.VC = LKE.D(MeetingRequestType);
                                JO.EC = true;
                            }
                            break;
                        // IntendedFreeBusyStatus and LegacyFreeBusyStatus use the same ROV.D
                        // conversion but land in separate members with separate flags.
                        case "IntendedFreeBusyStatus":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IntendedFreeBusyStatus = XR.Value;
                                JO.BY = ROV.D(IntendedFreeBusyStatus);
                                JO.SY = true;
                            }
                            break;
                        case "Start":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string Start = XR.Value;
                                // Convert.ToDateTime parses with the current thread culture. The
                                // same holds for End, OriginalStart, AppointmentReplyTime and both
                                // wall-clock cases.
                                JO.VD = Convert.ToDateTime(Start);
                                JO.ED = true;
                            }
                            break;
                        case "End":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string End = XR.Value;
                                JO.TD = Convert.ToDateTime(End);
                                JO.WD = true;
                            }
                            break;
                        case "OriginalStart":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string OriginalStart = XR.Value;
                                JO.DD = Convert.ToDateTime(OriginalStart);
                                JO.JD = true;
                            }
                            break;
                        case "IsAllDayEvent":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IsAllDayEvent = XR.Value;
                                // Convert.ToBoolean accepts only true or false, in any letter
                                // case, and text of 1 or 0 throws FormatException. This applies to
                                // every boolean case in this method.
                                JO.YD = Convert.ToBoolean(IsAllDayEvent);
                                JO.LD = true;
                            }
                            break;
                        case "LegacyFreeBusyStatus":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string LegacyFreeBusyStatus = XR.Value;
                                JO.GD = ROV.D(LegacyFreeBusyStatus);
                                JO.CD = true;
                            }
                            break;
                        case "Location":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string Location = XR.Value;
                                // Location and When keep the raw text and set no flag.
                                JO.QD = Location;
                            }
                            break;
                        case "When":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string When = XR.Value;
                                JO.HD = When;
                            }
                            break;
                        case "IsMeeting":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IsMeeting = XR.Value;
                                JO.FD = Convert.ToBoolean(IsMeeting);
                                JO.MD = true;
                            }
                            break;
                        case "IsCancelled":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IsCancelled = XR.Value;
                                JO.BD = Convert.ToBoolean(IsCancelled);
                                JO.SD = true;
                            }
                            break;
                        case "IsRecurring":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IsRecurring = XR.Value;
                                JO.RD = Convert.ToBoolean(IsRecurring);
                                JO.PD = true;
                            }
                            break;
                        case "MeetingRequestWasSent":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string MeetingRequestWasSent = XR.Value;
                                JO.ND = Convert.ToBoolean(MeetingRequestWasSent);
                                JO.XD = true;
                            }
                            break;
                        case "CalendarItemType":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string CalendarItemType = XR.Value;
                                // POV.D converts the text here, whereas RDV stores
                                // CalendarItemType as a plain string.
                                JO.KC = POV.D(CalendarItemType);
                                JO.TC = true;
                            }
                            break;
                        case "MyResponseType":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string MyResponseType = XR.Value;
                                JO.AD = NOV.D(MyResponseType);
                                JO.OD = true;
                            }
                            break;
                        case "Organizer":
                            RT = STV.SB("Organizer");
                            // The Organizer parser reads through a subtree reader bounded by this
                            // element, so it cannot move past the element's end.
                            JO.KJ = RT.JB(XR.ReadSubtree());
                            QB(XR, "Organizer");
                            break;
                        // Builds JO.VJ from every Attendee child and ignores other child names. An
                        // element without Attendee children yields an empty array rather than
                        // null.
                        case "RequiredAttendees":
                            XmlReader ReaderMHT_D3 = XR.ReadSubtree();
                            List<MHT> RequiredAttendees_Array = new List<MHT>();
                            while (HB(ReaderMHT_D3))
                            {
                                if (XR.NodeType == XmlNodeType.Element)
                                {
                                    switch (ReaderMHT_D3.LocalName)
                                    {
                                        case "Attendee":
                                            ZT = VWV.SB("Attendee");
                                            // Each Attendee gets a subtree reader nested inside
                                            // ReaderMHT_D3, which limits the VWV parser to that
                                            // single Attendee.
                                            RequiredAttendees_Array.Add(ZT.JB(ReaderMHT_D3.ReadSubtree()));
                                            QB(XR, "Attendee");
                                            break;
                                    }
                                }
                                GB(ReaderMHT_D3);
                            }
                            JO.VJ = RequiredAttendees_Array.ToArray();
                            break;
                        // Same loop as RequiredAttendees, storing into JO.EJ.
                        case "OptionalAttendees":
                            XmlReader ReaderMHT_D4 = XR.ReadSubtree();
                            List<MHT> OptionalAttendees_Array = new List<MHT>();
                            while (HB(ReaderMHT_D4))
                            {
                                if (XR.NodeType == XmlNodeType.Element)
                                {
                                    switch (ReaderMHT_D4.LocalName)
                                    {
                                        case "Attendee":
                                            ZT = VWV.SB("Attendee");
                                            OptionalAttendees_Array.Add(ZT.JB(ReaderMHT_D4.ReadSubtree()));
                                            QB(XR, "Attendee");
                                            break;
                                    }
                                }
                                GB(ReaderMHT_D4);
                            }
                            JO.EJ = OptionalAttendees_Array.ToArray();
                            break;
                        // Same loop again for Resources, storing into JO.TJ. Resource entries are
                        // Attendee elements parsed by the same VWV type.
                        case "Resources":
                            XmlReader ReaderMHT_D5 = XR.ReadSubtree();
                            List<MHT> Resources_Array = new List<MHT>();
                            while (HB(ReaderMHT_D5))
                            {
                                if (XR.NodeType == XmlNodeType.Element)
                                {
                                    switch (ReaderMHT_D5.LocalName)
                                    {
                                        case "Attendee":
                                            ZT = VWV.SB("Attendee");
                                            Resources_Array.Add(ZT.JB(ReaderMHT_D5.ReadSubtree()));
                                            QB(XR, "Attendee");
                                            break;
                                    }
                                }
                                GB(ReaderMHT_D5);
                            }
                            JO.TJ = Resources_Array.ToArray();
                            break;
                        case "ConflictingMeetingCount":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string ConflictingMeetingCount = XR.Value;
                                // Parsed with Convert.ToInt32, so a ConflictingMeetingCount
                                // holding 3 gives WJ = 3 and DJ = true. Non-digit text throws
                                // FormatException.
                                JO.WJ = Convert.ToInt32(ConflictingMeetingCount);
                                JO.DJ = true;
                            }
                            break;
                        case "AdjacentMeetingCount":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string AdjacentMeetingCount = XR.Value;
                                JO.JJ = Convert.ToInt32(AdjacentMeetingCount);
                                JO.YJ = true;
                            }
                            break;
                        case "ConflictingMeetings":
                            // Fetched under the name ConflictingMeetings. The AdjacentMeetings
                            // case below fetches the LTV under its own name and stores into GJ.
                            LE = LTV.SB("ConflictingMeetings");
                            JO.LJ = LE.JB(XR.ReadSubtree());
                            QB(XR, "ConflictingMeetings");
                            break;
                        case "AdjacentMeetings":
                            LE = LTV.SB("AdjacentMeetings");
                            JO.GJ = LE.JB(XR.ReadSubtree());
                            QB(XR, "AdjacentMeetings");
                            break;
                        case "Duration":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string Duration = XR.Value;
                                // Duration and TimeZone are stored as raw text, with no parsing
                                // and no flag.
                                JO.CJ = Duration;
                            }
                            break;
                        case "TimeZone":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string TimeZone = XR.Value;
                                JO.QJ = TimeZone;
                            }
                            break;
                        case "AppointmentReplyTime":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string AppointmentReplyTime = XR.Value;
                                JO.HJ = Convert.ToDateTime(AppointmentReplyTime);
                                JO.FJ = true;
                            }
                            break;
                        case "AppointmentSequenceNumber":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string AppointmentSequenceNumber = XR.Value;
                                // AppointmentSequenceNumber and AppointmentState are both plain
                                // Int32 values, each with its own flag.
                                JO.MJ = Convert.ToInt32(AppointmentSequenceNumber);
                                JO.BJ = true;
                            }
                            break;
                        case "AppointmentState":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string AppointmentState = XR.Value;
                                JO.SJ = Convert.ToInt32(AppointmentState);
                                JO.RJ = true;
                            }
                            break;
                        case "Recurrence":
                            AT = EWV.SB("Recurrence");
                            JO.PJ = AT.JB(XR.ReadSubtree());
                            QB(XR, "Recurrence");
                            break;
                        case "FirstOccurrence":
                            // FirstOccurrence and LastOccurrence both use XWV, fetched under their
                            // own names, and store into NJ and XJ.
                            OT = XWV.SB("FirstOccurrence");
                            JO.NJ = OT.JB(XR.ReadSubtree());
                            QB(XR, "FirstOccurrence");
                            break;
                        case "LastOccurrence":
                            OT = XWV.SB("LastOccurrence");
                            JO.XJ = OT.JB(XR.ReadSubtree());
                            QB(XR, "LastOccurrence");
                            break;
                        case "ModifiedOccurrences":
                            // Builds JO.IJ from each Occurrence child with the XWV parser. Other
                            // names are ignored, and an element with no Occurrence children gives
                            // an empty array.
                            XmlReader ReaderYFT_D6 = XR.ReadSubtree();
                            List<YFT> ModifiedOccurrences_Array = new List<YFT>();
                            while (HB(ReaderYFT_D6))
                            {
                                if (XR.NodeType == XmlNodeType.Element)
                                {
                                    switch (ReaderYFT_D6.LocalName)
                                    {
                                        case "Occurrence":
                                            OT = XWV.SB("Occurrence");
                                            ModifiedOccurrences_Array.Add(OT.JB(ReaderYFT_D6.ReadSubtree()));
                                            QB(XR, "Occurrence");
                                            break;
                                    }
                                }
                                GB(ReaderYFT_D6);
                            }
                            JO.IJ = ModifiedOccurrences_Array.ToArray();
                            break;
                        case "DeletedOccurrences":
                            // Builds JO.UJ from each DeletedOccurrence child with the IWV parser.
                            // As with the other lists, UJ is set to an array, possibly empty,
                            // whenever this element is met.
                            XmlReader ReaderLFT_D7 = XR.ReadSubtree();
                            List<LFT> DeletedOccurrences_Array = new List<LFT>();
                            while (HB(ReaderLFT_D7))
                            {
                                if (XR.NodeType == XmlNodeType.Element)
                                {
                                    switch (ReaderLFT_D7.LocalName)
                                    {
                                        case "DeletedOccurrence":
                                            KW = IWV.SB("DeletedOccurrence");
                                            DeletedOccurrences_Array.Add(KW.JB(ReaderLFT_D7.ReadSubtree()));
                                            QB(XR, "DeletedOccurrence");
                                            break;
                                    }
                                }
                                GB(ReaderLFT_D7);
                            }
                            JO.UJ = DeletedOccurrences_Array.ToArray();
                            break;
                        case "MeetingTimeZone":
                            VW = UWV.SB("MeetingTimeZone");
                            JO.ZJ = VW.JB(XR.ReadSubtree());
                            QB(XR, "MeetingTimeZone");
                            break;
                        case "StartTimeZone":
                            // StartTimeZone and EndTimeZone go through the AWV parser fetched
                            // under each name, storing into AJ and OJ.
                            EW = AWV.SB("StartTimeZone");
                            JO.AJ = EW.JB(XR.ReadSubtree());
                            QB(XR, "StartTimeZone");
                            break;
                        case "EndTimeZone":
                            EW = AWV.SB("EndTimeZone");
                            JO.OJ = EW.JB(XR.ReadSubtree());
                            QB(XR, "EndTimeZone");
                            break;
                        case "ConferenceType":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
								string ConferenceType = XR.Value; 
								// The int cast adds nothing to the value from Convert.ToInt32, and
								// non-numeric text throws FormatException.
								JO.KY = (int)Convert.ToInt32(ConferenceType);
								JO.VY = true;
                            }
                            break;
                        case "AllowNewTimeProposal":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
								string AllowNewTimeProposal = XR.Value; 
								JO.EY = (bool)Convert.ToBoolean(AllowNewTimeProposal);
								JO.TY = true;
                            }
                            break;
                        case "IsOnlineMeeting":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
								string IsOnlineMeeting = XR.Value; 
								JO.WY = (bool)Convert.ToBoolean(IsOnlineMeeting);
								JO.DY = true;
                            }
                            break;
                        case "MeetingWorkspaceUrl":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
								string MeetingWorkspaceUtl = XR.Value; 
								// URL values are stored as given, with no parsing into a Uri.
								JO.JY = (string)MeetingWorkspaceUtl;
                            }
                            break;
                        case "NetShowUrl":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
								string NetShowUrl = XR.Value; 
								JO.YY = (string)NetShowUrl;
                            }
                            break;
                        case "EnhancedLocation":
                            TW = YDV.SB("EnhancedLocation");
                            JO.LY = TW.JB(XR.ReadSubtree());
                            QB(XR, "EnhancedLocation");
                            break;
                        case "ChangeHighlights":
                            VD = NDV.SB("ChangeHighlights");
                            JO.WC = VD.JB(XR.ReadSubtree());
                            QB(XR, "ChangeHighlights");
                            break;
                        case "StartWallClock":
                            if (!XR.IsEmptyElement)
                            {
								XR.Read(); 
								string StartWallClock = XR.Value; 
								// Wall-clock times parse like the other dates, with the current
								// culture, and set CY and HY.
								JO.GY = (DateTime)Convert.ToDateTime(StartWallClock);
								JO.CY = true;
                            }
                            break;
                        case "EndWallClock":
                            if (!XR.IsEmptyElement)
                            {
								XR.Read(); 
								string EndWallClock = XR.Value; 
								JO.QY = (DateTime)Convert.ToDateTime(EndWallClock);
								JO.HY = true;
                            }
                            break;
                        case "StartTimeZoneId":
                            if (!XR.IsEmptyElement)
                            {
								XR.Read(); 
								string StartTimeZoneId = XR.Value; 
								// Time-zone ids are kept as raw strings without flags.
								JO.FY = (string)StartTimeZoneId;
                            }
                            break;
                        case "EndTimeZoneId":
                            if (!XR.IsEmptyElement)
                            {
								XR.Read(); 
								string EndTimeZoneId = XR.Value; 
								JO.MY = (string)EndTimeZoneId;
                            }
                            break;
                        default:
							// Every other element name goes to L.JB with the same reader and JO,
							// instead of being skipped.
							L.JB(XR, JO);
                            break;
                    }
                }
                if (YB) GB(XR);
            } while (FB(XR));
		}
	} 
} 
