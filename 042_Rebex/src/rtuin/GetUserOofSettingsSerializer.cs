/*
 * Serializes a request for a mailbox's out-of-office settings. It writes the base content and,
 * when present, a Mailbox element in the types namespace, inside an optional wrapper element.
 * GetInstance uses the same get-or-create lookup through wdrjs as the other serializers.
 */
namespace rtuin
{
	internal class GetUserOofSettingsSerializer : fsdzc<xlsdq>
	{
		private bpjhc baseSerializer;
		private qzkmd mailboxSerializer;
		
		public static GetUserOofSettingsSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetUserOofSettingsSerializer instance = wdrjs.pbdvx<GetUserOofSettingsSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new GetUserOofSettingsSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public GetUserOofSettingsSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			// The base part is fetched with a null element name so that its content is written
			// inline.
			this.baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, xlsdq value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.dresv(writer, value);
			
			if (value.skrwd != null)
			{
				// skrwd is written only when its runtime type is exactly enpku. A null value or
				// any other type leaves the request with only the base content.
				if (value.skrwd.GetType() == typeof(enpku))
				{
					this.mailboxSerializer = qzkmd.wumuf("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.mailboxSerializer.yybsn(writer, value.skrwd);
				}
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
