/*
 * Looks up an item class by namespace and text in a registry, creating and registering one when
 * none is found, and writes it as an empty XML element.
 */
using Rebex.IO;
using Rebex;
using Rebex.Ews;
namespace velvirex
{
	internal class EwsItemClass: cclcz
	{
		public static EwsItemClass GetOrCreate(string text, string defaultNamespace)
		{
			// The lookup key joins namespace and text with a slash, so "ns" and "Note" give
			// "ns/Note".
			var value = ncgah.nctwu<EwsItemClass>( defaultNamespace + "/" + text);
			if (value == null)
			{
				value = new EwsItemClass(text, defaultNamespace);
				ncgah.jenws(value);
			}
			return value;
		}

		public EwsItemClass(string text, string defaultNamespace) : base(text, defaultNamespace) { }

		public void WriteElement(System.Xml.XmlWriter writer, rmpxu documentType)
		{
			// The element is empty because its end follows its start directly, and nothing is
			// written when fpjjt is null.
			if (fpjjt != null)
				writer.WriteStartElement(tfhpc.oifzs(efpyb), fpjjt, efpyb);

			if (fpjjt != null)
				writer.WriteEndElement();
		}
	}
}
