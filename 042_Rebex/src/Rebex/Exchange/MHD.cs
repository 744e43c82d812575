/*
 * Writes a ZLP value by casting it to OGP and passing it to BHD, adding only an optional wrapper
 * element around what BHD writes.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class MHD : VTY<ZLP>
   {
      private BHD baseWriter;
      public MHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     // The BHD writer is fetched once, with a null element name, so it writes no wrapper of its
     // own; its key is the namespace followed by "/".
     baseWriter=BHD.YT(null, xmlNamespace);}
      static public MHD YT(string elementName, string xmlNamespace)
      {
          MHD instance = CW.I<MHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new MHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, ZLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // The cast to OGP lets BHD write ExternalDirectoryObjectId and LegacyDn inside this
          // writer's element.
          baseWriter.ZT(writer, (OGP)value);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
