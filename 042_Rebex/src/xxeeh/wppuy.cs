/*
 * Writes an avliy request as XML in the Exchange Web Services messages namespace. This serializer
 * is shared: other request serializers create it with a null element name and delegate their whole
 * body to it. After the base fields, it writes an optional ToFolderId, an optional ItemIds list
 * routed by exact item type, and ReturnNewItemIds when its flag is set.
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
   internal class wppuy : sqdeb<avliy>
   {
      private gfgof baseSerializer;
      private apwhh toFolderIdSerializer;
      private dxgpq occurrenceItemIdSerializer;
      private ltmxb recurringMasterItemIdSerializer;
      private rnnuv itemIdSerializer;
      private euppz recurringMasterItemIdRangesSerializer;

      /// <exclude />
      public static wppuy npciw( string elementName, string xmlNamespace )
      {
         wppuy cr = zisuh.wrqqn<wppuy>( xmlNamespace + "/" + elementName );
         if ( cr == null )
         {
            cr = new wppuy( elementName, xmlNamespace );
            zisuh.gbcdu( cr );
         }

         return cr;
      }

      // instances

      /// <exclude />
      public wppuy( string elementName, string xmlNamespace )
         :
         base( elementName, xmlNamespace )
      {
         // The base fields go straight into the element opened here, or into the caller's element
         // when this serializer itself has no name.
         baseSerializer = gfgof.sjzqy( null, xmlNamespace );
      }

      // writing

      /// <exclude />
      public override void mrrhq( System.Xml.XmlWriter writer, avliy value )
      {
         // When zimpc is null, as it is for the instance that pohda and yzolo build, no element is
         // opened. The content then lands inside their element.
         if ( zimpc != null )
         {
            writer.WriteStartElement(
               xhyby.ddnpf( xtwsz ),
               zimpc,
               xtwsz );
         }

         baseSerializer.vxjfp( writer, value );

         // ToFolderId is written first among the children and is omitted when bddfh is null.
         if ( value.bddfh != null )
         {
            toFolderIdSerializer = apwhh.swmnw( "ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            toFolderIdSerializer.mrrhq( writer, value.bddfh );
         }

         // A non-null xrrmj always writes an ItemIds wrapper, even when empty. Its children go in
         // the types namespace.
         if ( value.xrrmj != null )
         {
            writer.WriteStartElement( "m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages" );

            // Items are matched by exact runtime type to one of four id serializers. Items of
            // other types, including subclasses, are skipped.
            foreach ( ypsqv item in value.xrrmj )
            {
               if ( item.GetType() == typeof(fkivq) )
               {
                  occurrenceItemIdSerializer = dxgpq.zjovo( "OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types" );
                  occurrenceItemIdSerializer.mrrhq( writer, (fkivq) item );
               }

               if ( item.GetType() == typeof(rurby) )
               {
                  recurringMasterItemIdSerializer = ltmxb.ptljf( "RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types" );
                  recurringMasterItemIdSerializer.mrrhq( writer, (rurby) item );
               }

               if ( item.GetType() == typeof(rollb) )
               {
                  itemIdSerializer = rnnuv.wlalw( "ItemId", "http://schemas.microsoft.com/exchange/services/2006/types" );
                  itemIdSerializer.mrrhq( writer, (rollb) item );
               }

               if ( item.GetType() == typeof(dtbdk) )
               {
                  recurringMasterItemIdRangesSerializer = euppz.tjckx( "RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types" );
                  recurringMasterItemIdRangesSerializer.mrrhq( writer, (dtbdk) item );
               }
            }

            writer.WriteEndElement();
         }

         // ReturnNewItemIds is written only when plenc is set; bhvtn alone does not decide it.
         if ( value.plenc )
         {
            ylrii.qazrt( writer, value.bhvtn, "ReturnNewItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws );
         }

         if ( zimpc != null )
         {
            writer.WriteEndElement();
         }
      }

   }
}
