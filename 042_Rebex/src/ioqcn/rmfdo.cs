/*
 * Writes a ccflb value through a shared jpbbc serializer, inside an optional element named by
 * vxinq in namespace pakdc.
 */
using System.Xml;

namespace ioqcn
{
	internal class rmfdo : pxlqg<ccflb>
	{
		private jpbbc baseSerializer;

		/// <summary>
		/// Reuses the serializer registered under namespace + "/" + element name, or creates and
		/// registers one when none is found.
		/// </summary>
		public static rmfdo yaegy(string elementName, string xmlNamespace)
		{
			rmfdo serializer = ewxuc.lthpa<rmfdo>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new rmfdo(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public rmfdo(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = jpbbc.fpwmi(null, xmlNamespace);
		}

		public override void iatmg(XmlWriter xmlWriter, ccflb value)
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
