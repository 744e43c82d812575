/*
 * Writes an element that has no content, with one cached instance per namespace-and-name key
 * looked up and registered through lmidz. Write ignores its item argument.
 */
using System.Xml;
using Rebex.Mail;

namespace mwksu
{
	internal class EmptyElementWriter : bbjzz
	{
		public static EmptyElementWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name with a slash; for example, "t" and "Item" give
			// "t/Item".
			string hash = xmlNamespace + "/" + elementName;
			EmptyElementWriter builder = lmidz.lyuuo<EmptyElementWriter>(hash);
			if (builder == null)
			{
				builder = new EmptyElementWriter(elementName, xmlNamespace); lmidz.qaijf(builder);
			}

			return builder;
		}

		public EmptyElementWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, ebrjr item)
		{
			// When sbgtx is null, nothing is written; both checks test the same field, so start
			// and end always pair.
			if (sbgtx != null)
			{
				writer.WriteStartElement(swsxd.jdgfl(gkxqy), sbgtx, gkxqy);
			}
			if (sbgtx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
