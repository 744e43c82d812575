/*
 * Writes a yrlsf value as an empty vxinq element, or writes nothing when vxinq is null. rliqf,
 * nbboh and vwgbz use it for their base part.
 */
using System.Xml;

namespace ioqcn
{
	internal class ujwla : pxlqg<yrlsf>
	{
		/// <summary>
		/// Returns the instance registered under namespace + "/" + element name, creating and
		/// registering one on a miss.
		/// </summary>
		public static ujwla fsrxu(string elementName, string xmlNamespace)
		{
			ujwla serializer = ewxuc.lthpa<ujwla>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ujwla(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public ujwla(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void iatmg(XmlWriter xmlWriter, yrlsf value)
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
