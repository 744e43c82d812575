/*
 * Writes a field path to XML, choosing one of three element forms by the runtime type of eczmk and
 * optionally wrapping it in an element named by btflv. Instances are looked up by key and are
 * created only when the lookup returns null.
 */
using System; 
using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;
using Rebex.Mail;
using Rebex;

namespace czpti {
    internal class FieldPathSerializer: zvbxx {
        private ccpwe indexedFieldSerializer;
        private bxdei extendedFieldSerializer;
        private ddfgc fieldSerializer;

        public static FieldPathSerializer GetInstance(string name, string ns) {
            // The key joins namespace and name with a slash, so name "a" with ns "b" gives "b/a".
            // A null result falls through to creating and registering a new instance.
            FieldPathSerializer serializer = swofx.rmcfm<FieldPathSerializer>(ns + "/" + name);
            
            if (serializer != null) {
                return serializer;
            }
            else {
                serializer = new FieldPathSerializer(name, ns);
                swofx.myyhn(serializer);
                return serializer;
            }
        }
    
        public FieldPathSerializer(string name, string ns): base(name, ns) {
        }
    
        public void Write(XmlWriter writer, muurn value) {
            if (btflv != null) {
                writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
            }
            if (value.eczmk != null) {
                Type pathType = value.eczmk.GetType();
                // Exact type comparison means at most one branch runs, and a subclass of these
                // types matches none of them, in which case only the wrapper, if any, is written.
                // Each branch replaces its field with a newly obtained serializer.
                if (pathType == typeof(qrcav)) {
                    indexedFieldSerializer = ccpwe.pzzfw("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.usqsj(writer, (qrcav)(object)value.eczmk);
                }
                if (pathType == typeof(dvwpz)) {
                    extendedFieldSerializer = bxdei.xuqxr("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.usqsj(writer, (dvwpz)(object)value.eczmk);
                }
                if (pathType == typeof(rumfl)) {
                    fieldSerializer = ddfgc.sbscl("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.usqsj(writer, (rumfl)(object)value.eczmk);
                }
            }
            if (btflv != null) {
                writer.WriteEndElement();
            }
        }
    }
}
