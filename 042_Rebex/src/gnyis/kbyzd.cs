/*
 * Fills an xyzyu by choosing, from the element or attribute name, which reader parses the nested
 * item. Each of the ten names gets its reader from that type's factory, keyed by the same name,
 * and the vynbh result on a subtree of the current node is stored in ppmcs. Any other name goes to
 * the shared wystt reader. All ten cases write the same field, so when several such elements
 * appear, the last one wins.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class kbyzd : zfvls<xyzyu>
	{
		/// <summary>
		/// Handles every name the switch does not match; it is fetched once in the constructor with
		/// a null key.
		/// </summary>
		wystt baseReader;
		/// <summary>
		/// This field and the nine item reader fields after it are reassigned from their factories
		/// on each match, not set up in the constructor.
		/// </summary>
		zqzxb meetingRequestReader;
		ttjuq taskReader;
		rhqje meetingResponseReader;
		wzobo meetingMessageReader;
		ddgab itemReader;
		pdgfy postItemReader;
		qsbmg messageReader;
		zuclf contactReader;
		fzndd calendarItemReader;
		igybd meetingCancellationReader;
		public static kbyzd kefso(string p0)
		{
			kbyzd instance;
			instance = ldtsy.mchvn<kbyzd>(p0);
			if (instance == null)
			{
				instance = new kbyzd(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public kbyzd(string p0): base(p0)
		{
			baseReader = wystt.pqomk(null);
		}
		public override void sblzi(XmlReader Reader, xyzyu PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					switch(Reader.LocalName)
					{
						case "MeetingRequest":
							meetingRequestReader = zqzxb.xprsj("MeetingRequest");
							// ReadSubtree is taken while Reader still sits on the MeetingRequest
							// node, and fpeku is called only after vynbh has consumed that
							// subtree; every case below keeps this order.
							PropValue.ppmcs = meetingRequestReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "MeetingRequest");
							break;
						case "Task":
							taskReader = ttjuq.cnntw("Task");
							PropValue.ppmcs = taskReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "Task");
							break;
						case "MeetingResponse":
							meetingResponseReader = rhqje.fdtjh("MeetingResponse");
							PropValue.ppmcs = meetingResponseReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "MeetingResponse");
							break;
						case "MeetingMessage":
							meetingMessageReader = wzobo.hrbzx("MeetingMessage");
							PropValue.ppmcs = meetingMessageReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "MeetingMessage");
							break;
						case "Item":
							itemReader = ddgab.mgszp("Item");
							PropValue.ppmcs = itemReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "Item");
							break;
						case "PostItem":
							postItemReader = pdgfy.ideuv("PostItem");
							PropValue.ppmcs = postItemReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "PostItem");
							break;
						case "Message":
							messageReader = qsbmg.tottu("Message");
							PropValue.ppmcs = messageReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "Message");
							break;
						case "Contact":
							contactReader = zuclf.lvpdu("Contact");
							PropValue.ppmcs = contactReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "Contact");
							break;
						case "CalendarItem":
							calendarItemReader = fzndd.glydl("CalendarItem");
							PropValue.ppmcs = calendarItemReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "CalendarItem");
							break;
						case "MeetingCancellation":
							meetingCancellationReader = igybd.jcsyw("MeetingCancellation");
							PropValue.ppmcs = meetingCancellationReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "MeetingCancellation");
							break;
						default:
							// Unmatched names, such as AttachmentId or Name, fall through to wystt
							// with the same reader and object.
							baseReader.sblzi(Reader, PropValue);
							break;
					}
				}
				if (rvymr)
				{
					dspjo(Reader);
				}
			}
			while (kqgdt(Reader));
		}
	}
}
