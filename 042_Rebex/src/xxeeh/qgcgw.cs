/*
 * Writes an ozwgo request as XML: the part gfgof.vxjfp writes, then action type, hold id, query, a
 * Mailboxes list of plain strings, language, two optional boolean options, in-place hold identity
 * and item hold period. All scalar elements go through ylrii helpers in the messages namespace,
 * inside an optional wrapping element.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request that sets a hold on the specified mailboxes.</para>
  /// </summary>
  internal class qgcgw : sqdeb<ozwgo>
  {
    private gfgof baseSerializer;
    
    public static qgcgw dfcxc(string elementName, string xmlNamespace)
    {
      qgcgw serializer = zisuh.wrqqn<qgcgw>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new qgcgw(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public qgcgw(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    /// <summary>
    /// The wrapping element is written only when zimpc is not null, and the closing call at the end
    /// uses the same test.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, ozwgo request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    // ActionType, HoldId and Query are passed on with no guard, in this order.
	    ylrii.rjvsn(writer, request.rvedl, "ActionType", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    ylrii.zvqnb(writer, request.yhdsw, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    ylrii.zvqnb(writer, request.ozjnw, "Query", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    // A null ovhan writes no Mailboxes element, and an empty array writes an empty one. Items
	    // are written as String elements in the types namespace, one per entry, in array order.
	    if (request.ovhan != null)
	    {
		    writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    string[] mailboxes = request.ovhan;
		    int index = 0;
		    if (index < mailboxes.Length)
		    {
			    while (true)
			    {
				    string mailbox = mailboxes[index];
				    ylrii.zvqnb(writer, mailbox, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				    index++;
				    if (index >= mailboxes.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    ylrii.zvqnb(writer, request.xelfh, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    // rtgyw and gfbbs each write their boolean element only when set, so only chosen options
	    // are sent.
	    if (request.rtgyw)
	    {
		    ylrii.qazrt(writer, request.bwabo, "IncludeNonIndexableItems", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (request.gfbbs)
	    {
		    ylrii.qazrt(writer, request.cxbaq, "Deduplication", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    // InPlaceHoldIdentity and ItemHoldPeriod follow the boolean options and are passed to
	    // ylrii.zvqnb without a guard.
	    ylrii.zvqnb(writer, request.fillw, "InPlaceHoldIdentity", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    ylrii.zvqnb(writer, request.kfhym, "ItemHoldPeriod", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
