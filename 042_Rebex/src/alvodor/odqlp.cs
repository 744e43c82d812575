/*
 * Writes a heegj as a list of items in the types namespace. Each entry of vvqec is matched on its
 * exact runtime type against twenty-two item kinds and handed to that kind's serializer under the
 * matching element name, such as Message or CalendarItem. ojjrw calls this for a conversation
 * node's Items element. Each per-kind serializer field is set from its factory where it is used,
 * not in the constructor.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type heegj.
	// </summary>
	internal class odqlp : nchqh<heegj>
	{
		/// <summary>
		/// There is one field per item kind. Each is assigned only inside the matching branch of
		/// jsriw, so a field stays null until an item of that kind has been written.
		/// </summary>
		private cjwuf postReplyItemSerializer;
		private vyjgb acceptSharingInvitationSerializer;
		private huvsg acceptItemSerializer;
		private lhavy cancelCalendarItemSerializer;
		private yzdef replyAllToItemSerializer;
		private fhjqn declineItemSerializer;
		private tcyqe distributionListSerializer;
		private ebtqm forwardItemSerializer;
		private vbybz itemSerializer;
		private ndsja meetingCancellationSerializer;
		private mefut meetingMessageSerializer;
		private dbbuu meetingRequestSerializer;
		private yidhz meetingResponseSerializer;
		private iiiwf messageSerializer;
		private jcacn postItemSerializer;
		private gncgj removeItemSerializer;
		private fkoox tentativelyAcceptItemSerializer;
		private adjwp calendarItemSerializer;
		private ejola contactSerializer;
		private bxwnw suppressReadReceiptSerializer;
		private lczft taskSerializer;
		private dwqrm replyToItemSerializer;
		public static odqlp qpigv (string name, string ns)
		{
			// The key is the namespace, a slash and the name; a new odqlp is built and registered
			// only when nothing is found under it.
			odqlp serializer = cilai.uohqr<odqlp> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new odqlp (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}
		public odqlp (string name, string ns) : base (name, ns)
		{
		}
		public override void jsriw (System.Xml.XmlWriter xml, heegj value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			// A null vvqec writes only the wrapper, or nothing at all when uhbjz is null. A
			// non-null empty list gives the same output.
			if (value.vvqec != null)
			{
				// Items are written in list order, with one element each. A null entry makes
				// item.GetType() throw NullReferenceException before any branch runs.
				foreach (svmgk item in value.vvqec)
				{
					// The tests use exact type equality, not "is", so an instance matches only the
					// branch for its own runtime type. Since every branch tests a different type,
					// at most one branch fires per item, and an item of any other type produces no
					// output.
					if (item.GetType () == typeof (kwzkk))
					{
						// Each branch repeats the factory lookup for its element name. A
						// serializer is built only when cilai.uohqr returns null for that key.
						postReplyItemSerializer = cjwuf.apvbn ("PostReplyItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						postReplyItemSerializer.jsriw (xml, (kwzkk)(item));
					}
					// These are independent ifs rather than else-ifs, so every test runs for every
					// item. Their order does not change the output, because only one can match.
					if (item.GetType () == typeof (cjrpw))
					{
						acceptSharingInvitationSerializer = vyjgb.zsulm ("AcceptSharingInvitation", "http://schemas.microsoft.com/exchange/services/2006/types");
						acceptSharingInvitationSerializer.jsriw (xml, (cjrpw)(item));
					}
					if (item.GetType () == typeof (qcrjf))
					{
						acceptItemSerializer = huvsg.euozc ("AcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						acceptItemSerializer.jsriw (xml, (qcrjf)(item));
					}
					if (item.GetType () == typeof (fdplx))
					{
						cancelCalendarItemSerializer = lhavy.fxyuc ("CancelCalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						cancelCalendarItemSerializer.jsriw (xml, (fdplx)(item));
					}
					if (item.GetType () == typeof (mazhy))
					{
						replyAllToItemSerializer = yzdef.eocwl ("ReplyAllToItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						replyAllToItemSerializer.jsriw (xml, (mazhy)(item));
					}
					if (item.GetType () == typeof (eshtx))
					{
						declineItemSerializer = fhjqn.bzeox ("DeclineItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						declineItemSerializer.jsriw (xml, (eshtx)(item));
					}
					if (item.GetType () == typeof (mcuha))
					{
						distributionListSerializer = tcyqe.zrdoi ("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
						distributionListSerializer.jsriw (xml, (mcuha)(item));
					}
					if (item.GetType () == typeof (fexhs))
					{
						forwardItemSerializer = ebtqm.qzbxj ("ForwardItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						forwardItemSerializer.jsriw (xml, (fexhs)(item));
					}
					// Only an item whose runtime type is exactly svmgk lands here, so an item of
					// any other listed kind is never also written as Item.
					if (item.GetType () == typeof (svmgk))
					{
						itemSerializer = vbybz.fronc ("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
						// No cast is needed because the loop variable is already typed svmgk.
						itemSerializer.jsriw (xml, item);
					}
					if (item.GetType () == typeof (gvrqf))
					{
						meetingCancellationSerializer = ndsja.saeyy ("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
						meetingCancellationSerializer.jsriw (xml, (gvrqf)(item));
					}
					if (item.GetType () == typeof (vjnlb))
					{
						meetingMessageSerializer = mefut.aptdt ("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
						meetingMessageSerializer.jsriw (xml, (vjnlb)(item));
					}
					if (item.GetType () == typeof (buydx))
					{
						meetingRequestSerializer = dbbuu.ktukp ("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
						meetingRequestSerializer.jsriw (xml, (buydx)(item));
					}
					if (item.GetType () == typeof (kuqap))
					{
						meetingResponseSerializer = yidhz.qljgt ("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
						meetingResponseSerializer.jsriw (xml, (kuqap)(item));
					}
					if (item.GetType () == typeof (xirjv))
					{
						messageSerializer = iiiwf.wosed ("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
						messageSerializer.jsriw (xml, (xirjv)(item));
					}
					if (item.GetType () == typeof (toyac))
					{
						postItemSerializer = jcacn.ugvsl ("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						postItemSerializer.jsriw (xml, (toyac)(item));
					}
					if (item.GetType () == typeof (grmtg))
					{
						removeItemSerializer = gncgj.xhgeq ("RemoveItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						removeItemSerializer.jsriw (xml, (grmtg)(item));
					}
					if (item.GetType () == typeof (ltefc))
					{
						tentativelyAcceptItemSerializer = fkoox.lquvh ("TentativelyAcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						tentativelyAcceptItemSerializer.jsriw (xml, (ltefc)(item));
					}
					if (item.GetType () == typeof (dhbei))
					{
						calendarItemSerializer = adjwp.uddro ("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						calendarItemSerializer.jsriw (xml, (dhbei)(item));
					}
					if (item.GetType () == typeof (beerq))
					{
						contactSerializer = ejola.nlfqz ("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
						contactSerializer.jsriw (xml, (beerq)(item));
					}
					if (item.GetType () == typeof (uqzpq))
					{
						suppressReadReceiptSerializer = bxwnw.upaur ("SuppressReadReceipt", "http://schemas.microsoft.com/exchange/services/2006/types");
						suppressReadReceiptSerializer.jsriw (xml, (uqzpq)(item));
					}
					if (item.GetType () == typeof (lwxjt))
					{
						taskSerializer = lczft.ctwvb ("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
						taskSerializer.jsriw (xml, (lwxjt)(item));
					}
					if (item.GetType () == typeof (damln))
					{
						replyToItemSerializer = dwqrm.habvi ("ReplyToItem", "http://schemas.microsoft.com/exchange/services/2006/types");
						replyToItemSerializer.jsriw (xml, (damln)(item));
					}
				}
			}
			// The wrapper is closed under the same uhbjz check that opened it, which keeps the
			// writer's element nesting balanced.
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
