/*
 * Writes a loowa value as XML. Inside an optional vxinq wrapper, it picks a serializer by the
 * runtime type of value.zysic and writes that object with it. Three types are handled, each under
 * a fixed element name in the Exchange types namespace. Any other type, or a null zysic, leaves
 * the wrapper empty.
 */
using System.Xml;

namespace ioqcn
{
	internal class bgeoe : pxlqg<loowa>
	{
		private rliqf deleteFromFolderSerializer;

		private nbboh deletedOccurrenceSerializer;

		private vwgbz locationBasedSerializer;

		/// <summary>
		/// Looks up a registered instance by namespace + "/" + element name, and creates and
		/// registers one only when the lookup returns null.
		/// </summary>
		public static bgeoe zvhbq(string elementName, string xmlNamespace)
		{
			bgeoe serializer = ewxuc.lthpa<bgeoe>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new bgeoe(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public bgeoe(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void iatmg(XmlWriter xmlWriter, loowa value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			if (value.zysic != null)
			{
				// The type comparison is exact, so an instance of a subclass of bxguj does not
				// match here, and neither branch below matches it unless the types are identical.
				if (value.zysic.GetType() == typeof(bxguj))
				{
					// Each branch fetches its serializer from the registry on every call and
					// stores it in the field. After the first call, the registry's existing
					// instance is returned.
					deleteFromFolderSerializer = rliqf.itsas("DeleteFromFolderStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					deleteFromFolderSerializer.iatmg(xmlWriter, (bxguj)value.zysic);
				}
				if (value.zysic.GetType() == typeof(eanzg))
				{
					deletedOccurrenceSerializer = nbboh.mmtov("DeletedOccurrenceStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					deletedOccurrenceSerializer.iatmg(xmlWriter, (eanzg)value.zysic);
				}
				if (value.zysic.GetType() == typeof(gurfb))
				{
					locationBasedSerializer = vwgbz.fxjbq("LocationBasedStateDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
					locationBasedSerializer.iatmg(xmlWriter, (gurfb)value.zysic);
				}
			}
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
