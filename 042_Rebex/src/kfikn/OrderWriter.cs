/*
 * Writes a qrmwz value as XML, optionally wrapped in an element named by kuzhv, and reuses one
 * instance per namespace and local name through GetOrCreate.
 */
namespace kfikn;

internal class OrderWriter : jijhb
{
	public static OrderWriter GetOrCreate(string localName, string namespaceUri)
	{
		OrderWriter instance = pdlki.ackyd<OrderWriter>(namespaceUri + "/" + localName);
		if (instance == null)
		{
			instance = new OrderWriter(localName, namespaceUri);
			pdlki.khlbe(instance);
		}
		return instance;
	}

	public OrderWriter(string localName, string namespaceUri)
		: base(localName, namespaceUri)
	{
	}

	public void Write(System.Xml.XmlWriter writer, qrmwz value)
	{
		if (kuzhv != null)
		{
			writer.WriteStartElement(rhoog.lmsqn(qfryj), kuzhv, qfryj);
		}
		// The wbecv member is always written as an Order element in the Exchange types namespace,
		// with or without the wrapper.
		brgln.tgwij(writer, value.wbecv, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", cihzi.mkwxf);
		if (kuzhv != null)
		{
			writer.WriteEndElement();
		}
	}
}
