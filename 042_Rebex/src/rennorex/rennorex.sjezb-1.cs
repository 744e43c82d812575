/*
 * Builds content-free XML elements, reusing one registered instance per namespace and name, and
 * writes each as a start tag closed at once.
 */
using System.Xml;



namespace rennorex
{
	internal class EmptyElement : rebiw
	{
		public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "item" give
			// "urn:a/item".
			EmptyElement element = bnvth.rovfl<EmptyElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new EmptyElement(elementName, xmlNamespace);
				bnvth.alyjf(element);
			}
			return element;
		}

		public EmptyElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void WriteElement(XmlWriter writer, msobw context)
		{
			// When wofwi is null, neither tag is written and the call outputs nothing.
			if (wofwi != null)
			{
				writer.WriteStartElement(mleiv.akfwp(rlxns), wofwi, rlxns);
			}
			if (wofwi != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
