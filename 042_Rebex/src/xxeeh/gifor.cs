/*
 * Writes a gpeng value to an XmlWriter. Inside an optional wrapper element, an hyhzx serializer
 * writes its content first. An optional OutlookRuleBlobExists flag follows, then an optional
 * InboxRules list whose entries go through the hxwux Rule serializer. qsqko hands out instances
 * shared through zisuh.
 */
using System.Net.Mail;
using System.Xml;

namespace xxeeh
{
    internal class gifor : sqdeb<gpeng>
    {
        private hyhzx responseMessageSerializer;
        private hxwux ruleSerializer;

        /// <summary>
        /// The lookup key is the namespace, a slash and the name, for example "ns/X" for name "X"
        /// and namespace "ns"; only a null lookup builds a new instance and hands it to
        /// zisuh.gbcdu.
        /// </summary>
        public static gifor qsqko(string name, string xmlNamespace)
        {
            gifor gifor0 = zisuh.wrqqn<gifor>(xmlNamespace + "/" + name);
            if (gifor0 == null)
            {
                gifor0 = new gifor(name, xmlNamespace);
                zisuh.gbcdu(gifor0);
            }
            return gifor0;
        }
        public gifor(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            // The hyhzx serializer is created once per gifor, with a null name and this instance's
            // namespace.
            responseMessageSerializer = hyhzx.rhrqq(
                    null, 
                    xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, gpeng data)
        {
            if (zimpc != null)
            {
                // This opening is paired with the closing check at the end of the method; both
                // test zimpc, so they always match.
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseMessageSerializer.mrrhq(writer, data);
            // The element is omitted entirely unless spcvb is true, whatever erops holds.
            if (data.spcvb == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.erops, 
                        "OutlookRuleBlobExists", 
                        "http://schemas.microsoft.com/exchange/services/2006/messages", 
                        psgpe.yshws);
            }
            if (data.nlbaz != null)
            {
                // A null nlbaz omits InboxRules, but an empty array still writes an empty
                // InboxRules element, because the element is opened before the loop.
                writer.WriteStartElement(
                        "m", 
                        "InboxRules", 
                        "http://schemas.microsoft.com/exchange/services/2006/messages");
                rryzu[] rules = data.nlbaz;
                for (var i = 0; i < rules.Length; i++)
                {
                    rryzu rule = rules[i];
                    // Rules use the types namespace, unlike their parent in the messages
                    // namespace.
                    ruleSerializer = hxwux.zlwoi(
                            "Rule", 
                            "http://schemas.microsoft.com/exchange/services/2006/types");
                    ruleSerializer.mrrhq(writer, rule);
                }
                writer.WriteEndElement();
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
