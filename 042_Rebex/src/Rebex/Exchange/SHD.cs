/*
 * Writes a KLP value as an Aggregate child followed by at most one field reference taken from Z.
 * The reference is written by the ExtendedFieldURI, IndexedFieldURI or FieldURI writer matching
 * Z's exact runtime type. ZCD uses this writer for its AggregateOn child.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class SHD : VTY<KLP>
   {
      private VAY extendedFieldWriter;
      private OAY indexedFieldWriter;
      private RAY fieldWriter;
      public SHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public SHD YT(string elementName, string xmlNamespace)
      {
          SHD instance = CW.I<SHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new SHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, KLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // Unlike most writers here, this call passes STY.D rather than STY.Z.
          ValueWriter.D(writer, (System.Enum)value.D, "Aggregate", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
          // A null Z writes only Aggregate.
          if (value.Z!=null)
          {
              // Z is compared against exact types, so it can match at most one of these branches.
              // A runtime type other than JVD, HVD or CVD writes no field child, and there is no
              // Path case here.
              if (value.Z.GetType()==typeof(JVD))
              {
                  extendedFieldWriter=VAY.YT("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  extendedFieldWriter.ZT(writer, (JVD)(object)value.Z);
              }
              if (value.Z.GetType()==typeof(HVD))
              {
                  indexedFieldWriter=OAY.YT("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  indexedFieldWriter.ZT(writer, (HVD)(object)value.Z);
              }
              if (value.Z.GetType()==typeof(CVD))
              {
                  fieldWriter=RAY.YT("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  fieldWriter.ZT(writer, (CVD)(object)value.Z);
              }
          }
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
