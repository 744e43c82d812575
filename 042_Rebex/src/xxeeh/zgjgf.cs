/*
 * Writes an xlvyf request as XML: the part gfgof.vxjfp writes, followed by a HoldId element in the
 * messages namespace, wrapped in an element only when zimpc is set.
 */
namespace xxeeh
{
  /// <summary>
  ///   <para>Writes a request for the hold with the specified identifier.</para>
  /// </summary>
  internal class zgjgf : sqdeb<xlvyf>
  {
    private gfgof baseSerializer;
    
    /// <summary>
    /// Returns whatever zisuh.wrqqn finds for the key namespace + "/" + elementName, or creates one
    /// and passes it to zisuh.gbcdu.
    /// </summary>
    public static zgjgf noqxk(string elementName, string xmlNamespace)
    {
      zgjgf serializer = zisuh.wrqqn<zgjgf>(xmlNamespace + "/" + elementName);
      if (serializer == null)
      {
        serializer = new zgjgf(elementName, xmlNamespace);
        zisuh.gbcdu(serializer);
      }
      return serializer;
    }
    
    public zgjgf(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
    {
      baseSerializer = gfgof.sjzqy(null, xmlNamespace);
    }

    public override void mrrhq(System.Xml.XmlWriter writer, xlvyf request)
    {
	    if (zimpc != null)
	    {
		    writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
	    }
	    baseSerializer.vxjfp(writer, request);
	    ylrii.zvqnb(writer, request.cnxly, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
	    if (zimpc != null)
	    {
		    writer.WriteEndElement();
	    }
    }
  }
}
