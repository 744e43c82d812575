using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// OrderingType data type represents a collection of fields that is used to sort the result returned from a FindItem operation. This data type is found in the EWS XML schema as OrderingType.
	/// </summary>
	internal class DCD : UTY
	{
		private OAY indexedFieldMapping;
		private VAY extendedFieldMapping;
		private RAY fieldMapping;
		/// <summary>
		/// Instantiates OrderingType class instance with specified name (element name) and namespace.
		/// </summary>
		public DCD(string name, string xmlNamespace)
			: base(name, xmlNamespace)
		{
		}
		/// <summary>
		/// Returns OrderingType class instance from cache. This instance is to be used to do the XML mapping of OrderingType class instance on top of the OrderingType data type.
		/// </summary>
		public static DCD YT(string name, string xmlNamespace)
		{
			// Keyed as namespace/name; the first call for a key creates and caches the instance,
			// and later calls reuse it.
			DCD mapping = CW.I<DCD>(xmlNamespace + "/" + name);
			if (mapping == null)
			{
				mapping = new DCD(name, xmlNamespace);
				CW.W(mapping);
			}
			return mapping;
		}
		/// <summary>
		/// Writes OrderingType class instance to the specified XmlWriter.
		/// This is used when serializing a request from OrderingType class instance to EWS XML.
		/// </summary>
		public void ZT(XmlWriter writer, GLP value)
		{
			if (ElementName != null)
				writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
			// A null Z leaves the element empty, or writes nothing at all when ElementName is null
			// as well.
			if (value.Z != null)
			{
				// Exact type comparison: a subclass of HVD, JVD or CVD matches no branch and
				// writes no field element. At most one branch can match.
				if (value.Z.GetType() == typeof(HVD))
				{
					indexedFieldMapping = OAY.YT("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldMapping.ZT(writer, (HVD)value.Z);
				}
				if (value.Z.GetType() == typeof(JVD))
				{
					extendedFieldMapping = VAY.YT("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldMapping.ZT(writer, (JVD)value.Z);
				}
				if (value.Z.GetType() == typeof(CVD))
				{
					fieldMapping = RAY.YT("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldMapping.ZT(writer, (CVD)value.Z);
				}
			}
			if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}
