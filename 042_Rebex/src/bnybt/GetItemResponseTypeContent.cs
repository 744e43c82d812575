using System.Xml;
using System.Diagnostics.CodeAnalysis;
using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.Security.Cryptography;


namespace bnybt
{
/// <summary>
/// Writes the content of a request element.
/// </summary>
internal class GetItemResponseTypeContent: txbmh
{

	/// <summary>
	/// Gets the content manager corresponding to a namespace.
	/// </summary>
	public static GetItemResponseTypeContent GetInstance(string ns, string elt)
	{
		// One shared instance per element name and namespace; on a miss a new one is built and
		// passed to the same store.
		string uniqueKey = elt + "/" + ns;
		GetItemResponseTypeContent res= lnrwg.cjxsq<GetItemResponseTypeContent>(uniqueKey);
		if (res == null)
		{
			res= new GetItemResponseTypeContent(ns, elt);
			lnrwg.amtej(res);
		}
		return res;
	}

	/// <summary>Initializes a new instance of the <see cref="GetItemResponseTypeContent" /> class.</summary>
	/// <param name="ns">The namespace.</param>
	/// <param name="elt">The element name.</param>
	public GetItemResponseTypeContent(string ns, string elt): base(ns, elt)
	{
	}

	/// <summary>Writes the payload of the current object to the <see cref="XmlWriter" />.</summary>
	/// <param name="writer">The XmlWriter to write the content to.</param>
	/// <param name="request">The object to take the source data from.</param>
	public void WriteContent(System.Xml.XmlWriter writer, efqcp request)
	{
		// This writes at most an empty wrapper element, or nothing without an element name; the
		// request is not read.
		if(tdhnb != null)
			writer.WriteStartElement(ppisx.xnumq(xfzde),tdhnb,xfzde);

		if(tdhnb != null)
			writer.WriteEndElement();
	}
}//end GetItemResponseTypeContent
}
