/*
 * Serializes an xvbnr value in a fixed order: first the gfgof.vxjfp part, then DeleteType through
 * ylrii.rjvsn, then an optional FolderIds list. A serializer chosen by each entry's runtime type
 * writes that entry. Everything sits inside a wrapper element only when zimpc is non-null.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class iioia : sqdeb<xvbnr>
    {
        private gfgof baseRequestSerializer;
         private hirnf distinguishedFolderIdSerializer;

         private mhbms folderIdSerializer;
        /// <summary>
        /// Returns what zisuh.wrqqn finds under namespace + "/" + element name. When that is null,
        /// it builds a new instance and hands it to zisuh.gbcdu.
        /// </summary>
        public static iioia rlfqa(string elementName,string xmlNamespace)
        {
            iioia d = zisuh.wrqqn<iioia>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new iioia(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public iioia(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
            this.baseRequestSerializer = gfgof.sjzqy(null, xmlNamespace);
            
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, xvbnr value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            this.baseRequestSerializer.vxjfp(writer, value);
            ylrii.rjvsn(writer, value.eavbq, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            if(value.jrbjt!=null)
            {
                writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                xyjsa[] items = value.jrbjt;
for (int i = 0; i < items.Length; i++)
{
xyjsa item = items[i];
// These are exact runtime-type comparisons. An entry that is a subclass of acwrv or ckbux, or any
// other xyjsa type, writes nothing, and a null entry makes GetType throw NullReferenceException.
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
