/*
 * Serializes an hfuru value: the gfgof.vxjfp part, then DeleteType and DeleteSubFolders, then an
 * optional FolderIds list whose entries are sent to serializers by their runtime type. All of it
 * goes inside a wrapper element when zimpc is set.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class xnnpe : sqdeb<hfuru>
    {
        private gfgof baseRequestSerializer;
         private mhbms folderIdSerializer;

         private hirnf distinguishedFolderIdSerializer;
        /// <summary>
        /// Asks zisuh.wrqqn for an instance under namespace + "/" + element name. When that returns
        /// null, it makes a new one and hands it to zisuh.gbcdu.
        /// </summary>
        public static xnnpe eqaap(string elementName, string xmlNamespace)
        {
            xnnpe d = zisuh.wrqqn<xnnpe>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new xnnpe(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public xnnpe(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
            this.baseRequestSerializer = gfgof.sjzqy(null, xmlNamespace);
            
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, hfuru value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            this.baseRequestSerializer.vxjfp(writer, value);
            // DeleteType and DeleteSubFolders are both passed to ylrii unconditionally, with
            // psgpe.bsajy and the messages namespace. They come before the folder list, so they
            // precede FolderIds in the output.
            ylrii.rjvsn(writer, value.kaghk, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            ylrii.qazrt(writer, value.tqxon, "DeleteSubFolders", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            if(value.jyqsj!=null)
            {
                writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                xyjsa[] items = value.jyqsj;
for (int i = 0; i < items.Length; i++)
{
xyjsa item = items[i];
// Only ckbux and acwrv entries are written, as FolderId and DistinguishedFolderId respectively. A
// null jyqsj omits FolderIds, and an empty array writes FolderIds with no children.
if (item.GetType() == typeof(ckbux))
{this.folderIdSerializer = mhbms.dizoi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
this.folderIdSerializer.mrrhq(writer, (ckbux)item);
}
if (item.GetType() == typeof(acwrv))
{this.distinguishedFolderIdSerializer = hirnf.ojeet("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
this.distinguishedFolderIdSerializer.mrrhq(writer, (acwrv)item);
}
}
writer.WriteEndElement();
            }
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
