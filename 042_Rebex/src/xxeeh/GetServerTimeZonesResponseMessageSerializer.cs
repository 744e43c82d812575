/*
 * Writes a GetServerTimeZones response message. It first writes the shared response-message
 * content through hyhzx. If value.sudqy is set, it then writes a TimeZoneDefinitions element in
 * the messages namespace, and TimeZoneDefinitionsSerializer writes each definition inside it.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class GetServerTimeZonesResponseMessageSerializer : sqdeb<tcdie> {

        private hyhzx responseMessageSerializer;
        private TimeZoneDefinitionsSerializer timeZoneDefinitionsSerializer;
        public static GetServerTimeZonesResponseMessageSerializer Get(string elementName, string xmlNamespace)  
        {
            // Returns an existing instance for this namespace and element name if zisuh.wrqqn
            // finds one, and otherwise registers a new one.
            GetServerTimeZonesResponseMessageSerializer serializer = zisuh.wrqqn<GetServerTimeZonesResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new GetServerTimeZonesResponseMessageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public GetServerTimeZonesResponseMessageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // Obtained once per instance. Passing null as the element name pairs with the zimpc
            // check in mrrhq.
            responseMessageSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, tcdie value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Inherited response fields are written before TimeZoneDefinitions.
            responseMessageSerializer.mrrhq(writer, value);
            // A null sudqy writes nothing here. A non-null one always produces the
            // TimeZoneDefinitions element, even if it holds no definitions.
            if (value.sudqy != null) {
                timeZoneDefinitionsSerializer = TimeZoneDefinitionsSerializer.Get("TimeZoneDefinitions", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                timeZoneDefinitionsSerializer.mrrhq(writer, value.sudqy);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
