/*
 * Builds the delegate-management requests. BaseDelegateSerializer writes the part the requests
 * share: the bpjhc base content plus an optional Mailbox element. The Add and Remove serializers
 * in this file, and the Get and Update serializers elsewhere, call its WriteElement first and then
 * append their own lists and flags. Each class has the same GetInstance pattern, keyed by
 * namespace plus "/" plus element name.
 */
namespace rtuin
{
	/// <summary>
	/// This class is not an fsdzc override. Other serializers call it through WriteElement, with
	/// values of their own request types passed as kxwbq.
	/// </summary>
	internal class BaseDelegateSerializer : oniah
	{
		private bpjhc baseSerializer;
		private vffjc mailboxSerializer;
		
		public static BaseDelegateSerializer GetInstance(string elementName, string xmlNamespace)
		{
			BaseDelegateSerializer instance = wdrjs.pbdvx<BaseDelegateSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new BaseDelegateSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public BaseDelegateSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			// The inner base serializer is requested with a null element name, so its content is
			// written inside whatever element is open.
			this.baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		/// <summary>
		/// Writes the base content, then the Mailbox element from khblk when that is not null. The
		/// wrapper element is written only when roqst is set.
		/// </summary>
		public void WriteElement(System.Xml.XmlWriter writer, kxwbq value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.dresv(writer, value);
			
			if (value.khblk != null)
			{
				// The Mailbox element is placed in the messages namespace here. The oof-settings
				// serializers use the types namespace for their Mailbox instead.
				this.mailboxSerializer = vffjc.fojvd("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.mailboxSerializer.yybsn(writer, value.khblk);
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	
	
	/// <summary>
	/// Serializes an add-delegates request: the shared delegate part, a DelegateUsers list, and an
	/// optional DeliverMeetingRequests value.
	/// </summary>
	internal class AddDelegateSerializer : fsdzc<erjqc>
	{
		private BaseDelegateSerializer baseSerializer;
		private nutom delegateUserSerializer;
		
		public static AddDelegateSerializer GetInstance(string elementName, string xmlNamespace)
		{
			AddDelegateSerializer instance = wdrjs.pbdvx<AddDelegateSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new AddDelegateSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public AddDelegateSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			// The shared part is fetched with a null element name, so its Mailbox and base content
			// appear directly under this request's element.
			this.baseSerializer = BaseDelegateSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, erjqc value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.WriteElement(writer, value);
			
			// A null njlpx leaves out the whole DelegateUsers element. An empty array writes an
			// empty DelegateUsers element.
			if (value.njlpx != null)
			{
				writer.WriteStartElement("m", "DelegateUsers", "http://schemas.microsoft.com/exchange/services/2006/messages");
				dnten[] delegateUsers = value.njlpx;
				
				for (int i = 0; i < delegateUsers.Length; i++)
				{
					this.delegateUserSerializer = nutom.wqlyj("DelegateUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.delegateUserSerializer.yybsn(writer, delegateUsers[i]);
				}
				
				writer.WriteEndElement();
			}
			
			// uajtv acts as a presence flag: when it is false, DeliverMeetingRequests is left out
			// whatever cjnho holds.
			if (value.uajtv)
			{
				vjliv.oiknc(writer, value.cjnho, "DeliverMeetingRequests", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	
	
	/// <summary>
	/// Serializes a remove-delegates request: the shared delegate part followed by a UserIds list
	/// of bidzi entries.
	/// </summary>
	internal class RemoveDelegateSerializer : fsdzc<kehok>
	{
		private BaseDelegateSerializer baseSerializer;
		private qkxhb userIdSerializer;
		
		public static RemoveDelegateSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RemoveDelegateSerializer instance = wdrjs.pbdvx<RemoveDelegateSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new RemoveDelegateSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public RemoveDelegateSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			this.baseSerializer = BaseDelegateSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, kehok value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.WriteElement(writer, value);
			
			// A null uyjpq leaves out UserIds entirely. Each entry is written as a UserId element
			// in the types namespace.
			if (value.uyjpq != null)
			{
				writer.WriteStartElement("m", "UserIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				bidzi[] userIds = value.uyjpq;
				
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
