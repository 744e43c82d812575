/*
 * Looks up an element type by namespace-and-name key, creating and registering one when absent,
 * and writes it as an empty XML element.
 */
using System.Xml;

namespace gjgit
{
	internal class EmptyElementType : ugjjk
	{
		public static EmptyElementType GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "b" give "urn:a/b".
			EmptyElementType b = nafjn.toyzo<EmptyElementType>(xmlNamespace + "/" + elementName);
			if (b == null)
			{
				b = new EmptyElementType(elementName, xmlNamespace);
				nafjn.jovnk(b);
			}
			return b;
		}

		public EmptyElementType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void WriteEmpty(XmlWriter writer, akmar context)
		{
			string a = nwttp;
			if (a != null)
			{
				writer.WriteStartElement(gujos.jihxz(ukhkj), nwttp, ukhkj);
			}
			// The same null test keeps start and end paired.
			if (nwttp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
