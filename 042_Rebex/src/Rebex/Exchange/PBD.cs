/*
 * Writes a WEP as XML by casting it to CEP and handing it to a YBD serializer built with a null
 * element name. YBD's content goes straight into the element this serializer may open.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class PBD : VTY<WEP>
{
	
	YBD baseSerializer;
	
	public PBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = YBD.YT(null, xmlNamespace);
	}
	
	public static PBD YT(string elementName, string xmlNamespace)
	{
		PBD serializer;
		// A namespace "ns" and element "X" give the key "ns/X"; a null element name gives "ns/".
		serializer = CW.I<PBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new PBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, WEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, ((CEP)(value)));
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
