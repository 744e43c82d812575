/*
 * Fills an xolpy from a search parameters element, looping over nodes until tlkha(reader) returns
 * false. Restriction is parsed from its subtree by RestrictionSerializer into bqobf. BaseFolderIds
 * gathers its FolderId and DistinguishedFolderId children, in document order, into one xyjsa array
 * in bddhm. Traversal text is converted by sunbb.vyvaf into kcihn, and megjx is set.
 */
namespace xxeeh
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    internal class SearchParametersSerializer : qcrqy<xolpy>
    {
        private RestrictionSerializer restrictionSerializer;

        private ihfuj distinguishedFolderIdSerializer;

        private alszd folderIdSerializer;

        public static SearchParametersSerializer Get(string elementName)
        {
            // A new serializer is built and passed to ishkr.tznpd only when ishkr.iscur returns
            // null for elementName.
            var serializer = ishkr.iscur<SearchParametersSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SearchParametersSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public SearchParametersSerializer(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, xolpy target)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Restriction":
                            this.restrictionSerializer = RestrictionSerializer.Get("Restriction");
                            target.bqobf = this.restrictionSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "Restriction");
                            break;
                        case "BaseFolderIds":
                            {
                                // The subtree reader bounds the inner loop to BaseFolderIds, and
                                // qrwkp on it decides when that loop ends.
                                var folderIdsReader = reader.ReadSubtree();
                                var folderIds = new List<xyjsa>();
                                while (qrwkp(folderIdsReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        var folderIdName = folderIdsReader.LocalName;
                                        // Both id kinds go into the same list, cast to xyjsa. For
                                        // children DistinguishedFolderId then FolderId, the array
                                        // holds two entries in that order. Other child names are
                                        // passed over, and with no id children the array is empty.
                                        if (folderIdName == "DistinguishedFolderId")
                                        {
                                            this.distinguishedFolderIdSerializer = ihfuj.lpdne("DistinguishedFolderId");
                                            // The cast throws InvalidCastException if psqsz
                                            // returns an object that is not an xyjsa.
                                            folderIds.Add((xyjsa)this.distinguishedFolderIdSerializer.psqsz(folderIdsReader.ReadSubtree()));
                                            this.jkkwj(reader, "DistinguishedFolderId");
                                        }
                                        else if (folderIdName == "FolderId")
                                        {
                                            this.folderIdSerializer = alszd.jozcq("FolderId");
                                            folderIds.Add((xyjsa)this.folderIdSerializer.psqsz(folderIdsReader.ReadSubtree()));
                                            this.jkkwj(reader, "FolderId");
                                        }
                                    }

                                    mpjoc(folderIdsReader);
                                }

                                target.bddhm = folderIds.ToArray();
                                break;
                            }

                        case "Traversal":
                            {
                                // The string read here is passed unchanged to sunbb.vyvaf. megjx
                                // is set only after that call returns, so a conversion that throws
                                // leaves it unset.
                                var traversal = reader.ReadContentAsString();
                                target.kcihn = sunbb.vyvaf(traversal);
                                target.megjx = true;
                                break;
                            }
                    }
                }

                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
