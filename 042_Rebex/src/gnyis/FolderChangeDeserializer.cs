/*
 * Builds a folder change (srytm) from XML. FolderId and DistinguishedFolderId each go to their own
 * child deserializer over a subtree reader, and both land in qirrt. Updates is walked child by
 * child, turning each DeleteFolderField, AppendToFolderField or SetFolderField into an spvyz;
 * these are collected into xutnh. Each child deserializer is fetched by name when its element is
 * met and kept in a field. Names not listed are ignored.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;
using System.Collections.Generic;

namespace gnyis {

    internal class FolderChangeDeserializer : zfvls < srytm > {

        /// <summary>
        /// These fields hold the child deserializer last fetched for each element kind. They are
        /// not set in the constructor and are reassigned on every match.
        /// </summary>
        private gicny folderIdDeserializer;
        private znldf distinguishedFolderIdDeserializer;
        private DeleteFolderFieldDeserializer deleteFolderFieldDeserializer;
        private ouvyq appendToFolderFieldDeserializer;
        private SetFolderFieldDeserializer setFolderFieldDeserializer;

        public static FolderChangeDeserializer GetInstance ( string name ) {

            FolderChangeDeserializer instance = ldtsy . mchvn<FolderChangeDeserializer> ( name ) ; if ( instance == null ) { instance = new FolderChangeDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        public FolderChangeDeserializer ( string name ): base(name) {  }
        public override void sblzi(XmlReader reader, srytm target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { string localName = reader . LocalName ;  switch ( localName ) { case "FolderId" :

						folderIdDeserializer = gicny . dsfsd ( "FolderId" ) ;

						// Through ReadSubtree, vynbh only sees the FolderId element and its
						// descendants. fpeku is then called on the outer reader with the same
						// name.
						target . qirrt = folderIdDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "FolderId" ) ;

						break ;

					case "DistinguishedFolderId" :

						distinguishedFolderIdDeserializer = znldf . byhdd ( "DistinguishedFolderId" ) ;

                        // Writes the same qirrt as FolderId, so when both elements appear the
                        // later one wins.
                        target . qirrt = distinguishedFolderIdDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "DistinguishedFolderId" ) ;

						break ;

					// Updates gets its own subtree reader driven by ugqqb, so the loop below stays
					// inside the Updates element. With no recognized children, xutnh becomes an
					// empty array.
					case "Updates" : XmlReader updatesReader = reader . ReadSubtree ( ) ;

						List < spvyz > updates = new List < spvyz > ( ) ;

						while ( ugqqb ( updatesReader ) ) {

							if ( reader . NodeType == XmlNodeType . Element ) { switch ( updatesReader . LocalName ) { case "DeleteFolderField" :

									deleteFolderFieldDeserializer = DeleteFolderFieldDeserializer . GetInstance ( "DeleteFolderField" ) ;

									// The explicit cast throws InvalidCastException if vynbh
									// returns something that is not an spvyz.
									updates . Add ( ( spvyz ) deleteFolderFieldDeserializer . vynbh ( updatesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "DeleteFolderField" ) ;

									break ;

								case "AppendToFolderField" :

									appendToFolderFieldDeserializer = ouvyq . qttfj ( "AppendToFolderField" ) ;

									updates . Add ( ( spvyz ) appendToFolderFieldDeserializer . vynbh ( updatesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "AppendToFolderField" ) ;

									break ;

								case "SetFolderField" :

									setFolderFieldDeserializer = SetFolderFieldDeserializer . GetInstance ( "SetFolderField" ) ;

									updates . Add ( ( spvyz ) setFolderFieldDeserializer . vynbh ( updatesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "SetFolderField" ) ;

									break ;

								default:

									// Unrecognized children add nothing to updates.
									break ; } }

							dspjo ( updatesReader ) ; }

						// xutnh is replaced, not appended to, so a second Updates element discards
						// the entries of the first.
						target . xutnh = updates . ToArray ( ) ;

						break ; default: break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
