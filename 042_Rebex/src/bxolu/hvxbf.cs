/*
 * Writes an swqpg value's djfuk field as one of three field-URI elements, picked by its runtime
 * type. hvxbf instances are shared per "namespace/name" key through nuvlq, like the sibling
 * writers. xsyby opens an optional wrapper element, hands djfuk to the matching writer's yhpjh,
 * then closes the wrapper.
 */
namespace bxolu {
    internal class hvxbf :aibjm {

        /// <summary>
        /// Each of these three fields is reassigned on every xsyby call that reaches its branch, so
        /// it holds only the writer used last.
        /// </summary>
        private adgtl indexedFieldUriWriter;
        
        private gejxn extendedFieldUriWriter;

        private rzfxu fieldUriWriter;

        public hvxbf(string name, string namepace) :
                base(name, namepace) {
        }

        public static hvxbf kubja(string name, string namepace) {
            var obj = nuvlq.vfvsy<hvxbf>(namepace + "/" + name);
            if (obj == null) {
                obj = new hvxbf(name, namepace);
                nuvlq.ycxsy(obj);
            }
            return obj;
        }

        public void xsyby(System.Xml.XmlWriter writer, swqpg value)
        {
            if ((this.yrkgy != null))
            {
                writer.WriteStartElement(qaxom.bdpcl(this.zcrna), this.yrkgy, this.zcrna);
            }
            // With djfuk null, or of a type none of the checks below matches, only the wrapper
            // element (if any) is written, and it stays empty.
            if ((value.djfuk != null)) {
                // GetType() equality matches exact types only, so a subclass of lmvjc, apmkh or
                // mdhjj matches none of the checks and writes nothing.
                if (value.djfuk.GetType() == typeof(lmvjc))
                {
                    indexedFieldUriWriter = adgtl.erbij("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriWriter.yhpjh(writer, (lmvjc)value.djfuk);
                }

                if (value.djfuk.GetType() == typeof(apmkh))
                {
                    extendedFieldUriWriter = gejxn.huvcm("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriWriter.yhpjh(writer, (apmkh)value.djfuk);
                }

                if (value.djfuk.GetType() == typeof(mdhjj)) {
                    fieldUriWriter = rzfxu.wexuk("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriWriter.yhpjh(writer, (mdhjj)value.djfuk);
                }
            }
            if ((this.yrkgy != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
