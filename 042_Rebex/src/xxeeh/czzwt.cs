/*
 * Writes a vqizs request as XML: an optional wrapping element, the part gfgof.vxjfp writes, then
 * one MailboxSmtpAddress element in the messages namespace.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request for the Inbox rules of the specified mailbox.</para>
  /// </summary>
  internal class czzwt : sqdeb<vqizs>
  {
    private gfgof baseSerializer;
    
    /// <summary>
    /// Looks up an instance under the key namespace + "/" + elementName. When zisuh.wrqqn returns
    /// null, it builds a new one and hands it to zisuh.gbcdu.
    /// </summary>
    public static czzwt ohmpk(string elementName, string xmlNamespace)
    {
      czzwt serializer = zisuh.wrqqn<czzwt>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new czzwt(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public czzwt(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, vqizs request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    ylrii.zvqnb(writer, request.kmcgf, "MailboxSmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
