/*
 * Writes two Exchange Web Services XML fragments: a sort direction, and a field path that picks
 * one of three field URI element kinds. Each serializer is cached under the key ns + "/" + name
 * through tdasu, so GetSerializer either returns the cached instance or creates and registers a
 * new one. When tacyf is non-null, the content is wrapped in an element with local name tacyf,
 * namespace olzto and a prefix from kfbev.fwghd.
 */
using System;
using System.Buffers;
using System.Security;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
#pragma warning disable 1591
namespace privaria {
class SortOrderSerializer : bgwro
    {
        public new static SortOrderSerializer GetSerializer(string name, String ns)
        {
            SortOrderSerializer o = tdasu.ogado<SortOrderSerializer>(ns + "/" + name);
            // On a cache miss the new instance is registered, so later calls with the same name
            // and namespace return it.
            if (o == null)
            {
                o = new SortOrderSerializer(name, ns);
                tdasu.gnddd(o);
            }
            return o;
        }
        public SortOrderSerializer(string name, String ns)
            : base(name, ns)
        {
        }
        public void Serialize(System.Xml.XmlWriter writer, vwngp value)
        {
            if (tacyf != null) 
            {
                writer.WriteStartElement(kfbev.fwghd(olzto), tacyf, olzto);
            }
            // The xjoxu enum is passed to wcriq.puchr under the name Order in the types namespace.
            wcriq.puchr(writer,(System.Enum)value.xjoxu, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", kyzuj.jcoqx);
            // This repeats the same tacyf check so the end tag is written only if a start tag was
            // written.
            if (tacyf != null) 
            {
                writer.WriteEndElement();
            }
        }
    }

class FieldPathSerializer : bgwro
    {
        mnezw indexedFieldSerializer;
        ervwm extendedFieldSerializer;
        cmsqd fieldSerializer;

        public new static FieldPathSerializer GetSerializer(string name, String ns)
        {
            FieldPathSerializer o = tdasu.ogado<FieldPathSerializer>(ns + "/" + name);
            if (o == null)
            {
                o = new FieldPathSerializer(name, ns);
                tdasu.gnddd(o);
            }
            return o;
        }
        public FieldPathSerializer(string name, String ns)
            : base(name, ns)
        {
        }
		
        public void Serialize(System.Xml.XmlWriter writer, xbqgc value)
        {
            if (tacyf != null) 
            {
                writer.WriteStartElement(kfbev.fwghd(olzto), tacyf, olzto);
            }
            // A null jrbld writes only the wrapper, or nothing at all when tacyf is null.
            if (value.jrbld != null) 
            {
                // These are exact type comparisons, so a subclass matches no branch. Each call
                // also overwrites the serializer field it uses.
                if (value.jrbld.GetType() == typeof(nqdod))
                {
                    indexedFieldSerializer = mnezw.fbhhw("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.qdnbz(writer, (nqdod)(object)value.jrbld);
                }
                if (value.jrbld.GetType() == typeof(qekph))
                {
                    extendedFieldSerializer = ervwm.ylncf("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.qdnbz(writer, (qekph)(object)value.jrbld);
                }
                if(value.jrbld.GetType() == typeof(mgshg))
                {
                    fieldSerializer = cmsqd.jxqqa("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.qdnbz(writer, (mgshg)(object)value.jrbld);
                }
            }
            if (tacyf != null) 
            {
                writer.WriteEndElement();
            }
        }
    }
}
