/*
 * Writes an FLP value as up to three flag-gated children, ResetCache, ReturnHighlightTerms and
 * ReturnDeletedItems, followed by a call to ValueWriter.Z with L. These children use the messages
 * namespace and STY.D, unlike the types namespace and STY.Z used by most writers here.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class UHD : VTY<FLP>
   {
      public UHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public UHD YT(string elementName, string xmlNamespace)
      {
          UHD instance = CW.I<UHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new UHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, FLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // D gates Z, C gates J and W gates I. With all three false, only the ValueWriter.Z call
          // runs.
          if (value.D)
          {
              ValueWriter.D(writer, value.Z, "ResetCache", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
          }
          if (value.C)
          {
              ValueWriter.D(writer, value.J, "ReturnHighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
          }
          if (value.W)
          {
              ValueWriter.D(writer, value.I, "ReturnDeletedItems", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.D);
          }
           // Runs on every call after the flag-gated children, so whatever it writes comes last
           // inside the wrapper.
           ValueWriter.Z(writer, value.L);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
