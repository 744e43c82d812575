/*
 * Writes an lvcbw by passing its wqfqq field to ylrii.ipvdi, inside an element when zimpc is
 * non-null. ynmya uses it for SmtpAddress.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class qfolu : sqdeb<lvcbw>
    {
        /// <summary>
        /// Obtains an instance keyed by namespace + "/" + element name. When zisuh.wrqqn returns
        /// null, it creates one and registers it with zisuh.gbcdu.
        /// </summary>
        public static qfolu mjmqy(string elementName,string xmlNamespace)
        {
            qfolu d = zisuh.wrqqn<qfolu>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new qfolu(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public qfolu(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, lvcbw value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            ylrii.ipvdi(writer, value.wqfqq);
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
