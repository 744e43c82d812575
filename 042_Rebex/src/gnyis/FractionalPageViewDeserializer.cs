/*
 * Fills a cgmas target from XML: Numerator and Denominator are read as integers into kcklz and
 * wlepf. All other elements and attributes fall through to the shared BasePagingDeserializer.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class FractionalPageViewDeserializer : zfvls < cgmas > {

        private BasePagingDeserializer pagingDeserializer;

        public static FractionalPageViewDeserializer GetInstance ( string name ) {

            FractionalPageViewDeserializer instance = ldtsy . mchvn<FractionalPageViewDeserializer> ( name ) ; if ( instance == null ) { instance = new FractionalPageViewDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// The paging helper is fetched once with a null name and reused.
        /// </summary>
        public FractionalPageViewDeserializer ( string name ): base(name) { pagingDeserializer = BasePagingDeserializer . GetInstance ( null ) ; }
        public override void sblzi(XmlReader reader, cgmas target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { 
                 
                switch ( reader . LocalName ) { 

                case "Numerator" : 
                    
                    // ReadContentAsInt throws for text that isn't a valid int. The value is stored
                    // as read, with no check on sign or on a zero Denominator.
                    target . kcklz = reader . ReadContentAsInt ( ) ;  break ; 
                case "Denominator" : 
                    
                    target . wlepf = reader . ReadContentAsInt ( ) ;  break ; 
                // ReadPaging continues on the same reader in its own loop before control returns
                // here.
                default: pagingDeserializer . ReadPaging ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
