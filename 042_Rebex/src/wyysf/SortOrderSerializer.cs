/*
 * Writes a sort value's pyezq as an Order element in the services types namespace. When aezpz is
 * set, that element is wrapped in an element of that name. Instances are cached per namespace and
 * name.
 */
namespace wyysf {
	internal class SortOrderSerializer : hdcnz {
		public static SortOrderSerializer GetOrCreate(string name, string ns) {
			SortOrderSerializer info = nvwtg.xfovx<SortOrderSerializer>(ns + "/" + name);
			if (info == null) {
				info = new SortOrderSerializer(name, ns);
				nvwtg.elkdl(info);
			}
			return info;
		}

		public SortOrderSerializer(string name, string ns) : base(name, ns) {
		}

		public void Write(System.Xml.XmlWriter writer, kiiel value) {
			// The wrapper is written only when aezpz is set; otherwise Order goes straight into
			// the writer's current element.
			if (aezpz != null) {
				writer.WriteStartElement(cshky.xofcp(kumia), aezpz, kumia);
			}
			rvtqu.tzqye(writer, value.pyezq, "Order", @"http://schemas.microsoft.com/exchange/services/2006/types", wyysf.dvget.yfmrb);
			if (aezpz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
