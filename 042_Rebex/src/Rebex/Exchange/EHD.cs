/*
 * Writes a DLP value as a BaseShape child followed by an optional AdditionalProperties list. Each
 * entry in the list is matched on its exact runtime type. It is then written by the FieldURI,
 * ExtendedFieldURI, Path or IndexedFieldURI writer that YT returns for that child name. The flow
 * is the same in NHD, which handles XLP.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class EHD : VTY<DLP>
   {
      private RAY fieldWriter;
      private VAY extendedFieldWriter;
      private UAY pathWriter;
      private OAY indexedFieldWriter;
      public EHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public EHD YT(string elementName, string xmlNamespace)
      {
          EHD instance = CW.I<EHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new EHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, DLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // Casting to System.Enum gives the argument that static type when ValueWriter.D is
          // chosen.
          ValueWriter.D(writer, (System.Enum)value.Z, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
          // A null D leaves out AdditionalProperties entirely. An empty list still writes the
          // start and end tags with no children in between.
          if (value.D!=null)
          {
              // This element uses the fixed prefix "t", not the prefix RTY.Q gives for the
              // wrapper.
              writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
              // GetType()== matches only the exact class, so each entry fits at most one branch.
              // An entry of any other runtime type, including a subclass of these four, writes
              // nothing, and a null entry throws at GetType(). A plain FVD maps to Path.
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
                  if (property.GetType()==typeof(FVD))
                  {
                      pathWriter=UAY.YT("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
                      pathWriter.ZT(writer, property);
                  }
                  if (property.GetType()==typeof(HVD))
                  {
                      indexedFieldWriter=OAY.YT("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                      indexedFieldWriter.ZT(writer, (HVD)(object)property);
                  }
              }

              // Closes AdditionalProperties before the optional wrapper is closed, so the nesting
              // stays balanced.
              writer.WriteEndElement();
          }
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
