/*
 * Writes an mrqdh by passing its xqbjs field to ylrii.ipvdi, inside a wrapper element when zimpc
 * is non-null. ynmya uses it for PrimarySmtpAddress.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class lxohh : sqdeb<mrqdh>
    {
        /// <summary>
        /// Fetches an instance keyed by namespace + "/" + element name, and creates and registers
        /// one only if the lookup returns null.
        /// </summary>
        public static lxohh aixkx(string elementName,string xmlNamespace)
        {
            lxohh d = zisuh.wrqqn<lxohh>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new lxohh(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public lxohh(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, mrqdh value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            ylrii.ipvdi(writer, value.xqbjs);
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
