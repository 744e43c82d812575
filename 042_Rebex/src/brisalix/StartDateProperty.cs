/*
 * Writes an item's StartDate value into XML under the Exchange types namespace. GetOrCreate reuses
 * one instance per namespace and name, creating and registering it on a miss. Write wraps the
 * value in an outer element when ncfjp is set.
 */
using System.Xml;
namespace brisalix
{
   internal class StartDateProperty : hwxsq
   {
      public static StartDateProperty GetOrCreate(string name, string namespaceUri)
      {
         // The lookup key is the namespace, a slash, then the name; for example "urn:a" and
         // "Start" give "urn:a/Start".
         StartDateProperty property = taooa.wploa<StartDateProperty>(namespaceUri + "/" + name);
         if (property == null)
         {
            property = new StartDateProperty(name, namespaceUri);
            taooa.ipcex(property);
         }
         return property;
      }

      public StartDateProperty(string name, string namespaceUri) : base(name, namespaceUri)
      {
      }

      public void Write(XmlWriter writer, fxwll item)
      {
         // The wrapper is opened only when ncfjp is non-null, and the matching check below closes
         // it, so both tests must stay in step.
         if (ncfjp != null)
         {
            writer.WriteStartElement(eiqvt.mtaps(faczi), ncfjp, faczi);
         }
         okkjw.nmmfa(writer, item.aiegl, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", pdexb.robkz);
         if (ncfjp != null)
         {
            writer.WriteEndElement();
         }
      }

   }

}
