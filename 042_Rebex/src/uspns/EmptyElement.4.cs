/*
 * Represents an XML element with no content, shared per namespace and name through a lookup, and
 * written as a start tag immediately closed.
 */
using System.Xml;

namespace uspns
{
	internal class EmptyElement : ihqwy
	{
		public static EmptyElement Instance(string elementName, string xmlNamespace)
		{
			// Elements are keyed as namespace + "/" + name, so a null lookup creates one and
			// registers it.
			EmptyElement returnValue = xgoad.qcjmw<EmptyElement>(xmlNamespace + "/" + elementName);

			if (returnValue == null)
			{
				returnValue = new EmptyElement(elementName, xmlNamespace);
				xgoad.gqsmz(returnValue);
			}
			return returnValue;
		}

		public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void SerializeAsXml(XmlWriter w, aherv context)
		{
			// When niikv is null, nothing is written.
			if (niikv != null)
			{
				w.WriteStartElement(kfprf.fjrul(fucnx), niikv, fucnx);
			}
			if (niikv != null)
			{
				w.WriteEndElement();
			}
		}
	}
}
