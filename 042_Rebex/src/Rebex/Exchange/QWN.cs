/*
 * Reads one item of any of eleven kinds into CBX.D. The element name picks the reader, which
 * parses that element's subtree: QDN for PostItem, FDN for MeetingCancellation, IDN for Task, HDN
 * for Contact, JTN for DistributionList, KI for Item, NS for CalendarItem, EDN for MeetingMessage,
 * ZDN for MeetingRequest, MDN for MeetingResponse and RI for Message. Unrecognised names are
 * ignored.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class QWN : Rebex.Exchange.EM<Rebex.Exchange.CBX>
	{
		/// <summary>
		/// One field per item kind. Each is reassigned from its HC right before use and read only
		/// in that same case.
		/// </summary>
		private Rebex.Exchange.QDN postItemReader;
		private Rebex.Exchange.FDN meetingCancellationReader;
		private Rebex.Exchange.IDN taskReader;
		private Rebex.Exchange.HDN contactReader;
		private Rebex.Exchange.JTN distributionListReader;
		private Rebex.Exchange.KI itemReader;
		private Rebex.Exchange.NS calendarItemReader;
		private Rebex.Exchange.EDN meetingMessageReader;
		private Rebex.Exchange.ZDN meetingRequestReader;
		private Rebex.Exchange.MDN meetingResponseReader;
		private Rebex.Exchange.RI messageReader;

		public QWN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.QWN HC(string name)
		{
			Rebex.Exchange.QWN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.QWN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.QWN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		/// <summary>
		/// Every case assigns target.D, so D holds a single item. If a Task is followed by a
		/// Message, the Message result replaces the Task result. D's type must accept all eleven
		/// reader results.
		/// </summary>
		public override void XC(XmlReader reader, Rebex.Exchange.CBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			bool hasMore;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PostItem":
							{
								postItemReader = Rebex.Exchange.QDN.HC("PostItem");
								// Each case takes the same three steps: fetch the reader by
								// element name, parse a subtree reader confined to that element,
								// then call LC with the name on the outer reader.
								target.D = postItemReader.XC(reader.ReadSubtree());
								LC(reader, "PostItem");
								break;
							}

						case "MeetingCancellation":
							{
								meetingCancellationReader = Rebex.Exchange.FDN.HC("MeetingCancellation");
								target.D = meetingCancellationReader.XC(reader.ReadSubtree());
								LC(reader, "MeetingCancellation");
								break;
							}

						case "Task":
							{
								taskReader = Rebex.Exchange.IDN.HC("Task");
								target.D = taskReader.XC(reader.ReadSubtree());
								LC(reader, "Task");
								break;
							}

						case "Contact":
							{
								contactReader = Rebex.Exchange.HDN.HC("Contact");
								target.D = contactReader.XC(reader.ReadSubtree());
								LC(reader, "Contact");
								break;
							}

						case "DistributionList":
							{
								distributionListReader = Rebex.Exchange.JTN.HC("DistributionList");
								target.D = distributionListReader.XC(reader.ReadSubtree());
								LC(reader, "DistributionList");
								break;
							}

						case "Item":
							{
								itemReader = Rebex.Exchange.KI.HC("Item");
								// LocalName is compared as a whole, so "Item" does not match
								// CalendarItem or the other kinds.
								target.D = itemReader.XC(reader.ReadSubtree());
								LC(reader, "Item");
								break;
							}

						case "CalendarItem":
							{
								calendarItemReader = Rebex.Exchange.NS.HC("CalendarItem");
								target.D = calendarItemReader.XC(reader.ReadSubtree());
								LC(reader, "CalendarItem");
								break;
							}

						case "MeetingMessage":
							{
								meetingMessageReader = Rebex.Exchange.EDN.HC("MeetingMessage");
								target.D = meetingMessageReader.XC(reader.ReadSubtree());
								LC(reader, "MeetingMessage");
								break;
							}

						case "MeetingRequest":
							{
								meetingRequestReader = Rebex.Exchange.ZDN.HC("MeetingRequest");
								target.D = meetingRequestReader.XC(reader.ReadSubtree());
								LC(reader, "MeetingRequest");
								break;
							}

						case "MeetingResponse":
							{
								meetingResponseReader = Rebex.Exchange.MDN.HC("MeetingResponse");
								target.D = meetingResponseReader.XC(reader.ReadSubtree());
								LC(reader, "MeetingResponse");
								break;
							}

						case "Message":
							{
								messageReader = Rebex.Exchange.RI.HC("Message");
								target.D = messageReader.XC(reader.ReadSubtree());
								LC(reader, "Message");
								break;
							}

						default:
							{
								// Unknown names and attributes leave D unchanged.
								break;
							}
					}
				}
				if (OC)
				{
					JC(reader);
				}
				// When VC returns false, D keeps the last matched result, or its earlier value if
				// nothing matched.
				hasMore = VC(reader);
			}
			while (hasMore);
		}
	}
}
