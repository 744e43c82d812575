/*
 * Serializes an XBP. It always writes BaseShape, then an AdditionalProperties list in which each
 * property is written by a serializer chosen by its exact runtime type. The whole output sits
 * inside an optional wrapper element. Property serializers come from cached YT factories with
 * fixed names in the types namespace.
 */
using System;
using System.Xml;
namespace Rebex.Exchange {
    internal class NCD : VTY<XBP> {
        // constructors
        #region constructors
        public NCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
        }
        #endregion constructors
        // static factories
        #region static factories
        public static NCD YT(string localName, string xmlNamespace) {
            // Returns the NCD cached under namespace + "/" + localName, creating and registering
            // it if absent.
            NCD instance = CW.I<NCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new NCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private OAY IndexedFieldURI;
        private UAY Path;
        private VAY ExtendedFieldURI;
        private RAY FieldURI;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, XBP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // BaseShape is written unconditionally, before any properties.
            ValueWriter.D(XmlWriter, (Enum)value.Z, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            // A null list omits AdditionalProperties. An empty list still writes the empty
            // element, with the literal prefix "t".
            if (value.D != null) {
                XmlWriter.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Items are written in list order. Because each check compares exact types, an
                // item of a type other than these four produces nothing.
                foreach (FVD item in value.D) {
                    if (item.GetType() == typeof(HVD)) {
                        IndexedFieldURI = OAY.YT("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        IndexedFieldURI.ZT(XmlWriter, (HVD)(object)item);
                    }
                    // Only an item whose runtime type is FVD itself reaches UAY. Items of HVD, JVD
                    // or CVD fail this equality check and take their own branch.
                    if (item.GetType() == typeof(FVD)) {
                        Path = UAY.YT("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                        Path.ZT(XmlWriter, item);
                    }
                    if (item.GetType() == typeof(JVD)) {
                        ExtendedFieldURI = VAY.YT("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        ExtendedFieldURI.ZT(XmlWriter, (JVD)(object)item);
                    }
                    if (item.GetType() == typeof(CVD)) {
                        FieldURI = RAY.YT("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        FieldURI.ZT(XmlWriter, (CVD)(object)item);
                    }
                }
                // Ends AdditionalProperties before the wrapper closes.
                XmlWriter.WriteEndElement();
            }
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
