/*
 * Serializes a dnaeu value in this order: the gfgof.vxjfp part, Traversal, an optional
 * FolderShape, at most one paging view, an optional Restriction and an optional ParentFolderIds
 * list. Each nested serializer is fetched from its static factory with an element name and
 * namespace right before it writes. The result is kept in a field that holds the most recent one
 * fetched. The outer element appears only when zimpc is non-null.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class mzjhs : sqdeb<dnaeu>
    {
        private gfgof baseRequestSerializer;
         
         private dzqzy folderShapeSerializer;
         private zhfrj fractionalPageViewSerializer;
         private tifup indexedPageViewSerializer;
         private dlooy restrictionSerializer;
 private mhbms folderIdSerializer;

 private hirnf distinguishedFolderIdSerializer;
        /// <summary>
        /// Looks up an instance under namespace + "/" + element name. Only when the lookup returns
        /// null does it create one and pass it to zisuh.gbcdu.
        /// </summary>
        public static mzjhs lzjxw(string elementName,string xmlNamespace)
        {
            mzjhs d = zisuh.wrqqn<mzjhs>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new mzjhs(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public mzjhs(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
            this.baseRequestSerializer = gfgof.sjzqy(null, xmlNamespace);
            
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, dnaeu value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            this.baseRequestSerializer.vxjfp(writer, value);
            // Traversal is always handed to ylrii.rjvsn with psgpe.bsajy. Unlike the children
            // after it, this call has no null check here.
            ylrii.rjvsn(writer, value.ekqie, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
            if(value.tsdtj!=null)
            {
                this.folderShapeSerializer = dzqzy.nwxvi("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.folderShapeSerializer.mrrhq(writer, value.tsdtj);
            }
            if(value.tygeb!=null)
            {
                // tygeb is matched by exact runtime type: a dpjly becomes FractionalPageFolderView
                // and a fjoch becomes IndexedPageFolderView. Any other type, including a subclass
                // of either, writes nothing.
                if (value.tygeb.GetType() == typeof(dpjly))
                {this.fractionalPageViewSerializer = zhfrj.cidro("FractionalPageFolderView", "http://schemas.microsoft.com/exchange/services/2006/messages");
this.fractionalPageViewSerializer.mrrhq(writer, (dpjly)value.tygeb);
}
if (value.tygeb.GetType() == typeof(fjoch))
                {this.indexedPageViewSerializer = tifup.myvvr("IndexedPageFolderView", "http://schemas.microsoft.com/exchange/services/2006/messages");
this.indexedPageViewSerializer.mrrhq(writer, (fjoch)value.tygeb);
}
            }
            if(value.gmene!=null)
            {
                this.restrictionSerializer = dlooy.gzjdu("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.restrictionSerializer.mrrhq(writer, value.gmene);
            }
            if(value.hejqe!=null)
            {
                writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                xyjsa[] items = value.hejqe;
// Entries are sent to serializers just as in the other folder-id lists. An empty array still
// writes an empty ParentFolderIds element, and a null entry throws from GetType.
for (int i = 0; i < items.Length; i++)
{
xyjsa item = items[i];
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
