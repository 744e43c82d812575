/*
 * Writes a narch request as XML in a fixed element order: the part gfgof.vxjfp writes, a
 * SearchQueries list of MailboxQuery items, the result type, an optional preview shape and sort
 * order, the language, then the deduplication and paging elements. Nested parts go to other
 * serializers fetched by element name and namespace, while scalar values go through ylrii helpers.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request that searches mailboxes with the specified queries.</para>
  /// </summary>
  internal class dntjg : sqdeb<narch>
  {
    private gfgof baseSerializer;
    private xiiqp mailboxQuerySerializer;
    private xdibx previewShapeSerializer;
    private bcxqg sortBySerializer;
    
    public static dntjg kdylo(string elementName, string xmlNamespace)
    {
      dntjg serializer = zisuh.wrqqn<dntjg>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new dntjg(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public dntjg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    /// <summary>
    /// The wrapping element is opened only when zimpc is not null, and the matching WriteEndElement
    /// at the end checks the same field, so start and end stay paired.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, narch request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    // A null query array writes no SearchQueries element. An empty array writes an empty one,
	    // because the loop body is skipped when the length is 0.
	    if (request.gfbuy != null)
	    {
		    writer.WriteStartElement("m", "SearchQueries", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    ogjbl[] queries = request.gfbuy;
		    int index = 0;
		    if (index < queries.Length)
		    {
			    while (true)
			    {
				    ogjbl query = queries[index];
				    // The MailboxQuery serializer is fetched again for each query and kept in the
				    // field, which holds the last one fetched.
				    mailboxQuerySerializer = xiiqp.skcuv("MailboxQuery", "http://schemas.microsoft.com/exchange/services/2006/types");
				    mailboxQuerySerializer.mrrhq(writer, query);
				    index++;
				    if (index >= queries.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    ylrii.rjvsn(writer, request.acasb, "ResultType", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    // udxth and zxuqo are each written by their own serializer, and only when they are not
	    // null.
	    if (request.udxth != null)
	    {
		    previewShapeSerializer = xdibx.nvrnj("PreviewItemResponseShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    previewShapeSerializer.mrrhq(writer, request.udxth);
	    }
	    if (request.zxuqo != null)
	    {
		    sortBySerializer = bcxqg.rjxto("SortBy", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    sortBySerializer.mrrhq(writer, request.zxuqo);
	    }
	    ylrii.zvqnb(writer, request.rrpmt, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    // Deduplication is written only when hlccj is true; otherwise zylsc is left out.
	    if (request.hlccj)
	    {
		    ylrii.qazrt(writer, request.zylsc, "Deduplication", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    // dorhz and soqzi write PageSize and PageDirection only when set. PageItemReference has no
	    // flag.
	    if (request.dorhz)
	    {
		    ylrii.kivny(writer, request.gytir, "PageSize", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    ylrii.zvqnb(writer, request.wvnij, "PageItemReference", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    if (request.soqzi)
	    {
		    ylrii.rjvsn(writer, request.sdvej, "PageDirection", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
