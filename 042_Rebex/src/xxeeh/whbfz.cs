/*
 * Writes an atcgs request as XML: the part gfgof.vxjfp writes, the mailbox address, an optional
 * RemoveOutlookRuleBlob flag and an Operations list. Each operation is routed by its exact runtime
 * type to a delete, set or create serializer, fetched by element name in the types namespace.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request that creates, changes or deletes Inbox rules.</para>
  /// </summary>
  internal class whbfz : sqdeb<atcgs>
  {
    private gfgof baseSerializer;
    private ksepz deleteRuleSerializer;
    private sdejr setRuleSerializer;
    private acmnx createRuleSerializer;
    
    public static whbfz omqnl(string elementName, string xmlNamespace)
    {
      whbfz serializer = zisuh.wrqqn<whbfz>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new whbfz(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public whbfz(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, atcgs request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    ylrii.zvqnb(writer, request.hucnf, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    // RemoveOutlookRuleBlob is written only when wjskg is true.
	    if (request.wjskg)
	    {
		    ylrii.qazrt(writer, request.ebliw, "RemoveOutlookRuleBlob", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    // A null gdifv writes no Operations element, and an empty array writes an empty one.
	    if (request.gdifv != null)
	    {
		    writer.WriteStartElement("m", "Operations", "http://schemas.microsoft.com/exchange/services/2006/messages");
		    sspgc[] operations = request.gdifv;
		    int index = 0;
		    if (index < operations.Length)
		    {
			    while (true)
			    {
				    sspgc operation = operations[index];
				    // The checks compare exact types with ==, so an instance of a type derived
				    // from mopka, rmbjq or gdtnp matches none of them and writes nothing. A null
				    // entry throws NullReferenceException at GetType. The three checks are
				    // separate ifs, but an object has one exact type, so at most one fires.
				    if (operation.GetType() == typeof(mopka))
				    {
					    deleteRuleSerializer = ksepz.kplct("DeleteRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
					    deleteRuleSerializer.mrrhq(writer, (mopka)operation);
				    }
				    if (operation.GetType() == typeof(rmbjq))
				    {
					    setRuleSerializer = sdejr.yscia("SetRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
					    setRuleSerializer.mrrhq(writer, (rmbjq)operation);
				    }
				    if (operation.GetType() == typeof(gdtnp))
				    {
					    createRuleSerializer = acmnx.vawcy("CreateRuleOperation", "http://schemas.microsoft.com/exchange/services/2006/types");
					    createRuleSerializer.mrrhq(writer, (gdtnp)operation);
				    }
				    index++;
				    if (index >= operations.Length)
				    {
					    break;
				    }
			    }
		    }
		    writer.WriteEndElement();
	    }
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
