/*
 * Writes an fpdqh value as an optional wrapper element holding StartDateTime and EndDateTime in
 * the types namespace. Each is passed to ylrii.jupmx only when its flag is true. vmgtm returns the
 * instance registered with zisuh under namespace + "/" + name, and on a miss it creates and
 * registers one.
 */
using System.Net.Mail;
using System.Xml;

namespace xxeeh
{
    internal class gjbky : sqdeb<fpdqh>
    {
        public static gjbky vmgtm(string name, string xmlNamespace)
        {
            gjbky gjbky0 = zisuh.wrqqn<gjbky>(xmlNamespace + "/" + name);
            if (gjbky0 == null)
            {
                gjbky0 = new gjbky(name, xmlNamespace);
                zisuh.gbcdu(gjbky0);
            }
            return gjbky0;
        }
        public gjbky(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, fpdqh data)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // adedf gates StartDateTime and sxpsm gates EndDateTime independently, so a range may
            // carry either bound, both or neither. With neither flag set and zimpc set, only an
            // empty wrapper is written.
            if (data.adedf == true)
            {
                ylrii.jupmx(
                        writer, 
                        data.fxrwm, 
                        "StartDateTime", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (data.sxpsm == true)
            {
                ylrii.jupmx(
                        writer, 
                        data.jhble, 
                        "EndDateTime", 
                        "http://schemas.microsoft.com/exchange/services/2006/types", 
                        psgpe.yshws);
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
