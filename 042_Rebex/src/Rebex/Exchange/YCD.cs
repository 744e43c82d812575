/*
 * Writes a WLP value as an optional item identifier followed by an optional Updates list. The
 * identifier in Z is written as ItemId, RecurringMasterItemId or OccurrenceItemId according to its
 * exact runtime type. Each LLP in D becomes a SetItemField, AppendToItemField or DeleteItemField
 * child, written by the ICD, XCD or CCD writer fetched through YT.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   internal class YCD : VTY<WLP>
   {
      private HMY itemIdWriter;
      private CMY recurringMasterItemIdWriter;
      private IMY occurrenceItemIdWriter;
      private ICD setItemFieldWriter;
      private XCD appendToItemFieldWriter;
      private CCD deleteItemFieldWriter;
      public YCD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     }
      static public YCD YT(string elementName, string xmlNamespace)
      {
          YCD instance = CW.I<YCD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new YCD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, WLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          // A null Z writes no identifier. A Z whose exact type is not END, QND or NND also writes
          // none, because each test uses GetType()==.
          if (value.Z!=null)
          {
              if (value.Z.GetType()==typeof(END))
              {
                  itemIdWriter=HMY.YT("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                  itemIdWriter.ZT(writer, (END)(object)value.Z);
              }
              if (value.Z.GetType()==typeof(QND))
              {
                  recurringMasterItemIdWriter=CMY.YT("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                  recurringMasterItemIdWriter.ZT(writer, (QND)(object)value.Z);
              }
              if (value.Z.GetType()==typeof(NND))
              {
                  occurrenceItemIdWriter=IMY.YT("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                  occurrenceItemIdWriter.ZT(writer, (NND)(object)value.Z);
              }
          }
          // A null D leaves Updates out. An empty D writes an empty Updates element with the
          // prefix "t".
          if (value.D!=null)
          {
              writer.WriteStartElement("t", "Updates", "http://schemas.microsoft.com/exchange/services/2006/types");
              // Updates keep list order. For example, [NLP, QLP] gives SetItemField followed by
              // DeleteItemField. An entry whose exact type is none of the three, including a plain
              // LLP, writes nothing, and a null entry throws at GetType().
              foreach (LLP update in value.D)
              {
                  if (update.GetType()==typeof(NLP))
                  {
                      this.setItemFieldWriter=ICD.YT("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
                      this.setItemFieldWriter.ZT(writer, (NLP)(object)update);
                  }
                  if (update.GetType()==typeof(BLP))
                  {
                      this.appendToItemFieldWriter=XCD.YT("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
                      this.appendToItemFieldWriter.ZT(writer, (BLP)(object)update);
                  }
                  if (update.GetType()==typeof(QLP))
                  {
                      this.deleteItemFieldWriter=CCD.YT("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
                      this.deleteItemFieldWriter.ZT(writer, (QLP)(object)update);
                  }
              }

              // Closes Updates before the optional wrapper.
              writer.WriteEndElement();
          }
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
