/*
 * Writes an empty XML element, fetching a stored instance by namespace and name before creating
 * and registering a new one.
 */
using System.Xml;

namespace uspns
{
	internal class EmptyElement : ihqwy
	{
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and name with a slash, so "urn:x" and "a" give
			// "urn:x/a".
			EmptyElement element = xgoad.qcjmw<EmptyElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new EmptyElement(elementName, xmlNamespace);
				xgoad.gqsmz(element);
			}
			return element;
		}

		public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, vttyo context)
		{
			// When niikv is null nothing is written; otherwise matching start and end calls leave
			// the element empty.
			if (niikv != null)
			{
				writer.WriteStartElement(kfprf.fjrul(fucnx), niikv, fucnx);
			}
			if (niikv != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
