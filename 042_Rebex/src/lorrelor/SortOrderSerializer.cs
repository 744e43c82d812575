/*
 * Writes a sort order to XML as an optional wrapper element holding one Order child. Instances are
 * cached in tcryz under the namespace, a slash and the name.
 */
namespace lorrelor;

internal class SortOrderSerializer : msgrk {
    public static SortOrderSerializer GetOrCreate(string name, string ns) {
        SortOrderSerializer result = tcryz.nudny<SortOrderSerializer>(ns + "/" + name);
        if (result == null) {
            result = new SortOrderSerializer(name, ns);
            tcryz.oxmqn(result);
        }

        return result;
    }

    public SortOrderSerializer(string name, string ns)
        : base(name, ns) {
    }

    public void Write(System.Xml.XmlWriter writer, ytpqi value) {
        if (this.jecum != null) {
            writer.WriteStartElement(fvnpu.maacb(this.iwwzb), jecum, this.iwwzb);
        }

        // The rrjpx value is boxed to System.Enum and passed with snvsv.ikbxj to lryfa.epdcz,
        // which writes the Order element.
        lryfa.epdcz(writer, (System.Enum)value.rrjpx, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", snvsv.ikbxj);
        if (this.jecum != null) {
            writer.WriteEndElement();
        }
    }
}
