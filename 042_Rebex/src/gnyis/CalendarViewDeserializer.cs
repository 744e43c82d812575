/*
 * Fills an mfigu target from XML: StartDate and EndDate are parsed into DateTime fields, and every
 * other element or attribute goes to the shared BasePagingDeserializer. An mfigu is passed where
 * ReadPaging expects a kxton, so it must convert to that type.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class CalendarViewDeserializer : zfvls < mfigu > {

        private BasePagingDeserializer pagingDeserializer;

        public static CalendarViewDeserializer GetInstance ( string name ) {

            CalendarViewDeserializer instance = ldtsy . mchvn<CalendarViewDeserializer> ( name ) ; if ( instance == null ) { instance = new CalendarViewDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// The paging helper is requested with a null name, as in every view deserializer here, and
        /// kept for all later calls.
        /// </summary>
        public CalendarViewDeserializer ( string name ): base(name) { pagingDeserializer = BasePagingDeserializer . GetInstance ( null ) ; }
        public override void sblzi(XmlReader reader, mfigu target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { 
                 
                switch ( reader . LocalName ) { 

                case "StartDate" : 
                    
                    // ReadContentAsDateTime parses xs:dateTime text. Text that isn't a valid date
                    // makes XmlReader throw FormatException, and qxzns keeps its old value.
                    target . qxzns = reader . ReadContentAsDateTime ( ) ;  break ; 
                case "EndDate" : 
                    
                    target . vrnzi = reader . ReadContentAsDateTime ( ) ;  break ; 
                // ReadPaging runs its own loop on the same reader, so the nodes it moves past are
                // not seen again by this loop.
                default: pagingDeserializer . ReadPaging ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
