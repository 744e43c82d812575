/*
 * Two serializers write parts of an XML document in the Exchange types namespace. Each is fetched
 * through GetInstance, which caches one instance per name and namespace pair. Serialize wraps its
 * output in a start and end element only when lpvts is set, so the same code can write either the
 * bare content or an enclosed element. FieldOrderSerializer writes the order value through
 * ezeqa.grjus. PathSerializer chooses one of three field serializers from the runtime type of
 * value.xwmed.
 */
using System;

using Rebex;
using Rebex.IO;

using Rebex.Mime;
using Rebex.Net;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Rebex.Net.Servers;

namespace orajx
{
    internal class FieldOrderSerializer : spxqb
    {
        public static FieldOrderSerializer GetInstance(string name, string ns)
        {
            // The cache key joins namespace and name, so name "Path" with namespace "urn:x" is
            // stored as "urn:x/Path". On a null result a new instance is built and passed to
            // ozjys.mzjwl.
            FieldOrderSerializer serializer = ozjys.tuzyi<FieldOrderSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new FieldOrderSerializer(name, ns);
                ozjys.mzjwl(serializer);
            }
            return serializer;
        }

        public FieldOrderSerializer( string name, string ns ) : base( name, ns )
        {
        }

        public void Serialize( XmlWriter writer, iioqr value )
        {
            // The same lpvts test guards WriteEndElement below, so the start and end tags stay
            // paired.
            if ( lpvts != null )
            {
                writer.WriteStartElement(zlufo.lwtct(jqlxc), lpvts, jqlxc);

            }

            // lqfwv is cast to Enum, so a value that is not an enum fails here with
            // InvalidCastException.
            ezeqa.grjus( writer, (Enum) value.lqfwv, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", mpmco.mjkoh );

            if ( lpvts != null )
            {
                writer.WriteEndElement();
            }
        }
    }
}

namespace orajx
{
    internal class PathSerializer : spxqb
    {
        private mfkss indexedFieldSerializer;
        private gqfvt extendedFieldSerializer;
        private ajswc fieldSerializer;
        public static PathSerializer GetInstance( string name, string ns )
        {
            PathSerializer serializer = ozjys.tuzyi<PathSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new PathSerializer(name, ns);
                ozjys.mzjwl(serializer);
            }
            return serializer;
        }

        public PathSerializer( string name, string ns ) : base( name, ns )
        {
        }

        public void Serialize( XmlWriter writer, zvtxr value )
        {
            if ( lpvts != null )
            {
                writer.WriteStartElement(zlufo.lwtct(jqlxc), lpvts, jqlxc);

            }

            if ( value.xwmed != null )
            {
                // GetType() equality matches only the exact type, so a subclass of any of the
                // three types is skipped. When no type matches, the element is written with
                // nothing inside.
                if ( value.xwmed.GetType() == typeof ( koyel ) )
                {
                    indexedFieldSerializer = mfkss.ypsvf( "IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types" );
                    indexedFieldSerializer.wdtgc( writer, (koyel)(object)value.xwmed );
                }
                if ( value.xwmed.GetType() == typeof ( Rebex.Net.Servers.eegjm ) )
                {
                    extendedFieldSerializer = gqfvt.piwkn( "ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types" );
                    extendedFieldSerializer.wdtgc( writer, (Rebex.Net.Servers.eegjm)(object)value.xwmed );
                }
                if ( value.xwmed.GetType() == typeof ( Rebex.Net.Servers.ajaip ) )
                {
                    // The serializer is fetched again on every call and stored in a field, so the
                    // field holds the one from the last call.
                    fieldSerializer = ajswc.xecar( "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types" );
                    fieldSerializer.wdtgc( writer, (Rebex.Net.Servers.ajaip)(object)value.xwmed );
                }
            }
            if ( lpvts != null )
            {
                writer.WriteEndElement();
            }
        }
    }
}
