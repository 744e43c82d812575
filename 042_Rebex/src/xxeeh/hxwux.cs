/*
 * Writes an rryzu rule to an XmlWriter. RuleId, DisplayName, Priority and IsEnabled are passed to
 * ylrii on every call, while IsNotSupported and IsInError depend on their flags. Conditions,
 * Exceptions and Actions are written only when their objects are non-null; the first two are
 * delegated to jxpkw serializers and Actions to a zeebu serializer. The sequence is optionally
 * wrapped in an element named by zimpc, and zlwoi reuses an instance registered with zisuh before
 * creating one.
 */
using System.Net.Mail;
using System.Xml;

namespace xxeeh
{
    internal class hxwux : sqdeb<rryzu>
    {
        private jxpkw predicatesSerializer;
        private zeebu actionsSerializer;

        /// <summary>
        /// The lookup key is namespace + "/" + name; for example, gifor's request produces the
        /// types namespace followed by "/Rule".
        /// </summary>
        public static hxwux zlwoi(string name, string xmlNamespace)
        {
            hxwux hxwux0 = zisuh.wrqqn<hxwux>(xmlNamespace + "/" + name);
            if (hxwux0 == null)
            {
                hxwux0 = new hxwux(name, xmlNamespace);
                zisuh.gbcdu(hxwux0);
            }
            return hxwux0;
        }
        public hxwux(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, rryzu data)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // These four calls run unconditionally; what appears for a null tulsz or rupoj is
            // decided inside ylrii.zvqnb.
            ylrii.zvqnb(
                    writer, 
                    data.tulsz, 
                    "RuleId", 
                    "http://schemas.microsoft.com/exchange/services/2006/types", 
                    psgpe.yshws);
            ylrii.zvqnb(
                    writer, 
                    data.rupoj, 
                    "DisplayName", 
                    "http://schemas.microsoft.com/exchange/services/2006/types", 
                    psgpe.yshws);
            ylrii.kivny(
                    writer, 
                    data.kpveg, 
                    "Priority", 
                    "http://schemas.microsoft.com/exchange/services/2006/types", 
                    psgpe.yshws);
            ylrii.qazrt(
                    writer, 
                    data.ftggn, 
                    "IsEnabled", 
                    "http://schemas.microsoft.com/exchange/services/2006/types", 
                    psgpe.yshws);
            // lkeea and vxsnh act as presence flags: when false, IsNotSupported or IsInError is
            // skipped whatever ikwtx or obaou hold.
            if (data.lkeea == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.ikwtx, 
                        "IsNotSupported", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.vxsnh == true)
            {
                ylrii.qazrt(
                        writer, 
                        data.obaou, 
                        "IsInError", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.ayclq != null)
            {
                // One jxpkw field serves both Conditions and Exceptions; after this method it
                // holds whichever was fetched last.
                predicatesSerializer = jxpkw.xqbif(
                        "Conditions", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                predicatesSerializer.mrrhq(writer, data.ayclq);
            }
            if (data.sajjw != null)
            {
                predicatesSerializer = jxpkw.xqbif(
                        "Exceptions", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                predicatesSerializer.mrrhq(writer, data.sajjw);
            }
            if (data.lfiqt != null)
            {
                // Actions is the only part of a rule handled by zeebu rather than by ylrii or
                // jxpkw.
                actionsSerializer = zeebu.mefwi(
                        "Actions", 
                        "http://schemas.microsoft.com/exchange/services/2006/types");
                actionsSerializer.mrrhq(writer, data.lfiqt);
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
