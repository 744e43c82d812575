/*
 * Writes a gqsha request as XML inside an optional wrapping element: the part gfgof.vxjfp writes,
 * a Mailboxes list holding one LegacyDN element per string, and an optional SearchArchiveOnly
 * flag.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request that lists mailboxes by legacy DN, with an archive-only option.</para>
  /// </summary>
  internal class irzft : sqdeb<gqsha>
  {
    private gfgof baseSerializer;
    
    public static irzft rvoai(string elementName, string xmlNamespace)
    {
      irzft serializer = zisuh.wrqqn<irzft>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new irzft(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public irzft(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    /// <summary>
    /// Opens the wrapping element only when zimpc is set; the closing call at the end checks the
    /// same field.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, gqsha request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    // A null ufwav writes no Mailboxes element, and an empty array writes it with no children.
	    // Each item element uses the types namespace, while the list element itself uses the
	    // messages namespace.
	    if (request.ufwav != null)
	    {
		    writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    string[] mailboxes = request.ufwav;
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
	    // SearchArchiveOnly is written only when vkurf is false; when vkurf is true, aqbjx is not
	    // sent.
	    if (!request.vkurf)
	    {
		    ylrii.qazrt(writer, request.aqbjx, "SearchArchiveOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
