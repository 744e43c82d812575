using oqyno;
using System.Net.Mail;
using System.Net.Mime;

namespace oqyno {
    internal class EmptyElementSerializer : smxpq {
        static public EmptyElementSerializer GetOrCreate (string newElementName, string newNSURI) {
            EmptyElementSerializer retVal = tnjzi.vnqzg<EmptyElementSerializer>(newNSURI + "/" + newElementName);
            if (retVal == null) {
                retVal = new EmptyElementSerializer(newElementName, newNSURI);
                tnjzi.uuzih(retVal);
            }
            return retVal;
        }
        public EmptyElementSerializer (string newElementName, string newNSURI) : base(newElementName, newNSURI) {
        }
        public void Serialize (System.Xml.XmlWriter writer, ghfvt fih) {
            if (nbbro != null) writer.WriteStartElement(xelzc.nbafb(dtokx), nbbro, dtokx);
            if (nbbro != null) writer.WriteEndElement();
        }
    }
}
