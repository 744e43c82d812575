/*
 * Writes an XLP value as BaseShape followed by an optional AdditionalProperties list, following
 * the same flow as EHD. Each entry is sent by its exact runtime type to the FieldURI,
 * ExtendedFieldURI, IndexedFieldURI or Path writer fetched through YT.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class NHD : VTY<XLP>
   {
      private RAY fieldWriter;
      private VAY extendedFieldWriter;
      private OAY indexedFieldWriter;
      private UAY pathWriter;
      public NHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public NHD YT(string elementName, string xmlNamespace)
      {
          NHD instance = CW.I<NHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new NHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, XLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // BaseShape has no guard and is always the first child.
          ValueWriter.D(writer, (System.Enum)value.Z, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          // A null D leaves the list out. An empty D writes an empty AdditionalProperties element
          // with the prefix "t".
          if (value.D!=null)
          {
              writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
              // Each entry matches at most one branch because the types are compared exactly.
              // Entries of any other type, subclasses included, write nothing, and a null entry
              // throws at GetType().
              foreach (FVD property in value.D)
              {
                  if (property.GetType()==typeof(CVD))
                  {
                      fieldWriter=RAY.YT("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                      fieldWriter.ZT(writer, (CVD)(object)property);
                  }
                  if (property.GetType()==typeof(JVD))
                  {
                      extendedFieldWriter=VAY.YT("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                      extendedFieldWriter.ZT(writer, (JVD)(object)property);
                  }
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
              }

              // Ends AdditionalProperties before the optional wrapper is closed.
              writer.WriteEndElement();
          }
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
