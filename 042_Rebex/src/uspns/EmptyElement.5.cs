/*
 * Writes an XML element with no content, reusing one instance per namespace-and-name key through a
 * cache lookup and registration.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace uspns {
class EmptyElement: ihqwy
{
	public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
	{
		// The key joins namespace and name with a slash, so "urn:a" and "item" give "urn:a/item".
		var cached = xgoad.qcjmw<EmptyElement>(xmlNamespace + "/" + elementName);
		var element = cached ?? new EmptyElement(elementName, xmlNamespace);
		// Only a newly created instance is registered.
		if (cached == null) { xgoad.gqsmz(element); }
		return element;
	}

	public EmptyElement(string elementName, string xmlNamespace):
		base(elementName, xmlNamespace)
	{
	}

	public void Write(XmlWriter xw, xmqnp context)
	{
		// If niikv is null, nothing is written at all.
		if (niikv != null)
		{
			xw.WriteStartElement(kfprf.fjrul(fucnx), niikv, fucnx);
		}

		if (niikv != null)
		{
			xw.WriteEndElement();
		}
	}
}

}
