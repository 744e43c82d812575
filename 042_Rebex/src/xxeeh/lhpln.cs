/*
 * Writes a gdavw request as XML in the Exchange Web Services messages namespace. After the base
 * fields, it always writes a SaveItemToFolder value. It then writes an optional ItemIds list, with
 * each entry routed by exact runtime type to one of four id serializers, and an optional
 * SavedItemFolderId. The serializer comes from the shared cache keyed by namespace and element
 * name.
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
   internal class lhpln : sqdeb<gdavw>
   {
      private gfgof baseSerializer;
      private ltmxb recurringMasterItemIdSerializer;
      private euppz recurringMasterItemIdRangesSerializer;
      private rnnuv itemIdSerializer;
      private dxgpq occurrenceItemIdSerializer;
      private apwhh savedItemFolderIdSerializer;

      /// <exclude />
      public static lhpln ayvta( string elementName, string xmlNamespace )
      {
         lhpln cr = zisuh.wrqqn<lhpln>( xmlNamespace + "/" + elementName );
         if ( cr == null )
         {
            cr = new lhpln( elementName, xmlNamespace );
            zisuh.gbcdu( cr );
         }

         return cr;
      }

      // instances

      /// <exclude />
      public lhpln( string elementName, string xmlNamespace )
         :
         base( elementName, xmlNamespace )
      {
         // With no element name, the base serializer writes into the element this class opens.
         baseSerializer = gfgof.sjzqy( null, xmlNamespace );
      }

      // writing

      /// <exclude />
      public override void mrrhq( System.Xml.XmlWriter writer, gdavw value )
      {
         if ( zimpc != null )
         {
            writer.WriteStartElement(
               xhyby.ddnpf( xtwsz ),
               zimpc,
               xtwsz );
         }

         baseSerializer.vxjfp( writer, value );

         // SaveItemToFolder has no guard, so it appears in every output, right after the base
         // fields. It uses ylrii.qazrt, not the rjvsn call that the view and traversal writers
         // use.
         ylrii.qazrt( writer, value.ntfio, "SaveItemToFolder", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy );

         // The ItemIds wrapper appears whenever fjklc is non-null, including when it is empty. Its
         // children go in the types namespace.
         if ( value.fjklc != null )
         {
            writer.WriteStartElement( "m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages" );

            // Each item is checked against four exact types. An item whose runtime type is none of
            // them, including a subclass, writes nothing.
            foreach ( ypsqv item in value.fjklc )
            {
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
            }

            writer.WriteEndElement();
         }

         // SavedItemFolderId follows ItemIds and is left out when solfl is null.
         if ( value.solfl != null )
         {
            savedItemFolderIdSerializer = apwhh.swmnw( "SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            savedItemFolderIdSerializer.mrrhq( writer, value.solfl );
         }

         if ( zimpc != null )
         {
            writer.WriteEndElement();
         }
      }

   }
}
