/*
 * Serializes a ULP. It writes BaseShape, then a run of optional settings, each gated by its own
 * boolean flag, then an optional AdditionalProperties list whose items are dispatched by exact
 * runtime type. The wrapper element appears only when ElementName is set. Property serializers
 * come from cached YT factories, as this class's own instances do.
 */
using System;
using System.Xml;
namespace Rebex.Exchange {
    internal class WCD : VTY<ULP> {
        // constructors
        #region constructors
        public WCD(string localName, string xmlNamespace) : base(localName, xmlNamespace) {
        }
        #endregion constructors
        // static factories
        #region static factories
        public static WCD YT(string localName, string xmlNamespace) {
            // The cache key is namespace + "/" + localName. Only a miss constructs a new WCD,
            // which is registered for reuse.
            WCD instance = CW.I<WCD>(xmlNamespace + "/" + localName);
            if (instance == null) {
                instance = new WCD(localName, xmlNamespace);
                CW.W(instance);
            }
            return instance;
        }
        #endregion static factories
        // fields
        #region fields
        private UAY Path;
        private VAY ExtendedFieldURI;
        private RAY FieldURI;
        private OAY IndexedFieldURI;
        #endregion fields
        public override void ZT(XmlWriter XmlWriter, ULP value) {
            if (ElementName != null) {
                XmlWriter.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // BaseShape is always written first, boxed to Enum for the Enum overload.
            ValueWriter.D(XmlWriter, (Enum)value.Z, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            // Each flag controls only whether its paired value is written. A false flag omits the
            // element even if the value is set, for example a false J drops IncludeMimeContent
            // whatever D holds.
            if (value.J) {
                ValueWriter.D(XmlWriter, value.D, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.I) {
                ValueWriter.D(XmlWriter, (Enum)value.C, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.L) {
                ValueWriter.D(XmlWriter, (Enum)value.W, "UniqueBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.T) {
                ValueWriter.D(XmlWriter, (Enum)value.B, "NormalizedBodyType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.A) {
                ValueWriter.D(XmlWriter, value.M, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.N) {
                ValueWriter.D(XmlWriter, value.Q, "ConvertHtmlCodePageToUTF8", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            // InlineImageUrlTemplate has no presence flag and is always passed on, between
            // ConvertHtmlCodePageToUTF8 and BlockExternalImages.
            ValueWriter.D(XmlWriter, value.U, "InlineImageUrlTemplate", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (value.O) {
                ValueWriter.D(XmlWriter, value.V, "BlockExternalImages", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.ZY) {
                ValueWriter.D(XmlWriter, value.R, "AddBlankTargetToLinks", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            // MaximumBodySize is the last flagged value and is written only when DY is true.
            if (value.DY) {
                ValueWriter.D(XmlWriter, value.YY, "MaximumBodySize", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            // A null PY omits AdditionalProperties. An empty list still writes an empty element
            // with the literal prefix "t".
            if (value.PY != null) {
                XmlWriter.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Items are written in list order. Exact-type equality means at most one branch
                // runs per item, and items of unlisted types write nothing.
                foreach (FVD item in value.PY) {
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
                    if (item.GetType() == typeof(HVD)) {
                        IndexedFieldURI = OAY.YT("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                        IndexedFieldURI.ZT(XmlWriter, (HVD)(object)item);
                    }
                }
                // Closes AdditionalProperties before the optional wrapper closes, keeping the
                // elements nested.
                XmlWriter.WriteEndElement();
            }
            if (ElementName != null) {
                XmlWriter.WriteEndElement();
            }
        }
    }
}
