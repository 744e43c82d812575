/*
 * Serializes a get-delegates request. It writes the shared delegate part through
 * BaseDelegateSerializer, an IncludePermissions value, and an optional UserIds list, all inside an
 * optional wrapper element. GetInstance follows the same namespace/element get-or-create lookup
 * through wdrjs as the other serializers.
 */
namespace rtuin
{
	internal class GetDelegateSerializer : fsdzc<odsbj>
	{
		private BaseDelegateSerializer baseSerializer;
		private qkxhb userIdSerializer;
		
		public static GetDelegateSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetDelegateSerializer instance = wdrjs.pbdvx<GetDelegateSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new GetDelegateSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public GetDelegateSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			// The shared part is requested with a null element name so that it writes no wrapper
			// of its own.
			this.baseSerializer = BaseDelegateSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, odsbj value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.WriteElement(writer, value);
			// IncludePermissions is written through vjliv.eycbg with no presence check here,
			// unlike the flag-guarded values in the add and update requests.
			vjliv.eycbg(writer, value.aezty, "IncludePermissions", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			
			// A null keobh leaves out the UserIds element. Otherwise one UserId element is written
			// per entry, in array order.
			if (value.keobh != null)
			{
				writer.WriteStartElement("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				bidzi[] userIds = value.keobh;
				
				for (int i = 0; i < userIds.Length; i++)
				{
					this.userIdSerializer = qkxhb.vsibl("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.userIdSerializer.yybsn(writer, userIds[i]);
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
