/*
 * Serializes an availability request. It writes the base content, an optional TimeZone, a
 * MailboxDataArray list, and optional FreeBusyViewOptions and SuggestionsViewOptions elements, in
 * that order. Each optional part is written only when its field is non-null and its runtime type
 * matches exactly. GetInstance reuses or registers the instance through wdrjs, keyed by namespace
 * and element name.
 */
namespace rtuin
{
	internal class GetUserAvailabilitySerializer : fsdzc<xfzgi>
	{
		private bpjhc baseSerializer;
		private tdvec timeZoneSerializer;
		private lvhwf mailboxDataSerializer;
		private oeicg freeBusyViewOptionsSerializer;
		private hcuub suggestionsViewOptionsSerializer;
		
		public static GetUserAvailabilitySerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetUserAvailabilitySerializer instance = wdrjs.pbdvx<GetUserAvailabilitySerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new GetUserAvailabilitySerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public GetUserAvailabilitySerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			this.baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, xfzgi value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.dresv(writer, value);
			
			if (value.bqpzk != null)
			{
				// bqpzk is written only when its runtime type is exactly xruti. An object of a
				// derived type is skipped silently, with no TimeZone element.
				if (value.bqpzk.GetType() == typeof(xruti))
				{
					this.timeZoneSerializer = tdvec.zouhl("TimeZone", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.timeZoneSerializer.yybsn(writer, value.bqpzk);
				}
			}
			
			if (value.aragd != null)
			{
				// A null aragd leaves out MailboxDataArray. An empty array writes the element with
				// no children.
				writer.WriteStartElement("m", "MailboxDataArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				fbbvu[] mailboxData = value.aragd;
				
				for (int i = 0; i < mailboxData.Length; i++)
				{
					// Each entry is written by an lvhwf serializer fetched on every iteration, so
					// the field ends up holding the last one fetched.
					this.mailboxDataSerializer = lvhwf.qqpnq("", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.mailboxDataSerializer.yybsn(writer, mailboxData[i]);
				}
				
				writer.WriteEndElement();
			}
			
			if (value.cfpqu != null)
			{
				// cfpqu is written only when it is exactly a tbrdo. Subclasses and other types
				// produce no FreeBusyViewOptions element.
				if (value.cfpqu.GetType() == typeof(tbrdo))
				{
					this.freeBusyViewOptionsSerializer = oeicg.lhqlx("FreeBusyViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.freeBusyViewOptionsSerializer.yybsn(writer, value.cfpqu);
				}
			}
			
			if (value.wklai != null)
			{
				// The same exact-type rule applies to wklai: only an iogks instance produces
				// SuggestionsViewOptions.
				if (value.wklai.GetType() == typeof(iogks))
				{
					this.suggestionsViewOptionsSerializer = hcuub.bbjtu("SuggestionsViewOptions", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.suggestionsViewOptionsSerializer.yybsn(writer, value.wklai);
				}
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
