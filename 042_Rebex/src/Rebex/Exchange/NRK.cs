/*
 * Writes an IFJ as an element with no attributes or children, so its output depends only on
 * ElementName: an empty element when set, nothing when null; TRK uses it for each
 * EncryptedSharedFolderData entry.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class NRK : XPR<IFJ>
	{
		
		public NRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static NRK CH(string elementName, string xmlNamespace)
		{
			NRK instance = NA.Z<NRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new NRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, IFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
