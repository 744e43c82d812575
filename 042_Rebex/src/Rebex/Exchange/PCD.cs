/*
 * Writes an LLP value by passing all of it to DCD and adding only an optional wrapper element
 * around DCD's output.
 */
using System.Xml;
using E = Rebex.Exchange;



namespace Rebex.Exchange
{
   /// <summary>
   /// LLP is also the item type of the update list that YCD writes.
   /// </summary>
   internal class PCD : VTY<LLP>
   {
      private DCD baseWriter;
      public PCD(string elementName, string xmlNamespace): base(elementName, xmlNamespace)
      {
     // DCD is fetched once, with a null element name, so its children go inside this writer's
     // element rather than a wrapper of DCD's own.
     baseWriter=DCD.YT(null, xmlNamespace);}
      static public PCD YT(string elementName, string xmlNamespace)
      {
          PCD instance = CW.I<PCD>(xmlNamespace + @"/" + elementName);
          if (instance == null)
          {
              instance = new PCD(elementName, xmlNamespace);
              CW.W(instance);
          }
          return instance;
      }

      override public void ZT(XmlWriter writer, LLP value)
      {
          if (ElementName != null)
          {
              writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
          }
          baseWriter.ZT(writer, value);
          if (ElementName != null)
          {
              writer.WriteEndElement();
          }
      }
   }
}
