/*
 * Writes an xrkaq value's skyus enum as an Order element, wrapped in a yrkgy/zcrna element when
 * yrkgy is set. wwlvd returns the instance registered with nuvlq under "namespace/name", creating
 * and registering one only when the lookup finds none.
 */
namespace bxolu {
    using System;
    

    internal class aozfb :aibjm {

        public aozfb(string name, string namepace) :
                base(name, namepace) {
        }

        public static aozfb wwlvd(string name, string namepace) {
            var obj = nuvlq.vfvsy<aozfb>(namepace + "/" + name);
            if (obj == null) {
                obj = new aozfb(name, namepace);
                nuvlq.ycxsy(obj);
            }

            return obj;
        }

        public void edifo(System.Xml.XmlWriter writer, xrkaq value) {
            if (this.yrkgy != null) {
                writer.WriteStartElement(qaxom.bdpcl(this.zcrna), this.yrkgy, this.zcrna);
            }
            teluo.misad(writer, (System.Enum)value.skyus, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", yqnpt.kuwps);
            // The same null test as above keeps start and end balanced; with yrkgy null, Order
            // lands directly in the caller's open element.
            if (this.yrkgy != null) {
                writer.WriteEndElement();
            }
        }
    }
}
