/*
 * Serializes a request for sharing metadata. It writes the base content, an optional
 * IdOfFolderToShare folder id, a SenderSmtpAddress string, and an optional Recipients list of SMTP
 * address strings. GetInstance returns the instance registered with wdrjs for the
 * namespace/element key, or builds and registers a new one.
 */
namespace rtuin
{
	internal class GetSharingMetadataSerializer : fsdzc<nclak>
	{
		private bpjhc baseSerializer;
		private frcnl folderIdSerializer;
		
		public static GetSharingMetadataSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetSharingMetadataSerializer instance = wdrjs.pbdvx<GetSharingMetadataSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new GetSharingMetadataSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public GetSharingMetadataSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			this.baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, nclak value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.dresv(writer, value);
			
			if (value.hlsko != null)
			{
				// The folder id goes under the element name IdOfFolderToShare in the messages
				// namespace, and is left out when hlsko is null.
				this.folderIdSerializer = frcnl.hsxhi("IdOfFolderToShare", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.folderIdSerializer.yybsn(writer, value.hlsko);
			}
			
			// SenderSmtpAddress is passed to vjliv.vlxbk without a null check here, so any
			// handling of a null acjss is left to that helper.
			vjliv.vlxbk(writer, value.acjss, "SenderSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			
			if (value.xgusw != null)
			{
				// Recipients is written only when xgusw is not null. Each string becomes an
				// SmtpAddress element in the types namespace, in array order.
				writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
				string[] recipients = value.xgusw;
				
				for (int i = 0; i < recipients.Length; i++)
				{
					vjliv.vlxbk(writer, recipients[i], "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				
				writer.WriteEndElement();
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
