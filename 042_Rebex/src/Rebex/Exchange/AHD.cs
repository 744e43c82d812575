/*
 * Writes a YLP value as XML, wrapped in an element named ElementName when that name is set. The
 * children come in a fixed order: an optional Group, an optional User, the flag-gated IsMember,
 * JoinDate and IsPin, then JoinedBy. YT supplies the instance for a given element name and
 * namespace, and ZT writes the element.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class AHD : VTY<YLP>
   {
      private MHD groupWriter;
      private THD userWriter;
      public AHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      /// <summary>
      /// Builds the key from the namespace, a slash and the element name; "…/types" and "Member"
      /// give "…/types/Member". When CW.I returns null for that key, a new writer is built and
      /// passed to CW.W before it is returned.
      /// </summary>
      static public AHD YT(string elementName, string xmlNamespace)
      {
          AHD instance = CW.I<AHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new AHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, YLP value)
      {
          // With a null ElementName no wrapper is written, so the children go straight into the
          // element the caller already has open.
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // Group and User are written only when present. Each call fetches its writer again
          // through YT and stores it in a field.
          if (value.Z!=null)
          {
              this.groupWriter=MHD.YT("Group", "http://schemas.microsoft.com/exchange/services/2006/types");
              this.groupWriter.ZT(writer, value.Z);
          }
          if (value.D!=null)
          {
              this.userWriter=THD.YT("User", "http://schemas.microsoft.com/exchange/services/2006/types");
              this.userWriter.ZT(writer, value.D);
          }
          // Each flag decides whether its value is written. C gates IsMember (J), W gates JoinDate
          // (I) and B gates IsPin (L).
          if (value.C)
          {
              ValueWriter.D(writer, value.J, "IsMember", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.W)
          {
              ValueWriter.D(writer, value.I, "JoinDate", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.B)
          {
              ValueWriter.D(writer, value.L, "IsPin", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          // JoinedBy has no guard and reaches ValueWriter.D on every call.
          ValueWriter.D(writer, value.T, "JoinedBy", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
