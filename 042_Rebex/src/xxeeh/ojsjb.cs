/*
 * Writes a tccnh request as XML in the Exchange Web Services messages namespace. After the base
 * fields, it writes an optional ConversationActions list. The serializer is obtained from the
 * shared cache keyed by namespace and element name.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Rebex.Security.Certificates;

// ReSharper disable All
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS1572
#pragma warning disable CS0219

namespace xxeeh
{
   internal class ojsjb : sqdeb<tccnh>
   {
      private gfgof baseSerializer;
      private hywhr conversationActionSerializer;

      /// <exclude />
      public static ojsjb xmfhj( string elementName, string xmlNamespace )
      {
         ojsjb cr = zisuh.wrqqn<ojsjb>( xmlNamespace + "/" + elementName );
         if ( cr == null )
         {
            cr = new ojsjb( elementName, xmlNamespace );
            zisuh.gbcdu( cr );
         }

         return cr;
      }

      // instances

      /// <exclude />
      public ojsjb( string elementName, string xmlNamespace )
         :
         base( elementName, xmlNamespace )
      {
         // A nameless base serializer puts the shared fields directly inside this element.
         baseSerializer = gfgof.sjzqy( null, xmlNamespace );
      }

      // writing

      /// <exclude />
      public override void mrrhq( System.Xml.XmlWriter writer, tccnh value )
      {
         if ( zimpc != null )
         {
            writer.WriteStartElement(
               xhyby.ddnpf( xtwsz ),
               zimpc,
               xtwsz );
         }

         baseSerializer.vxjfp( writer, value );

         // A null zvgea omits ConversationActions. An empty one still writes the empty wrapper.
         if ( value.zvgea != null )
         {
            writer.WriteStartElement( "m", "ConversationActions", "http://schemas.microsoft.com/exchange/services/2006/messages" );

            // Each action becomes a ConversationAction element in the types namespace, in the
            // list's order.
            foreach ( sferh item in value.zvgea )
            {
               conversationActionSerializer = hywhr.bmooz( "ConversationAction", "http://schemas.microsoft.com/exchange/services/2006/types" );
               conversationActionSerializer.mrrhq( writer, item );
            }

            writer.WriteEndElement();
         }

         if ( zimpc != null )
         {
            writer.WriteEndElement();
         }
      }

   }
}
