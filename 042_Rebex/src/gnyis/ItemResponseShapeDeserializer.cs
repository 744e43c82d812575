/*
 * Builds an item response shape (yyrlp) from XML. Each simple child element has its empty form
 * skipped and its text read. The text is then converted by Convert, rhqza.jtjjk or pvkiw.iokwa, or
 * kept as a string, and in most cases stored alongside a flag set to true. AdditionalProperties is
 * walked child by child, collecting ExtendedFieldURI, FieldURI and IndexedFieldURI results as
 * lyzur values into wridx. Names not listed are ignored.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;
using System.Collections.Generic;

namespace gnyis {

    internal class ItemResponseShapeDeserializer : zfvls < yyrlp > {

        /// <summary>
        /// Child deserializers for AdditionalProperties are fetched by name when met and reassigned
        /// on each match.
        /// </summary>
        private dhndh extendedFieldUriDeserializer;
        private xatku fieldUriDeserializer;
        private dfgzf indexedFieldUriDeserializer;

        public static ItemResponseShapeDeserializer GetInstance ( string name ) {

            ItemResponseShapeDeserializer instance = ldtsy . mchvn<ItemResponseShapeDeserializer> ( name ) ; if ( instance == null ) { instance = new ItemResponseShapeDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        public ItemResponseShapeDeserializer ( string name ): base(name) {  }
        public override void sblzi(XmlReader reader, yyrlp target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            // Every simple case skips an empty element, then Read moves to the child node and its
            // Value is converted; for <MaximumBodySize>1024</MaximumBodySize>, otymq becomes 1024
            // and jtolh true. Convert.ToBoolean takes true or false in any letter case and throws
            // FormatException on text such as 1. Convert.ToInt32 throws FormatException on
            // non-numeric text and OverflowException past 2147483647. BaseShape and
            // InlineImageUrlTemplate set no flag. BodyType, UniqueBodyType and NormalizedBodyType
            // all share rhqza.jtjjk.
            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { string localName = reader . LocalName ;  switch ( localName ) { case "BaseShape" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string baseShape = reader . Value ; target . fnbnc = pvkiw . iokwa ( baseShape ) ; break ; case "IncludeMimeContent" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string includeMimeContent = reader . Value ; target . vimqu = Convert . ToBoolean ( includeMimeContent ) ; target . pcikw = true ; break ; case "BodyType" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string bodyType = reader . Value ; target . mxfeg = rhqza . jtjjk ( bodyType ) ; target . xlpak = true ; break ; case "UniqueBodyType" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string uniqueBodyType = reader . Value ; target . asqco = rhqza . jtjjk ( uniqueBodyType ) ; target . emlth = true ; break ; case "NormalizedBodyType" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string normalizedBodyType = reader . Value ; target . woodn = rhqza . jtjjk ( normalizedBodyType ) ; target . epyiu = true ; break ; case "FilterHtmlContent" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string filterHtmlContent = reader . Value ; target . pekbr = Convert . ToBoolean ( filterHtmlContent ) ; target . nzgiv = true ; break ; case "ConvertHtmlCodePageToUTF8" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string convertHtmlCodePage = reader . Value ; target . dyyet = Convert . ToBoolean ( convertHtmlCodePage ) ; target . ahnua = true ; break ; case "InlineImageUrlTemplate" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string inlineImageUrlTemplate = reader . Value ; target . srrrj = inlineImageUrlTemplate ; break ; case "BlockExternalImages" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string blockExternalImages = reader . Value ; target . bccng = Convert . ToBoolean ( blockExternalImages ) ; target . fgdos = true ; break ; case "AddBlankTargetToLinks" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string addBlankTargetToLinks = reader . Value ; target . wyrsu = Convert . ToBoolean ( addBlankTargetToLinks ) ; target . xzire = true ; break ; case "MaximumBodySize" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string maximumBodySize = reader . Value ; target . otymq = Convert . ToInt32 ( maximumBodySize ) ; target . jtolh = true ; break ; case "AdditionalProperties" : XmlReader propertiesReader = reader . ReadSubtree ( ) ;

						List < lyzur > properties = new List < lyzur > ( ) ;

						// ugqqb drives the AdditionalProperties subtree reader, so only its
						// descendants are visited.
						while ( ugqqb ( propertiesReader ) ) {

							// A Path element is matched but adds nothing to properties; only the
							// three field URI kinds are collected.
							if ( reader . NodeType == XmlNodeType . Element ) { switch ( propertiesReader . LocalName ) { case "Path" :

									break ;

								case "ExtendedFieldURI" :

									extendedFieldUriDeserializer = dhndh . wmrbn ( "ExtendedFieldURI" ) ;

									// The cast to lyzur throws InvalidCastException if vynbh
									// returns another type. fpeku follows on the outer reader.
									properties . Add ( ( lyzur ) extendedFieldUriDeserializer . vynbh ( propertiesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "ExtendedFieldURI" ) ;

									break ;

								case "FieldURI" :

									fieldUriDeserializer = xatku . yggih ( "FieldURI" ) ;

									properties . Add ( ( lyzur ) fieldUriDeserializer . vynbh ( propertiesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "FieldURI" ) ;

									break ;

								case "IndexedFieldURI" :

									indexedFieldUriDeserializer = dfgzf . mwdbu ( "IndexedFieldURI" ) ;

									properties . Add ( ( lyzur ) indexedFieldUriDeserializer . vynbh ( propertiesReader . ReadSubtree ( ) ) ) ;

									fpeku ( reader, "IndexedFieldURI" ) ;

									break ;

								default:

									break ; } }

							dspjo ( propertiesReader ) ; }

						// wridx is replaced by a fresh array, which is zero-length when no field
						// URI element was found.
						target . wridx = properties . ToArray ( ) ;

						break ; default: break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
