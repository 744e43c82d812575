/*
 * Writes a uwyui by handing its buumd field to ylrii.ipvdi, wrapped in an element only when zimpc
 * is non-null. ynmya uses it for SID.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class nlngv : sqdeb<uwyui>
    {
        /// <summary>
        /// Returns the instance that zisuh.wrqqn holds for namespace + "/" + element name. If there
        /// is none, it builds one and registers it via zisuh.gbcdu.
        /// </summary>
        public static nlngv qygrq(string elementName,string xmlNamespace)
        {
            nlngv d = zisuh.wrqqn<nlngv>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new nlngv(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public nlngv(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, uwyui value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            ylrii.ipvdi(writer, value.buumd);
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
