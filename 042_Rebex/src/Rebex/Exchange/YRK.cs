/*
 * Writes an OFJ as JBR's base content followed, when XK is set, by a SharingFolderId element in
 * the messages namespace written by TGR.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class YRK : XPR<OFJ>
	{
		JBR baseWriter;
		TGR folderIdWriter;
		
		public YRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static YRK CH(string elementName, string xmlNamespace)
		{
			YRK instance = NA.Z<YRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new YRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, OFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			// With XK null the output is the same as JBR's alone, apart from the optional wrapper
			// element.
			if (value.XK!=null)
			{
				folderIdWriter = TGR.CH("SharingFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				folderIdWriter.DH(writer, value.XK);
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
