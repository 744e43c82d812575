/*
 * Writes a lydow request as XML in the Exchange Web Services messages namespace. A static factory
 * returns one cached serializer for each namespace and element name. The constructor adds a base
 * serializer with no element name, so the shared base fields are written inside this element
 * rather than in a wrapper of their own. mrrhq opens the element, lets the base serializer write
 * first, then writes each optional child in a fixed order, skipping absent parts by flag or null
 * check, and closes the element.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Rebex.Mail;
using Rebex.Security.Certificates;
// ReSharper disable All
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS1572
#pragma warning disable CS0219

namespace xxeeh
{
   internal class wywdl : sqdeb<lydow>
   {
      private gfgof baseSerializer;
      private tifup indexedPageItemViewSerializer;
      private yxfug seekToConditionPageItemViewSerializer;
      private bcxqg fieldOrderSerializer;
      private apwhh parentFolderIdSerializer;
      private jjcfz queryStringSerializer;
      private sjkfl conversationShapeSerializer;

      /// <exclude />
      public static wywdl sduom( string elementName, string xmlNamespace )
      {
         // The cache key joins namespace and element name with a slash: namespace "urn:a" and name
         // "X" give "urn:a/X", and a null name gives "urn:a/". Each pair therefore maps to one
         // shared instance.
         wywdl cr = zisuh.wrqqn<wywdl>( xmlNamespace + "/" + elementName );
         if ( cr == null )
         {
            cr = new wywdl( elementName, xmlNamespace );
            // Registering the new instance means later lookups with the same key return it instead
            // of building another.
            zisuh.gbcdu( cr );
         }

         return cr;
      }

      // instances

      /// <exclude />
      public wywdl( string elementName, string xmlNamespace )
         :
         base( elementName, xmlNamespace )
      {
         // With a null element name, the base serializer writes its fields straight into the
         // element that mrrhq opens.
         baseSerializer = gfgof.sjzqy( null, xmlNamespace );
      }

      // writing

      /// <exclude />
      public override void mrrhq( System.Xml.XmlWriter writer, lydow value )
      {
         if ( zimpc != null )
         {
            writer.WriteStartElement(
               xhyby.ddnpf( xtwsz ),
               zimpc,
               xtwsz );
         }

         baseSerializer.vxjfp( writer, value );

         // Traversal, ViewFilter and MailboxScope are written only when their flags are set; the
         // value fields alone do not decide it.
         if ( value.cgluj )
         {
            ylrii.rjvsn( writer, value.mztga, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy );
         }

         if ( value.rirhq )
         {
            ylrii.rjvsn( writer, value.ickhl, "ViewFilter", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy );
         }

         if ( value.kaaex != null )
         {
            // These are exact type checks, not is-tests. A kaaex whose runtime type is some other
            // type, including a subclass of fjoch or ibdjy, writes no paging element at all.
            if ( value.kaaex.GetType() == typeof(fjoch) )
            {
               indexedPageItemViewSerializer = tifup.myvvr( "IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               indexedPageItemViewSerializer.mrrhq( writer, (fjoch) value.kaaex );
            }

            if ( value.kaaex.GetType() == typeof(ibdjy) )
            {
               seekToConditionPageItemViewSerializer = yxfug.mtcnf( "SeekToConditionPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               seekToConditionPageItemViewSerializer.mrrhq( writer, (ibdjy) value.kaaex );
            }
         }

         if ( value.sdevk != null )
         {
            // A non-null but empty sdevk still writes an empty SortOrder element; only null omits
            // it. The wrapper uses the messages namespace, while each FieldOrder child uses the
            // types namespace.
            writer.WriteStartElement( "m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages" );

            foreach ( byllj item in value.sdevk )
            {
               fieldOrderSerializer = bcxqg.rjxto( "FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types" );
               fieldOrderSerializer.mrrhq( writer, item );
            }

            writer.WriteEndElement();
         }

         if ( value.qwiln != null )
         {
            parentFolderIdSerializer = apwhh.swmnw( "ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            parentFolderIdSerializer.mrrhq( writer, value.qwiln );
         }

         if ( value.vjgfe )
         {
            ylrii.rjvsn( writer, value.ioeeg, "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws );
         }

         if ( value.iqifp != null )
         {
            queryStringSerializer = jjcfz.ltxfg( "QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            queryStringSerializer.mrrhq( writer, value.iqifp );
         }

         if ( value.xklxd != null )
         {
            conversationShapeSerializer = sjkfl.qdlge( "ConversationShape", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            conversationShapeSerializer.mrrhq( writer, value.xklxd );
         }

         // This closes the element only when mrrhq opened one, which keeps start and end calls
         // paired.
         if ( zimpc != null )
         {
            writer.WriteEndElement();
         }
      }

   }
}
