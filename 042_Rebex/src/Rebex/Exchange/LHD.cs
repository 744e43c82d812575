/*
 * Writes an SGP value as a flat series of children in fixed order: MailboxType, Alias,
 * DisplayName, SmtpAddress, an optional GroupType, Description, Photo, SharePointUrl, InboxUrl,
 * CalendarUrl and DomainController. Only GroupType has a guard, so whether any other child appears
 * with an empty value depends on ValueWriter.D.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class LHD : VTY<SGP>
   {
      public LHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public LHD YT(string elementName, string xmlNamespace)
      {
          LHD instance = CW.I<LHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new LHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, SGP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          ValueWriter.D(writer, value.Z, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.D, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.J, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.C, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          // GroupType (I) is written only when W is true. With W false the output goes from
          // SmtpAddress straight to Description.
          if (value.W)
          {
              ValueWriter.D(writer, (System.Enum)value.I, "GroupType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          // The remaining seven values go to ValueWriter.D on every call, in this order.
          ValueWriter.D(writer, value.L, "Description", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.B, "Photo", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.T, "SharePointUrl", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.M, "InboxUrl", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.A, "CalendarUrl", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          ValueWriter.D(writer, value.Q, "DomainController", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
