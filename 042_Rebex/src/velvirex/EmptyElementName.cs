/*
 * Caches element names by namespace and name, and writes each as an element with no content.
 */
namespace velvirex
{
	internal class EmptyElementName : cclcz
	{
		public static EmptyElementName GetOrCreate(string name, string ns)
		{
			// The key joins ns and name with a slash, so ns "a" and name "b" give "a/b".
			EmptyElementName element = ncgah.nctwu<EmptyElementName>(ns + "/" + name);
			if (element == null)
			{
				// On a miss, the new instance is registered so later calls with the same key
				// return it.
				element = new EmptyElementName(name, ns);
				ncgah.jenws(element);
			}
			return element;
		}

		public EmptyElementName(string name, string ns) : base(name, ns)
		{
		}

		public void Write(System.Xml.XmlWriter writer, tvhkt context)
		{
			if (fpjjt != null)
			{
				// efpyb is the namespace URI, and tfhpc.oifzs derives the prefix from it.
				writer.WriteStartElement(tfhpc.oifzs(efpyb), fpjjt, efpyb);
			}
			if (fpjjt != null)
			{
				// Closing right after opening leaves the element empty; nothing is written when
				// fpjjt is null.
				writer.WriteEndElement();
			}
		}
	}
}
