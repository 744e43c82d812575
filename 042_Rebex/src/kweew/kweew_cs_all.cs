/*
 * Serializes sort settings into the Exchange Web Services types namespace using two serializer
 * classes that share one pattern. GetInstance looks up a cached serializer under the key ns + "/"
 * + name, and creates and registers a new one only on a miss. Each Write optionally wraps its
 * output in an element, using rlgsq as the local name and lsbmw as the namespace. Inside that
 * wrapper, SortOrderSerializer writes an Order enum value, and SortFieldPathSerializer hands the
 * field path to one of three nested serializers.
 */
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using System;
using System.Runtime;
using System.Xml;


namespace kweew {
    internal class SortOrderSerializer : eupgl {
        /// <summary>
        /// For example, name "Sort" with ns "urn:a" gives the key "urn:a/Sort", so later calls with
        /// the same pair return the registered instance.
        /// </summary>
        public static SortOrderSerializer GetInstance(string name, string ns) {
            SortOrderSerializer a = qyxrb.mdnwh<SortOrderSerializer>(ns + "/" + name);
            if (a == null) {
                a = new SortOrderSerializer(name, ns);
                qyxrb.xgswa(a);
            }
            return a;
        }
        public SortOrderSerializer(string name, string ns) : base(name, ns) {
        }
        public void Write(System.Xml.XmlWriter writer, xqdrz value) {
            // If rlgsq is null, no wrapper is written and the content goes into the writer's
            // current element, so the start and end checks must stay matched.
            if (rlgsq != null) {
                writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
            }
            eimdx.mzjyr(writer, (System.Enum) value.fsijs, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ufggp.xdjoo);
            if (rlgsq != null) {
                writer.WriteEndElement();
            }
        }
    }
    internal class SortFieldPathSerializer : eupgl {
        private asodc indexedFieldSerializer;
        private rtclx extendedFieldSerializer;
        private mcuao fieldSerializer;
        public static SortFieldPathSerializer GetInstance(string name, string ns) {
            SortFieldPathSerializer a = qyxrb.mdnwh<SortFieldPathSerializer>(ns + "/" + name);
            if (a == null) {
                a = new SortFieldPathSerializer(name, ns);
                qyxrb.xgswa(a);
            }
            return a;
        }
        public SortFieldPathSerializer(string name, string ns) : base(name, ns) {
        }
        public void Write(System.Xml.XmlWriter writer, jistn value) {
            if (rlgsq != null) {
                writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
            }
            // A null tednw produces only the wrapper, or nothing at all.
            if (value.tednw != null) {
                // GetType is compared for exact equality, so a subclass of these three types
                // matches no branch and writes nothing.
                if (value.tednw.GetType() == typeof(jxlgs)) {
                    indexedFieldSerializer = asodc.nurtd("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.nxsuq(writer, (jxlgs) value.tednw);
                }
                if (value.tednw.GetType() == typeof(acsml)) {
                    extendedFieldSerializer = rtclx.vvvyz("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.nxsuq(writer, (acsml) value.tednw);
                }
                if (value.tednw.GetType() == typeof(xjtfx)) {
                    fieldSerializer = mcuao.jtgiu("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.nxsuq(writer, (xjtfx) value.tednw);
                }
            }
            if (rlgsq != null) {
                writer.WriteEndElement();
            }
        }
    }
}
