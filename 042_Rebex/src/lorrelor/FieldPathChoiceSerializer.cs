/*
 * Writes a field-path choice to XML, picking one of three element serializers by the exact runtime
 * type of the value's vzbng member. Instances are shared through tcryz, keyed by namespace and
 * name. Write opens a wrapper element only when jecum is set, writes the chosen choice, and then
 * closes the wrapper under the same condition.
 */
namespace lorrelor;

internal class FieldPathChoiceSerializer : msgrk {
    private juvge _t_IndexedFieldURI;
    private vqqyi _t_ExtendedFieldURI;
    private eivko _t_FieldURI;

    public static FieldPathChoiceSerializer GetOrCreate(string name, string ns) {
        // The lookup key is namespace, a slash, then name. On a miss, the new instance is
        // registered so later calls with the same pair get it back.
        FieldPathChoiceSerializer result = tcryz.nudny<FieldPathChoiceSerializer>(ns + "/" + name);
        if (result == null) {
            result = new FieldPathChoiceSerializer(name, ns);
            tcryz.oxmqn(result);
        }

        return result;
    }

    public FieldPathChoiceSerializer(string name, string ns)
        : base(name, ns) {
    }

    public void Write(System.Xml.XmlWriter writer, nsahh value) {
        if (this.jecum != null) {
            writer.WriteStartElement(fvnpu.maacb(this.iwwzb), jecum, this.iwwzb);
        }

        if (value.vzbng != null) {
            // GetType equality matches only these exact types, so a subclass, a null vzbng or any
            // other type writes nothing inside the wrapper.
            if (value.vzbng.GetType() == typeof(zsgzi)) {
                this._t_IndexedFieldURI = juvge.cwbfp("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                this._t_IndexedFieldURI.yhotw(writer, (zsgzi)value.vzbng);
            }

            if (value.vzbng.GetType() == typeof(muvjl)) {
                this._t_ExtendedFieldURI = vqqyi.uzagy("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                this._t_ExtendedFieldURI.yhotw(writer, (muvjl)value.vzbng);
            }

            if (value.vzbng.GetType() == typeof(snimh)) {
                this._t_FieldURI = eivko.aiisj("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                this._t_FieldURI.yhotw(writer, (snimh)value.vzbng);
            }
        }

        if (this.jecum != null) {
            writer.WriteEndElement();
        }
    }
}
