/*
 * Writes a JLP value as an Order child followed by at most one field reference from Z. The
 * reference is picked by exact runtime type among ExtendedFieldURI, FieldURI and IndexedFieldURI,
 * following the same pattern as SHD with Order in place of Aggregate.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class VHD : VTY<JLP>
   {
      private VAY extendedFieldWriter;
      private RAY fieldWriter;
      private OAY indexedFieldWriter;
      public VHD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public VHD YT(string elementName, string xmlNamespace)
      {
          VHD instance = CW.I<VHD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new VHD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, JLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // Order has no guard and is passed with STY.D.
          ValueWriter.D(writer, (System.Enum)value.D, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
          // A null Z writes Order alone. A Z of any other exact type, such as a subclass, writes
          // no field child.
          if (value.Z!=null)
          {
              if (value.Z.GetType()==typeof(JVD))
              {
                  extendedFieldWriter=VAY.YT("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  extendedFieldWriter.ZT(writer, (JVD)(object)value.Z);
              }
              if (value.Z.GetType()==typeof(CVD))
              {
                  fieldWriter=RAY.YT("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  fieldWriter.ZT(writer, (CVD)(object)value.Z);
              }
              if (value.Z.GetType()==typeof(HVD))
              {
                  indexedFieldWriter=OAY.YT("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  indexedFieldWriter.ZT(writer, (HVD)(object)value.Z);
              }
          }
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
