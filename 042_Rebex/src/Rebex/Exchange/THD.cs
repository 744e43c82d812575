/*
 * Writes an RGP value by casting it to OGP and passing it to a BHD built with a null element name.
 * This writer supplies only the optional wrapper element.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class THD : VTY<RGP>
   {
      private BHD baseWriter;
      public THD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     // Fetched once in the constructor; the key for a null name is the namespace followed by "/".
     baseWriter=BHD.YT(null, xmlNamespace);}
      static public THD YT(string elementName, string xmlNamespace)
      {
          THD instance = CW.I<THD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new THD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, RGP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // BHD writes ExternalDirectoryObjectId and LegacyDn directly into this writer's element.
          baseWriter.ZT(writer, (OGP)value);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
