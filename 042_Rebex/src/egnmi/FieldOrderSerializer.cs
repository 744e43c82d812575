/*
 * Serializes a FieldOrderType to XML by writing its Order enum as an "Order" attribute in the
 * Exchange types namespace, wrapped in an element when ElementName is set. GetInstance returns one
 * cached serializer per name/namespace pair.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace egnmi {
    internal class FieldOrderSerializer : SerializerBase {

        public static FieldOrderSerializer GetInstance(string p0, string p1)
        {
            // The cache key is p1, a slash, then p0; a miss builds a serializer and stores it so
            // later calls reuse it.
            FieldOrderSerializer instance = SerializerCache.Get<FieldOrderSerializer>(p1+"/"+p0);
            if (instance == null)
            {
                instance = new FieldOrderSerializer(p0,p1);
                SerializerCache.Add(instance);
            }
            return instance;
        }

        public FieldOrderSerializer(string p0, string p1) : base(p0, p1)
        {
        }
        
		public void Write(System.Xml.XmlWriter writer, FieldOrderType value)
		{
			// With no ElementName, the attribute lands on whichever element the caller currently
			// has open.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaceHelper.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}
			XmlAttributeWriter.WriteEnumAttribute(writer, (System.Enum)value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", AttributeWriteMode.Default);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
    }
}

#pragma warning restore 1591
