/*
 * Writes paging settings as XML, emitting a MaxEntriesReturned element from qceao only when the
 * flag yzduf is set, optionally inside a wrapper element named by btflv.
 */
using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;
using Rebex.Mail;
using Rebex;

namespace czpti {
    internal class PageViewSerializer: zvbxx {
        public static PageViewSerializer GetInstance(string name, string ns) {
            PageViewSerializer serializer = swofx.rmcfm<PageViewSerializer>(ns + "/" + name);
            
            if (serializer != null) {
                return serializer;
            }
            else {
                serializer = new PageViewSerializer(name, ns);
                swofx.myyhn(serializer);
                return serializer;
            }
        }
    
        public PageViewSerializer(string name, string ns): base(name, ns) {
        }
    
        public void Write(XmlWriter writer, psisf value) {
            if (btflv != null) {
                writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
            }
            // When yzduf is false nothing is written between the wrapper tags, so a non-null btflv
            // produces an empty element.
            if (value.yzduf) {
                hjlpm.lfomi(writer, value.qceao, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ugggb.bzuoj);
            }
            // Closing uses the same test as opening, so the start and end calls stay paired.
            if (btflv != null) {
                writer.WriteEndElement();
            }
        }
    }
}
