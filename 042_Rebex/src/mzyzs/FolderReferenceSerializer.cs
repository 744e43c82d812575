/*
 * Writes a folder reference (usppa): an optional wrapper, the fields written by an mhftg helper,
 * then a FolderId element built from value.nhqmj. ItemReferenceSerializer builds on this class by
 * writing these same contents and then adding ItemId.
 */
using System.Xml;

namespace mzyzs
{
    internal class FolderReferenceSerializer : mzvyp<usppa>
    {
        private mhftg baseSerializer;

        public static FolderReferenceSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<FolderReferenceSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new FolderReferenceSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public FolderReferenceSerializer(string name, string ns) : base(name, ns)
        {
            // The helper is requested with a null name, so its lookup key is ns + "/", because
            // null concatenates as an empty string.
            baseSerializer = mhftg.fvwdu(null, ns);
        }

        public override void dryxx(XmlWriter writer, usppa value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // Base fields come first, so FolderId always follows them in the output.
            baseSerializer.vlquw(writer, value);
            wdbzi.rdtir(writer, value.nhqmj, "FolderId", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.jdxom);
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
