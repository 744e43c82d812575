/*
 * Writes a ppjfw request as XML in the Exchange Web Services messages namespace. A cached factory
 * and a nameless base serializer provide the shared fields. mrrhq then writes an optional
 * ArchiveSourceFolderId and an optional ItemIds list, picking a child serializer for each item by
 * its exact runtime type.
 */
using Xm = System.Xml;

namespace xxeeh
{
   internal class cxwvx : sqdeb<ppjfw>
   {
      private gfgof baseSerializer;
      private apwhh archiveSourceFolderIdSerializer;
      private rnnuv itemIdSerializer;
      private dxgpq occurrenceItemIdSerializer;
      private ltmxb recurringMasterItemIdSerializer;
      private euppz recurringMasterItemIdRangesSerializer;

      /// <exclude />
      public static cxwvx ogqaf( string elementName, string xmlNamespace )
      {
         cxwvx cr = zisuh.wrqqn<cxwvx>( xmlNamespace + "/" + elementName );
         if ( cr == null )
         {
            cr = new cxwvx( elementName, xmlNamespace );
            zisuh.gbcdu( cr );
         }

         return cr;
      }

      // instances

      /// <exclude />
      public cxwvx( string elementName, string xmlNamespace )
         :
         base( elementName, xmlNamespace )
      {
         // A null element name lets the base fields be written directly into this element.
         baseSerializer = gfgof.sjzqy( null, xmlNamespace );
      }

      // writing

      /// <exclude />
      public override void mrrhq( Xm.XmlWriter writer, ppjfw value )
      {
         if ( zimpc != null )
         {
            writer.WriteStartElement(
               xhyby.ddnpf( xtwsz ),
               zimpc,
               xtwsz );
         }

         baseSerializer.vxjfp( writer, value );

         // ArchiveSourceFolderId is written before ItemIds and is omitted when zzizi is null.
         if ( value.zzizi != null )
         {
            archiveSourceFolderIdSerializer = apwhh.swmnw( "ArchiveSourceFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            archiveSourceFolderIdSerializer.mrrhq( writer, value.zzizi );
         }

         // A non-null list always yields an ItemIds wrapper, even when empty. Each entry becomes
         // one of four id elements in the types namespace, in the list's order.
         if ( value.acgzr != null )
         {
            writer.WriteStartElement( "m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages" );

            foreach ( ypsqv item in value.acgzr )
            {
               // The four checks compare exact types and are not chained with else. An item
               // matches at most one of them, and an item of any other type is skipped silently.
               if ( item.GetType() == typeof(rollb) )
               {
                  itemIdSerializer = rnnuv.wlalw( "ItemId", "http://schemas.microsoft.com/exchange/services/2006/types" );
                  itemIdSerializer.mrrhq( writer, (rollb) item );
               }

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

               if ( item.GetType() == typeof(dtbdk) )
               {
                  recurringMasterItemIdRangesSerializer = euppz.tjckx( "RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types" );
                  recurringMasterItemIdRangesSerializer.mrrhq( writer, (dtbdk) item );
               }
            }

            writer.WriteEndElement();
         }

         // This closes the element only when mrrhq opened one.
         if ( zimpc != null )
         {
            writer.WriteEndElement();
         }
      }

   }
}
