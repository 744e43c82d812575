/*
 * Provides the base-id step shared by the item-id serializers, which call Write before adding
 * their own children.
 */
namespace alvodor {
    internal class BaseItemIdSerializer: cqnpr {
        public static BaseItemIdSerializer Get(string name, string ns) {
            BaseItemIdSerializer serializer = cilai.uohqr<BaseItemIdSerializer>((ns+( "/"+name)));
            if ((serializer == null)) {
                serializer = new BaseItemIdSerializer(name, ns);
                cilai.mmgtf(serializer);
            }
            return serializer;
        }

        public BaseItemIdSerializer(string name, string ns) : 
                base(name, ns) {
        }

        /// <summary>
        /// Write emits only the optional wrapper element and reads no field of value, so when uhbjz
        /// is null it writes nothing at all.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, zzmzq value) {
            if ((uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            if ((uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
