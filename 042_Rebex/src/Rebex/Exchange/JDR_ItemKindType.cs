/*
 * Reads a VMJ whose J field holds one item, whose kind is chosen by element name among eleven
 * cases. Each kind has its own reader, fetched by MH with the element name and given only that
 * element's subtree. Any other name is passed, with J cast to HMJ, to a VFR reader built once in
 * the constructor. MH returns AA.N's instance for R, or a new one handed to AA.A.
 */
#pragma warning disable 108
namespace Rebex.Exchange
{
	using Rebex;
	using Rebex.IO;
	using Rebex.IO.Mime;
	using Rebex.IO.Filters;
	using Rebex.Net;
	using Rebex.Mail;
	using Rebex.Mail.Pop3;
	using Rebex.Mail.Imap;
	using Rebex.Mail.Smtp;
	using Collections=System.Collections;
	using GZipStream=System.IO.Compression.DeflateStream;
	using GZipException=System.IO.InvalidDataException;
	using IList=System.Collections.IList;
	using IEnumerator=System.Collections.IEnumerator;
	
	internal partial class JDR : PA<VMJ>
	{
		/// <summary>
		/// This is the fallback for names not matched below, obtained through VFR.MH(null) just as
		/// KDR obtains its own.
		/// </summary>
		private VFR baseReader;
		private YP messageReader;
		private EP calendarItemReader;
		private YO contactReader;
		private KU distributionListReader;
		private CP itemReader;
		private HO meetingCancellationReader;
		private MO meetingMessageReader;
		private BO meetingRequestReader;
		private PO meetingResponseReader;
		private GO postItemReader;
		private UO taskReader;
		
		// STATIC

		public JDR(string R) : base(R)
		{
			baseReader=VFR.MH(null);
		}

		public static new JDR MH(string R)
		{
			JDR instance=AA.N<JDR>(R);
			if (instance==null){instance=new JDR(R);AA.A(instance);}
			return instance;
		}

		// INSTANCE

		public override void FH(System.Xml.XmlReader R, VMJ J)
		{
			if (CH(R))YH(R);
			do
			{
				if (R.NodeType==System.Xml.XmlNodeType.Element||R.NodeType==System.Xml.XmlNodeType.Attribute)
				{
				switch (R.LocalName)
				{
					// All item kinds write the same J.J, so when several item elements appear the
					// last one parsed is what remains.
					case "Message":
					{
						// Each case fetches its reader on every match instead of in the
						// constructor, and the field keeps only the latest one.
						messageReader=YP.MH("Message");
						// ReadSubtree confines the item reader to this element and its
						// descendants. ZH is then called on the outer reader with the same name.
						J.J=messageReader.FH(R.ReadSubtree());
						ZH(R, "Message");
					} break;
					case "CalendarItem":
					{
						calendarItemReader=EP.MH("CalendarItem");
						J.J=calendarItemReader.FH(R.ReadSubtree());
						ZH(R, "CalendarItem");
					} break;
					case "Contact":
					{
						contactReader=YO.MH("Contact");
						J.J=contactReader.FH(R.ReadSubtree());
						ZH(R, "Contact");
					} break;
					case "DistributionList":
					{
						distributionListReader=KU.MH("DistributionList");
						J.J=distributionListReader.FH(R.ReadSubtree());
						ZH(R, "DistributionList");
					} break;
					case "Item":
					{
						itemReader=CP.MH("Item");
						J.J=itemReader.FH(R.ReadSubtree());
						ZH(R, "Item");
					} break;
					case "MeetingCancellation":
					{
						meetingCancellationReader=HO.MH("MeetingCancellation");
						J.J=meetingCancellationReader.FH(R.ReadSubtree());
						ZH(R, "MeetingCancellation");
					} break;
					case "MeetingMessage":
					{
						meetingMessageReader=MO.MH("MeetingMessage");
						J.J=meetingMessageReader.FH(R.ReadSubtree());
						ZH(R, "MeetingMessage");
					} break;
					case "MeetingRequest":
					{
						meetingRequestReader=BO.MH("MeetingRequest");
						J.J=meetingRequestReader.FH(R.ReadSubtree());
						ZH(R, "MeetingRequest");
					} break;
					case "MeetingResponse":
					{
						meetingResponseReader=PO.MH("MeetingResponse");
						J.J=meetingResponseReader.FH(R.ReadSubtree());
						ZH(R, "MeetingResponse");
					} break;
					case "PostItem":
					{
						postItemReader=GO.MH("PostItem");
						J.J=postItemReader.FH(R.ReadSubtree());
						ZH(R, "PostItem");
					} break;
					case "Task":
					{
						taskReader=UO.MH("Task");
						J.J=taskReader.FH(R.ReadSubtree());
						ZH(R, "Task");
					} break;
					default:
					{
						// The cast throws InvalidCastException if J is not also an HMJ.
						baseReader.FH(R, (HMJ)J);
					}
					break;
				}
				};
				if (DH) YH(R);
			}
			while (NH(R));
		}
	}
}
