/*
 * Writes a tskyc value as XML: an optional wrapper element, then its UserId, its PermissionSet
 * when present and its UnreadCount when flagged, in that order. The UserId and PermissionSet parts
 * go to vgrri and lxkng, and UnreadCount goes through the ylrii helper. bnfiu and jkotg each
 * obtain an instance with a null element name to write the fields their values share with tskyc.
 */
namespace xxeeh
{
    /// <summary>
    /// FolderPermissionType serializer
    /// </summary>
    internal class cqorb : sqdeb<tskyc>
    {
        public static cqorb qpzfd(global::System.String elementName, global::System.String xmlNamespace)
        {
            cqorb result = zisuh.wrqqn<cqorb>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new cqorb(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        private vgrri userIdSerializer;
        private lxkng permissionSetSerializer;

        public cqorb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Only the UserId serializer is fetched at construction; the PermissionSet serializer
            // is fetched later, and only when a value actually carries a permission set.
            userIdSerializer = vgrri.iiotj(null, xmlNamespace);
        }

        public override void mrrhq(
            global::System.Xml.XmlWriter xml,
            tskyc value
        )
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize the UserId subeltement */
            userIdSerializer.mtjhs(xml, value);

            /* serialize the PermissionSet subeltement */
            if ((value.vnrpv != null))
            {
                this.permissionSetSerializer = lxkng.jlqpu("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.permissionSetSerializer.mrrhq(xml, value.vnrpv);
            }

            /* serialize the UnreadCount subeltement */
            if ((value.nixum == true))
            {
                ylrii.kivny(xml, value.fiuvr, "UnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            /* close tag */
            if ((this.zimpc != null))
            {
                xml.WriteEndElement();
            }
        }

    }
}
