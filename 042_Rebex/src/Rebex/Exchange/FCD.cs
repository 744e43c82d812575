/*
 * Serializes a TLP by delegating entirely to DCD, adding only an optional wrapper element. HCD,
 * JCD and KCD fetch this serializer with a null local name and pass it their values.
 */
using System.Xml;
namespace Rebex.Exchange {
    internal class FCD : VTY<TLP> {
        // constructors
        #region constructors
        public FCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
            baseSerializer = DCD.YT(null, xmlNamespace);
        }
        #endregion constructors
        // static factories
        #region static factories
        public static FCD YT(string localName, string xmlNamespace) {
            // Looks up namespace + "/" + localName in the CW cache; with a null local name the key
            // ends in the slash alone.
            FCD instance = CW.I<FCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new FCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private DCD baseSerializer;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, TLP value) {
            // With a null ElementName no element is opened or closed, so DCD's output goes into
            // whatever element the caller has open.
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.ZT(XmlWriter, value);
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
