/*
 * Serializes a gdjgj value, optionally inside its own element. The value first goes to
 * gfgof.vxjfp, and then an optional ItemIds list follows, with each entry written by an rnnuv
 * serializer as ItemId in the types namespace.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class gijda : sqdeb<gdjgj>
    {
        private gfgof baseRequestSerializer;
         private rnnuv itemIdSerializer;
        /// <summary>
        /// Looks up an instance with zisuh.wrqqn under namespace + "/" + element name. Only when
        /// the lookup returns null is a new one created and registered through zisuh.gbcdu.
        /// </summary>
        public static gijda vnvfh(string elementName,string xmlNamespace)
        {
            gijda d = zisuh.wrqqn<gijda>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new gijda(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public gijda(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
            this.baseRequestSerializer = gfgof.sjzqy(null, xmlNamespace);
            
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, gdjgj value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            this.baseRequestSerializer.vxjfp(writer, value);
            // A null ecibr leaves ItemIds out entirely. An empty array still writes an empty
            // ItemIds element.
            if(value.ecibr!=null)
            {
                writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                rollb[] items = value.ecibr;
for (int i = 0; i < items.Length; i++)
{
rollb item = items[i];
this.itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
this.itemIdSerializer.mrrhq(writer, item);
}
writer.WriteEndElement();
            }
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
