/*
 * Reads a plain subscription request (ohhxv) by passing every element or attribute to the shared
 * BaseSubscriptionRequestDeserializer. The target is handed on as the pakgo that ReadSubscription
 * takes, so ohhxv must convert to it.
 */
using System;
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class PlainSubscriptionRequestDeserializer : zfvls < ohhxv > {

        private BaseSubscriptionRequestDeserializer subscriptionDeserializer;

        public static PlainSubscriptionRequestDeserializer GetInstance ( string name ) {

            PlainSubscriptionRequestDeserializer instance = ldtsy . mchvn<PlainSubscriptionRequestDeserializer> ( name ) ; if ( instance == null ) { instance = new PlainSubscriptionRequestDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        /// <summary>
        /// The subscription helper is fetched once with a null name and reused on each call.
        /// </summary>
        public PlainSubscriptionRequestDeserializer ( string name ): base(name) { subscriptionDeserializer = BaseSubscriptionRequestDeserializer . GetInstance ( null ) ; }
        public override void sblzi(XmlReader reader, ohhxv target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            do { if ( reader . NodeType == XmlNodeType . Element || reader . NodeType == XmlNodeType . Attribute ) { 
                
                // ReadSubscription matches no names itself, so no field of target is written by
                // this method.
                switch ( reader . LocalName ) { default: subscriptionDeserializer . ReadSubscription ( reader, target ) ; break ; } } if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
