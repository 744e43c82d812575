/*
 * Builds an upload item (kmuaz) from XML. ParentFolderId and ItemId are parsed by their own
 * deserializers over subtree readers into gnarp and vcmto. Data is Base64-decoded into mvvqb,
 * CreateAction is converted by dwokk.ociug into wgsza, and IsAssociated sets zolyg along with its
 * flag hexra. Other names are ignored.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class UploadItemDeserializer : zfvls < kmuaz > {

        private gicny parentFolderIdDeserializer;
        private pdglg itemIdDeserializer;

        public static UploadItemDeserializer GetInstance ( string name ) {

            UploadItemDeserializer instance = ldtsy . mchvn<UploadItemDeserializer> ( name ) ; if ( instance == null ) { instance = new UploadItemDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        public UploadItemDeserializer ( string name ): base(name) { }
        public override void sblzi(XmlReader reader, kmuaz target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { string localName = reader . LocalName ;  switch ( localName ) { case "ParentFolderId" :

						parentFolderIdDeserializer = gicny . dsfsd ( "ParentFolderId" ) ;

						// fpeku is called on the outer reader with the element name once vynbh has
						// read the subtree.
						target . gnarp = parentFolderIdDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "ParentFolderId" ) ;

						break ;

					case "ItemId" :

						itemIdDeserializer = pdglg . gkopz ( "ItemId" ) ;

						target . vcmto = itemIdDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "ItemId" ) ;

						break ;

					// Data skips an empty element, then decodes the child text with
					// Convert.FromBase64String: AQID becomes the three bytes 1, 2, 3, and invalid
					// Base64 throws FormatException. CreateAction is read as a string before
					// conversion.
					case "Data" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string data = reader . Value ; target . mvvqb = Convert . FromBase64String ( data ) ; break ; case "CreateAction" : string createAction = reader . ReadContentAsString ( ) ; target . wgsza = dwokk . ociug ( createAction ) ; break ; case "IsAssociated" :

						// ReadContentAsBoolean accepts xs:boolean text (true, false, 1 or 0), and
						// hexra is set only after it succeeds.
						target . zolyg = reader . ReadContentAsBoolean ( ) ;

						target . hexra = true ;

						break ;

					default: break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
