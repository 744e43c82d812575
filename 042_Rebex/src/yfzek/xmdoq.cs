/*
 * Finds or creates an item for an account address and name, and writes it as an empty XML element
 * when it has a local name.
 */
using System.Xml;

namespace yfzek
{
	internal class xmdoq : mxxoh
	{
		public static xmdoq ogrev(string name, string accountAddress)
		{
			// The lookup key joins address and name with a slash, so "acct" and "x" give "acct/x".
			xmdoq item = cxggj.qakjw<xmdoq>(accountAddress + "/" + name);
			if (item == null)
			{
				item = new xmdoq(name, accountAddress);
				cxggj.hdkie(item);
			}
			return item;
		}

		public xmdoq(string name, string accountAddress) : base(name, accountAddress)
		{
		}

		public void jgsif(XmlWriter writer, bcnwi context)
		{
			if (this.cblyl != null)
			{
				writer.WriteStartElement(hador.ijlcm(this.mgrlf), this.cblyl, this.mgrlf);
			}
			if (this.cblyl != null)
			{
				// The end tag comes straight after the start tag, so no content is written.
				writer.WriteEndElement();
			}
		}
	}
}
