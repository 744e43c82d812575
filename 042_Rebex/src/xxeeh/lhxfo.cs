/*
 * Writes a zkwwh value as an optional wrapper element containing FieldURI, ErrorCode, ErrorMessage
 * and FieldValue in the types namespace, in that order. None of the four is gated by a flag or a
 * null check, so each call passes all four values to ylrii. pytra shares instances through zisuh,
 * keyed by namespace + "/" + name.
 */
using System.Net.Mail;
using System.Xml;

namespace xxeeh
{
    internal class lhxfo : sqdeb<zkwwh>
    {
        public static lhxfo pytra(string name, string xmlNamespace)
        {
            lhxfo lhxfo0 = zisuh.wrqqn<lhxfo>(xmlNamespace + "/" + name);
            if (lhxfo0 == null)
            {
                lhxfo0 = new lhxfo(name, xmlNamespace);
                zisuh.gbcdu(lhxfo0);
            }
            return lhxfo0;
        }
        public lhxfo(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, zkwwh data)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // FieldURI and ErrorCode go through ylrii.rjvsn, while ErrorMessage and FieldValue go
            // through ylrii.zvqnb; a null jbvux or ndram is passed on as it is.
            ylrii.rjvsn(
                    writer, 
                    data.lfiyh, 
                    "FieldURI", 
                    "http://schemas.microsoft.com/exchange/services/2006/types", 
                    psgpe.yshws);
            ylrii.rjvsn(
                    writer, 
                    data.upuky, 
                    "ErrorCode", 
                    "http://schemas.microsoft.com/exchange/services/2006/types", 
                    psgpe.yshws);
            ylrii.zvqnb(
                    writer, 
                    data.jbvux, 
                    "ErrorMessage", 
                    "http://schemas.microsoft.com/exchange/services/2006/types", 
                    psgpe.yshws);
            ylrii.zvqnb(
                    writer, 
                    data.ndram, 
                    "FieldValue", 
                    "http://schemas.microsoft.com/exchange/services/2006/types", 
                    psgpe.yshws);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
