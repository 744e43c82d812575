/*
 * Serializes a request that sets out-of-office settings. It writes the base content, an optional
 * Mailbox, and an optional UserOofSettings element, each written only when its field is non-null
 * and has the exact expected runtime type. GetInstance returns the cached instance for the
 * namespace/element key, or creates and registers one.
 */
namespace rtuin
{
	internal class SetUserOofSettingsSerializer : fsdzc<jzytl>
	{
		private bpjhc baseSerializer;
		private qzkmd mailboxSerializer;
		private irjjz oofSettingsSerializer;
		
		public static SetUserOofSettingsSerializer GetInstance(string elementName, string xmlNamespace)
		{
			SetUserOofSettingsSerializer instance = wdrjs.pbdvx<SetUserOofSettingsSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new SetUserOofSettingsSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public SetUserOofSettingsSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			this.baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, jzytl value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.dresv(writer, value);
			
			// The Mailbox element is written only when gkmsg is exactly an enpku, matching the
			// rule in the get-settings serializer.
			if (value.gkmsg != null)
			{
				if (value.gkmsg.GetType() == typeof(enpku))
				{
					this.mailboxSerializer = qzkmd.wumuf("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.mailboxSerializer.yybsn(writer, value.gkmsg);
				}
			}
			
			// alujp must be exactly a jtwsx. Anything else, including a subclass, leaves out
			// UserOofSettings without any error.
			if (value.alujp != null)
			{
				if (value.alujp.GetType() == typeof(jtwsx))
				{
					this.oofSettingsSerializer = irjjz.thscd("UserOofSettings", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.oofSettingsSerializer.yybsn(writer, value.alujp);
				}
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
