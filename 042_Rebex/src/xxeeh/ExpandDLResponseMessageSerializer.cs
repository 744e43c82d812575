/*
 * Writes an ExpandDL response message. The common response-message content comes first from the
 * hyhzx serializer, then the optional paging numbers, then the DLExpansion element. Each number or
 * flag is written only when its matching boolean on novuz is set, so an unset value leaves no
 * element rather than a zero or false. The order of the calls fixes the order of the child
 * elements in the output.
 */
namespace xxeeh {
    using System.CodeDom.Compiler;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    
    internal class ExpandDLResponseMessageSerializer : sqdeb<novuz> {

        private hyhzx responseMessageSerializer;
        private oswdn dlExpansionSerializer;
        public static ExpandDLResponseMessageSerializer Get(string elementName, string xmlNamespace)  
        {
            ExpandDLResponseMessageSerializer serializer = zisuh.wrqqn<ExpandDLResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) { 
                serializer = new ExpandDLResponseMessageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    
        public ExpandDLResponseMessageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // Fetched once with a null element name in this serializer's own namespace. mrrhq
            // calls it before anything else to write the inherited response content.
            responseMessageSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
    
        public override void mrrhq(System.Xml.XmlWriter writer, novuz value) { 
            if (zimpc != null) {
                writer.WriteStartElement (xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // novuz is handed over unchanged, so it must be usable wherever hyhzx's value type is
            // expected. Its fields come out ahead of the paging elements.
            responseMessageSerializer.mrrhq(writer, value);
            // Each presence flag gates its value. For example, with hhwqh false and xaqtj equal to
            // 0, no IndexedPagingOffset element appears at all, which differs from writing a 0.
            if (value.hhwqh) {
                ylrii.kivny(writer, value.xaqtj, @"IndexedPagingOffset", @"http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            }
            if (value.aanyf) {
                ylrii.kivny(writer, value.gsdfg, @"NumeratorOffset", @"http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            }
            if (value.jedkn) {
                ylrii.kivny(writer, value.zigik, @"AbsoluteDenominator", @"http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            }
            if (value.syzsx) {
                ylrii.qazrt(writer, value.xvhnl, @"IncludesLastItemInRange", @"http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            }
            if (value.gpofm) {
                ylrii.kivny(writer, value.gyzng, @"TotalItemsInView", @"http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            }
            if (value.dqpsg != null) {
                // Looked up on each write, not in the constructor, and stored in the field.
                // DLExpansion is written only when dqpsg is non-null.
                dlExpansionSerializer = oswdn.xghhj("DLExpansion", @"http://schemas.microsoft.com/exchange/services/2006/messages");
                dlExpansionSerializer.mrrhq(writer, value.dqpsg);
            }
            if (zimpc != null) {
                writer.WriteEndElement();
            }
        }
    }
}
