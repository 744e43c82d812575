/*
 * Reads a wjhta target by handing every element or attribute to an sgnwk deserializer, adding no
 * names of its own. The loop has the same shape as the other deserializers here.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class DeleteFolderFieldDeserializer : zfvls < wjhta > {

        private sgnwk baseDeserializer;

        public static DeleteFolderFieldDeserializer GetInstance ( string name ) {

            DeleteFolderFieldDeserializer instance = ldtsy . mchvn<DeleteFolderFieldDeserializer> ( name ) ; if ( instance == null ) { instance = new DeleteFolderFieldDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// The sgnwk deserializer is fetched through sgnwk.pvycm with a null name and reused on
        /// each call. wjhta must be accepted by its sblzi.
        /// </summary>
        public DeleteFolderFieldDeserializer ( string name ): base(name) { baseDeserializer = sgnwk . pvycm ( null ) ; }
        public override void sblzi(XmlReader reader, wjhta target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) {  switch ( reader . LocalName ) { default: baseDeserializer . sblzi ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
