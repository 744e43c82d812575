/*
 * Serializes a gkqeo value: the gfgof.vxjfp part, an optional ParentFolderId through apwhh, then
 * an optional Folders list. Each aqimh entry in that list is written under an element named for
 * its runtime type. Each nested serializer is fetched from its factory just before use and stored
 * in the matching field.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class urdwk : sqdeb<gkqeo>
    {
        private gfgof baseRequestSerializer;
        private apwhh parentFolderIdSerializer;
        private cqorb folderSerializer;
         private adggt contactsFolderSerializer;
         private skigu calendarFolderSerializer;
         private jkotg searchFolderSerializer;
         private bnfiu tasksFolderSerializer;
        /// <summary>
        /// Fetches an instance under namespace + "/" + element name, and builds and registers a new
        /// one only when the lookup yields null.
        /// </summary>
        public static urdwk opvcs(string elementName,string xmlNamespace)
        {
            urdwk d = zisuh.wrqqn<urdwk>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new urdwk(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public urdwk(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
            this.baseRequestSerializer = gfgof.sjzqy(null, xmlNamespace);
            
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, gkqeo value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            this.baseRequestSerializer.vxjfp(writer, value);
            // ParentFolderId is requested in the messages namespace, while the folder entries
            // below use the types namespace.
            if(value.vtobz!=null)
            {
                this.parentFolderIdSerializer = apwhh.swmnw("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.parentFolderIdSerializer.mrrhq(writer, value.vtobz);
            }
            if(value.iyimv!=null)
            {
                writer.WriteStartElement("m", "Folders", "http://schemas.microsoft.com/exchange/services/2006/messages");
                aqimh[] items = value.iyimv;
for (int i = 0; i < items.Length; i++)
{
aqimh item = items[i];
// Five exact-type checks choose the element, so a vldcz entry becomes ContactsFolder and an rtmre
// entry becomes TasksFolder. An entry of any other type, including a subclass of tskyc, produces
// no output. Every check runs for each entry, but an exact type can match only one of them.
if (item.GetType() == typeof(tskyc))
{this.folderSerializer = cqorb.qpzfd("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
this.folderSerializer.mrrhq(writer, (tskyc)item);
}
if (item.GetType() == typeof(vldcz))
{this.contactsFolderSerializer = adggt.svphj("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
this.contactsFolderSerializer.mrrhq(writer, (vldcz)item);
}
if (item.GetType() == typeof(nvmir))
{this.calendarFolderSerializer = skigu.jhvmf("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
this.calendarFolderSerializer.mrrhq(writer, (nvmir)item);
}
if (item.GetType() == typeof(fyrmv))
{this.searchFolderSerializer = jkotg.mxsgm("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
this.searchFolderSerializer.mrrhq(writer, (fyrmv)item);
}
if (item.GetType() == typeof(rtmre))
{this.tasksFolderSerializer = bnfiu.jissu("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
this.tasksFolderSerializer.mrrhq(writer, (rtmre)item);
}
}
writer.WriteEndElement();
            }
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
