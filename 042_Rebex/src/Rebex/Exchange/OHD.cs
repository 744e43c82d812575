using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// OrderingType data type represents a collection of fields that is used to sort the result returned from a FindItem operation. This data type is found in the EWS XML schema as OrderingType.
	/// </summary>
	internal class OHD : UTY
	{
		/// <summary>
		/// Instantiates OrderingType class instance with specified name (element name) and namespace.
		/// </summary>
		public OHD(string name, string xmlNamespace)
			: base(name, xmlNamespace)
		{
		}
		/// <summary>
		/// Returns OrderingType class instance from cache. This instance is to be used to do the XML mapping of OrderingType class instance on top of the OrderingType data type.
		/// </summary>
		public static OHD YT(string name, string xmlNamespace)
		{
			// The cache key joins namespace and element name with a slash, so the same name under
			// another namespace gets its own instance.
			OHD mapping = CW.I<OHD>(xmlNamespace + "/" + name);
			if (mapping == null)
			{
				mapping = new OHD(name, xmlNamespace);
				CW.W(mapping);
			}
			return mapping;
		}
		/// <summary>
		/// Writes OrderingType class instance to the specified XmlWriter.
		/// This is used when serializing a request from OrderingType class instance to EWS XML.
		/// </summary>
		public void ZT(XmlWriter writer, HLP value)
		{
			// A null ElementName writes no wrapper element; the same check guards the end tag so
			// the output stays balanced.
			if (ElementName != null)
				writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
				ValueWriter.D(writer, value.Z, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
			if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}
