/*
 * Writes a vxqcm permission set as XML: an optional wrapper, then a Permissions list and an
 * UnknownEntries list, each inside its own "t"-prefixed element in the types namespace. Each
 * permission is written by the onawj serializer and each unknown entry by the ylrii.zvqnb helper.
 * cqorb uses this class for its PermissionSet child.
 */
namespace xxeeh
{
    /// <summary>
    /// PermissionSet serializer
    /// </summary>
    internal class lxkng : sqdeb<vxqcm>
    {
        public static lxkng jlqpu(global::System.String elementName, global::System.String xmlNamespace)
        {
            lxkng result = zisuh.wrqqn<lxkng>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new lxkng(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        private onawj permissionSerializer;

        public lxkng(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(
            global::System.Xml.XmlWriter xml,
            vxqcm value
        )
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize the Permissions subeltement */
            if ((value.zoarh != null))
            {
                // A null zoarh omits Permissions entirely, while an empty one still writes an
                // empty Permissions element; the same holds for aaybp and UnknownEntries below.
                xml.WriteStartElement("t", "Permissions", "http://schemas.microsoft.com/exchange/services/2006/types");

                foreach (var permission in value.zoarh)
                {
                    // The factory is called on every pass, so the field ends up holding the
                    // instance from the last entry; with an empty list it is never assigned.
                    this.permissionSerializer = onawj.okjka("Permission", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.permissionSerializer.mrrhq(xml, permission);
                }

                xml.WriteEndElement();
            }

            /* serialize the UnknownEntries subeltement */
            if ((value.aaybp != null))
            {
                xml.WriteStartElement("t", "UnknownEntries", "http://schemas.microsoft.com/exchange/services/2006/types");

                foreach (var entry in value.aaybp)
                {
                    ylrii.zvqnb(xml, entry, "UnknownEntry", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }

                xml.WriteEndElement();
            }

            /* close tag */
            if ((this.zimpc != null))
            {
                xml.WriteEndElement();
            }
        }

    }
}
