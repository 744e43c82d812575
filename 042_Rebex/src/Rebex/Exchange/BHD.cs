/*
 * Writes an OGP value as ExternalDirectoryObjectId and then LegacyDn, wrapped only when
 * ElementName is set. MHD and THD build this writer with a null name, so these two children land
 * inside their own wrapper element.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class BHD : VTY<OGP>
   {
      public BHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public BHD YT(string elementName, string xmlNamespace)
      {
          BHD instance = CW.I<BHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new BHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, OGP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // Both values go to ValueWriter.D without a null check, always in this order.
          ValueWriter.D(writer, value.Z, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.D, "LegacyDn", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
