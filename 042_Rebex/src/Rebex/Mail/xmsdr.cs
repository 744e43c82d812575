/*
 * Turns two kinds of values into XML through serializer objects that are fetched from
 * SerializerRegistry by namespace and name, or created and registered when none is found. Each
 * WriteXmlImpl wraps its output in an element named by ElementName only when that name is set;
 * otherwise the content goes straight into the caller's current element. BaseEnumType writes a
 * value's Type as an Order enum element. ChoiceEnumType picks one of three nested serializers by
 * the runtime type of the value's Item.
 */
using System;
using System.Xml;

namespace Rebex.Mail
{
    internal class BaseEnumType : XmlTypeSerializer
    {
        public static BaseEnumType Create(string p, string n)
        {
            // The lookup key is the namespace, a slash, then the element name, so
            // Create("FieldURI", ns) looks for "ns/FieldURI". Later calls with the same pair get
            // the registered instance back.
            BaseEnumType o = SerializerRegistry.GetObject<BaseEnumType>(n + "/" + p);
            if (o == null)
            {
                o = new BaseEnumType(p, n);
                SerializerRegistry.Register(o);
            }

            return o;
        }

        public BaseEnumType(string p, string n)
            : base(p, n) { }

        public void WriteXmlImpl(XmlWriter w, SeekableCollection v)
        {
            if (this.ElementName != null)
            {
                w.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), this.ElementName, XmlNamespace);
            }

            // The Order element always uses the fixed types namespace, whatever XmlNamespace this
            // serializer holds.
            XmlEntity.WriteEnumElement(w, v.Type, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XService.EnumMetadata);
        
            if (this.ElementName != null)
            {
                w.WriteEndElement();
            }
        }

    }

    internal class ChoiceEnumType : XmlTypeSerializer
    {
        private SimpleEnumType simpleEnumTypeField;

        private FieldEnumType fieldEnumTypeField;

        private ExtendedFieldEnumType extendedFieldEnumTypeField;

        public static ChoiceEnumType Create(string p, string n)
        {
            ChoiceEnumType o = SerializerRegistry.GetObject<ChoiceEnumType>(n + "/" + p);
            if (o == null)
            {
                o = new ChoiceEnumType(p, n);
                SerializerRegistry.Register(o);
            }

            return o;
        }

        public ChoiceEnumType(string p, string n)
            : base(p, n) { }


        public void WriteXmlImpl(XmlWriter w, PathToUnindexedFieldType v)
        {
            if (this.ElementName != null)
            {
                w.WriteStartElement(NamespacePrefixes.GetPrefix(XmlNamespace), this.ElementName, XmlNamespace);
            }

            if (v.Item != null)
            {
                // These checks compare exact types, so a subclass of any of the three matches none
                // of them. In that case, or when Item is null, only the wrapper element, if any,
                // is written.
                if (v.Item.GetType() == typeof(IndexedPropertyUri))
                {

                    // Each write reassigns this field from the registry, so it keeps only the
                    // serializer used last, not state shared between calls.
                    this.simpleEnumTypeField = SimpleEnumType.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    simpleEnumTypeField.WriteXmlImpl(w, (IndexedPropertyUri)v.Item);

                }

                if (v.Item.GetType() == typeof(ExtendedPropertyUri))
                {

                    this.extendedFieldEnumTypeField = ExtendedFieldEnumType.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldEnumTypeField.WriteXmlImpl(w, (ExtendedPropertyUri)v.Item);
                }

                if (v.Item.GetType() == typeof(PropertyUri))
                {

                    this.fieldEnumTypeField = FieldEnumType.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldEnumTypeField.WriteXmlImpl(w, (PropertyUri)v.Item);
                }
            }

            if (this.ElementName != null)
            {
                w.WriteEndElement();
            }

        }
        
    }
}
