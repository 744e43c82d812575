/*
 * Writes an idtgu request by wrapping the fields of wppuy in an element of its own name. The wppuy
 * serializer is created with no element name, so it adds no wrapper of its own.
 */
using xm = System.Xml;

namespace xxeeh
{
   internal class pohda : sqdeb<idtgu>
   {
      private wppuy requestSerializer;

      /// <exclude />
      public static pohda wwsxf( string elementName, string xmlNamespace )
      {
         pohda cr = zisuh.wrqqn<pohda>( xmlNamespace + "/" + elementName );
         if ( cr == null )
         {
            cr = new pohda( elementName, xmlNamespace );
            zisuh.gbcdu( cr );
         }

         return cr;
      }

      // instances

      /// <exclude />
      public pohda( string elementName, string xmlNamespace )
         :
         base( elementName, xmlNamespace )
      {
         requestSerializer = wppuy.npciw( null, xmlNamespace );
      }

      // writing

      /// <exclude />
      public override void mrrhq( xm.XmlWriter writer, idtgu value )
      {
         if ( zimpc != null )
         {
            writer.WriteStartElement(
               xhyby.ddnpf( xtwsz ),
               zimpc,
               xtwsz );
         }

         // The value goes to wppuy as an avliy, so the whole body, including the base fields,
         // comes from that serializer.
         requestSerializer.mrrhq( writer, value );

         if ( zimpc != null )
         {
            writer.WriteEndElement();
         }
      }

   }
}
