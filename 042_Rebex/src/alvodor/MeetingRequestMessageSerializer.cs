/*
 * Fills a meeting request object (gvrqf) from XML. Start, end, location, recurrence, calendar item
 * type and enhanced location are handled here, and every other name is passed to
 * MeetingMessageSerializer, which in turn passes the names it does not handle to its own base.
 * Because the same object is passed down the chain, one pass fills the request, meeting and
 * message fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// MeetingRequestMessageType
	/// </summary>
	internal class MeetingRequestMessageSerializer : loqhh<gvrqf>
	{
		private MeetingMessageSerializer baseSerializer;

		private dunhn recurrenceSerializer;

		private dvmtx enhancedLocationSerializer;

		public static MeetingRequestMessageSerializer GetInstance(string elementName)
		{
			MeetingRequestMessageSerializer serializer = nddso.peips<MeetingRequestMessageSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new MeetingRequestMessageSerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public MeetingRequestMessageSerializer(string elementName) : base(elementName)
		{
			// The base instance is requested with a null element name; here it is only used to
			// process nodes inside this request's element.
			baseSerializer = MeetingMessageSerializer.GetInstance(null);
		}

		public override void uyzam(XmlReader reader, gvrqf request)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Start":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string start = reader.Value;
							// Start and End are parsed with Convert.ToDateTime, and each flag is
							// set only when its element had content, so iaxbo and qqjfa tell which
							// of the two times was read.
							request.srdpz = Convert.ToDateTime(start);
							request.iaxbo = true;
						}
						break;
					case "End":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string end = reader.Value;
							request.rmfhw = Convert.ToDateTime(end);
							request.qqjfa = true;
						}
						break;
					case "Location":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string location = reader.Value;
							request.rhssa = location;
						}
						break;
					case "Recurrence":
						// Recurrence and EnhancedLocation are nested structures. Each is parsed by
						// its own serializer from a subtree reader before uugem is called on the
						// outer reader.
						recurrenceSerializer = dunhn.fhcyp("Recurrence");
						request.otoub = recurrenceSerializer.vccpr(reader.ReadSubtree());
						uugem(reader, "Recurrence");
						break;
					case "CalendarItemType":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string calendarItemType = reader.Value;
							request.zycip = calendarItemType;
						}
						break;
					case "EnhancedLocation":
						enhancedLocationSerializer = dvmtx.tfpov("EnhancedLocation");
						request.kyori = enhancedLocationSerializer.vccpr(reader.ReadSubtree());
						uugem(reader, "EnhancedLocation");
						break;
					default:
						baseSerializer.uyzam(reader, request);
						break;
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
