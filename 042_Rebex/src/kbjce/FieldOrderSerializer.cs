/*
 * Writes a field-ordering value as XML. GetSerializer returns one shared instance for each
 * namespace and local name. Serialize optionally opens a wrapper element, then passes the field
 * reference in value.hjnim to the serializer that matches its exact runtime type.
 */
using rgdsq;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;

namespace kbjce
{
	internal class FieldOrderSerializer : nltzg
	{
		/// <summary>
		/// Each of these fields holds the serializer last fetched for its field-URI kind, and
		/// Serialize reassigns it on every matching call.
		/// </summary>
		private gcpaj indexedFieldUriSerializer;
		private vlbix extendedFieldUriSerializer;
		private npugu fieldUriSerializer;

		public static FieldOrderSerializer GetSerializer(string localName, string namespaceUri)
		{
			// The cache key is the namespace and local name joined by a slash; on a miss, a new
			// instance is built and registered so later calls reuse it.
			FieldOrderSerializer serializer = dzjac.majdu<FieldOrderSerializer>(namespaceUri + "/" + localName);
			if (serializer == null)
			{
				serializer = new FieldOrderSerializer(localName, namespaceUri);
				dzjac.xfabu(serializer);
			}
			return serializer;
		}

		public FieldOrderSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, jyvsu value)
		{
			// When rxhhw is null, no wrapper element is opened and the field URI is written into
			// the current element; the matching check at the end closes the wrapper.
			if (rxhhw != null)
			{
				writer.WriteStartElement(ksoji.xfymx(drwie), rxhhw, drwie);
			}
			if (value.hjnim != null)
			{
				// The exact type comparison means a subclass of these three types, or a null
				// hjnim, writes nothing.
				if (value.hjnim.GetType() == typeof(tvgxe))
				{
					indexedFieldUriSerializer = gcpaj.pobsw("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.nrzxk(writer, (tvgxe)(object)value.hjnim);
				}
				if (value.hjnim.GetType() == typeof(zuqdm))
				{
					extendedFieldUriSerializer = vlbix.jwenz("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.nrzxk(writer, (zuqdm)(object)value.hjnim);
				}
				if (value.hjnim.GetType() == typeof(hxofj))
				{
					fieldUriSerializer = npugu.xqrmh("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.nrzxk(writer, (hxofj)(object)value.hjnim);
				}
			}
			if (rxhhw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
