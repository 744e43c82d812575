/*
 * Serializes an update-delegates request. It writes the shared delegate part through
 * BaseDelegateSerializer, an optional DelegateUsers list, and a DeliverMeetingRequests value
 * guarded by a flag. It follows the same layout as the add-delegates serializer, but reads
 * different fields. GetInstance uses the namespace/element get-or-create lookup through wdrjs.
 */
namespace rtuin
{
	internal class UpdateDelegateSerializer : fsdzc<clkac>
	{
		private BaseDelegateSerializer baseSerializer;
		private nutom delegateUserSerializer;
		
		public static UpdateDelegateSerializer GetInstance(string elementName, string xmlNamespace)
		{
			UpdateDelegateSerializer instance = wdrjs.pbdvx<UpdateDelegateSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new UpdateDelegateSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public UpdateDelegateSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			// The shared part is requested with a null element name, so its Mailbox and base
			// content sit directly inside this element.
			this.baseSerializer = BaseDelegateSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, clkac value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.WriteElement(writer, value);
			
			// A null bbzbn leaves out DelegateUsers. Each entry is written as a DelegateUser
			// element in the types namespace, in array order.
			if (value.bbzbn != null)
			{
				writer.WriteStartElement("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
				dnten[] delegateUsers = value.bbzbn;
				
				for (int i = 0; i < delegateUsers.Length; i++)
				{
					this.delegateUserSerializer = nutom.wqlyj("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.delegateUserSerializer.yybsn(writer, delegateUsers[i]);
				}
				
				writer.WriteEndElement();
			}
			
			// ywewv controls whether mismm is written at all. When it is false, the request
			// carries no DeliverMeetingRequests element.
			if (value.ywewv)
			{
				vjliv.oiknc(writer, value.mismm, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
