/*
 * Serializes a jzafu as paging information followed by a folder list, all in the types namespace.
 * Five values are each written only when their paired boolean flag is set. The Folders wrapper is
 * written only when fmgre is non-null, and each folder entry is routed by exact runtime type to
 * one of five cached folder serializers. There is no base serializer, and every nvzew call passes
 * bitfo.uspwn, not bitfo.rnoyk.
 */
using System.Xml;

namespace alvodor
{
    class kzxrv : nchqh<jzafu>
    {
        private zapvp _tasksFolder;
        private wvkzo _calendarFolder;
        private arxqd _contactsFolder;
        private vvacv _folder;
        private lsorv _searchFolder;

        public static kzxrv gmyoy(string elementName, string namespaceUri)
        {
            kzxrv instance = cilai.uohqr<kzxrv>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new kzxrv(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public kzxrv(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
        }

        /// <summary>
        /// The flag, not the value, decides presence. With mwzkq true and pqahw 0, the 0 is still
        /// passed to nvzew as IndexedPagingOffset; with mwzkq false nothing is written, whatever
        /// pqahw holds. NumeratorOffset, AbsoluteDenominator, IncludesLastItemInRange and
        /// TotalItemsInView follow the same rule and are written in that fixed order before
        /// Folders.
        /// </summary>
        public override void jsriw(XmlWriter writer, jzafu value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // IndexedPagingOffset
            if (value.mwzkq)
                nvzew.xyxyo(
                    writer,
                    value.pqahw,
                    "IndexedPagingOffset",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.uspwn
                );

            // NumeratorOffset
            if (value.oxxbh)
                nvzew.xyxyo(
                    writer,
                    value.ztgzt,
                    "NumeratorOffset",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.uspwn
                );

            // AbsoluteDenominator
            if (value.yxygv)
                nvzew.xyxyo(
                    writer,
                    value.dsznw,
                    "AbsoluteDenominator",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.uspwn
                );

            // IncludesLastItemInRange
            if (value.lydsp)
                nvzew.faipr(
                    writer,
                    value.vqeqt,
                    "IncludesLastItemInRange",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.uspwn
                );

            // TotalItemsInView
            if (value.olicn)
                nvzew.xyxyo(
                    writer,
                    value.qdshx,
                    "TotalItemsInView",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.uspwn
                );

            // Folders
            if (value.fmgre != null)
            {
                // The wrapper uses prefix t for the types namespace. An empty, non-null fmgre
                // still produces an empty Folders element.
                writer.WriteStartElement(
                    "t",
                    "Folders",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                // Entries appear in list order. The check order below (tasks first) differs from
                // hnfec but changes nothing, since each entry matches at most one exact type. A
                // null entry would make GetType throw, so the list must hold only non-null
                // folders.
                foreach (ukggp folder in value.fmgre)
                {
                    // Derived classes are not matched: an entry whose runtime type is not exactly
                    // one of these five classes is skipped without output.
                    if (folder.GetType() == typeof(ciczh))
                    {
                        _tasksFolder = zapvp.ndnul("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _tasksFolder.jsriw(writer, (ciczh)folder);
                    }
                    if (folder.GetType() == typeof(ofaex))
                    {
                        _calendarFolder = wvkzo.xzxtj("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _calendarFolder.jsriw(writer, (ofaex)folder);
                    }
                    if (folder.GetType() == typeof(sngof))
                    {
                        _contactsFolder = arxqd.hfmhp("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _contactsFolder.jsriw(writer, (sngof)folder);
                    }
                    if (folder.GetType() == typeof(kacil))
                    {
                        _folder = vvacv.pthqs("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _folder.jsriw(writer, (kacil)folder);
                    }
                    if (folder.GetType() == typeof(tzmda))
                    {
                        _searchFolder = lsorv.mhzna("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _searchFolder.jsriw(writer, (tzmda)folder);
                    }
                }
                writer.WriteEndElement();
            }

            // The outer element is closed only under the same uhbjz check that opened it, which
            // keeps the start and end paired.
            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
