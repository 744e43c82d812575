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
internal class GetItemTypeContent: txbmh
{

	/// <summary>
	/// Gets the content manager corresponding to a namespace.
	/// </summary>
	public static GetItemTypeContent GetInstance(string ns, string elt)
	{
		// Key joins element and namespace: "GetItem" with "ns1" gives "GetItem/ns1".
		string uniqueKey = elt + "/" + ns;
		GetItemTypeContent res= lnrwg.cjxsq<GetItemTypeContent>(uniqueKey);
		if (res == null)
		{
			res= new GetItemTypeContent(ns, elt);
			lnrwg.amtej(res);
		}
		return res;
	}

	/// <summary>Initializes a new instance of the <see cref="GetItemTypeContent" /> class.</summary>
	/// <param name="ns">The namespace.</param>
	/// <param name="elt">The element name.</param>
	public GetItemTypeContent(string ns, string elt): base(ns, elt)
	{
	}

	/// <summary>Writes the payload of the current object to the <see cref="XmlWriter" />.</summary>
	/// <param name="writer">The XmlWriter to write the content to.</param>
	/// <param name="request">The object to take the source data from.</param>
	public void WriteContent(System.Xml.XmlWriter writer, xejdb request)
	{
		// No element name means no wrapper; the end tag repeats this test so start and end always
		// pair.
		if(tdhnb != null)
			writer.WriteStartElement(ppisx.xnumq(xfzde),tdhnb,xfzde);

		// Only a limit marked as set is written, always in the types namespace.
		if (request.nkcni)
			migig.mcraa(writer, request.kicpx, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", mefzn.pwmgy);

		if(tdhnb != null)
			writer.WriteEndElement();
	}
}//end GetItemTypeContent
}
