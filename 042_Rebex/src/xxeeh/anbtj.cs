/*
 * Writes a hotiv request as XML in the Exchange Web Services messages namespace, using the same
 * cached-factory and base-serializer pattern as the other request serializers. mrrhq opens the
 * element when it has a name and writes the base fields first. It then writes Traversal
 * unconditionally, followed by optional item shape, paging view, grouping, restriction, sort
 * order, parent folder ids and query string. Polymorphic members are matched by exact runtime type
 * to a child serializer fetched from the cache. The order of the steps fixes the order of the
 * child elements in the output.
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
   internal class anbtj : sqdeb<hotiv>
   {
      private gfgof baseSerializer;
      private escll itemShapeSerializer;
      private zhfrj fractionalPageItemViewSerializer;
      private tifup indexedPageItemViewSerializer;
      private bygmp contactsViewSerializer;
      private deomh calendarViewSerializer;
      private yxfug seekToConditionPageItemViewSerializer;
      private wscvx groupBySerializer;
      private lulsy distinguishedGroupBySerializer;
      private dlooy restrictionSerializer;
      private bcxqg fieldOrderSerializer;
      private hirnf distinguishedFolderIdSerializer;
      private mhbms folderIdSerializer;
      private jjcfz queryStringSerializer;

      /// <exclude />
      public static anbtj njdxa( string elementName, string xmlNamespace )
      {
         // The key is namespace, slash, element name; a null name gives a key ending in the slash,
         // so one instance serves each pair.
         anbtj cr = zisuh.wrqqn<anbtj>( xmlNamespace + "/" + elementName );
         if ( cr == null )
         {
            cr = new anbtj( elementName, xmlNamespace );
            zisuh.gbcdu( cr );
         }

         return cr;
      }

      // instances

      /// <exclude />
      public anbtj( string elementName, string xmlNamespace )
         :
         base( elementName, xmlNamespace )
      {
         // Built with a null element name, the base serializer adds its fields inside this element
         // without a wrapper of its own.
         baseSerializer = gfgof.sjzqy( null, xmlNamespace );
      }

      // writing

      /// <exclude />
      public override void mrrhq( System.Xml.XmlWriter writer, hotiv value )
      {
         // When zimpc is null, no element is opened, and all content goes into the element the
         // caller already has open.
         if ( zimpc != null )
         {
            writer.WriteStartElement(
               xhyby.ddnpf( xtwsz ),
               zimpc,
               xtwsz );
         }

         baseSerializer.vxjfp( writer, value );

         // Unlike the optional children below, Traversal has no flag or null check, so it is
         // always written.
         ylrii.rjvsn( writer, value.ntouq, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy );

         if ( value.qiwlh != null )
         {
            itemShapeSerializer = escll.gxsks( "ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            itemShapeSerializer.mrrhq( writer, value.qiwlh );
         }

         // The paging view can be one of five types, each checked by exact GetType equality. A
         // value of any other runtime type, including a subclass of one of these, produces no
         // element.
         if ( value.bflzh != null )
         {
            if ( value.bflzh.GetType() == typeof(dpjly) )
            {
               fractionalPageItemViewSerializer = zhfrj.cidro( "FractionalPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               fractionalPageItemViewSerializer.mrrhq( writer, (dpjly) value.bflzh );
            }

            if ( value.bflzh.GetType() == typeof(fjoch) )
            {
               indexedPageItemViewSerializer = tifup.myvvr( "IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               indexedPageItemViewSerializer.mrrhq( writer, (fjoch) value.bflzh );
            }

            if ( value.bflzh.GetType() == typeof(vejwc) )
            {
               contactsViewSerializer = bygmp.fuxbe( "ContactsView", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               contactsViewSerializer.mrrhq( writer, (vejwc) value.bflzh );
            }

            if ( value.bflzh.GetType() == typeof(yapsc) )
            {
               calendarViewSerializer = deomh.cgzph( "CalendarView", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               calendarViewSerializer.mrrhq( writer, (yapsc) value.bflzh );
            }

            if ( value.bflzh.GetType() == typeof(ibdjy) )
            {
               seekToConditionPageItemViewSerializer = yxfug.mtcnf( "SeekToConditionPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               seekToConditionPageItemViewSerializer.mrrhq( writer, (ibdjy) value.bflzh );
            }
         }

         // Grouping works the same way: GroupBy for xgqlc and DistinguishedGroupBy for nsmft. Any
         // other exact type writes nothing.
         if ( value.mbxcx != null )
         {
            if ( value.mbxcx.GetType() == typeof(xgqlc) )
            {
               groupBySerializer = wscvx.uqtkn( "GroupBy", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               groupBySerializer.mrrhq( writer, (xgqlc) value.mbxcx );
            }

            if ( value.mbxcx.GetType() == typeof(nsmft) )
            {
               distinguishedGroupBySerializer = lulsy.kvmpn( "DistinguishedGroupBy", "http://schemas.microsoft.com/exchange/services/2006/messages" );
               distinguishedGroupBySerializer.mrrhq( writer, (nsmft) value.mbxcx );
            }
         }

         if ( value.zswle != null )
         {
            restrictionSerializer = dlooy.gzjdu( "Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            restrictionSerializer.mrrhq( writer, value.zswle );
         }

         // SortOrder is written whenever qfuni is non-null, even if it is empty. Its FieldOrder
         // children are written in the list's order, in the types namespace.
         if ( value.qfuni != null )
         {
            writer.WriteStartElement( "m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages" );

            foreach ( byllj item in value.qfuni )
            {
               fieldOrderSerializer = bcxqg.rjxto( "FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types" );
               fieldOrderSerializer.mrrhq( writer, item );
            }

            writer.WriteEndElement();
         }

         // ParentFolderIds wraps each id in the messages namespace, and the ids themselves go in
         // the types namespace. Items that are neither exactly acwrv nor exactly ckbux leave no
         // trace inside the wrapper, so an empty wrapper is possible.
         if ( value.gglqu != null )
         {
            writer.WriteStartElement( "m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages" );

            foreach ( xyjsa item in value.gglqu )
            {
               if ( item.GetType() == typeof(acwrv) )
               {
                  distinguishedFolderIdSerializer = hirnf.ojeet( "DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types" );
                  distinguishedFolderIdSerializer.mrrhq( writer, (acwrv) item );
               }

               if ( item.GetType() == typeof(ckbux) )
               {
                  folderIdSerializer = mhbms.dizoi( "FolderId", "http://schemas.microsoft.com/exchange/services/2006/types" );
                  folderIdSerializer.mrrhq( writer, (ckbux) item );
               }
            }

            writer.WriteEndElement();
         }

         // QueryString comes last, after the parent folder ids, matching the order in which this
         // method emits children.
         if ( value.cnuju != null )
         {
            queryStringSerializer = jjcfz.ltxfg( "QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages" );
            queryStringSerializer.mrrhq( writer, value.cnuju );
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
