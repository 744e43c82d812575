/*
 * Writes the Changes list of an item sync (mxzbc). It walks parallel arrays: kzhuv holds the
 * change objects and kxdzq holds an sxvxw tag for each one. Each tag sends its entry to a
 * different element. Create and Update go to ItemChangeSerializer, Delete goes to
 * ItemDeleteSerializer, and ReadFlagChange goes to ReadFlagChangeSerializer. Entries keep their
 * array order, and any mismatch between a tag and its object's type throws
 * InvalidOperationException.
 */
using System.Xml;

namespace mzyzs
{
    internal class SyncItemsChangesSerializer : mzvyp<mxzbc>
    {
        private ItemDeleteSerializer deleteSerializer;
        private ReadFlagChangeSerializer readFlagChangeSerializer;
        private ItemChangeSerializer createOrUpdateSerializer;

        public static SyncItemsChangesSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<SyncItemsChangesSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new SyncItemsChangesSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public SyncItemsChangesSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void dryxx(XmlWriter writer, mxzbc value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // A null kzhuv writes no entries and never reads kxdzq.
            if (value.kzhuv != null)
            {
                // Both arrays are indexed together, so their lengths must be equal. Lengths 4 and
                // 5 throw before any entry is written.
                if (value.kzhuv.Length != value.kxdzq.Length)
                {
                    throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
                }
                for (var i = 0; i < value.kzhuv.Length; i++)
                {
                    // No default case exists, so a tag outside the four listed here skips its
                    // entry without any output.
                    switch (value.kxdzq[i])
                    {
                        case sxvxw.asemy:
                            // The is check accepts brxaq or a subclass of it; a null entry fails
                            // the check and throws.
                            if (!(value.kzhuv[i] is brxaq))
                            {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            // The same ItemChangeSerializer type is fetched as Create here and as
                            // Update below. For example, kzhuv = [x, y, z] with kxdzq = [asemy,
                            // yfndg, fqpgh] writes Create for x, ReadFlagChange for y, and Update
                            // for z.
                            createOrUpdateSerializer = ItemChangeSerializer.GetInstance("Create", "http://schemas.microsoft.com/exchange/services/2006/types");
                            createOrUpdateSerializer.dryxx(writer, (brxaq)value.kzhuv[i]);
                            continue;
                        case sxvxw.mbelu:
                            // Delete entries must be ilocx, or the mismatch exception is thrown.
                            if (!(value.kzhuv[i] is ilocx))
                            {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            deleteSerializer = ItemDeleteSerializer.GetInstance("Delete", "http://schemas.microsoft.com/exchange/services/2006/types");
                            deleteSerializer.dryxx(writer, (ilocx)value.kzhuv[i]);
                            continue;
                        case sxvxw.yfndg:
                            if (!(value.kzhuv[i] is bcuwx))
                            {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            readFlagChangeSerializer = ReadFlagChangeSerializer.GetInstance("ReadFlagChange", "http://schemas.microsoft.com/exchange/services/2006/types");
                            readFlagChangeSerializer.dryxx(writer, (bcuwx)value.kzhuv[i]);
                            continue;
                        case sxvxw.fqpgh:
                            if (!(value.kzhuv[i] is brxaq))
                            {
                                throw new System.InvalidOperationException("Element name does not match its type.");
                            }
                            createOrUpdateSerializer = ItemChangeSerializer.GetInstance("Update", "http://schemas.microsoft.com/exchange/services/2006/types");
                            createOrUpdateSerializer.dryxx(writer, (brxaq)value.kzhuv[i]);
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
