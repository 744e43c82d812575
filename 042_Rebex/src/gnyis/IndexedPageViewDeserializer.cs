/*
 * Fills an rhmbg target from XML: Offset is read as an integer into rdjub, and BasePoint text is
 * converted by zuptk.bknvs into szbag. Every other element or attribute goes to the shared
 * BasePagingDeserializer.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class IndexedPageViewDeserializer : zfvls < rhmbg > {

        private BasePagingDeserializer pagingDeserializer;

        public static IndexedPageViewDeserializer GetInstance ( string name ) {

            IndexedPageViewDeserializer instance = ldtsy . mchvn<IndexedPageViewDeserializer> ( name ) ; if ( instance == null ) { instance = new IndexedPageViewDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        public IndexedPageViewDeserializer ( string name ): base(name) { pagingDeserializer = BasePagingDeserializer . GetInstance ( null ) ; }
        public override void sblzi(XmlReader reader, rhmbg target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            // Offset must be valid integer text; otherwise ReadContentAsInt throws and rdjub keeps
            // its old value.
            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { string localName = reader . LocalName ;  switch ( localName ) { case "Offset" :

						target . rdjub = reader . ReadContentAsInt ( ) ;

						break ;

					// BasePoint is read as a raw string and only then converted, so what the text
					// means is decided by zuptk.bknvs.
					case "BasePoint" : string basePoint = reader . ReadContentAsString ( ) ;

						target . szbag = zuptk . bknvs ( basePoint ) ;

						break ;

					// Unmatched names go to ReadPaging, which moves the same reader on in its own
					// loop.
					default: pagingDeserializer . ReadPaging ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
