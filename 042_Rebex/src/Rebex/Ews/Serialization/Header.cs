/*
 * Writes three small XML element shapes: a sort order, a field path and a paging view. Each
 * serializer class keeps its instances in the shared so_set, keyed by namespace and element name,
 * so that Get hands back one instance per key. Each Write wraps its content in a start and end
 * element only when local_name is set. When local_name is null, the child values are written
 * straight into the caller's current element.
 */
using System.IO;

namespace Rebex.Ews.Serialization
{
    internal class OrderSerializer : ElementSerializer
    {
        /// <summary>
        /// The cache key joins namespace and name with a slash: ns "urn:a" and s "Order" give
        /// "urn:a/Order". On a miss it builds the serializer and registers it, so later calls with
        /// the same pair reuse that instance.
        /// </summary>
        public static OrderSerializer Get(string s, string ns)
        {
            OrderSerializer x = so_set.Find<OrderSerializer>(ns + "/" + s);
            if (x == null) {
                x = new OrderSerializer(s, ns);
                so_set.Add(x);
            }
            return x;
        }
    
		public OrderSerializer(string ename, string enamespace) : base(ename, enamespace) { }
        
        public void Write(System.Xml.XmlWriter w, OrderInfo o) {
            if (local_name != null) {
            	        w.WriteStartElement(so_xml.GetPrefix(xmlns), local_name, xmlns);
            }

            // The enum value goes out as a child element named "Order" in the types namespace,
            // with so_ns.types passed to WriteEnum alongside it.
            so_value.WriteEnum(w, o.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", so_ns.types);
		    
            if (local_name != null) {
            	w.WriteEndElement();
            }
        }
    }
    
    internal class PathSerializer : ElementSerializer
    {
        private IndexedFieldUriSerializer gm_IndexedFieldURI;
        private ExtendedFieldUriSerializer gm_ExtendedFieldURI;
        private FieldUriSerializer gm_FieldURI;
        
        public static PathSerializer Get(string s, string ns)
        {
            PathSerializer x = so_set.Find<PathSerializer>(ns + "/" + s);
            if (x == null) {
                x = new PathSerializer(s, ns);
                so_set.Add(x);
            }
            return x;
        }
        
        public PathSerializer(string ename, string enamespace) : base(ename, enamespace) { }
        
        public void Write(System.Xml.XmlWriter w, PathHolder o) {
            if (local_name != null) {
            	        w.WriteStartElement(so_xml.GetPrefix(xmlns), local_name, xmlns);
            }

            // A null Path writes no child at all, leaving either an empty wrapper element or
            // nothing when local_name is null.
            if (o.Path != null)
            {
                // The checks compare exact runtime types rather than using "is". An instance of a
                // subclass of these three types therefore matches no branch and writes no child.
                if (o.Path.GetType() == typeof(IndexedFieldUri))
                {
                    // Get is called on every Write and returns the cached instance. The field only
                    // holds the most recent one.
                    gm_IndexedFieldURI = IndexedFieldUriSerializer.Get("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    gm_IndexedFieldURI.Write(w, ((IndexedFieldUri)(object)o.Path));
                }
                
                if (o.Path.GetType() == typeof(ExtendedFieldUri))
                {
                    gm_ExtendedFieldURI = ExtendedFieldUriSerializer.Get("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    gm_ExtendedFieldURI.Write(w, ((ExtendedFieldUri)(object)o.Path));
                }
                
                if (o.Path.GetType() == typeof(FieldUri))
                {
                    gm_FieldURI = FieldUriSerializer.Get("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    gm_FieldURI.Write(w, ((FieldUri)(object)o.Path));
                }
            }
    		    
            if (local_name != null) {
            	w.WriteEndElement();
            }
        }
    }

    internal class PagingViewSerializer : ElementSerializer
    {
        public static PagingViewSerializer Get(string s, string ns)
        {
            PagingViewSerializer x = so_set.Find<PagingViewSerializer>(ns + "/" + s);
            if (x == null) {
                x = new PagingViewSerializer(s, ns);
                so_set.Add(x);
            }
            return x;
        }
        
        public PagingViewSerializer(string ename, string enamespace) : base(ename, enamespace) { }
        
        public void Write(System.Xml.XmlWriter w, PagingView o) {
            if (local_name != null) {
            	        w.WriteStartElement(so_xml.GetPrefix(xmlns), local_name, xmlns);
            }

            // MaxEntriesReturned is written only when its Specified flag is true. Otherwise the
            // value, even a meaningful 0, is left out.
            if (o.MaxEntriesReturnedSpecified)
            {
                so_value.WriteNumber(w, o.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", so_ns.types);
            }
		    
            if (local_name != null) {
            	w.WriteEndElement();
            }
        }
    }
}
