/*
 * Writes an ILP value in three steps inside an optional wrapper. OHD writes the base content, then
 * one field reference is taken from J by its exact runtime type, then an optional AggregateOn
 * child is written by SHD. The order of these writes is the order of the child elements.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class ZCD : VTY<ILP>
   {
      private OHD baseWriter;
      private RAY fieldWriter;
      private VAY extendedFieldWriter;
      private OAY indexedFieldWriter;
      private SHD aggregateOnWriter;
      public ZCD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     // OHD is fetched once, with a null element name, so its children are written directly into
     // this element.
     baseWriter=OHD.YT(null, xmlNamespace);}
      static public ZCD YT(string elementName, string xmlNamespace)
      {
          ZCD instance = CW.I<ZCD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new ZCD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, ILP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          baseWriter.ZT(writer, value);
          // A null J skips the field reference. So does a J whose exact type is not CVD, JVD or
          // HVD, with no error.
          if (value.J!=null)
          {
              if (value.J.GetType()==typeof(CVD))
              {
                  fieldWriter=RAY.YT("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  fieldWriter.ZT(writer, (CVD)(object)value.J);
              }
              if (value.J.GetType()==typeof(JVD))
              {
                  extendedFieldWriter=VAY.YT("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  extendedFieldWriter.ZT(writer, (JVD)(object)value.J);
              }
              if (value.J.GetType()==typeof(HVD))
              {
                  indexedFieldWriter=OAY.YT("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                  indexedFieldWriter.ZT(writer, (HVD)(object)value.J);
              }
          }
          // C is written by SHD as AggregateOn, which holds its own Aggregate value and field
          // reference.
          if (value.C!=null)
          {
              this.aggregateOnWriter=SHD.YT("AggregateOn", "http://schemas.microsoft.com/exchange/services/2006/types");
              this.aggregateOnWriter.ZT(writer, value.C);
          }
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
