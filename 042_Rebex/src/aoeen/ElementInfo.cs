/*
 * Returns one cached ElementInfo per namespace and name pair, creating and registering it on a
 * miss, and writes it as an empty XML element when mfpqy is set.
 */
using System.Xml;

namespace aoeen;

internal class ElementInfo : aopuy
{
	public static ElementInfo GetOrCreate(string name, string namespaceUri)
	{
		// The lookup key joins namespace and name with a slash, so "urn:x" and "item" give
		// "urn:x/item".
		ElementInfo element = vodre.shmiv<ElementInfo>(namespaceUri + "/" + name);
		if (element == null)
		{
			element = new ElementInfo(name, namespaceUri);
			vodre.fiqxt(element);
		}
		return element;
	}

	public ElementInfo(string name, string namespaceUri)
		: base(name, namespaceUri)
	{
	}

	public void Write(XmlWriter writer, rurhv context)
	{
		if (mfpqy != null)
		{
			// The prefix comes from xmzcm.abtqr applied to rwbjf.
			writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf);
		}

		if (mfpqy != null)
		{
			writer.WriteEndElement();
		}
	}
}
