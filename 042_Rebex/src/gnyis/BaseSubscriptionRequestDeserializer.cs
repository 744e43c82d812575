/*
 * Provides ReadSubscription, the shared step that the subscription request deserializers delegate
 * unmatched names to. It walks the reader with the same qlyhz, dspjo, rvymr and kqgdt calls as the
 * other deserializers.
 */
using Rebex;
using System.Xml;
using gnyis;

namespace gnyis {
    internal class BaseSubscriptionRequestDeserializer : xirwb {

        public static BaseSubscriptionRequestDeserializer GetInstance ( string name ) {

            BaseSubscriptionRequestDeserializer instance = ldtsy . mchvn<BaseSubscriptionRequestDeserializer> ( name ) ; if ( instance == null ) { instance = new BaseSubscriptionRequestDeserializer ( name ) ; ldtsy . pqxye ( instance ) ; }

            return instance ; }

        public BaseSubscriptionRequestDeserializer ( string name ): base(name) { }
        public void ReadSubscription(XmlReader reader, pakgo target) {

            if ( qlyhz ( reader ) ) { dspjo ( reader ) ; }

            // No node name is matched here, so the pakgo target is left as it was and the loop
            // only moves the reader along.
            do {  if ( rvymr ) { dspjo ( reader ) ; } } while ( kqgdt ( reader ) ) ; } } }
