/*
 * Writes an item reference (ygvtz) by first writing everything a folder reference writes and then
 * adding an ItemId element taken from value.gwkhi. The folder part is delegated to a
 * FolderReferenceSerializer fetched in the constructor. The value is passed to it directly, so
 * ygvtz must be usable as a usppa.
 */
using System.Xml;

namespace mzyzs
{
    internal class ItemReferenceSerializer : mzvyp<ygvtz>
    {
        private FolderReferenceSerializer folderReferenceSerializer;

        public static ItemReferenceSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<ItemReferenceSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new ItemReferenceSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public ItemReferenceSerializer(string name, string ns) : base(name, ns)
        {
            // Because the name is null, the lookup key is ns + "/" (for the types namespace, that
            // namespace followed by a slash), and the nested call adds no wrapper element of its
            // own through a name.
            folderReferenceSerializer = FolderReferenceSerializer.GetInstance(null, ns);
        }

        public override void dryxx(XmlWriter writer, ygvtz value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // The folder fields, including FolderId, are written before ItemId, so FolderId
            // precedes ItemId in the output.
            folderReferenceSerializer.dryxx(writer, value);
            wdbzi.rdtir(writer, value.gwkhi, "ItemId", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.jdxom);
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
