/*
 * Writes the Changes list of a folder hierarchy sync (nzomk). It walks two parallel arrays: offfa
 * holds the change objects and prsbi holds an igtaa tag for each one. The tag chooses the element
 * name, which is Create, Update or Delete. Create and Update go through FolderChangeSerializer,
 * and Delete goes through a qoled serializer. Entries are written in array order, and a tag that
 * does not match the object's type stops serialization with an exception.
 */
using System.Xml;

namespace mzyzs
{
    internal class SyncFolderHierarchyChangesSerializer : mzvyp<nzomk>
    {
        private FolderChangeSerializer createOrUpdateSerializer;
        private qoled deleteSerializer;

        public static SyncFolderHierarchyChangesSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<SyncFolderHierarchyChangesSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new SyncFolderHierarchyChangesSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public SyncFolderHierarchyChangesSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void dryxx(XmlWriter writer, nzomk value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // A null offfa writes no entries, and prsbi is not read.
            if (value.offfa != null)
            {
                // The two arrays must be the same length, because index i in each one describes
                // the same entry. For example, lengths 3 and 2 throw before anything inside the
                // wrapper is written.
                if (value.offfa.Length != value.prsbi.Length)
                {
                    throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
                }
                for (var i = 0; i < value.offfa.Length; i++)
                {
                    // The switch has no default, so an igtaa value other than the three listed
                    // here skips its entry without writing anything.
                    switch (value.prsbi[i])
                    {
                        case igtaa.ebhoi:
                            // The is check accepts subclasses of bvqgf and rejects null, so a null
                            // entry tagged ebhoi throws as well.
                            if (!(value.offfa[i] is bvqgf))
                            {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            // Create and Update share the FolderChangeSerializer type but use
                            // different names. For example, offfa = [a, b] with prsbi = [ebhoi,
                            // zdwzq] writes a Create element for a and then an Update element for
                            // b.
                            createOrUpdateSerializer = FolderChangeSerializer.GetInstance("Create", "http://schemas.microsoft.com/exchange/services/2006/types");
                            createOrUpdateSerializer.dryxx(writer, (bvqgf)value.offfa[i]);
                            continue;
                        case igtaa.shhvz:
                            // Delete entries must be vhcyw. Any other type, or null, throws the
                            // same mismatch exception.
                            if (!(value.offfa[i] is vhcyw))
                            {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            deleteSerializer = qoled.frygi("Delete", "http://schemas.microsoft.com/exchange/services/2006/types");
                            deleteSerializer.dryxx(writer, (vhcyw)value.offfa[i]);
                            continue;
                        case igtaa.zdwzq:
                            if (!(value.offfa[i] is bvqgf))
                            {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            createOrUpdateSerializer = FolderChangeSerializer.GetInstance("Update", "http://schemas.microsoft.com/exchange/services/2006/types");
                            createOrUpdateSerializer.dryxx(writer, (bvqgf)value.offfa[i]);
                            continue;
                    }
                }
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
