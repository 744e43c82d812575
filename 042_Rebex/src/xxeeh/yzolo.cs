/*
 * Writes an aoqdn request by putting the body written by the nameless wppuy serializer inside an
 * element of its own name.
 */
using xm = System.Xml;

namespace xxeeh
{
   internal class yzolo : sqdeb<aoqdn>
   {
      private wppuy requestSerializer;

      /// <exclude />
      public static yzolo zuwor( string elementName, string xmlNamespace )
      {
         yzolo cr = zisuh.wrqqn<yzolo>( xmlNamespace + "/" + elementName );
         if ( cr == null )
         {
            cr = new yzolo( elementName, xmlNamespace );
            zisuh.gbcdu( cr );
         }

         return cr;
      }

      // instances

      /// <exclude />
      public yzolo( string elementName, string xmlNamespace )
         :
         base( elementName, xmlNamespace )
      {
         // A null element name keeps wppuy from adding a wrapper, so its fields nest directly
         // inside this element.
         requestSerializer = wppuy.npciw( null, xmlNamespace );
      }

      // writing

      /// <exclude />
      public override void mrrhq( xm.XmlWriter writer, aoqdn value )
      {
         if ( zimpc != null )
         {
            writer.WriteStartElement(
               xhyby.ddnpf( xtwsz ),
               zimpc,
               xtwsz );
         }

         // The value goes to wppuy as an avliy, so that serializer writes the entire body,
         // including the base fields.
         requestSerializer.mrrhq( writer, value );

         if ( zimpc != null )
         {
            writer.WriteEndElement();
         }
      }

   }
}
