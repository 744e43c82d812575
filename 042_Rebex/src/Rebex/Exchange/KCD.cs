/*
 * Serializes an ALP by passing it, as a TLP, to FCD, optionally inside a wrapper element named by
 * ElementName. It writes no fields of its own.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class KCD : VTY<ALP> {
        // constructors
        #region constructors
        public KCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = FCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static KCD YT(string localName, string xmlNamespace) {
            // Looks up namespace, slash and local name in CW and registers a new KCD on a miss, so
            // each pair maps to one instance.
            KCD instance = CW.I<KCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new KCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private FCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, ALP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // The upcast to TLP matches FCD's value type.
            baseSerializer.ZT(XmlWriter, (TLP)value);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
