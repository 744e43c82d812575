/*
 * Writes a VGP value as XML. Up to three flag-gated settings come first: IncludeMimeContent,
 * BodyType and FilterHtmlContent. They are followed by an optional AdditionalProperties list whose
 * entries go to a field writer chosen by exact runtime type. The branch order differs from EHD,
 * but the output for each entry is the same because the four exact types never overlap.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class GHD : VTY<VGP>
   {
      private OAY indexedFieldWriter;
      private UAY pathWriter;
      private VAY extendedFieldWriter;
      private RAY fieldWriter;
      public GHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public GHD YT(string elementName, string xmlNamespace)
      {
          GHD instance = CW.I<GHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new GHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, VGP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // Each flag, not the value itself, decides whether the element appears. D gates
          // IncludeMimeContent (Z), C gates BodyType (J) and W gates FilterHtmlContent (I). With
          // all three false, only the optional list is written.
          if (value.D)
          {
              ValueWriter.D(writer, value.Z, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.C)
          {
              ValueWriter.D(writer, (System.Enum)value.J, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          if (value.W)
          {
              ValueWriter.D(writer, value.I, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          }
          // A null L leaves the list out. An empty L writes an empty AdditionalProperties element.
          if (value.L!=null)
          {
              writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
              // Entries are written in list order. An entry whose exact type is none of HVD, FVD,
              // JVD or CVD is skipped without output, and a null entry throws at GetType().
              foreach (FVD property in value.L)
              {
                  if (property.GetType()==typeof(HVD))
                  {
                      indexedFieldWriter=OAY.YT("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                      indexedFieldWriter.ZT(writer, (HVD)(object)property);
                  }
                  if (property.GetType()==typeof(FVD))
                  {
                      pathWriter=UAY.YT("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                      pathWriter.ZT(writer, property);
                  }
                  if (property.GetType()==typeof(JVD))
                  {
                      extendedFieldWriter=VAY.YT("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                      extendedFieldWriter.ZT(writer, (JVD)(object)property);
                  }
                  if (property.GetType()==typeof(CVD))
                  {
                      fieldWriter=RAY.YT("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                      fieldWriter.ZT(writer, (CVD)(object)property);
                  }
              }

              // Closes AdditionalProperties before the wrapper, if there is one.
              writer.WriteEndElement();
          }
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
