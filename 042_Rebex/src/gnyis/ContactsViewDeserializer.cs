/*
 * Fills an xvihz target from XML: InitialName and FinalName are copied as strings. Any other
 * element or attribute is passed to the shared BasePagingDeserializer, which looks only for
 * MaxEntriesReturned.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class ContactsViewDeserializer : zfvls < xvihz > {

        private BasePagingDeserializer pagingDeserializer;

        public static ContactsViewDeserializer GetInstance ( string name ) {

            ContactsViewDeserializer instance = ldtsy . mchvn<ContactsViewDeserializer> ( name ) ; if ( instance == null ) { instance = new ContactsViewDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// Fetches the paging helper once, under a null name, so each sblzi call reuses it.
        /// </summary>
        public ContactsViewDeserializer ( string name ): base(name) { pagingDeserializer = BasePagingDeserializer . GetInstance ( null ) ; }
        public override void sblzi(XmlReader reader, xvihz target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { 
                 
                switch ( reader . LocalName ) { 

                case "InitialName" : 
                    
                    // ReadContentAsString copies the text without type conversion, so any text is
                    // accepted for fhroo and lxglz.
                    target . fhroo = reader . ReadContentAsString ( ) ;  break ; 
                case "FinalName" : 
                    
                    target . lxglz = reader . ReadContentAsString ( ) ;  break ; 
                // A name that matches neither case, MaxEntriesReturned included, goes to
                // ReadPaging, which advances the same reader in its own loop.
                default: pagingDeserializer . ReadPaging ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
