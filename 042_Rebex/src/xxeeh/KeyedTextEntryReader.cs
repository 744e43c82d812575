/*
 * Fills a lavzy entry: a Key element or attribute is converted by wzhdf.dzrzz into ztpof, and a
 * text node's value becomes dybnw. GetReader returns the instance ishkr.iscur finds for the name,
 * or creates one and registers it.
 */
namespace xxeeh
{
	internal class KeyedTextEntryReader : qcrqy<lavzy>
	{
		public static KeyedTextEntryReader GetReader(string elementName)
		{
			KeyedTextEntryReader reader = ishkr.iscur<KeyedTextEntryReader>(elementName);
			KeyedTextEntryReader result;
			if (reader == null)
			{
				reader = new KeyedTextEntryReader(elementName);
				ishkr.tznpd(reader);
			}
			result = reader;
			return result;
		}

		public KeyedTextEntryReader(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(System.Xml.XmlReader rdr, lavzy item)
		{
			bool flag = gzoxv(rdr);
			if (flag)
			{
				mpjoc(rdr);
			}
			do
			{
				// On an attribute node, ReadContentAsString yields the attribute's own value.
				if ((rdr.NodeType == System.Xml.XmlNodeType.Element || rdr.NodeType == System.Xml.XmlNodeType.Attribute) && rdr.LocalName == "Key")
				{
					string text = rdr.ReadContentAsString();
					item.ztpof = wzhdf.dzrzz(text);
				}
				if (rdr.NodeType == System.Xml.XmlNodeType.Text)
				{
					item.dybnw = rdr.Value;
				}
				if (nkzhl)
				{
					mpjoc(rdr);
				}
				flag = tlkha(rdr);
			}
			while (flag);
		}
	}
}
