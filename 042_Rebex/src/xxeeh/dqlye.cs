/*
 * Writes an xolpy set of search parameters as XML: an optional wrapper, then Traversal when
 * flagged, Restriction when present and BaseFolderIds when the list is non-null, in that order.
 * Restriction is handed to dlooy, and each folder id in the list goes to the serializer for its
 * exact runtime type. jkotg calls this class for its SearchParameters child.
 */
namespace xxeeh
{
    /// <summary>
    /// SearchParameters serializer
    /// </summary>
    internal class dqlye : sqdeb<xolpy>
    {
        public static dqlye uwvgr(global::System.String elementName, global::System.String xmlNamespace)
        {
            dqlye result = zisuh.wrqqn<dqlye>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new dqlye(elementName, xmlNamespace);
                zisuh.gbcdu(result);
            }

            return result;
        }

        private dlooy restrictionSerializer;
        private hirnf distinguishedFolderIdSerializer;
        private mhbms folderIdSerializer;

        public dqlye(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(
            global::System.Xml.XmlWriter xml,
            xolpy value
        )
        {
            /* write the "tag name" and the namespace */
            if ((this.zimpc != null))
            {
                xml.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }

            /* serialize the Traversal subeltement */
            if ((value.megjx == true))
            {
                // The megjx flag alone decides whether Traversal is written. kcihn is emitted
                // through ylrii.rjvsn with psgpe.bsajy, the same call ooikv uses for its
                // containment settings.
                ylrii.rjvsn(xml, value.kcihn, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }

            /* serialize the Restriction subeltement */
            if ((value.bqobf != null))
            {
                this.restrictionSerializer = dlooy.gzjdu("Restriction", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.restrictionSerializer.mrrhq(xml, value.bqobf);
            }

            /* serialize the BaseFolderIds subeltement */
            if ((value.bddhm != null))
            {
                // The wrapper uses the literal prefix "t" instead of asking xhyby.ddnpf. It is
                // written even for an empty list, giving an empty BaseFolderIds element; only a
                // null list omits it.
                xml.WriteStartElement("t", "BaseFolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");

                foreach (var folderId in value.bddhm)
                {
                    // Entries whose exact type is neither acwrv nor ckbux are skipped without
                    // output, and a null entry makes GetType throw a NullReferenceException.
                    if (folderId.GetType() == typeof(acwrv))
                    {
                        this.distinguishedFolderIdSerializer = hirnf.ojeet("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.distinguishedFolderIdSerializer.mrrhq(xml, (acwrv)(object)folderId);
                    }

                    if (folderId.GetType() == typeof(ckbux))
                    {
                        this.folderIdSerializer = mhbms.dizoi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.folderIdSerializer.mrrhq(xml, (ckbux)(object)folderId);
                    }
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
