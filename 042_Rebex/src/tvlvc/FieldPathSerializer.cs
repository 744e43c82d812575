/*
 * Writes a field path as XML, optionally inside a wrapper element, by choosing one of three
 * element serializers (IndexedFieldURI, ExtendedFieldURI or FieldURI) from the runtime type of
 * value.mapvs. Instances are shared per namespace-and-name key through oahkn, as in GetInstance.
 */
namespace tvlvc
{
    using System.Xml;

    internal class FieldPathSerializer : nisbn
    {
        /// <summary>
        /// Each Serialize call that takes a branch sets one of these fields and leaves it holding
        /// the last serializer used; nothing else here reads them.
        /// </summary>
        private mkfta indexedFieldSerializer;
        private jysqq extendedFieldSerializer;
        private htyjz fieldSerializer;

        // Factory methods.
        public static FieldPathSerializer GetInstance(string name, string ns)
        {
            FieldPathSerializer http = oahkn.mawja<FieldPathSerializer>(ns + "/" + name);
            if (http == null)
            {
                http = new FieldPathSerializer(name, ns);
                oahkn.zwxaw(http);
            }
            return http;
        }

        // Constructor.
        public FieldPathSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Serialize(System.Xml.XmlWriter writer, yrzxi value)
        {
            if (hefii != null)
            {
                writer.WriteStartElement(vgqtm.lccim(woyob), hefii, woyob);
            }

            // A null mapvs yields only the wrapper element, or no output at all when hefii is
            // null.
            if (value.mapvs != null)
            {
                // The branches use exact type equality, so a subclass of pttrp, cntgb or zlwzg
                // matches none of them and writes nothing. At most one branch runs.
                if (value.mapvs.GetType() == typeof(pttrp))
                {
                    indexedFieldSerializer = mkfta.jlxfg("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                   indexedFieldSerializer.bsyxj(writer, (pttrp)value.mapvs);
                }
                if (value.mapvs.GetType() == typeof(cntgb))
                {
                    extendedFieldSerializer = jysqq.zztcg("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.bsyxj(writer, (cntgb)value.mapvs);
                }

                if (value.mapvs.GetType() == typeof(zlwzg))
                {
                    fieldSerializer = htyjz.rwiwd("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.bsyxj(writer, (zlwzg)value.mapvs);
                }
            }

            if (hefii != null)
            {
                writer.WriteEndElement();
            }

        }
    }
}
