/*
 * Writes a qmpsv value as an empty vxinq element, or writes nothing when vxinq is null. Other
 * serializers call kvpkr to write their base part.
 */
using System.Xml;

namespace ioqcn
{
	internal class rcyic : fppxc
	{
		/// <summary>
		/// Cached per namespace + "/" + element name, and created and registered only on a miss.
		/// </summary>
		public static rcyic dzhtk(string elementName, string xmlNamespace)
		{
			rcyic serializer = ewxuc.lthpa<rcyic>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new rcyic(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public rcyic(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void kvpkr(XmlWriter xmlWriter, qmpsv value)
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
