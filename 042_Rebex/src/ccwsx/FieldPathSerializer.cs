/*
 * Writes a fozwl's ftxoc value as one of three Exchange types elements, IndexedFieldURI,
 * ExtendedFieldURI or FieldURI, chosen by the value's runtime type, optionally inside an outer
 * element when udodl is set. Create looks up an instance by space + "/" + name through
 * igtto.afuul, and only when none is returned does it build a new one and pass it to igtto.fzwoy.
 */
using System.Runtime.CompilerServices;
using System.Xml;

namespace ccwsx
{
    internal class FieldPathSerializer : ugydj
    {
        private ezjlm indexedFieldSerializer;
        private ucxzs extendedFieldSerializer;
        private rydoa fieldSerializer;

        public static FieldPathSerializer Create(string name, string space)
        {
            FieldPathSerializer creq = igtto.afuul<FieldPathSerializer>((space + "/") + name);
            if (creq == null)
            {
                creq = new FieldPathSerializer(name, space);
                igtto.fzwoy(creq);
            }
            return creq;
        }

        public FieldPathSerializer(string name, string space) : base(name, space)
        {
        }

        public void Serialize(XmlWriter writer, fozwl obj)
        {
            if (this.udodl != null)
            {
                writer.WriteStartElement(ywwfn.wtylz(this.azrfd), this.udodl, this.azrfd);
            }
            if (obj.ftxoc != null)
            {
                // These are exact type comparisons, so subclasses match no branch and at most one
                // branch runs. A null ftxoc, or one of any other type, writes nothing between the
                // optional start and end tags.
                if (obj.ftxoc.GetType() == typeof(zyqsu))
                {
                    this.indexedFieldSerializer = ezjlm.axihk("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldSerializer.cmilg(writer, (zyqsu) obj.ftxoc);
                }
                if (obj.ftxoc.GetType() == typeof(fszfa))
                {
                    this.extendedFieldSerializer = ucxzs.bmema("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldSerializer.cmilg(writer, (fszfa) obj.ftxoc);
                }
                if (obj.ftxoc.GetType() == typeof(jpayb))
                {
                    this.fieldSerializer = rydoa.mkxmv("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldSerializer.cmilg(writer, (jpayb) obj.ftxoc);
                }
            }
            // This mirrors the opening udodl test, which keeps start and end elements paired.
            if (this.udodl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
