/*
 * Reads a state-definition request (ebysj): GlobalObjectId text is stored as a plain string in
 * fisoo, and StateDefinition is parsed by an obgom deserializer over a subtree reader into yluch.
 * Every other element or attribute is passed to the shared BaseSubscriptionRequestDeserializer.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class StateDefinitionRequestDeserializer : zfvls < ebysj > {

        private BaseSubscriptionRequestDeserializer subscriptionDeserializer;
        private obgom stateDefinitionDeserializer;

        public static StateDefinitionRequestDeserializer GetInstance ( string name ) {

            StateDefinitionRequestDeserializer instance = ldtsy . mchvn<StateDefinitionRequestDeserializer> ( name ) ; if ( instance == null ) { instance = new StateDefinitionRequestDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// The subscription helper is fetched once with a null name. The StateDefinition
        /// deserializer is fetched by name only when that element appears.
        /// </summary>
        public StateDefinitionRequestDeserializer ( string name ): base(name) { subscriptionDeserializer = BaseSubscriptionRequestDeserializer . GetInstance ( null ) ; }
        public override void sblzi(XmlReader reader, ebysj target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            // An empty <GlobalObjectId/> is skipped and fisoo keeps its value. Otherwise Read
            // moves to the child node and its Value is stored unparsed.
            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { string localName = reader . LocalName ;  switch ( localName ) { case "GlobalObjectId" :  if ( reader . IsEmptyElement ) { break ; } reader . Read ( ) ; string globalObjectId = reader . Value ; target . fisoo = globalObjectId ; break ; case "StateDefinition" :

						stateDefinitionDeserializer = obgom . yxmkq ( "StateDefinition" ) ;

						// fpeku is called on the outer reader with the element name after vynbh
						// has read the subtree.
						target . yluch = stateDefinitionDeserializer . vynbh ( reader . ReadSubtree ( ) ) ; fpeku ( reader, "StateDefinition" ) ;

						break ;

					default: subscriptionDeserializer . ReadSubscription ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
