/*
 * Writes a kmnif request as XML inside an optional wrapping element: the part gfgof.vxjfp writes,
 * a Mailboxes list of LegacyDN strings, then page size, page item reference, page direction and
 * SearchArchiveOnly. Each optional scalar is guarded by its own boolean, so only the ones that are
 * not suppressed are written.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request that lists mailboxes by legacy DN, with paging and archive-only options.</para>
  /// </summary>
  internal class jbggp : sqdeb<kmnif>
  {
    private gfgof baseSerializer;
    
    public static jbggp liboy(string elementName, string xmlNamespace)
    {
      jbggp serializer = zisuh.wrqqn<jbggp>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new jbggp(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public jbggp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    /// <summary>
    /// The wrapping start and end are both keyed on zimpc, so they are written as a pair or not at
    /// all.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, kmnif request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    // A null hoepe writes no Mailboxes element, and an empty array writes an empty one.
	    if (request.hoepe != null)
	    {
		    writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    string[] mailboxes = request.hoepe;
		    int index = 0;
		    if (index < mailboxes.Length)
		    {
			    while (true)
			    {
				    string mailbox = mailboxes[index];
				    ylrii.zvqnb(writer, mailbox, "LegacyDN", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				    index++;
				    if (index >= mailboxes.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    // Each of jtgcv, efkpv and gqpbv suppresses its element when true. PageItemReference has
	    // no such guard and is always passed to ylrii.zvqnb.
	    if (!request.jtgcv)
	    {
		    ylrii.kivny(writer, request.dalof, "PageSize", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    ylrii.zvqnb(writer, request.ncdtj, "PageItemReference", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    if (!request.efkpv)
	    {
		    ylrii.rjvsn(writer, request.qhbom, "PageDirection", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (!request.gqpbv)
	    {
		    ylrii.qazrt(writer, request.aekku, "SearchArchiveOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
