using oqyno;
using System.Net.Mail;
using System.Net.Mime;

namespace oqyno {
    internal class PagedViewSerializer : smxpq {
        static public PagedViewSerializer GetOrCreate (string newElementName, string newNSURI) {
            PagedViewSerializer retVal = tnjzi.vnqzg<PagedViewSerializer>(newNSURI + "/" + newElementName);
            if (retVal == null) {
                retVal = new PagedViewSerializer(newElementName, newNSURI);
                tnjzi.uuzih(retVal);
            }
            return retVal;
        }
        public PagedViewSerializer (string newElementName, string newNSURI) : base(newElementName, newNSURI) {
        }
        public void Serialize (System.Xml.XmlWriter writer, mowmp fih) {
            if (nbbro != null) writer.WriteStartElement(xelzc.nbafb(dtokx), nbbro, dtokx);
            if (fih.fpojg) txyqa.zticr(writer, fih.awanl, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", evjtj.lpivx);
            if (nbbro != null) writer.WriteEndElement();
        }
    }
}
