/*
 * Serializes an item's string list to XML, writing each string as a "String" element in the
 * Exchange types namespace, optionally inside a wrapper element named by qarpm.
 */
namespace kpocv
{
	internal class ArrayOfStringsSerializer : sjnta<yrbsi>
	{
		public static ArrayOfStringsSerializer GetInstance(string name, string ns)
		{
			// Serializers are cached by the key ns + "/" + name; a new one is registered only when
			// the lookup returns null.
			ArrayOfStringsSerializer serializer = pokac.bbqqi<ArrayOfStringsSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new ArrayOfStringsSerializer(name, ns);
				pokac.ftzza(serializer);
			}
			return serializer;
		}

		public ArrayOfStringsSerializer(string name, string ns) : base(name, ns)
		{
		}

		public override void pfrlq(System.Xml.XmlWriter writer, yrbsi item)
		{
			bool flag = this.qarpm != null;
			if (flag)
			{
				writer.WriteStartElement(fvdbg.nzycz(this.yimww), this.qarpm, this.yimww);
			}
			// A null quyty writes no children.
			bool flag2 = item.quyty != null;
			if (flag2)
			{
				foreach (string value in item.quyty)
				{
					dwurg.radng(writer, value, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ywiat.dlgnj);
				}
			}
			// Repeats the qarpm check so the end tag pairs with the start tag written above.
			bool flag3 = this.qarpm != null;
			if (flag3)
			{
				writer.WriteEndElement();
			}
		}
	}
}
