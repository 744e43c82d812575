/*
 * Writes a bxguj value by delegating to a shared ujwla serializer, wrapped in a vxinq element in
 * namespace pakdc when vxinq is set.
 */
using System.Xml;

namespace ioqcn
{
	internal class rliqf : pxlqg<bxguj>
	{
		private ujwla baseSerializer;

		public static rliqf itsas(string elementName, string xmlNamespace)
		{
			rliqf serializer = ewxuc.lthpa<rliqf>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new rliqf(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public rliqf(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The base serializer is fetched with a null element name under this serializer's
			// namespace.
			baseSerializer = ujwla.fsrxu(null, xmlNamespace);
		}

		public override void iatmg(XmlWriter xmlWriter, bxguj value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			baseSerializer.iatmg(xmlWriter, value);
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
