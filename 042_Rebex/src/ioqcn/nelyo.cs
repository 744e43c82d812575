/*
 * Writes an fnifb value as an empty vxinq element, or writes nothing when vxinq is null. No field
 * of the value is read.
 */
using System.Xml;

namespace ioqcn
{
	internal class nelyo : pxlqg<fnifb>
	{
		/// <summary>
		/// Returns the instance registered under namespace + "/" + element name, creating one on a
		/// miss.
		/// </summary>
		public static nelyo kewxc(string elementName, string xmlNamespace)
		{
			nelyo serializer = ewxuc.lthpa<nelyo>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new nelyo(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public nelyo(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void iatmg(XmlWriter xmlWriter, fnifb value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
