/*
 * Fills a yndoh entry: a Key element or attribute goes through dcrhi.lnehh into vqufq, and text
 * node content lands in zdphd. GetReader reuses what ishkr.iscur returns for the element name, or
 * builds one and passes it to ishkr.tznpd.
 */
namespace xxeeh
{
	internal class KeyedValueEntryReader : qcrqy<yndoh>
	{
		public static KeyedValueEntryReader GetReader(string elementName)
		{
			KeyedValueEntryReader reader = ishkr.iscur<KeyedValueEntryReader>(elementName);
			KeyedValueEntryReader result;
			if (reader == null)
			{
				reader = new KeyedValueEntryReader(elementName);
				ishkr.tznpd(reader);
			}
			result = reader;
			return result;
		}

		public KeyedValueEntryReader(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(System.Xml.XmlReader rdr, yndoh item)
		{
			bool flag = gzoxv(rdr);
			if (flag)
			{
				mpjoc(rdr);
			}
			do
			{
				// Only the exact, case-sensitive name Key is matched.
				if ((rdr.NodeType == System.Xml.XmlNodeType.Element || rdr.NodeType == System.Xml.XmlNodeType.Attribute) && rdr.LocalName == "Key")
				{
					string text = rdr.ReadContentAsString();
					item.vqufq = dcrhi.lnehh(text);
				}
				if (rdr.NodeType == System.Xml.XmlNodeType.Text)
				{
					item.zdphd = rdr.Value;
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
