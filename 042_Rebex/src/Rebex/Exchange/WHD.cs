/*
 * Writes a UGP value as three children in fixed order, Id, TokenType and Scope, none of them
 * guarded. It adds a wrapper element only when ElementName is set.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class WHD : VTY<UGP>
   {
      public WHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public WHD YT(string elementName, string xmlNamespace)
      {
          WHD instance = CW.I<WHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new WHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, UGP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          ValueWriter.D(writer, value.Z, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          // TokenType is cast to System.Enum before it reaches ValueWriter.D.
          ValueWriter.D(writer, (System.Enum)value.D, "TokenType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.J, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
