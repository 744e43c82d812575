/*
 * Reads a ghtwp target by handing every element or attribute to a kbhmu deserializer, adding no
 * names of its own. The loop has the same shape as the other deserializers here.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class DeleteItemFieldDeserializer : zfvls < ghtwp > {

        private kbhmu baseDeserializer;

        public static DeleteItemFieldDeserializer GetInstance ( string name ) {

            DeleteItemFieldDeserializer instance = ldtsy . mchvn<DeleteItemFieldDeserializer> ( name ) ; if ( instance == null ) { instance = new DeleteItemFieldDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// The kbhmu deserializer is fetched through kbhmu.bzbmz with a null name and reused on
        /// each call. ghtwp must be accepted by its sblzi.
        /// </summary>
        public DeleteItemFieldDeserializer ( string name ): base(name) { baseDeserializer = kbhmu . bzbmz ( null ) ; }
        public override void sblzi(XmlReader reader, ghtwp target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) {  switch ( reader . LocalName ) { default: baseDeserializer . sblzi ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
