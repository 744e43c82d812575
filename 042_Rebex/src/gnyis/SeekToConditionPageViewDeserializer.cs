/*
 * Fills a qenvk target for a seek-to-condition page view. Condition is parsed by an mdsia
 * deserializer over a subtree reader into ggnvc, and BasePoint text goes through zuptk.bknvs into
 * kikqh. Every other element or attribute falls through to the shared BasePagingDeserializer.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class SeekToConditionPageViewDeserializer : zfvls < qenvk > {

        private BasePagingDeserializer pagingDeserializer;
        /// <summary>
        /// Unlike the paging helper, the condition deserializer is fetched by name each time a
        /// Condition element appears.
        /// </summary>
        private mdsia conditionDeserializer;

        public static SeekToConditionPageViewDeserializer GetInstance ( string name ) {

            SeekToConditionPageViewDeserializer instance = ldtsy . mchvn<SeekToConditionPageViewDeserializer> ( name ) ; if ( instance == null ) { instance = new SeekToConditionPageViewDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        public SeekToConditionPageViewDeserializer ( string name ): base(name) { pagingDeserializer = BasePagingDeserializer . GetInstance ( null ) ; }
        public override void sblzi(XmlReader reader, qenvk target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { string localName = reader . LocalName ;  switch ( localName ) { case "Condition" :

						conditionDeserializer = mdsia . cvqmt ( "Condition" ) ;

						// ReadSubtree limits vynbh to the Condition element and its descendants.
						// fpeku is then called on the outer reader with the same name.
						target . ggnvc = conditionDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "Condition" ) ;

						break ;

					// BasePoint is converted by the same zuptk.bknvs call that
					// IndexedPageViewDeserializer uses.
					case "BasePoint" : string basePoint = reader . ReadContentAsString ( ) ;

							target . kikqh = zuptk . bknvs ( basePoint ) ;

							break ;

					default: pagingDeserializer . ReadPaging ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
