/*
 * Serializes an rqqdy value in a fixed order: the gfgof.vxjfp part, then an optional FolderShape
 * through dzqzy, then an optional FolderIds list. Each list entry is sent to the FolderId or
 * DistinguishedFolderId serializer according to its runtime type. Reordering these steps reorders
 * the child elements in the output, and the wrapper element is written only when zimpc is set.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class mcnre : sqdeb<rqqdy>
    {
        private gfgof baseRequestSerializer;
        private dzqzy folderShapeSerializer;
         private hirnf distinguishedFolderIdSerializer;

         private mhbms folderIdSerializer;
        /// <summary>
        /// Uses zisuh.wrqqn with the key namespace + "/" + element name. On a null result it
        /// constructs a new instance and registers it with zisuh.gbcdu.
        /// </summary>
        public static mcnre taodb(string elementName,string xmlNamespace)
        {
            mcnre d = zisuh.wrqqn<mcnre>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new mcnre(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public mcnre(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
            this.baseRequestSerializer = gfgof.sjzqy(null, xmlNamespace);
            
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, rqqdy value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            this.baseRequestSerializer.vxjfp(writer, value);
            // When owefu is null, FolderShape is omitted and nothing stands in for it.
            if(value.owefu!=null)
            {
                this.folderShapeSerializer = dzqzy.nwxvi("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.folderShapeSerializer.mrrhq(writer, value.owefu);
            }
            if(value.cjlnu!=null)
            {
                writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                xyjsa[] items = value.cjlnu;
for (int i = 0; i < items.Length; i++)
{
xyjsa item = items[i];
// The types are matched exactly, so an entry that is neither acwrv nor ckbux is skipped silently.
// Written entries keep their array order.
if (item.GetType() == typeof(acwrv))
{this.distinguishedFolderIdSerializer = hirnf.ojeet("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
this.distinguishedFolderIdSerializer.mrrhq(writer, (acwrv)item);
}
if (item.GetType() == typeof(ckbux))
{this.folderIdSerializer = mhbms.dizoi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
this.folderIdSerializer.mrrhq(writer, (ckbux)item);
}
}
writer.WriteEndElement();
            }
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
