/*
 * Reads a pull subscription request (wcaec): the Timeout element's text is stored as-is in uazoc.
 * Every other element or attribute goes to the shared BaseSubscriptionRequestDeserializer.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class PullSubscriptionRequestDeserializer : zfvls < wcaec > {

        private BaseSubscriptionRequestDeserializer subscriptionDeserializer;

        public static PullSubscriptionRequestDeserializer GetInstance ( string name ) {

            PullSubscriptionRequestDeserializer instance = ldtsy . mchvn<PullSubscriptionRequestDeserializer> ( name ) ; if ( instance == null ) { instance = new PullSubscriptionRequestDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// The subscription helper is fetched once with a null name and reused.
        /// </summary>
        public PullSubscriptionRequestDeserializer ( string name ): base(name) { subscriptionDeserializer = BaseSubscriptionRequestDeserializer . GetInstance ( null ) ; }
        public override void sblzi(XmlReader reader, wcaec target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { 
                 
                // An empty <Timeout/> is skipped and leaves uazoc unchanged. Otherwise Read moves
                // to the child node and its Value is kept as a string with no parsing, so
                // <Timeout>5</Timeout> stores the text 5.
                if ( reader . LocalName == "Timeout" ) { if ( ! reader . IsEmptyElement ) {

                            reader . Read ( ) ;

                            string timeout = reader . Value ;

                            target . uazoc = timeout ; } } else { subscriptionDeserializer . ReadSubscription ( reader, target ) ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
