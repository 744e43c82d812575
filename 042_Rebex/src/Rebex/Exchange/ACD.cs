/*
 * Serializes a YBP to XML. It opens a wrapper element when ElementName is set, has the LCD
 * serializer write the inherited fields, then adds Numerator and Denominator. YT hands out one
 * cached instance for each namespace and local-name pair.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class ACD : VTY<YBP> {
        // constructors
        #region constructors
        public ACD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = LCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static ACD YT(string localName, string xmlNamespace) {
            // The cache key joins the namespace and the local name with a slash. On a miss, a new
            // instance is built and registered with CW, so later calls with the same pair get it
            // back.
            ACD instance = CW.I<ACD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new ACD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private LCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, YBP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // The inherited fields are written before Numerator and Denominator, so they come
            // first inside the element.
            baseSerializer.ZT(XmlWriter, value);
            ValueWriter.D(XmlWriter, value.T, "Numerator", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            ValueWriter.D(XmlWriter, value.M, "Denominator", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
