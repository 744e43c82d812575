/*
 * Writes a mailbox identifier (lhncf): an optional wrapper, the fields written by an mhftg helper,
 * then Id and Mailbox elements and an optional IsArchive element. Every element is in the EWS
 * types namespace. Id and Mailbox use the wdjcc.jdxom option, the same one
 * FolderReferenceSerializer uses for FolderId.
 */
using System.Xml;

namespace mzyzs
{
    internal class MailboxIdSerializer : mzvyp<lhncf>
    {
        private mhftg baseSerializer;

        public static MailboxIdSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<MailboxIdSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new MailboxIdSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public MailboxIdSerializer(string name, string ns) : base(name, ns)
        {
            baseSerializer = mhftg.fvwdu(null, ns);
        }

        public override void dryxx(XmlWriter writer, lhncf value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // The helper's fields come first, ahead of Id and Mailbox.
            baseSerializer.vlquw(writer, value);
            // Id and Mailbox are always passed to wdbzi.rdtir, whatever value.xiugo and
            // value.hpvid hold.
            wdbzi.rdtir(writer, value.xiugo, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.jdxom);
            wdbzi.rdtir(writer, value.hpvid, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.jdxom);
            // IsArchive is written only when value.atrhb is true, so a false value.hndiz is
            // omitted unless that flag is set.
            if (value.atrhb)
            {
                wdbzi.feokd(writer, value.hndiz, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.jdxom);
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
