/*
 * Returns a cached or newly registered instance for a prefix and item id, and writes it as an
 * empty XML element.
 */
namespace sihpa
{
	/// <summary>
	/// EWS distribution list.
	/// </summary>
	internal class rnriu : eqyxi
	{
		public static rnriu hsyac(string itemId, string prefix)
		{
			// Key joins prefix and id with a slash, e.g. prefix "a" and id "1" give "a/1".
			rnriu distributionList = fntwl.ixnks<rnriu>($"{prefix}/{itemId}");
			if (distributionList == null)
			{
				distributionList = new rnriu(itemId, prefix);
				fntwl.aqnmg(distributionList);
			}
			return distributionList;
		}

		public rnriu(string itemId, string prefix) : base(itemId, prefix)
		{
		}

		public void odmba(System.Xml.XmlWriter writer, eeiak format)
		{
			if (coivz != null)
			{
				writer.WriteStartElement(xgugs.wcstj(nkopq), coivz, nkopq);
			}
			// Repeats the earlier check so the end tag is written only when a start tag was.
			if (coivz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
