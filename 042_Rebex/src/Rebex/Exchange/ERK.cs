/*
 * Writes a ZDJ by first emitting QRK's content inline, which is XRK's output followed by FolderId,
 * and then an ItemId child, all inside one optional wrapper element.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class ERK : XPR<ZDJ>
	{
		QRK baseWriter;
		
		public ERK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			// Fetched with a null name so QRK opens no element of its own; when a new QRK has to
			// be built, its constructor in turn fetches XRK the same way.
			baseWriter = QRK.CH(null, xmlNamespace);
		}

		public static ERK CH(string elementName, string xmlNamespace)
		{
			ERK instance = NA.Z<ERK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new ERK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, ZDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			ValueWriter.J(writer, value.D, "ItemId", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
