/*
 * Serializes a DBP. An optional wrapper element holds the fields LCD writes, followed by Offset
 * and BasePoint in the types namespace. YT reuses one cached serializer for each namespace and
 * local-name pair.
 */
using System;
using System.Xml;
namespace Rebex.Exchange {
    internal class ECD : VTY<DBP> {
        // constructors
        #region constructors
        public ECD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = LCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static ECD YT(string localName, string xmlNamespace) {
            // On a cache miss the new serializer is registered with CW before it is returned, so
            // repeated calls share one instance.
            ECD instance = CW.I<ECD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new ECD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private LCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, DBP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(XmlWriter, value);
            ValueWriter.D(XmlWriter, value.A, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            // Casting BasePoint to Enum boxes it, so the overload of ValueWriter.D that takes an
            // Enum is the one called.
            ValueWriter.D(XmlWriter, (Enum)value.B, "BasePoint", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
