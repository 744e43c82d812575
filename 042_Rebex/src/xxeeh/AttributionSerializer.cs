/*
 * Writes a pzvqe attribution record as XML child elements in a fixed order: Id, SourceId,
 * DisplayName, the three flag values, then FolderId. Nested parts go to an rnnuv serializer for
 * SourceId and to FolderIdSerializer for FolderId. Each of the three boolean elements appears only
 * when its own paired presence field is true, so a false value and an absent value can be told
 * apart.
 */
using System.Xml;

namespace xxeeh
{
    class AttributionSerializer : sqdeb<pzvqe>
    {
        public static AttributionSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<AttributionSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new AttributionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public AttributionSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, pzvqe value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Id and DisplayName go to ylrii.zvqnb with no null test in this method, unlike
            // SourceId and FolderId.
            ylrii.zvqnb(xmlWriter, value.vrjka, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (value.uyrkv != null)
            {
                // SourceId is built through rnnuv.wlalw, the same call that EmailAddressSerializer
                // uses for its ItemId child.
                sourceIdSerializer = rnnuv.wlalw("SourceId", "http://schemas.microsoft.com/exchange/services/2006/types");
                sourceIdSerializer.mrrhq(xmlWriter, value.uyrkv);
            }
            ylrii.zvqnb(xmlWriter, value.tdmye, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // qztfw decides whether IsWritable appears at all. With qztfw false, the element is
            // left out whatever ajkaa holds; with qztfw true and ajkaa false, the element is
            // written with the false value.
            if (value.qztfw)
            {
                ylrii.qazrt(xmlWriter, value.ajkaa, "IsWritable", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // fmwjb pairs with iqzor in the same way that qztfw pairs with ajkaa.
            if (value.fmwjb)
            {
                ylrii.qazrt(xmlWriter, value.iqzor, "IsQuickContact", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            // pkunj pairs with mxyza in the same way.
            if (value.pkunj)
            {
                ylrii.qazrt(xmlWriter, value.mxyza, "IsHidden", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.xrmqa != null)
            {
                // FolderIdSerializer writes the base id data and then Id and ChangeKey inside this
                // FolderId element.
                folderIdSerializer = FolderIdSerializer.GetSerializer("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                folderIdSerializer.mrrhq(xmlWriter, value.xrmqa);
            }
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }

        private rnnuv sourceIdSerializer;
        private FolderIdSerializer folderIdSerializer;
    }
}
