/*
 * Serializes an svpow. It writes the drkfl base fields and then, when iyrgw is non-null, an
 * m:Folders wrapper with one child for each folder. Each entry is matched by its exact runtime
 * type against five folder classes and passed to the matching cached serializer. The children
 * (Folder, SearchFolder, TasksFolder, ContactsFolder, CalendarFolder) sit in the types namespace,
 * while the wrapper uses the messages namespace.
 */
using System.Xml;

namespace alvodor
{
    class hnfec : nchqh<svpow>
    {
        private drkfl _base;
        private vvacv _folder;
        private lsorv _searchFolder;
        private zapvp _tasksFolder;
        private arxqd _contactsFolder;
        private wvkzo _calendarFolder;

        public static hnfec qlryd(string elementName, string namespaceUri)
        {
            hnfec instance = cilai.uohqr<hnfec>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new hnfec(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public hnfec(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            _base = drkfl.mprvm(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, svpow value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // Folders
            if (value.iyrgw != null)
            {
                // A list that is empty but non-null still yields an empty Folders element; a null
                // list leaves it out entirely.
                writer.WriteStartElement(
                    "m",
                    "Folders",
                    "http://schemas.microsoft.com/exchange/services/2006/messages"
                );
                // Output follows list order, because each entry matches at most one exact type, so
                // the order of the checks below does not matter. Entries must be non-null, since
                // GetType is called on each one.
                foreach (ukggp folder in value.iyrgw)
                {
                    // The comparison is on the exact type. An entry whose runtime type is none of
                    // the five listed classes writes nothing, even if it derives from one of them.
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
                    if (folder.GetType() == typeof(ciczh))
                    {
                        _tasksFolder = zapvp.ndnul("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _tasksFolder.jsriw(writer, (ciczh)folder);
                    }
                    if (folder.GetType() == typeof(sngof))
                    {
                        _contactsFolder = arxqd.hfmhp("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _contactsFolder.jsriw(writer, (sngof)folder);
                    }
                    if (folder.GetType() == typeof(ofaex))
                    {
                        _calendarFolder = wvkzo.xzxtj("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _calendarFolder.jsriw(writer, (ofaex)folder);
                    }
                }
                writer.WriteEndElement();
            }

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
