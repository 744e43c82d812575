/*
 * Writes the StartDate element of a csdaj value in the Exchange types namespace, optionally inside
 * an outer element, and keeps one instance per email address and account name.
 */
using System.Xml;

namespace blhug
{

internal class StartDateElementWriter : vawtx
{
	public static StartDateElementWriter GetInstance(string accountName, string emailAddress)
	{
		// The lookup key puts the email first, so account "a" with email "b" gives "b/a".
		StartDateElementWriter instance = brisalix.oxryu<StartDateElementWriter>(emailAddress + "/" + accountName);
		if (instance == null)
		{
			instance = new StartDateElementWriter(accountName, emailAddress);
			brisalix.gcqdu(instance);
		}
		return instance;
	}
	public StartDateElementWriter(string accountName, string emailAddress) : base(accountName, emailAddress)
	{
	}

	public void WriteXml(XmlWriter writer, csdaj value)
	{
		// The outer element opens only when ukvcz is non-null, and the closing check below must
		// match it.
		if (ukvcz != null)
		{
			writer.WriteStartElement(xerbp.tsmtk(ecncq), ukvcz, ecncq);
		}
		qgndr.pchjz(writer, value.vkrqq, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ixyew.vbjrf);
		if (ukvcz != null)
		{
			writer.WriteEndElement();
		}
	}
}

}
