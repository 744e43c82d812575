/*
 * Writes a field path as XML, optionally inside a wrapper element, by choosing an inner serializer
 * from the runtime type of value.ojumc. GetInstance looks up a serializer under ns + "/" + name
 * and creates and registers a new one only when none is found.
 */
using mzyzs;

namespace mzyzs
{
    internal class FieldPathSerializer : pibhm
    {
        /// <summary>
        /// Each Write that meets the matching type reassigns one of these three fields, so they
        /// hold only the serializers from the most recent calls.
        /// </summary>
        private vxqgf indexedFieldSerializer;
        private wmucz extendedFieldSerializer;
        private vlhpe fieldSerializer;

        public static FieldPathSerializer GetInstance(string name, string ns)
        {
            FieldPathSerializer? a = skizu.juqcm<FieldPathSerializer>(ns + "/" + name);

            if (a == null)
            {
                a = new FieldPathSerializer(name, ns);
                skizu.hjpzy(a);
            }

            return a;
        }

        public FieldPathSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, sodwy value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }

            if (value.ojumc != null)
            {
                // The checks compare exact types, so a subclass of gaxmp, donwo or ktvci matches
                // none of them and leaves the wrapper empty. A null ojumc also leaves the wrapper
                // empty.
                if (value.ojumc.GetType() == typeof(gaxmp))
                {
                    indexedFieldSerializer = vxqgf.zfgtq("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.dryxx(writer, (gaxmp)(object)value.ojumc);
                }

                if (value.ojumc.GetType() == typeof(donwo))
                {
                    extendedFieldSerializer = wmucz.ubcmx("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.dryxx(writer, (donwo)(object)value.ojumc);
                }

                if (value.ojumc.GetType() == typeof(ktvci ))
                {
                    fieldSerializer = vlhpe.ryqdg("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.dryxx(writer, (ktvci)(object)value.ojumc);
                }
            }

            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
