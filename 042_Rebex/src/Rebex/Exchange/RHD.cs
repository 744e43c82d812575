/*
 * Writes a CLP value by first letting OHD write its content and then adding StandardGroupBy, all
 * inside an optional wrapper.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class RHD : VTY<CLP>
   {
      private OHD baseWriter;
      public RHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     // OHD is fetched once, with a null element name, so its output merges into this element.
     baseWriter=OHD.YT(null, xmlNamespace);}
      static public RHD YT(string elementName, string xmlNamespace)
      {
          RHD instance = CW.I<RHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new RHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, CLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // The base content must come before StandardGroupBy, because the writes set the order of
          // the child elements.
          baseWriter.ZT(writer, value);
          ValueWriter.D(writer, (System.Enum)value.D, "StandardGroupBy", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
