/*
 * Writes an hhgzc as its irgqj field through ylrii.ipvdi, within a wrapper element when zimpc is
 * set. ynmya uses it for PrincipalName.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class olpmp : sqdeb<hhgzc>
    {
        /// <summary>
        /// Looks up an instance by the key namespace + "/" + element name. A new one is made and
        /// passed to zisuh.gbcdu only when nothing is returned.
        /// </summary>
        public static olpmp eblmm(string elementName,string xmlNamespace)
        {
            olpmp d = zisuh.wrqqn<olpmp>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new olpmp(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public olpmp(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, hhgzc value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            ylrii.ipvdi(writer, value.irgqj);
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
