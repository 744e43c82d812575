/*
 * Writes a field path as XML inside an optional wrapper element named kzayj. It chooses a
 * serializer by the exact runtime type of value.upxky: bmflj, scazn or mqcae. These are written as
 * IndexedFieldURI, ExtendedFieldURI or FieldURI in the Exchange types namespace.
 */
using SerializerRegistry = ojknl.gwqmp;
namespace ojknl
{
    internal class FieldPathSerializer : vbfwm
    {
        /// <summary>
        /// These serializer fields are reassigned on each Write that needs them, so each holds the
        /// last serializer fetched.
        /// </summary>
        private kcgkg indexedFieldSerializer;

        private qqpdk extendedFieldSerializer;

        private njamz fieldSerializer;

        public static FieldPathSerializer GetInstance(string name, string ns)
        {
            FieldPathSerializer instance = gwqmp.iwrve<FieldPathSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new FieldPathSerializer(name, ns);
                gwqmp.awksk(instance);
            }
            return instance;
        }

        public FieldPathSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, nuwop value)
        {
            if (kzayj != null)
            {
                writer.WriteStartElement(SerializerRegistry.gksiz(veqot), kzayj, veqot);
            }
            // A null upxky writes only the wrapper element, or nothing at all when kzayj is also
            // null.
            if (value.upxky != null)
            {
                // GetType() equality is exact, so a subclass of bmflj, scazn or mqcae matches no
                // branch and leaves the wrapper empty.
                if (value.upxky.GetType() == typeof(bmflj))
                {
                    indexedFieldSerializer = kcgkg.yhqyb("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.sdoqj(writer, (bmflj)(object)value.upxky);
                }
                if (value.upxky.GetType() == typeof(scazn))
                {
                    extendedFieldSerializer = qqpdk.owitp("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.sdoqj(writer, (scazn)(object)value.upxky);
                }
                if (value.upxky.GetType() == typeof(mqcae))
                {
                    fieldSerializer = njamz.yqnju("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.sdoqj(writer, (mqcae)(object)value.upxky);
                }
            }
            if (kzayj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
