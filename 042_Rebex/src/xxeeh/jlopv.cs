/*
 * Writes an egaem request as XML inside an optional wrapping element: the part gfgof.vxjfp writes,
 * a SearchId, and two optional boolean elements, ExpandGroupMembership and
 * InPlaceHoldConfigurationOnly.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request for the configuration of a mailbox search.</para>
  /// </summary>
  internal class jlopv : sqdeb<egaem>
  {
    private gfgof baseSerializer;
    
    public static jlopv hujwq(string elementName, string xmlNamespace)
    {
      jlopv serializer = zisuh.wrqqn<jlopv>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new jlopv(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public jlopv(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    /// <summary>
    /// Start and end of the wrapping element both depend on zimpc, so they stay paired.
    /// </summary>
    public override void mrrhq(System.Xml.XmlWriter writer, egaem request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    // SearchId is passed to ylrii.zvqnb unconditionally. Each boolean that follows is written
	    // only when its guard flag (whmrp, otrhg) is false.
	    ylrii.zvqnb(writer, request.vnxwh, "SearchId", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    if (!request.whmrp)
	    {
		    ylrii.qazrt(writer, request.yhbyg, "ExpandGroupMembership", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (!request.otrhg)
	    {
		    ylrii.qazrt(writer, request.ijldm, "InPlaceHoldConfigurationOnly", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    }
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
