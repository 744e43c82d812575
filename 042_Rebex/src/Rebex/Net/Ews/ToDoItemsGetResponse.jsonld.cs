using System.Xml;

namespace Rebex.Net.Ews
{
	/// <summary>Serializes the <see cref="GetCalendarEventDetailsResponse"/> element.</summary>
	internal class __clsGetCalendarEventDetailsResponse : ElementSerializer
	{
		#region Constructors

		public static __clsGetCalendarEventDetailsResponse GetOrCreate(string name, string XmlNamespace)
		{
			// Keyed by namespace plus name, so one element name in two namespaces gets two
			// separate serializers.
			__clsGetCalendarEventDetailsResponse retVal = SerializerRegistry.Lookup<__clsGetCalendarEventDetailsResponse>(XmlNamespace + "/" + name);
			if (retVal == null)
			{
				retVal = new __clsGetCalendarEventDetailsResponse(name, XmlNamespace);
				SerializerRegistry.Register(retVal);
			}
			return retVal;
		}

		public __clsGetCalendarEventDetailsResponse(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		#endregion


		#region Methods

		public void Write(XmlWriter writer, GetCalendarEventDetailsResponse data)
		{
			// With no name, no wrapper is written and Format goes straight into the caller's
			// open element; the check below must match this one.
			if (ElementName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), ElementName,
					XmlNamespace);

			// Format Element
			XmlValueWriter.WriteEnumElement(writer, data.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", SerializationFlags.Default);

			if (ElementName != null)
				writer.WriteEndElement();
		}
		#endregion
	}
}
