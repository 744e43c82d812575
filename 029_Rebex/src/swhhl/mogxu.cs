/*
 * Declares a state subclass that only passes jykys.chopi to its base.
 */
namespace swhhl {
    internal class mogxu:abhfi {
        public mogxu(bbmsm session,abhfi previousState,uhcae channel):base(session,channel,previousState,jykys.chopi){}
    }
}
