/*
 * Fills a fyrmv from a search folder element. SearchParameters is parsed from its subtree into
 * bvkcy. Every other element or attribute is passed, with the same target, to
 * FolderSerializer.mtkvd, so fyrmv also receives the general folder fields.
 */
namespace xxeeh
{
    using System;
    using System.Xml;

    internal class SearchFolderSerializer : qcrqy<fyrmv>
    {
        private FolderSerializer folderSerializer;

        private SearchParametersSerializer searchParametersSerializer;

        public static SearchFolderSerializer Get(string elementName)
        {
            var serializer = ishkr.iscur<SearchFolderSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new SearchFolderSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public SearchFolderSerializer(string elementName)
            : base(elementName)
        {
            // Obtained with a null element name; FolderSerializer.Get registers a new one with
            // ishkr.tznpd when ishkr.iscur has none.
            this.folderSerializer = FolderSerializer.Get(null);
        }

        public override void mtkvd(XmlReader reader, fyrmv target)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "SearchParameters")
                    {
                        this.searchParametersSerializer = SearchParametersSerializer.Get("SearchParameters");
                        target.bvkcy = this.searchParametersSerializer.psqsz(reader.ReadSubtree());
                        this.jkkwj(reader, "SearchParameters");
                    }
                    else
                    {
                        // FolderSerializer.mtkvd runs its own do-while on this reader, so control
                        // returns here only after its tlkha check ends that loop.
                        this.folderSerializer.mtkvd(reader, target);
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
