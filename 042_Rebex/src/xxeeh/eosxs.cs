/*
 * Writes a gakck value by passing all of its content to a dfhth serializer. That output goes
 * inside this serializer's own element when zimpc is set, and straight into the caller's current
 * element otherwise.
 */
using System.Xml;
using System.Xml.Serialization;
namespace xxeeh
{
    internal class eosxs : sqdeb<gakck>
    {
        private dfhth baseSerializer;
        /// <summary>
        /// Asks zisuh.wrqqn for an instance under the key namespace + "/" + element name, such as
        /// "ns/Name". A new instance is built and passed to zisuh.gbcdu only when that lookup
        /// returns null.
        /// </summary>
        public static eosxs opyiq(string elementName,string xmlNamespace)
        {
            eosxs d = zisuh.wrqqn<eosxs>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new eosxs(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public eosxs(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
            this.baseSerializer = dfhth.qihxo(null, xmlNamespace);
            
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, gakck value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            this.baseSerializer.mrrhq(writer, value);
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
