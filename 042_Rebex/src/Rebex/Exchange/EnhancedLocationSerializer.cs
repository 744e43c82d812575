/*
 * Writes an EnhancedLocation as XML: an optional wrapper element, then DisplayName and Annotation
 * as child values, then a nested PostalAddress element when one is set. The address markup comes
 * from the PostalAddressSerializer registered for the PostalAddress element name, not from this
 * class.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	#region EnhancedLocation XML serializer

	internal class EnhancedLocationSerializer : GeneralSerializer<EnhancedLocation>
	{
		/// <summary>
		/// Reassigned on every write that has a postal address. Its previous value is never read,
		/// so it only holds the serializer fetched last.
		/// </summary>
		private PostalAddressSerializer PostalAddress_Serializer;

		public EnhancedLocationSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static EnhancedLocationSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// Looks up a registered instance under the namespace, a slash and the element name. A
			// new instance is built and registered only on a miss, so repeated calls with the same
			// pair return one shared serializer.
			EnhancedLocationSerializer serializer = SerializerLoader.GetSerializer<EnhancedLocationSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new EnhancedLocationSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, EnhancedLocation value)
		{
			// With a null ElementName no start or end tag is written, and the values go into
			// whatever element the caller has open. This check and the one at the end must stay
			// paired.
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.WriteValue(writer, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.Annotation, "Annotation", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (value.PostalAddress != null)
			{
				PostalAddress_Serializer = PostalAddressSerializer.GetInstance("PostalAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
				PostalAddress_Serializer.WriteElement(writer, value.PostalAddress);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion
}
