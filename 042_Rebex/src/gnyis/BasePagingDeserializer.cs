/*
 * Picks the MaxEntriesReturned value out of an XML reader and stores it on a kxton target. The
 * view deserializers fall back to this shared paging step for names they don't match themselves.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class BasePagingDeserializer : xirwb {

        /// <summary>
        /// Returns the instance that ldtsy.mchvn finds for name. When that is null, a new one is
        /// built, passed to ldtsy.pqxye, and then returned.
        /// </summary>
        public static BasePagingDeserializer GetInstance ( string name ) {

            BasePagingDeserializer instance = ldtsy . mchvn<BasePagingDeserializer> ( name ) ; if ( instance == null ) { instance = new BasePagingDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        public BasePagingDeserializer ( string name ): base(name) { }
        public void ReadPaging(XmlReader reader, kxton target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            // The do/while examines the current node before kqgdt is first called. Only Element
            // and Attribute nodes are checked by name.
            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { 
                 
                if ( reader . LocalName == "MaxEntriesReturned" ) {

                        // kntud is set only after nmuyb is assigned, so it stays false unless
                        // MaxEntriesReturned was parsed. A non-integer value makes
                        // ReadContentAsInt throw before either field changes.
                        target . nmuyb = reader . ReadContentAsInt ( ) ;

                        target . kntud = true ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
