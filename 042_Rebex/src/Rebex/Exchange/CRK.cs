/*
 * Writes a BFJ as an element with a Type child followed by one Value child per string in value.J;
 * DRK uses it for both DictionaryKey and DictionaryValue.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class CRK : XPR<BFJ>
	{
		
		public CRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static CRK CH(string elementName, string xmlNamespace)
		{
			CRK instance = NA.Z<CRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new CRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, BFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.J(writer, value.R, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			// A null list emits only Type; calling GetType on a null entry inside the list throws
			// NullReferenceException, so entries must be non-null.
			if (value.J!=null)
			{
				foreach (string text in value.J)
				{
					if (text.GetType() == typeof(string))
					{
						ValueWriter.J(writer, text, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
					}
				}
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
