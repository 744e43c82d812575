/*
 * Writes a YDJ as XRK's content followed by a FolderId child; ERK uses it, unnamed, as the first
 * part of its own output.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class QRK : XPR<YDJ>
	{
		XRK baseWriter;
		
		public QRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = XRK.CH(null, xmlNamespace);
		}

		public static QRK CH(string elementName, string xmlNamespace)
		{
			QRK instance = NA.Z<QRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new QRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, YDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			// FolderId comes after everything XRK writes and is passed with QPR.J, where most
			// children in these writers use QPR.R.
			ValueWriter.J(writer, value.J, "FolderId", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.J);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
