/*
 * Writes an xdgdh request as XML, listing the mailboxes, keywords, senders, recipients and message
 * kinds, plus a language, a date range and three boolean options. Mailboxes go through a
 * UserMailbox serializer fetched by name, while the string and enum lists go item by item through
 * ylrii helpers. Each list is wrapped in a messages-namespace element and its items are in the
 * types namespace. Every optional element is guarded by a null check or a boolean, and all are
 * written in one fixed order inside an optional wrapping element.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request for keyword statistics in the specified mailboxes.</para>
  /// </summary>
  internal class ktmzr : sqdeb<xdgdh>
  {
    private gfgof baseSerializer;
    private xmulw userMailboxSerializer;
    
    public static ktmzr qyoiy(string elementName, string xmlNamespace)
    {
      ktmzr serializer = zisuh.wrqqn<ktmzr>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new ktmzr(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public ktmzr(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    /// <summary>
    /// The wrapping element opens only when zimpc is not null, and the last lines close it under
    /// the same test.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, xdgdh request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    // Each array below follows the same rule: null writes nothing, an empty array writes just
	    // the empty wrapper, and otherwise one child is written per item in array order.
	    if (request.ieynv != null)
	    {
		    writer.WriteStartElement("m", "Mailboxes", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    tmdvu[] mailboxes = request.ieynv;
		    int mailboxIndex = 0;
		    if (mailboxIndex < mailboxes.Length)
		    {
			    while (true)
			    {
				    tmdvu mailbox = mailboxes[mailboxIndex];
				    // A UserMailbox serializer is fetched for every mailbox and stored in the
				    // field, replacing the previous one.
				    userMailboxSerializer = xmulw.ihuhw("UserMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
				    userMailboxSerializer.mrrhq(writer, mailbox);
				    mailboxIndex++;
				    if (mailboxIndex >= mailboxes.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    if (request.depnh != null)
	    {
		    writer.WriteStartElement("m", "Keywords", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    string[] keywords = request.depnh;
		    int keywordIndex = 0;
		    if (keywordIndex < keywords.Length)
		    {
			    while (true)
			    {
				    string keyword = keywords[keywordIndex];
				    ylrii.zvqnb(writer, keyword, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				    keywordIndex++;
				    if (keywordIndex >= keywords.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    // Language is written with no guard, between the keyword and sender lists.
	    ylrii.zvqnb(writer, request.hhjuj, "Language", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    if (request.quogd != null)
	    {
		    writer.WriteStartElement("m", "Senders", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    string[] senders = request.quogd;
		    int senderIndex = 0;
		    if (senderIndex < senders.Length)
		    {
			    while (true)
			    {
				    string sender = senders[senderIndex];
				    ylrii.zvqnb(writer, sender, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				    senderIndex++;
				    if (senderIndex >= senders.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    // Recipients use the same SmtpAddress item element as senders; only the wrapper name tells
	    // them apart.
	    if (request.ovtma != null)
	    {
		    writer.WriteStartElement("m", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    string[] recipients = request.ovtma;
		    int recipientIndex = 0;
		    if (recipientIndex < recipients.Length)
		    {
			    while (true)
			    {
				    string recipient = recipients[recipientIndex];
				    ylrii.zvqnb(writer, recipient, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				    recipientIndex++;
				    if (recipientIndex >= recipients.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    // FromDate and ToDate are each written by ylrii.jupmx only when their flag (ovogk, dvvmz)
	    // is false, so either end of the range can be left out on its own.
	    if (!request.ovogk)
	    {
		    ylrii.jupmx(writer, request.pnnas, "FromDate", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (!request.dvvmz)
	    {
		    ylrii.jupmx(writer, request.xbwjb, "ToDate", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (request.bagwq != null)
	    {
		    writer.WriteStartElement("m", "MessageTypes", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    xkdkt[] messageTypes = request.bagwq;
		    int typeIndex = 0;
		    if (typeIndex < messageTypes.Length)
		    {
			    while (true)
			    {
				    xkdkt messageType = messageTypes[typeIndex];
				    // Each xkdkt value is written as a SearchItemKind element through ylrii.rjvsn.
				    ylrii.rjvsn(writer, messageType, "SearchItemKind", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				    typeIndex++;
				    if (typeIndex >= messageTypes.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    // SearchDumpster, IncludePersonalArchive and IncludeUnsearchableItems all follow the same
	    // pattern: the value is written only when its flag is false.
	    if (!request.nnjvh)
	    {
		    ylrii.qazrt(writer, request.tjpda, "SearchDumpster", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (!request.mdlcy)
	    {
		    ylrii.qazrt(writer, request.kthky, "IncludePersonalArchive", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (!request.btdlx)
	    {
		    ylrii.qazrt(writer, request.ronia, "IncludeUnsearchableItems", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
