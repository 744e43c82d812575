/*
 * Writes an oopqg as an XML request: an optional wrapper, the gfgof writer's output, then, when
 * data.preph is not null, an m:ExtendedProperties element holding one ExtendedProperty child per
 * array entry.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class ImItemListRequestWriter : sqdeb<oopqg> 
	{
		private gfgof baseWriter;
		private rvtoo extendedPropertyWriter;
		public static ImItemListRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			ImItemListRequestWriter result;
			result = zisuh.wrqqn<ImItemListRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new ImItemListRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public ImItemListRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, oopqg data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			// An empty array still yields an empty ExtendedProperties element; only null omits it.
			if (data.preph != null)
			{
				w.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				sxplq[] extendedProperties = data.preph;
				for (int i = 0; i < extendedProperties.Length; i++)
				{
					sxplq extendedProperty = extendedProperties[i];
					// The container sits in the messages namespace but each child is in the types
					// namespace. A writer is fetched again for every entry, so three entries make
					// three rvtoo.qgvfi calls.
					extendedPropertyWriter = rvtoo.qgvfi("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedPropertyWriter.mrrhq(w, extendedProperty);
				}
				w.WriteEndElement();
			}
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
