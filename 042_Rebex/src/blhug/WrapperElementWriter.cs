/*
 * Writes an outer element with no child content when ukvcz is non-null, and writes nothing
 * otherwise; instances are looked up by an email-and-account key and created on a miss.
 */
using System.Xml;

namespace blhug
{

internal class WrapperElementWriter : vawtx
{
	public static WrapperElementWriter GetInstance(string accountName, string emailAddress)
	{
		WrapperElementWriter instance = brisalix.oxryu<WrapperElementWriter>(emailAddress + "/" + accountName);
		if (instance == null)
		{
			instance = new WrapperElementWriter(accountName, emailAddress);
			brisalix.gcqdu(instance);
		}
		return instance;
	}
	public WrapperElementWriter(string accountName, string emailAddress) : base(accountName, emailAddress)
	{
	}

	public void WriteXml(XmlWriter writer, iufah value)
	{
		if (ukvcz != null)
		{
			writer.WriteStartElement(xerbp.tsmtk(ecncq), ukvcz, ecncq);
		}
		// This repeats the opening test, so an end element is written only when a start element
		// was.
		if (ukvcz != null)
		{
			writer.WriteEndElement();
		}
	}
}

}
