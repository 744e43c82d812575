/*
 * Writes a FormattedValue to XML as a "Format" attribute in the Exchange 2006 types namespace,
 * optionally inside its own element. Instances are shared through a registry, and GetOrCreate
 * either returns the registered one or creates and registers a new one.
 */
using AttributeWriter = global::efdil.mxxgw.yyba;
using SerializerRegistry = global::efdil.twxcz.nghyj;
using PrefixResolver = global::efdil.nfcdl.cyeyi;
using FormattedValue = global::efdil.afloe;
using SerializerBase = global::efdil.zrvud.nktda<global::efdil.afloe>;
using WriteOptions = global::efdil.fdgvd.qxljt;
namespace efdil
{
    using global::System;

    internal class FormatSerializer : SerializerBase
    {
        public static FormatSerializer GetOrCreate(string localName, string namespaceUri)
        {
            // The registry key is the namespace and local name joined by a slash, so "urn:x" and
            // "Item" give "urn:x/Item".
            var serializer = SerializerRegistry.twxcz<FormatSerializer>($"{namespaceUri}/{localName}");
            if (serializer == null)
            {
                serializer = new FormatSerializer(localName, namespaceUri);
                SerializerRegistry.vfkva(serializer);
            }
            return serializer;
        }

        public FormatSerializer(global::System.String localName, global::System.String namespaceUri) : 
                base(localName, namespaceUri)
        {
        }

        public void Write(global::System.Xml.XmlWriter writer, FormattedValue value)
        {
            // Without cfskf, no element is opened, so the attribute lands on whatever element the
            // caller already has open.
            if (cfskf != null)
                writer.WriteStartElement(PrefixResolver.nfcdl(djgxr), cfskf, djgxr);
                
            AttributeWriter.mxxgw(writer, value.uwlnx, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.fdgvd);
            // This repeats the earlier check so that an end element is written only when a start
            // element was.
            if (cfskf != null)
                writer.WriteEndElement();
        }
    }
}
