/*
 * Writes an IEP as XML by casting it to CEP and passing it to a YBD serializer that has a null
 * element name. YBD's output therefore lands inside the element this serializer may open.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class DBD : VTY<IEP>
{
	
	YBD baseSerializer;
	
	public DBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		baseSerializer = YBD.YT(null, xmlNamespace);
	}
	
	public static DBD YT(string elementName, string xmlNamespace)
	{
		DBD serializer;
		// For namespace "ns" and element "X" the lookup key is "ns/X"; a null element name gives
		// "ns/".
		serializer = CW.I<DBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new DBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, IEP value)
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
