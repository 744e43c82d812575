/*
 * Writes a single item change wrapper around one item. R is dispatched on its exact runtime type
 * to one of eleven item writers, each fetched through CH under the element name for that kind,
 * such as Message, Task or CalendarItem. Because the checks compare GetType() with typeof, a
 * subclass of a listed type matches none of them. In that case only the wrapper, if named, is
 * written. The types are distinct, so at most one branch runs per call.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	internal class JKK : XPR<LDJ>
	{

		/// <summary>
		/// Each field holds the writer last fetched for its kind. DH refreshes the field through CH
		/// right before every use, so no output depends on what a field held from an earlier call.
		/// </summary>
		private QVR m_meetingCancellationWriter;
		private XVR m_meetingMessageWriter;
		private BVR m_contactWriter;
		private WXR m_meetingRequestWriter;
		private EVR m_meetingResponseWriter;
		private YIR m_calendarItemWriter;
		private NQR m_distributionListWriter;
		private BUR m_messageWriter;
		private KXR m_postItemWriter;
		private JXR m_taskWriter;
		private PUR m_itemWriter;


		public JKK(string name, string ns) :
			base(name, ns)
		{
		}


		public static JKK CH(string name, string ns)
		{
			JKK w = NA.Z<JKK>(ns + "/" + name);
			if (w == null)
			{
				w = new JKK(name, ns);
				NA.T(w);
			}
			return w;
		}


		public override void DH(XmlWriter writer, LDJ value)
		{

			if (this.ElementName != null)
			{
				writer.WriteStartElement(WBR.O(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}

			// A null R writes an empty wrapper, or nothing at all when ElementName is also null.
			if (value.R != null)
			{
				// This is an exact type comparison, not an is test. An instance of a type derived
				// from YRJ would skip this branch and every other unless its exact type is listed.
				if (value.R.GetType() == typeof(YRJ))
				{
					m_meetingCancellationWriter = QVR.CH("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_meetingCancellationWriter.DH(writer, (YRJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(CRJ))
				{
					m_meetingMessageWriter = XVR.CH("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_meetingMessageWriter.DH(writer, (CRJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(RRJ))
				{
					m_contactWriter = BVR.CH("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_contactWriter.DH(writer, (RRJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(TRJ))
				{
					m_meetingRequestWriter = WXR.CH("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_meetingRequestWriter.DH(writer, (TRJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(ZRJ))
				{
					m_meetingResponseWriter = EVR.CH("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_meetingResponseWriter.DH(writer, (ZRJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(OEK))
				{
					m_calendarItemWriter = YIR.CH("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_calendarItemWriter.DH(writer, (OEK)(object)value.R);
				}
				if (value.R.GetType() == typeof(IKJ))
				{
					m_distributionListWriter = NQR.CH("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_distributionListWriter.DH(writer, (IKJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(REK))
				{
					m_messageWriter = BUR.CH("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_messageWriter.DH(writer, (REK)(object)value.R);
				}
				if (value.R.GetType() == typeof(ARJ))
				{
					m_postItemWriter = KXR.CH("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_postItemWriter.DH(writer, (ARJ)(object)value.R);
				}
				if (value.R.GetType() == typeof(LRJ))
				{
					m_taskWriter = JXR.CH("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_taskWriter.DH(writer, (LRJ)(object)value.R);
				}
				// The Item branch passes R without a cast, since PUR accepts R's declared type.
				// Only an object whose exact type is WEK reaches it; WEK subclasses not listed
				// above write nothing.
				if (value.R.GetType() == typeof(WEK))
				{
					m_itemWriter = PUR.CH("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_itemWriter.DH(writer, value.R);
				}
			}

			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
