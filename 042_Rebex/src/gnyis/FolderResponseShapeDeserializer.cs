/*
 * Builds a folder response shape (jjery) from XML. BaseShape text is converted by pvkiw.iokwa into
 * szxwg. AdditionalProperties is walked child by child: IndexedFieldURI, ExtendedFieldURI and
 * FieldURI are each parsed by their own deserializer into an lyzur, and the results are collected
 * into pqear. Other names are ignored.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;
using System.Collections.Generic;

namespace gnyis {

    internal class FolderResponseShapeDeserializer : zfvls < jjery > {

        /// <summary>
        /// Child deserializers are fetched by name when their element is met and reassigned on each
        /// match.
        /// </summary>
        private dfgzf indexedFieldUriDeserializer;
        private dhndh extendedFieldUriDeserializer;
        private xatku fieldUriDeserializer;

        public static FolderResponseShapeDeserializer GetInstance ( string name ) {

            FolderResponseShapeDeserializer instance = ldtsy . mchvn<FolderResponseShapeDeserializer> ( name ) ; if ( instance == null ) { instance = new FolderResponseShapeDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        public FolderResponseShapeDeserializer ( string name ): base(name) {  }
        public override void sblzi(XmlReader reader, jjery target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            // An empty <BaseShape/> is skipped and leaves szxwg unchanged. Otherwise Read steps to
            // the child node, and its Value (for <BaseShape>x</BaseShape>, the text x) is passed
            // to pvkiw.iokwa.
            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { string localName = reader . LocalName ;  switch ( localName ) { case "BaseShape" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string baseShape = reader . Value ; target . szxwg = pvkiw . iokwa ( baseShape ) ; break ; case "AdditionalProperties" : XmlReader propertiesReader = reader . ReadSubtree ( ) ;

						List < lyzur > properties = new List < lyzur > ( ) ;

						// ugqqb drives the subtree reader, so only descendants of
						// AdditionalProperties are visited.
						while ( ugqqb ( propertiesReader ) ) {

							if ( reader . NodeType == XmlNodeType . Element ) { switch ( propertiesReader . LocalName ) { case "IndexedFieldURI" :

									indexedFieldUriDeserializer = dfgzf . mwdbu ( "IndexedFieldURI" ) ;

									// The cast to lyzur throws InvalidCastException if vynbh
									// returns another type. fpeku is then called on the outer
									// reader with the element name.
									properties . Add ( ( lyzur ) indexedFieldUriDeserializer . vynbh ( propertiesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "IndexedFieldURI" ) ;

									break ;

								case "ExtendedFieldURI" :

									extendedFieldUriDeserializer = dhndh . wmrbn ( "ExtendedFieldURI" ) ;

									properties . Add ( ( lyzur ) extendedFieldUriDeserializer . vynbh ( propertiesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "ExtendedFieldURI" ) ;

									break ;

								case "FieldURI" :

									fieldUriDeserializer = xatku . yggih ( "FieldURI" ) ;

									properties . Add ( ( lyzur ) fieldUriDeserializer . vynbh ( propertiesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "FieldURI" ) ;

									break ;

								default:

									break ; } }

							dspjo ( propertiesReader ) ; }

						// pqear is replaced by a new array each time. Its length equals the number
						// of recognized property elements, or zero if there are none.
						target . pqear = properties . ToArray ( ) ;

						break ; default: break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
