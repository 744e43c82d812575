/*
 * Serializes a kobqx value as the gfgof.vxjfp part followed by an optional Items list. Each hauvh
 * entry in that list is written by kgiwl as Item in the types namespace.
 */
using System.Xml;
using System.Xml.Serialization;

namespace xxeeh
{
    internal class xtftn : sqdeb<kobqx>
    {
        private gfgof baseRequestSerializer;
         private kgiwl itemSerializer;
        /// <summary>
        /// Looks up an instance by namespace + "/" + element name, and creates and registers one
        /// only on a null result.
        /// </summary>
        public static xtftn rizer(string elementName,string xmlNamespace)
        {
            xtftn d = zisuh.wrqqn<xtftn>(xmlNamespace+"/"+elementName);
            if(d==null)
            {
                d=new xtftn(elementName,xmlNamespace);
                zisuh.gbcdu(d);
            }
            return d;
        }

        public xtftn(string elementName,string xmlNamespace):base(elementName,xmlNamespace)
        {
            this.baseRequestSerializer = gfgof.sjzqy(null, xmlNamespace);
            
        }
        
        public override void mrrhq(System.Xml.XmlWriter writer, kobqx value)
        {
            if (this.zimpc != null)
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            this.baseRequestSerializer.vxjfp(writer, value);
            if(value.dgngw!=null)
            {
                writer.WriteStartElement("m", "Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
                hauvh[] items = value.dgngw;
for (int i = 0; i < items.Length; i++)
{
hauvh item = items[i];
// Every entry uses kgiwl regardless of its runtime type. The factory call runs once per entry, and
// the field keeps the last result.
this.itemSerializer = kgiwl.ytzbj("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
this.itemSerializer.mrrhq(writer, item);
}
writer.WriteEndElement();
            }
            if (this.zimpc != null)
                writer.WriteEndElement();
        }
    }
}
