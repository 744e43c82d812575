/*
 * Gets a shared header instance by name and namespace, creating and registering one when the
 * lookup finds none, and writes it as an empty XML element.
 */
using System.Xml;
using System.Collections.Concurrent;

namespace dfxzw
{
	internal class NetworkCredentialHeader	 : jhjoh
	{
		public static NetworkCredentialHeader GetInstance(string localName, string namespaceUri)
		{
			// The lookup key joins the namespace and the local name with a slash, so "urn:x" and
			// "Header" give "urn:x/Header".
			NetworkCredentialHeader @as = yqgjo.qqbsc<NetworkCredentialHeader>(namespaceUri + "/" + localName);
			if (null == @as)
			{
				@as = new NetworkCredentialHeader(localName, namespaceUri);
				yqgjo.sqqjo(@as);
			}
			return @as;
		}

		public NetworkCredentialHeader(string localName, string namespaceUri)	 : base(localName, namespaceUri)
		{
		}

		public  void  yfmyt(  XmlWriter writer,  cufsh context)
		{
			if (null != dyosp)
			{
				// Nothing is written between start and end, so the element is always empty, and
				// nothing at all is written when dyosp is null.
				writer.WriteStartElement(iiord.wmehy(tnthx), dyosp,  tnthx);
			}
			if (null != dyosp)
			{
				writer.WriteEndElement();
			}
		}

	}

}
