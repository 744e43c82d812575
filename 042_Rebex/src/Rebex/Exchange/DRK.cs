/*
 * Writes a PFJ dictionary entry as an element containing an optional DictionaryKey and an optional
 * DictionaryValue, both rendered by CRK; FRK calls it for each entry of a Dictionary.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class DRK : XPR<PFJ>
	{
		/// <summary>
		/// Overwritten on every write with whichever CRK was fetched last; DH reads it only right
		/// after assigning it.
		/// </summary>
		CRK dictionaryObjectWriter;
		
		public DRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static DRK CH(string elementName, string xmlNamespace)
		{
			DRK instance = NA.Z<DRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new DRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, PFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			if (value.R!=null)
			{
				dictionaryObjectWriter = CRK.CH("DictionaryKey", "http://schemas.microsoft.com/exchange/services/2006/types");
				dictionaryObjectWriter.DH(writer, value.R);
			}
			if (value.J!=null)
			{
				// Only an exact BFJ passes this check; an instance of a type derived from BFJ is
				// skipped and no DictionaryValue is written.
				if (value.J.GetType() == typeof(BFJ))
				{
					dictionaryObjectWriter = CRK.CH("DictionaryValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					dictionaryObjectWriter.DH(writer, value.J);
				}
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
