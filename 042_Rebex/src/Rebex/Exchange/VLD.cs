/*
 * Writes an XEP as XML. UCD writes the base fields into the current element. When EH is not null,
 * a ConversationActions wrapper follows, holding one ConversationAction per entry, written by QHD
 * in list order.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class VLD : VTY<XEP>
{
	
	UCD baseSerializer;
	
	QHD conversationActionSerializer;
	
	public VLD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		// The null element name keeps UCD's output inside this element.
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static VLD YT(string elementName, string xmlNamespace)
	{
		VLD serializer;
		serializer = CW.I<VLD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new VLD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, XEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		if ((value.EH != null))
		{
			writer.WriteStartElement("m", "ConversationActions", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			// There is no type test, so every entry goes to QHD; an empty EH gives an empty
			// wrapper.
			foreach (PLP action in value.EH)
			{
				conversationActionSerializer = QHD.YT("ConversationAction", "http://schemas.microsoft.com/exchange/services/2006/types");
				conversationActionSerializer.ZT(writer, action);
			}
			writer.WriteEndElement();
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
