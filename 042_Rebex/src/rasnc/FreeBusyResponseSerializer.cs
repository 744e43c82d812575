/*
 * Writes one free/busy response as XML: an optional wrapper element, then a ResponseMessage and a
 * FreeBusyView, each only when the value holds it. Both children are written by serializers looked
 * up by element name and the messages namespace. The wrapper is closed only if it was opened.
 */
namespace rasnc {
    using System.Xml;


    internal class FreeBusyResponseSerializer : aehjv<onirm> {

        private lasrr responseMessageSerializer;

        private bevye freeBusyViewSerializer;

        public static FreeBusyResponseSerializer GetInstance(string name, string ns) {
            // This uses the same lookup-or-create step as the other serializers, with namespace
            // and name joined by a slash as the key.
            FreeBusyResponseSerializer serializer = ciatp.rnkkh<FreeBusyResponseSerializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new FreeBusyResponseSerializer(name, ns);
                ciatp.tfkpi(serializer);
            }

            return serializer;
        }

        public FreeBusyResponseSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void zstak(System.Xml.XmlWriter writer, onirm value) {
            if ((this.kplmf != null)) {
                writer.WriteStartElement(illbb.iaqrm(this.emarv), this.kplmf, this.emarv);
            }
            // The order of these two blocks sets the element order, so when both are present
            // ResponseMessage comes before FreeBusyView.
            if ((value.imuse != null)) {
                this.responseMessageSerializer = lasrr.usqbo("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.responseMessageSerializer.zstak(writer, value.imuse);
            }
            if ((value.wxsjj != null)) {
                this.freeBusyViewSerializer = bevye.jyhpt("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.freeBusyViewSerializer.zstak(writer, value.wxsjj);
            }
            if ((this.kplmf != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
