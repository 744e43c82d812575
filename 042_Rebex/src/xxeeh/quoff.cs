/*
 * Writes a bdbuh request as XML: the part gfgof.vxjfp writes, a SearchFilter string and an
 * optional ExpandGroupMembership flag. These sit inside a wrapping element that is present only
 * when zimpc is set.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request for the searchable mailboxes that match a filter.</para>
  /// </summary>
  internal class quoff : sqdeb<bdbuh>
  {
    private gfgof baseSerializer;
    
    /// <summary>
    /// Returns the instance zisuh.wrqqn finds for namespace + "/" + elementName, or a new one that
    /// is passed to zisuh.gbcdu.
    /// </summary>
    public static quoff hbgxv(string elementName, string xmlNamespace)
    {
      quoff serializer = zisuh.wrqqn<quoff>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new quoff(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public quoff(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, bdbuh request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    // SearchFilter has no guard. ExpandGroupMembership is written only when rxiqi is false, so
	    // when rxiqi is true, xlrcu is not sent.
	    ylrii.zvqnb(writer, request.civzr, "SearchFilter", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    if (!request.rxiqi)
	    {
		    ylrii.qazrt(writer, request.xlrcu, "ExpandGroupMembership", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
